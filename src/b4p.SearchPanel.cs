/*
 * Builds the search-criteria panel "panel2", adds or replaces a category in the category list,
 * closes the shops form, and loads a chosen shop into the edit fields. Each method reaches its
 * controls through the shared htControls table by runtime name and reports any exception through
 * ShowError, returning an empty string either way. The panel builder records each criterion
 * button's name and on/off state in var__main_kriteria and copies the category list lbxkateg into
 * its type combo, so lbxkateg must be filled before the panel is built. The edit handler finds the
 * shop in tblzoznam by name and address and spreads each day's decoded times over per-day text
 * boxes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.WindowsCE.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
namespace Dbasic
{
    public partial class b4p 
    {

/// <summary>
/// Creates the panel2 controls in a fixed order and sets var__main_panel_vytvoreny[2] to true only
/// as the last step, so the flag is set only when every step succeeded; after an exception the flag
/// keeps its previous value and the panel may be partly built.
/// </summary>
private string __main_panel2_create ()
{
string labelText="";
string nowState="";
string nowText="";
string whenState="";
string item="";
string whenText="";
string index="";
string dayState="";
string dayText="";
string dayName="";
string typeState="";
string typeText="";
double hourEnd=0, hour=0, minuteEnd=0, minute=0, dayEnd=0, day=0, typeEnd=0, typeCounter=0;
string result="";
try {
result = "";
// The label text is entry 28 of var__main_txt_popis with a colon appended.
__main_saddlabel("panel2", "lblvyhlad", "9", "9", "222", "15", (labelText = ((string[])var__main_txt_popis)[28]) + ":");
((string[,])var__main_kriteria)[0,0]="btnteraz";
((string[,])var__main_kriteria)[0,1]="1";
// Rows 0 to 3 of var__main_kriteria pair each criterion button's name with its state string;
// btnteraz starts at "1" and the other three at "0". The bitmap index is 17 minus that state, so
// state "1" picks image 16 from iglzoznam and state "0" picks image 17; a null or empty state
// counts as 0.
__main_saddimagebutton("panel2", "btnteraz", "9", "25", "222", "25", "", "false", "cstretchimage");
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnteraz","main").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString(((System.Collections.ArrayList)htControls["__main_iglzoznam"])[(int)(17D-((nowState = ((string[,])var__main_kriteria)[0,1])==null?0D:double.Parse(nowState=="" ? "0" : nowState,cul)))]);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnteraz","main").ToLower(cul)]).Font = new System.Drawing.Font(((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnteraz","main").ToLower(cul)]).Font.Name, 10f, ((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnteraz","main").ToLower(cul)]).Font.Style);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnteraz","main").ToLower(cul)]).ForeColor=System.Drawing.Color.FromArgb(-1);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnteraz","main").ToLower(cul)]).Text= (nowText = ((string[])var__main_txt_popis)[27])==null?"":nowText;
((string[,])var__main_kriteria)[1,0]="btnkedy";
((string[,])var__main_kriteria)[1,1]="0";
// Built the same way as btnteraz, but with state "0", so it starts with image 17 and takes its
// caption from entry 26.
__main_saddimagebutton("panel2", "btnkedy", "9", "55", "222", "25", "", "false", "cstretchimage");
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnkedy","main").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString(((System.Collections.ArrayList)htControls["__main_iglzoznam"])[(int)(17D-((whenState = ((string[,])var__main_kriteria)[1,1])==null?0D:double.Parse(whenState=="" ? "0" : whenState,cul)))]);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnkedy","main").ToLower(cul)]).Font = new System.Drawing.Font(((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnkedy","main").ToLower(cul)]).Font.Name, 10f, ((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnkedy","main").ToLower(cul)]).Font.Style);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnkedy","main").ToLower(cul)]).ForeColor=System.Drawing.Color.FromArgb(-1);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnkedy","main").ToLower(cul)]).Text= (whenText = ((string[])var__main_txt_popis)[26])==null?"":whenText;
// The hour combo receives 24 two-digit items: "0" is put before the number and only the last two
// characters are kept, so 9 gives "09" and 23 gives "023" and then "23".
__main_saddcombobox("panel2", "cbxhodotv", "9", "81", "110", "22");
	((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxhodotv","main").ToLower(cul)]).Font = new System.Drawing.Font(((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxhodotv","main").ToLower(cul)]).Font.Name, 11f, ((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxhodotv","main").ToLower(cul)]).Font.Style);
// hour drives the loop test while index carries the same number as text for building the item;
// both advance together at the end of each pass.
index = "0";
hourEnd = 23D;
hour=double.Parse(index,cul);
while (hour <= hourEnd) {
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxhodotv","main").ToLower(cul)]).Items.Add((object)(item = this.Other.SubString(item = "0"+index,(int)(item.Length-2D),2)));
double _inlforend=(hour=hour+1D);
index=_inlforend.ToString(cul);
}
AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("cbxhodotv","main"),"gotfocus","_"+Dbasic.Other.FixRuntimeControlName("cbxhodotv_GotFocus","main"));
// The minute combo receives six items in steps of ten: index 0 to 5 is multiplied by 10 and padded
// the same way, so 0 gives "00", 1 gives "010" and then "10", and 5 gives "50".
__main_saddcombobox("panel2", "cbxminotv", "122", "81", "110", "22");
	((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxminotv","main").ToLower(cul)]).Font = new System.Drawing.Font(((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxminotv","main").ToLower(cul)]).Font.Name, 11f, ((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxminotv","main").ToLower(cul)]).Font.Style);
index = "0";
minuteEnd = 5D;
minute=double.Parse(index,cul);
while (minute <= minuteEnd) {
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxminotv","main").ToLower(cul)]).Items.Add((object)(item = this.Other.SubString(item = "0"+((index==""?0D:double.Parse(index,cul))*10D).ToString(cul),(int)(item.Length-2D),2)));
double _inlforend0=(minute=minute+1D);
index=_inlforend0.ToString(cul);
}
// The minute combo uses the same cbxhodotv_GotFocus handler as the hour combo. Both time combos
// then start at their first item, "00".
AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("cbxminotv","main"),"gotfocus","_"+Dbasic.Other.FixRuntimeControlName("cbxhodotv_GotFocus","main"));
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxhodotv","main").ToLower(cul)]).SelectedIndex = 0;
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxminotv","main").ToLower(cul)]).SelectedIndex = 0;
((string[,])var__main_kriteria)[2,0]="btnden";
((string[,])var__main_kriteria)[2,1]="0";
// btnden starts at state "0" and takes its caption from entry 25.
__main_saddimagebutton("panel2", "btnden", "9", "112", "222", "25", "", "false", "cstretchimage");
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnden","main").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString(((System.Collections.ArrayList)htControls["__main_iglzoznam"])[(int)(17D-((dayState = ((string[,])var__main_kriteria)[2,1])==null?0D:double.Parse(dayState=="" ? "0" : dayState,cul)))]);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnden","main").ToLower(cul)]).Font = new System.Drawing.Font(((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnden","main").ToLower(cul)]).Font.Name, 10f, ((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnden","main").ToLower(cul)]).Font.Style);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnden","main").ToLower(cul)]).ForeColor=System.Drawing.Color.FromArgb(-1);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btnden","main").ToLower(cul)]).Text= (dayText = ((string[])var__main_txt_popis)[25])==null?"":dayText;
// The day combo is cleared and filled with the seven names var__main_dni[0] to [6], a null name
// becoming an empty item, and the first day is selected.
__main_saddcombobox("panel2", "cbxden", "9", "138", "222", "22");
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxden","main").ToLower(cul)]).Items.Clear();
	((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxden","main").ToLower(cul)]).Font = new System.Drawing.Font(((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxden","main").ToLower(cul)]).Font.Name, 11f, ((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxden","main").ToLower(cul)]).Font.Style);
index = "0";
dayEnd = 6D;
day=double.Parse(index,cul);
while (day <= dayEnd) {
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxden","main").ToLower(cul)]).Items.Add((object)((dayName = ((string[])var__main_dni)[(int)(index==""?0D:double.Parse(index,cul))])==null?"":dayName));
double _inlforend1=(day=day+1D);
index=_inlforend1.ToString(cul);
}
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxden","main").ToLower(cul)]).SelectedIndex = 0;
AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("cbxden","main"),"gotfocus","_"+Dbasic.Other.FixRuntimeControlName("cbxden_GotFocus","main"));
((string[,])var__main_kriteria)[3,0]="btntyp";
((string[,])var__main_kriteria)[3,1]="0";
// btntyp starts at state "0" and takes its caption from entry 24.
__main_saddimagebutton("panel2", "btntyp", "9", "169", "222", "25", "", "false", "cstretchimage");
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btntyp","main").ToLower(cul)]).MyBitmap = this.Other.GetBitmapFromString(((System.Collections.ArrayList)htControls["__main_iglzoznam"])[(int)(17D-((typeState = ((string[,])var__main_kriteria)[3,1])==null?0D:double.Parse(typeState=="" ? "0" : typeState,cul)))]);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btntyp","main").ToLower(cul)]).Font = new System.Drawing.Font(((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btntyp","main").ToLower(cul)]).Font.Name, 10f, ((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btntyp","main").ToLower(cul)]).Font.Style);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btntyp","main").ToLower(cul)]).ForeColor=System.Drawing.Color.FromArgb(-1);
	((CEnhancedImageButton)htControls["_"+Dbasic.Other.FixRuntimeControlName("btntyp","main").ToLower(cul)]).Text= (typeText = ((string[])var__main_txt_popis)[24])==null?"":typeText;
__main_saddcombobox("panel2", "cbxtyp", "9", "195", "222", "22");
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxtyp","main").ToLower(cul)]).Items.Clear();
	((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxtyp","main").ToLower(cul)]).Font = new System.Drawing.Font(((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxtyp","main").ToLower(cul)]).Font.Name, 11f, ((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxtyp","main").ToLower(cul)]).Font.Style);
index = "0";
// typeEnd is the last index of lbxkateg, so the type combo gets the string of each category in
// list order. With an empty list typeEnd is -1 and the loop does not run.
typeEnd = ((CEnhancedListBox)htControls["_"+Dbasic.Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Items.Count-1D;
typeCounter=double.Parse(index,cul);
while (typeCounter <= typeEnd) {
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxtyp","main").ToLower(cul)]).Items.Add(((CEnhancedListBox)htControls["_"+Dbasic.Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Items[(int)(index==""?0D:double.Parse(index,cul))].ToString());
double _inlforend2=(typeCounter=typeCounter+1D);
index=_inlforend2.ToString(cul);
}
// The count check keeps SelectedIndex from being set on an empty combo.
if (((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxtyp","main").ToLower(cul)]).Items.Count > 0) {
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxtyp","main").ToLower(cul)]).SelectedIndex = 0;
}
AddRuntimeEvent("_"+Dbasic.Other.FixRuntimeControlName("cbxtyp","main"),"gotfocus","_"+Dbasic.Other.FixRuntimeControlName("cbxtyp_GotFocus","main"));
// The search and cancel buttons use the fixed images 7 and 8 from iglzoznam and are reached
// directly by the keys "__main_btnhladaj" and "__main_btnzrus" through IImage.
__main_saddimagebutton("panel2", "btnhladaj", "158", "227", "32", "32", "", "false", "cstretchimage");
((IImage)htControls["__main_btnhladaj"]).MyBitmap = this.Other.GetBitmapFromString(((System.Collections.ArrayList)htControls["__main_iglzoznam"])[7]);
__main_saddimagebutton("panel2", "btnzrus", "199", "227", "32", "32", "", "false", "cstretchimage");
((IImage)htControls["__main_btnzrus"]).MyBitmap = this.Other.GetBitmapFromString(((System.Collections.ArrayList)htControls["__main_iglzoznam"])[8]);
((bool[])var__main_panel_vytvoreny)[2]=true;
} catch (System.Exception ex) {
            // The error path names the method and still returns the empty result.
            ShowError(ex, "__main_panel2_create");
result = "";
}
return result;
}

/// <summary>
/// Puts the category typed in txbkatsk and txbkatpop into lbxkateg, first removing an existing
/// entry whose leading character equals the key.
/// </summary>
private string __main_btnpridaj_click ()
{
string firstLetter="";
string index="";
double lastIndex=0, counter=0;
string result="";
try {
result = "";
((IText)htControls["__main_txbkatsk"]).Text = this.Other.SubString(((IText)htControls["__main_txbkatsk"]).Text,0,1).ToUpper(cul);
index = "0";
// Scans lbxkateg from the top, comparing the key with the first character of each item. An item
// with an empty string would make [0] throw and end in ShowError.
lastIndex = ((CEnhancedListBox)htControls["_"+Dbasic.Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Items.Count-1D;
counter=double.Parse(index,cul);
while (counter <= lastIndex) {
firstLetter = ((object)((CEnhancedListBox)htControls["_"+Dbasic.Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Items[(int)(index==""?0D:double.Parse(index,cul))]).ToString()[0].ToString(cul);
// Only the first match is removed; break ends the scan straight after RemoveAt, so no item is read
// at an index that has shifted. selectionEvent is cleared before the removal and set again after
// it.
if (RCompareEqual(((IText)htControls["__main_txbkatsk"]).Text,firstLetter)) {
((CEnhancedListBox)htControls["_"+Dbasic.Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).selectionEvent=false;
((CEnhancedListBox)htControls["_"+Dbasic.Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Items.RemoveAt((int)(index==""?0D:double.Parse(index,cul)));
((CEnhancedListBox)htControls["_"+Dbasic.Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).selectionEvent=true;
break;
}
double _inlforend=(counter=counter+1D);
index=_inlforend.ToString(cul);
}
((CEnhancedListBox)htControls["_"+Dbasic.Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Items.Add((object)(((IText)htControls["__main_txbkatsk"]).Text+" - "+((IText)htControls["__main_txbkatpop"]).Text));
// The new item is key, " - " and description, so key "B" with text "Bakery" gives "B - Bakery".
// __main_utried_kateg then reorders the list, the first item is selected and var__main_zmena_kat
// is set to the string "true".
__main_utried_kateg();
((CEnhancedListBox)htControls["_"+Dbasic.Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).SelectedIndex = 0;
var__main_zmena_kat="true";

} catch (System.Exception ex) {
            ShowError(ex, "__main_btnpridaj_click");
result = "";
}
return result;
}
/// <summary>
/// Closes __main_frmshops and returns "" both on success and after reporting an error.
/// </summary>
private string __main_mkoniec_click ()
{
try {
__main_frmshops.close();

return "";
} catch (System.Exception ex) {
            ShowError(ex, "__main_mkoniec_click");
return "";
}

}
/// <summary>
/// Finds the shop chosen in cbxvyber in tblzoznam and, when found, fills the edit fields with its
/// name, address, phone, type and the opening times for each day. Otherwise it shows a message.
/// </summary>
private string __main_mzmenit_click ()
{
string row="";
string day="";
string timeText="";
string dayText="";
string shopName="";
string foundRow="";
string index="";
double lastRow=0, rowCounter=0, lastDay=0, dayCounter=0, lastSlot=0, slotCounter=0;
string result="";
try {
result = "";
// Resets var__main_stlpec and var__main_riadok to "0" and starts foundRow at "-1", the not-found
// value tested after the search.
var__main_stlpec = "0";
var__main_riadok = "0";
foundRow = (-1D).ToString(cul);
shopName = __main_cbxvalue("cbxvyber");
row = "0";
// Walks the rows of the table's DefaultView from 0 to Count-1, so the row number is a position in
// the view. An empty view gives lastRow -1 and leaves foundRow at "-1".
lastRow = ((CEnhancedTable)htControls["_"+Dbasic.Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).dataTable.DefaultView.Count-1D;
rowCounter=double.Parse(row,cul);
while (rowCounter <= lastRow) {
// A row matches only when Nazov equals the value of cbxvyber and Adresa equals the text of
// txbadresa exactly; the first match ends the search.
if (RCompareEqual((string)((CEnhancedTable)htControls["_"+Dbasic.Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Nazov",(int)(row==""?0D:double.Parse(row,cul)), true), shopName)) {
if ((string)((CEnhancedTable)htControls["_"+Dbasic.Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Adresa",(int)(row==""?0D:double.Parse(row,cul)), true)==((IText)htControls["__main_txbadresa"]).Text) {
foundRow=row;


break;
}
}
double _inlforend=(rowCounter=rowCounter+1D);
row=_inlforend.ToString(cul);
}
// For a found row, var__main_uprava is set to "true", __main_prepni("1") is called, and name,
// address and phone are copied into the edit fields, with the name box enabled.
if ((foundRow==""?0D:double.Parse(foundRow,cul))>-1D) {
var__main_uprava="true";

__main_prepni("1");

((IText)htControls["__main_txbnovynazov"]).Text = (string)((CEnhancedTable)htControls["_"+Dbasic.Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Nazov",(int)(foundRow==""?0D:double.Parse(foundRow,cul)), true);
((IEnabled)htControls["__main_txbnovynazov"]).Enabled=true;
((IText)htControls["__main_txbnovyadresa"]).Text = (string)((CEnhancedTable)htControls["_"+Dbasic.Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Adresa",(int)(foundRow==""?0D:double.Parse(foundRow,cul)), true);
((IText)htControls["__main_txbnovytelefon"]).Text = (string)((CEnhancedTable)htControls["_"+Dbasic.Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Telefon",(int)(foundRow==""?0D:double.Parse(foundRow,cul)), true);

// __main_dajindext turns the row's Typ into a combo index; a value of -1 or less falls back to the
// first item of cbxtypt.
index=__main_dajindext((string)((CEnhancedTable)htControls["_"+Dbasic.Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Typ",(int)(foundRow==""?0D:double.Parse(foundRow,cul)), true));
if ((index==""?0D:double.Parse(index,cul))>-1D) {
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxtypt","main").ToLower(cul)]).SelectedIndex = (int)(index==""?0D:double.Parse(index,cul));
}
else {
((CEnhancedCombo)htControls["_"+Dbasic.Other.FixRuntimeControlName("cbxtypt","main").ToLower(cul)]).SelectedIndex = 0;
}
// Days 0 to 6 each read the column at grid column style 2 plus the day, so day 0 reads style 2 and
// day 6 reads style 8.
day = "0";
lastDay = 6D;
dayCounter=double.Parse(day,cul);
while (dayCounter <= lastDay) {
// __main_dekodujcasy is called on the day's cell before the inner loop reads var__main_casy[0] to
// [3], so the slot texts are the values present after this call. The box txbnewd plus the day
// number gets that day's name.
__main_dekodujcasy((string)((CEnhancedTable)htControls["_"+Dbasic.Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell(((CEnhancedTable)htControls["_"+Dbasic.Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).TableStyles[0].GridColumnStyles[(int)(2D+(day==""?0D:double.Parse(day,cul)))].MappingName,(int)(foundRow==""?0D:double.Parse(foundRow,cul)), true));
	((CEnhancedTextBox)htControls["_"+Dbasic.Other.FixRuntimeControlName("txbnewd"+day,"main").ToLower(cul)]).Text= (dayText = ((string[])var__main_dni)[(int)(day==""?0D:double.Parse(day,cul))])==null?"":dayText;
// Each day has four slot boxes named "txbnew" plus the day and the slot, so day 3 slot 2 is
// "txbnew32"; a null slot value becomes empty text.
index = "0";
lastSlot = 3D;
slotCounter=double.Parse(index,cul);
while (slotCounter <= lastSlot) {
	((CEnhancedTextBox)htControls["_"+Dbasic.Other.FixRuntimeControlName("txbnew"+day+index,"main").ToLower(cul)]).Text= (timeText = ((string[])var__main_casy)[(int)(index==""?0D:double.Parse(index,cul))])==null?"":timeText;

double _inlforend0=(slotCounter=slotCounter+1D);
index=_inlforend0.ToString(cul);
}

double _inlforend1=(dayCounter=dayCounter+1D);
day=_inlforend1.ToString(cul);
}
// var__main_aktualny keeps the found view row number as a string.
var__main_aktualny=foundRow;
__main_prepni("1");
}
else {
// No match: shows entry 34 of var__main_txt_popis in a message box.
MessageBox.Show((dayText = ((string[])var__main_txt_popis)[34])==null?"":dayText , "WMM Shops", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
}

// __main_napln_kombo runs after either branch, but not after an exception, which goes straight to
// the catch.
__main_napln_kombo();
} catch (System.Exception ex) {
            ShowError(ex, "__main_mzmenit_click");
result = "";
}

return result;
}
	
}
}
