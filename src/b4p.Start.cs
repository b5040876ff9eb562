/*
 * Starts the shops application and supplies four handlers it wires up. app_start shows frmshops,
 * checks that 22 language, data and image files exist, and closes the form if any is missing.
 * Otherwise it shows a splash, builds the shared controls in htControls, then hands off to panel
 * builders, list loading and navigation. panel5_create builds the main list screen from the
 * bitmaps app_start loaded into __main_iglzoznam. msearch_click and mkateg_click switch screens
 * through __main_prepni. btnsear_click only forwards to msearch_click. choosecontact_show runs the
 * contact dialog object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dbasic.EnhancedControls;
using FormLib;
using Email;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Door;
using Microsoft.WindowsCE.Forms;

namespace Dbasic {
    public partial class b4p {

/// <summary>
/// Runs the whole startup sequence inside one try block, so any exception goes to ShowError and the
/// method still returns an empty string.
/// </summary>
private string __main_app_start() {
string requiredCount,fileName,imageFolder,foundCount,baseDir,screenValue,screenType,index,firstImageFolder,imageCount;
ArrayList triedList;
string triedKey;
double lastImage,imageCounter,lastFile,fileCounter;
ArrayList languageList;
string languageKey,formName;
Dbasic.EnhancedControls.CEnhancedImage splash;
ArrayList imageList;
string imageListKey;
double lastBitmap,bitmapCounter,lastPanel,panelCounter;
string panelFormName;
Dbasic.EnhancedControls.CEnhancedPanel panel;
string result;
try {
((Control)__main_frmshops).Text = "WMM Shops" + var__main_verzia;
this.__main_frmshops.show();
// Drops any earlier FormLib entry before adding the new one, because Add on a key that is already
// present would throw.
this.htControls.Remove("__main_flb");
this.__main_flb = new FormLib.FormLib(((Form)this.CEnhancedObject.GetControlStringOrRef("main","frmshops")),this);
this.htControls.Add("__main_flb",this.__main_flb);
if (!this.CEnhancedObject.htShemotAzamim.Contains(this.__main_flb)) {this.CEnhancedObject.htShemotAzamim.Add(this.__main_flb,"__main_flb");}
this.__main_flb.MinimizeBox = true;
// Registers an empty list under the runtime name for arltried; panel5_create later reads its
// category combo items from htControls["__main_arltried"].
triedList = new ArrayList();
triedKey = "_" + Other.FixRuntimeControlName("arltried","main").ToLower(cul);
this.htControls.Remove(triedKey);
this.htControls.Add(triedKey,triedList);
this.__main_setcontrolsize("frmshops");
imageFolder = "\\VGA\\";
// var__main_screen[0] holds the screen type; only "WQVGA" or "WVGA" picks the wide folder, and a
// null entry counts as empty and falls to VGA.
screenType = ((String[])this.var__main_screen)[0];
if (LCompareEqual(screenType == null ? "" : screenType,"WQVGA") || LCompareEqual(screenType == null ? "" : screenType,"WVGA")) {
// The screen-specific folder is used only for img000.png, the splash image; every other image is
// taken from the VGA folder.
firstImageFolder = "\\WVGA\\";
} else {
firstImageFolder = "\\VGA\\";
}
this.var__main_cesta = this.b4pdir+"\\data\\";
this.var__main_cestal = this.b4pdir+"\\lang\\";
this.var__main_subor_setup = this.b4pdir+"\\WMMShops.ini";
// Nineteen images plus the three fixed files give the 22 entries of var__main_subory that are
// checked below.
imageCount = "19";
// Worked value: 19 + 3 = 22, kept as the string "22" so it can be compared with foundCount later.
requiredCount = ((imageCount == "" ? 0 : double.Parse(imageCount,cul)) + 3).ToString(cul);
((String[])this.var__main_subory)[0] = this.var__main_cestal+"EN_main.lng";
((String[])this.var__main_subory)[1] = this.var__main_cestal+"EN_gods.lng";
((String[])this.var__main_subory)[2] = this.b4pdir+"\\shops_backup.csv";
((String[])this.var__main_subory)[3] = this.var__main_cesta+firstImageFolder+"img000.png";
// Fills var__main_subory[4..21] with img001..img018; the index is shifted by 3 because slots 0 to
// 3 are already taken.
index = "1";
lastImage = (imageCount == "" ? 0 : double.Parse(imageCount,cul)) - 1;
imageCounter = double.Parse(index,cul);
while (imageCounter <= lastImage) {
// A one-digit index gets "img00" and a two-digit one "img0", so index 5 becomes img005.png in slot
// 8 and index 12 becomes img012.png in slot 15.
if (index.Length.ToString(cul) == "1") {
((String[])this.var__main_subory)[(int)((index == "" ? 0 : double.Parse(index,cul)) + 3)] = this.var__main_cesta+imageFolder+"img00"+index+".png";
} else {
((String[])this.var__main_subory)[(int)((index == "" ? 0 : double.Parse(index,cul)) + 3)] = this.var__main_cesta+imageFolder+"img0"+index+".png";
}
double next=imageCounter = imageCounter + 1;index = next.ToString(cul);}
// Walks all 22 slots from 1 to 22 and reads slot index-1, counting files that exist and stopping
// at the first missing one.
foundCount = "0";
index = "1";
lastFile = (requiredCount == "" ? 0 : double.Parse(requiredCount,cul));
fileCounter = double.Parse(index,cul);
while (fileCounter <= lastFile) {
baseDir = this.b4pdir;
fileName = ((String[])this.var__main_subory)[(int)((index == "" ? 0 : double.Parse(index,cul)) - 1)];
// The stored names are full paths built from b4pdir; a null slot is passed as an empty string.
if (File.Exists(Path.Combine(baseDir,fileName == null ? "" : fileName))) {
foundCount = ((foundCount == "" ? 0 : double.Parse(foundCount,cul)) + 1).ToString(cul);
} else {
break;}
double next=fileCounter = fileCounter + 1;index = next.ToString(cul);}
// foundCount reaches "22" only when every file exists, because the loop breaks at the first
// missing one.
if (CompareEqual(foundCount,requiredCount)) {
Cursor.Current = Cursors.WaitCursor;
// Loads setup before the language list and controls are built.
this.__main_nacitaj_setup();
languageList = new ArrayList();
languageKey = "_" + Other.FixRuntimeControlName("arrjazyky","main").ToLower(cul);
this.htControls.Remove(languageKey);
this.htControls.Add(languageKey,languageList);
this.__main_jazyky();
formName = Other.FixRuntimeControlName("frmshops","main").ToLower(cul);
// The splash covers the whole screen, with var__main_screen[4] as width and [3] as height; a null
// or empty entry gives 0.
splash = new Dbasic.EnhancedControls.CEnhancedImage(this);
splash.name = "_"+Other.FixRuntimeControlName("imgsplash","main").ToLower(cul);
splash.Left = 0;
splash.Top = 0;
splash.Width = (int)((screenValue = ((String[])this.var__main_screen)[4]) == null?0:double.Parse(screenValue == ""?"0":screenValue,cul));
splash.Height = (int)((screenValue = ((String[])this.var__main_screen)[3]) == null?0:double.Parse(screenValue == ""?"0":screenValue,cul));
splash.BackColor = Color.Beige;
splash.ForeColor = Color.Black;
((Control)this.htControls["_"+formName]).Controls.Add(splash);
this.htControls.Remove(splash.name);
this.htControls.Add(splash.name,splash);
splash.AddEvents();
((Dbasic.EnhancedControls.CEnhancedImage)this.htControls["_"+Other.FixRuntimeControlName("imgsplash","main").ToLower(cul)]).MyImageMode = "cstretchimage";
// Loads slots 3..21 into the image list, so iglzoznam[0] is img000 and iglzoznam[k] is img00k;
// panel5_create reads entries 10 to 15 of it.
imageList = new ArrayList();
imageListKey = "_" + Other.FixRuntimeControlName("iglzoznam","main").ToLower(cul);
this.htControls.Remove(imageListKey);
this.htControls.Add(imageListKey,imageList);
index = "0";
lastBitmap = (imageCount == "" ? 0 : double.Parse(imageCount,cul)) - 1;
bitmapCounter = double.Parse(index,cul);
// Worked bound: index runs 0..18, reading var__main_subory[3] through [21].
while (bitmapCounter <= lastBitmap) {
((ArrayList)this.htControls["__main_iglzoznam"]).Add(Other.GetBitmapFromString((fileName = ((String[])this.var__main_subory)[(int)((index == "" ? 0 : double.Parse(index,cul)) + 3)]) == null ? "" : fileName));
double next=bitmapCounter = bitmapCounter + 1;index = next.ToString(cul);}
((Dbasic.EnhancedControls.CEnhancedImage)this.htControls["__main_imgsplash"]).MyBitmap = Other.GetBitmapFromString(((ArrayList)this.htControls["__main_iglzoznam"])[0]);
((Dbasic.EnhancedControls.CEnhancedImage)this.htControls["__main_imgsplash"]).BringToFront();
((Dbasic.EnhancedControls.CEnhancedImage)this.htControls["__main_imgsplash"]).Visible = true;
((Dbasic.EnhancedControls.CEnhancedImage)this.htControls["__main_imgsplash"]).Refresh();
// Adds a hidden, disabled table with thirteen string columns; it is named tblzoznam, which is
// separate from the tblhlavna table that panel5_create builds.
this.__main_saddtable("frmshops","tblzoznam","0","0","240","270");
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).Visible = false;
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).Enabled = false;
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).ColumnHeadersVisible = true;
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"Nazov",0,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"Typ",0,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"PO",0,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"UT",0,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"ST",0,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"SV",0,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"PI",0,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"SO",0,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"NE",0,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"Telefon",0,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"Adresa",0,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).AddCol(typeof(String),"Update",0,false);
// Creates var__main_pocetpanelov full-screen panels named panel0, panel1 and so on, each hidden
// and disabled, and clears its flag in var__main_panel_vytvoreny.
index = "0";
// An empty count gives -1 as the last index, so no panel is created.
lastPanel = (this.var__main_pocetpanelov == "" ? 0 : double.Parse(this.var__main_pocetpanelov,cul)) - 1;
panelCounter = double.Parse(index,cul);
while (panelCounter <= lastPanel) {
panelFormName = Other.FixRuntimeControlName("frmshops","main").ToLower(cul);
panel = new Dbasic.EnhancedControls.CEnhancedPanel(this);
panel.name = "_"+Other.FixRuntimeControlName("panel"+index,"main").ToLower(cul);
panel.Left = 0;
panel.Top = 0;
panel.Width = (int)((screenValue = ((String[])this.var__main_screen)[4]) == null?0:double.Parse(screenValue == ""?"0":screenValue,cul));
panel.Height = (int)((screenValue = ((String[])this.var__main_screen)[3]) == null?0:double.Parse(screenValue == ""?"0":screenValue,cul));
panel.BackColor = Color.White;
((Control)this.htControls["_"+panelFormName]).Controls.Add(panel);
this.htControls.Remove(panel.name);
this.htControls.Add(panel.name,panel);
panel.AddEvents();
((IEnabled)this.htControls["_"+Other.FixRuntimeControlName("panel"+index,"main").ToLower(cul)]).Enabled = false;
((Control)this.htControls["_"+Other.FixRuntimeControlName("panel"+index,"main").ToLower(cul)]).Visible = false;
((bool[])this.var__main_panel_vytvoreny)[(int)((index == "" ? 0 : double.Parse(index,cul)))] = false;
double next=panelCounter = panelCounter + 1;index = next.ToString(cul);}
// Loads the language file chosen in var__main_jazyk_programu; panel5_create reads its label and
// combo texts from var__main_txt_popis.
this.__main_nacitaj_jazyk(this.var__main_cestal+this.var__main_jazyk_programu+"_main.lng");
// panel5_create adds its controls to panel5, so the panel loop must have run first with a count
// above 5.
this.__main_panel3_create();
this.__main_panel5_create();
this.__main_zmena_jazyka_menu();
// Resets the state flags that the later screens read, before the list is loaded.
this.var__main_pridany = "false";
this.var__main_uprava = "false";
this.var__main_zmena_kat = "false";
this.var__main_aktualny = "0";
// Loads the shop list before the main screen is shown; the tblhlavna table whose headers are
// hidden next exists only because panel5_create ran above.
this.__main_nacitajzoznam();
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblhlavna","main").ToLower(cul)]).ColumnHeadersVisible = false;
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblhlavna","main").ToLower(cul)]).Enabled = false;
// Set just before returning to the main screen; __main_spat_na_hlavnu is the next call.
var__main_prvy = "true";
this.__main_spat_na_hlavnu();
((Dbasic.EnhancedControls.CEnhancedTextBox)this.htControls["_"+Other.FixRuntimeControlName("txbtovar","main").ToLower(cul)]).Visible = false;
((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).SelectedIndex = (int)(((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).Items.Count - 1);
// Hides the splash only after the background is set and the main screen is ready, so the user sees
// the splash while loading runs.
this.__main_nastavpozadie();
((Dbasic.EnhancedControls.CEnhancedImage)this.htControls["__main_imgsplash"]).Visible = false;
// Restores the normal cursor.
Cursor.Current = Cursors.Default;
} else {
// Shown when fewer than 22 files were found; the form is then closed and nothing else is built.
MessageBox.Show("Missing files!\r\nReinstall program!", "WMM Shops", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
this.__main_frmshops.close();
}

result = "";
} catch(System.Exception ex) {ShowError(ex,"__main_app_start");
result = "";
}return result;
}
/// <summary>
/// Switches to screen "2" and resets the cbxden combo to its first entry; that combo must already
/// be in htControls, or the cast fails and ShowError reports it.
/// </summary>
private string __main_msearch_click() {
try {__main_prepni("2");
((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_"+Other.FixRuntimeControlName("cbxden","main").ToLower(cul)]).SelectedIndex = 0;
return "";
} catch(System.Exception ex) {ShowError(ex,"__main_msearch_click");
return "";
}
}
/// <summary>
/// Returns the dialog result as a string, or an empty string if an error occurs; the selected
/// contact is copied only when the result compares equal to "OK".
/// </summary>
private string __main_choosecontact_show() {
string result;
result = "";
try {result = Other.GetStringFromObject(__main_dialogobject.RunMethod("ShowDialog"));
if (LCompareEqual(result,"OK")) {
__main_selectedcontact.Value = __main_dialogobject.GetProperty("SelectedContact");
}
return result;
} catch(System.Exception ex) {ShowError(ex,"__main_choosecontact_show");
return "";
}
}
/// <summary>
/// Builds panel5: an empty, hidden tblhlavna table, a category label, combo and hidden text box, a
/// column of five navigation buttons, and eight shop buttons. It then fills the combo from
/// __main_arltried plus one extra text entry and marks panel 5 as built. It needs panel5, the image
/// list with at least 16 entries, and text entries 39 and 40.
/// </summary>
private string __main_panel5_create() {
string lastItemText,index,shopLeft,labelText,navLeft,panelName;
Dbasic.EnhancedControls.CEnhancedTable table;
double lastButton,buttonCounter,lastCategory,categoryCounter;
string result;
try {
panelName = Other.FixRuntimeControlName("panel5","main").ToLower(cul);
// The table is added with zero size and hidden; app_start later hides its headers and disables it.
table = new Dbasic.EnhancedControls.CEnhancedTable(this,"_"+Other.FixRuntimeControlName("tblhlavna","main").ToLower(cul));
table.Left = 0;
table.Top = 0;
table.Width = 0;
table.Height = 0;
((Control)this.htControls["_"+panelName]).Controls.Add(table);
this.htControls.Remove(table.name);
this.htControls.Add(table.name,table);
table.AddEvents();
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblhlavna","main").ToLower(cul)]).Visible = false;
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblhlavna","main").ToLower(cul)]).AddCol(typeof(System.String),"Meno",10,false);
((Dbasic.EnhancedControls.CEnhancedTable)this.htControls["_"+Other.FixRuntimeControlName("tblhlavna","main").ToLower(cul)]).AddCol(typeof(System.String),"Stav",10,false);
this.__main_saddlabel("panel5","lbltovar","9","237","85","18",((labelText = ((String[])this.var__main_txt_popis)[39]) == null?"":labelText));
this.__main_saddcombobox("panel5","cbxtovar","96","230","135","22");
// The text box shares the combo's place, stays hidden, and sends key presses to txb_KeyPress.
this.__main_saddtextbox("panel5","txbtovar","96","235","120","22","");
((Dbasic.EnhancedControls.CEnhancedTextBox)this.htControls["_"+Other.FixRuntimeControlName("txbtovar","main").ToLower(cul)]).Visible = false;
this.AddRuntimeEvent("_"+Other.FixRuntimeControlName("txbtovar","main"),"keypress","_"+Other.FixRuntimeControlName("txb_KeyPress","main"));
// When var__main_lavaruka is "true", the navigation buttons take 9 and the shop buttons 39.
// Otherwise the shop buttons take 9 and the navigation buttons 204, so the two columns swap sides.
if (var__main_lavaruka.ToLower(cul) == "true") {
navLeft = "9";
shopLeft = "39";
} else {
shopLeft = "9";
navLeft = "204";
}
// The navigation buttons are stacked one pixel apart: 9 + 38 + 1 = 48, 48 + 38 + 1 = 87, 87 + 51 +
// 1 = 139, 139 + 38 + 1 = 178; the search button is the taller one.
this.__main_saddimagebutton("panel5","btnprva",navLeft,"9","27","38","","false","cstretchimage");
((Dbasic.EnhancedControls.CEnhancedImageButton)this.htControls["_"+Other.FixRuntimeControlName("btnprva","main").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(((ArrayList)this.htControls["__main_iglzoznam"])[10]);
this.__main_saddimagebutton("panel5","btnhore",navLeft,"48","27","38","","false","cstretchimage");
((Dbasic.EnhancedControls.CEnhancedImageButton)this.htControls["_"+Other.FixRuntimeControlName("btnhore","main").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(((ArrayList)this.htControls["__main_iglzoznam"])[11]);
this.__main_saddimagebutton("panel5","btnsear",navLeft,"87","27","51","","false","cstretchimage");
((Dbasic.EnhancedControls.CEnhancedImageButton)this.htControls["_"+Other.FixRuntimeControlName("btnsear","main").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(((ArrayList)this.htControls["__main_iglzoznam"])[12]);
this.__main_saddimagebutton("panel5","btndole",navLeft,"139","27","38","","false","cstretchimage");
((Dbasic.EnhancedControls.CEnhancedImageButton)this.htControls["_"+Other.FixRuntimeControlName("btndole","main").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(((ArrayList)this.htControls["__main_iglzoznam"])[13]);
this.__main_saddimagebutton("panel5","btnposl",navLeft,"178","27","38","","false","cstretchimage");
((Dbasic.EnhancedControls.CEnhancedImageButton)this.htControls["_"+Other.FixRuntimeControlName("btnposl","main").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(((ArrayList)this.htControls["__main_iglzoznam"])[14]);
index = "0";
// Creates exactly eight shop buttons, btnobch0 to btnobch7, all using iglzoznam[15].
lastButton = 7;
buttonCounter = double.Parse(index,cul);
while (buttonCounter <= lastButton) {
// Each shop button sits at 9 + 26 × index, so index 3 is at 87 and index 7 at 191. Each button is
// 25 high, leaving a one-pixel gap.
this.__main_saddimagebutton("panel5","btnobch"+index,shopLeft,(9 + 26 * (index == "" ? 0 : double.Parse(index,cul))).ToString(cul),"192","25","","false","cstretchimage");
((Dbasic.EnhancedControls.CEnhancedImageButton)this.htControls["_"+Other.FixRuntimeControlName("btnobch"+index,"main").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(((ArrayList)this.htControls["__main_iglzoznam"])[15]);
((Dbasic.EnhancedControls.CEnhancedImageButton)this.htControls["_"+Other.FixRuntimeControlName("btnobch"+index,"main").ToLower(cul)]).Font = new Font(((Dbasic.EnhancedControls.CEnhancedImageButton)this.htControls["_"+Other.FixRuntimeControlName("btnobch"+index,"main").ToLower(cul)]).Font.Name,10,((Dbasic.EnhancedControls.CEnhancedImageButton)this.htControls["_"+Other.FixRuntimeControlName("btnobch"+index,"main").ToLower(cul)]).Font.Style);
((Dbasic.EnhancedControls.CEnhancedImageButton)this.htControls["_"+Other.FixRuntimeControlName("btnobch"+index,"main").ToLower(cul)]).ForeColor = Color.FromArgb(-1);
// All eight buttons share the vyberobchod click handler.
this.AddRuntimeEvent("_"+Other.FixRuntimeControlName("btnobch"+index,"main"),"click","_"+Other.FixRuntimeControlName("vyberobchod","main"));
double next=buttonCounter = buttonCounter + 1;index = next.ToString(cul);}
((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).Items.Clear();
index = "0";
// An empty category list gives -1 here, so the loop adds nothing and only the extra text entry
// remains.
lastCategory = ((ArrayList)this.htControls["__main_arltried"]).Count - 1;
categoryCounter = double.Parse(index,cul);
while (categoryCounter <= lastCategory) {
((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).Items.Add(((ArrayList)this.htControls["__main_arltried"])[(int)((index == "" ? 0 : double.Parse(index,cul)))].ToString());
double next=categoryCounter = categoryCounter + 1;index = next.ToString(cul);}
((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).Items.Add(((lastItemText = ((String[])this.var__main_txt_popis)[40]) == null?"":lastItemText));
((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).SelectedIndex = (int)(((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).Items.Count - 1);
((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).Font = new Font(((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).Font.Name,14,((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).Font.Style);
((bool[])this.var__main_panel_vytvoreny)[5] = true;
// Returns an empty string both on success and after ShowError handles an exception.
result = "";
} catch(System.Exception ex) {ShowError(ex,"__main_panel5_create");
result = "";
}return result;
}
/// <summary>
/// Clears var__main_zmena_kat, loads the first category into the editor through __main_rozlozkateg,
/// and switches to screen "3".
/// </summary>
private string __main_mkateg_click() {
try {this.var__main_zmena_kat = "false";
// Uses the first entry of the category list box; an empty list leaves the editor as it is.
if (((Dbasic.EnhancedControls.CEnhancedListBox)this.htControls["_"+Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Items.Count > 0) {
this.__main_rozlozkateg(((object)((Dbasic.EnhancedControls.CEnhancedListBox)this.htControls["_"+Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Items[0]).ToString());
}
this.__main_prepni("3");
return "";
} catch(System.Exception ex) {ShowError(ex,"__main_mkateg_click");
return "";
}
}
/// <summary>
/// Forwards to msearch_click, which catches its own exceptions, so this handler's catch handles
/// only errors raised outside that call.
/// </summary>
private string __main_btnsear_click() {
try {this.__main_msearch_click();
return "";
} catch(System.Exception ex) {ShowError(ex,"__main_btnsear_click");
return "";
}
}
    }
}
