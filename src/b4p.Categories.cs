/*
 * Sorts and refills the category list box, builds the settings panel and a combo box scaled to the
 * screen, moves the main table's view to its last eight rows, and rebuilds the main table from the
 * full goods list when a category is picked. Every control and shared list is looked up by name in
 * htControls, and positions and sizes are scaled by the factors in var__main_screen.
 * __main_arltried is the working copy of the categories: __main_utried_kateg fills and sorts it
 * from lbxkateg, and __main_napln_kateg writes it back unchanged. Each method returns an empty
 * string and passes any exception to ShowError, so a failure skips the remaining steps of that
 * method.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
namespace Dbasic {
 public partial class b4p {

/// <summary>
/// Sorts the lbxkateg items in place by copying their text into __main_arltried, sorting that list
/// with the comparer from Other.GetComparar(0), then clearing the list box and adding the items
/// back in sorted order.
/// </summary>
private  string __main_utried_kateg()
 {
string function_result = "";
double var___i;
double var___j;
double var___k;
double var___l;
string var___pom = "";
try{

((ArrayList)htControls["__main_arltried"]).Clear();
var___pom = "0";
// The upper bound is Count - 1, so an empty list box gives -1, neither loop runs, and the list box
// is simply cleared.
var___j = (double)(((CEnhancedListBox)htControls["_" + Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)]).Items.Count - 1);
var___k = double.Parse((var___pom), cul);
// var___k drives the loop, but the item is read at the index held in var___pom as a string, so
// var___pom has to start at "0" and be set to k+1 at the end of every pass.
for (;var___k<=var___j;var___k++)
{

((ArrayList)htControls["__main_arltried"]).Add((object)((((CEnhancedListBox)htControls["_" + Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)]).Items[(int)((var___pom=="")?0:double.Parse((var___pom), cul))]).ToString()));
var___pom=(var___k+1).ToString(cul);}
((ArrayList)htControls["__main_arltried"]).Sort((Other.GetComparar(0)));
((CEnhancedListBox)htControls["_" + Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)]).Items.Clear();
// var___pom is reset because the second pass reads __main_arltried from index 0 again. The list
// box was cleared first so the sorted items replace the old ones instead of being appended after
// them.
var___pom = "0";
var___l = (double)(((ArrayList)htControls["__main_arltried"]).Count - 1);
var___i = double.Parse((var___pom), cul);
for (;var___i<=var___l;var___i++)
{
((CEnhancedListBox)htControls["_" + Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)]).Items.Add((((ArrayList)htControls["__main_arltried"])[(int)((var___pom=="")?0:double.Parse((var___pom), cul))]).ToString());
var___pom=(var___i+1).ToString(cul);}
function_result = "";
return(function_result);

}
catch(Exception e){ShowError(e, "__main_utried_kateg");}
function_result = "";
return(function_result);
}

/// <summary>
/// Reads cell [1,1] of var__main_kriteria, treating a null value as "". When it equals "0", it
/// calls __main_zmenstav("0","0") and then __main_zmenstav("1","1"). Any other value, including an
/// empty one, leads to a single __main_zmenstav("1","0") call.
/// </summary>
private  string __main_btnkedy_click()
 {
string function_result = "";
string var___pom = "";
try{

var___pom = ((string[,])var__main_kriteria)[1, 1];
if (LCompareEqual(var___pom==null? "" : var___pom, "0"))
{
__main_zmenstav("0", "0");
__main_zmenstav("1", "1");
}
else
{
__main_zmenstav("1", "0");
}

return(function_result);
}
catch(Exception e){ShowError(e, "__main_btnkedy_click");}
return(function_result);
}

/// <summary>
/// Creates a combo box and adds it to the parent control registered as "_" plus the fixed,
/// lowercased parent name. Left and Width are multiplied by var__main_screen[1], and Top and Height
/// by var__main_screen[2]. A null factor or an empty argument counts as 0. For example, a factor of
/// "1.5" and a left of "9" give 13.5, which is truncated to 13.
/// </summary>
private  string __main_saddcombobox(string var__main_parent, string var__main_name, string var__main_left, string var__main_top, string var__main_width, string var__main_height)
 {
string function_result = "";
string var___pom = "";
string var___pom1 = "";
string var___pom2 = "";
string var___pom3 = "";
string var___pom4 = "";
try{


var___pom = Other.FixRuntimeControlName((var__main_parent), "main").ToLower(cul);
CEnhancedCombo var___combo = new CEnhancedCombo(this);

var___combo.name = "_" + Other.FixRuntimeControlName((var__main_name), "main").ToLower(cul);
var___combo.Left = (int)(((var___pom3=((string[])var__main_screen)[1])==null?0:double.Parse((var___pom3==""?"0":var___pom3), cul)) * ((var__main_left=="")?0:double.Parse((var__main_left), cul)));
var___combo.Top = (int)(((var___pom4=((string[])var__main_screen)[2])==null?0:double.Parse((var___pom4==""?"0":var___pom4), cul)) * ((var__main_top=="")?0:double.Parse((var__main_top), cul)));
var___combo.Width = (int)(((var___pom2=((string[])var__main_screen)[1])==null?0:double.Parse((var___pom2==""?"0":var___pom2), cul)) * ((var__main_width=="")?0:double.Parse((var__main_width), cul)));
var___combo.Height = (int)(((var___pom1=((string[])var__main_screen)[2])==null?0:double.Parse((var___pom1==""?"0":var___pom1), cul)) * ((var__main_height=="")?0:double.Parse((var__main_height), cul)));
var___combo.BackColor = Color.White;
var___combo.ForeColor = Color.Black;

((Control)htControls["_" + var___pom]).Controls.Add(var___combo);
// Hashtable.Add throws on a key that already exists, so any earlier control of the same name is
// removed first and the new combo box replaces it. AddEvents runs only after the box is
// registered.
htControls.Remove(var___combo.name);
htControls.Add(var___combo.name, var___combo);
var___combo.AddEvents();
function_result = "";
return(function_result);

}
catch(Exception e){ShowError(e, "__main_saddcombobox");}
function_result = "";
return(function_result);
}

/// <summary>
/// Clears lbxkateg and adds every entry of __main_arltried in its current order without sorting. An
/// empty list leaves the box empty.
/// </summary>
private  string __main_napln_kateg()
 {
string function_result = "";
string var___obj = "";
string var___i = "";
double var___j;
double var___k;
try{

((CEnhancedListBox)htControls["_" + Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)]).Items.Clear();
var___i = "0";
var___k = (double)(((ArrayList)htControls["__main_arltried"]).Count - 1);
var___j = double.Parse((var___i), cul);
for (;var___j<=var___k;var___j++)
{
var___obj = ((ArrayList)htControls["__main_arltried"])[(int)((var___i=="")?0:double.Parse((var___i), cul))].ToString();
((CEnhancedListBox)htControls["_" + Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)]).Items.Add((var___obj));
var___i=(var___j+1).ToString(cul);}
function_result = "";
return(function_result);

}
catch(Exception e){ShowError(e, "__main_napln_kateg");}
function_result = "";
return(function_result);
}

/// <summary>
/// Moves the main table's view so that its last eight rows show. With fewer than eight rows the
/// start is 0. With 20 rows the start is 20 - 8 = 12, which is also kept in var__main_zaciatok.
/// </summary>
private  string __main_btnposl_click()
 {
string function_result = "";
try{

if (((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblhlavna", "main").ToLower(cul)]).dataTable.DefaultView.Count<8)
{
var__main_zaciatok = "0";
}
else
{
var__main_zaciatok = (((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblhlavna", "main").ToLower(cul)]).dataTable.DefaultView.Count - 8).ToString(cul);
}

__main_posunporadie((var__main_zaciatok));

return(function_result);
}
catch(Exception e){ShowError(e, "__main_btnposl_click");}
return(function_result);
}

/// <summary>
/// Builds the settings panel as a column of controls 222 wide at x = 9, using the texts at indexes
/// 30, 52, 53, 38 and 41 of var__main_txt_popis. An image button sits lower right.
/// </summary>
private  string __main_panel4_create()
 {
string function_result = "";
string var___pom = "";
string var___pom1 = "";
string var___pom2 = "";
string var___pom3 = "";
string var___pom4 = "";
try{


__main_saddlabel("panel4", ("lbljazyk"), ("9"), ("9"), ("222"), ("20"), ((var___pom=((string[])var__main_txt_popis)[30])==null? "" : var___pom) + (":"));
__main_saddcombobox(("panel4"), ("cbxjazyk"), ("9"), ("30"), ("222"), ("22"));
__main_saddcheckbox(("panel4"), ("chxlava"), ("9"), ("60"), ("222"), ("22"), ((var___pom1=((string[])var__main_txt_popis)[52])==null? "" : var___pom1) + (""));
((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("chxlava", "main").ToLower(cul)]).Checked = bool.Parse(var__main_lavaruka.ToLower(cul));
__main_saddcheckbox(("panel4"), ("chxgsm"), ("9"), ("90"), ("222"), ("22"), ((var___pom2=((string[])var__main_txt_popis)[53])==null? "" : var___pom2) + (""));
((CEnhancedCheckBox)htControls["_" + Other.FixRuntimeControlName("chxgsm", "main").ToLower(cul)]).Checked = bool.Parse(var__main_gsmmodul.ToLower(cul));
__main_saddimagebutton(("panel4"), ("btnnastav"), ("183"), ("200"), ("48"), ("48"), (""), ("false"), ("cstretchimage"));
((IImage)htControls["__main_btnnastav"]).MyBitmap = Other.GetBitmapFromString(((ArrayList)htControls["__main_iglzoznam"])[7]);
// The language list must be filled before SelectedIndex is set from __main_dajindexj, because an
// index past the current item count throws.
__main_napln_jazyky();
((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("cbxjazyk", "main").ToLower(cul)]).SelectedIndex = (int)double.Parse((__main_dajindexj(var__main_jazyk_programu)), cul);
((bool[])var__main_panel_vytvoreny)[4] = true;
__main_saddbutton(("panel4"), ("btnexport"), ("9"), ("120"), ("222"), ("30"), ((var___pom3=((string[])var__main_txt_popis)[38])==null? "" : var___pom3) + (""));
__main_saddbutton(("panel4"), ("btnimport"), ("9"), ("155"), ("222"), ("30"), ((var___pom4=((string[])var__main_txt_popis)[41])==null? "" : var___pom4) + (""));
return(function_result);

}
catch(Exception e){ShowError(e, "__main_panel4_create");}
function_result = "";
return(function_result);
}

/// <summary>
/// Rebuilds tblhlavna from every row in tblzoznam's view whose Typ matches the chosen category. The
/// last combo item selects all rows. Each name is added with "true" if the current time falls
/// within either of that day's two time ranges, otherwise with "false".
/// </summary>
private  string __main_cbxtovar_selectionchanged(string var__main_index, string var__main_value)
 {
string function_result = "";
string var___category = "";
string var___now = "";
string var___time = "";
double var___j;
double var___l;
string var___pom = "";
string var___day = "";
try{


var___now = DateTime.Now.Ticks.ToString(cul);
var___day = __main_dentyzdna(var___now);
// The ticks are turned into a time-only string and parsed back, so var___now holds just the time of
// day in the same form that the stored hours are parsed into. The day index is taken from the full
// ticks before this line overwrites them.
var___now = Other.DateTimeParse(new DateTime((long)((var___now=="")?0:double.Parse((var___now), cul))).ToString(timeFormat, cul), timeFormat).ToString(cul);
if (!LCompareEqual(var__main_index, (((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("cbxtovar", "main").ToLower(cul)]).Items.Count - 1).ToString(cul)))
{
// For any item except the last, the category is the first character of the selected value.
// Matching uses only that character.
var___category = Other.SubString(__main_cbxvalue("cbxtovar"), 0, 1);
}
else
{
var___category = "NA";
}

((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblhlavna", "main").ToLower(cul)]).dataTable.Clear();
((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblhlavna", "main").ToLower(cul)]).dataTable.AcceptChanges();
var___pom = "0";
var___l = (double)(((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)]).dataTable.DefaultView.Count - 1);
var___j = double.Parse((var___pom), cul);
for (;var___j<=var___l;var___j++)
{

// The day's time column sits at index 2 plus the day index. The four times checked below are read
// from var__main_casy after this call.
__main_dekodujcasy(((string)((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)]).GetCell(((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)]).TableStyles[0].GridColumnStyles[(int)(2 + ((var___day=="")?0:double.Parse((var___day), cul)))].MappingName, (int)((var___pom=="")?0:double.Parse((var___pom), cul)), true)));
if (RCompareEqual(((string)((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)]).GetCell("Typ", (int)((var___pom=="")?0:double.Parse((var___pom), cul)), true)), var___category) || LCompareEqual(var___category, "NA"))
{

// A row counts as open when casy[0] <= now <= casy[1] or casy[2] <= now <= casy[3], and both ends
// are inclusive. For example, with ranges 08:00–12:00 and 13:00–17:00, the time 12:30 falls in
// neither, so the row gets "false".
if (((Other.DateTimeParse((((var___time=((string[])var__main_casy)[1])==null? "" : var___time)),timeFormat) >= ((var___now=="")?0:double.Parse((var___now), cul))) && (Other.DateTimeParse((((var___time=((string[])var__main_casy)[0])==null? "" : var___time)),timeFormat) <= ((var___now=="")?0:double.Parse((var___now), cul)))) || ((Other.DateTimeParse((((var___time=((string[])var__main_casy)[3])==null? "" : var___time)),timeFormat) >= ((var___now=="")?0:double.Parse((var___now), cul))) && (Other.DateTimeParse((((var___time=((string[])var__main_casy)[2])==null? "" : var___time)),timeFormat) <= ((var___now=="")?0:double.Parse((var___now), cul)))))
{

((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblhlavna", "main").ToLower(cul)]).AddRow(((string)((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)]).GetCell("Nazov", (int)((var___pom=="")?0:double.Parse((var___pom), cul)), true)), "true");
}
else
{
((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblhlavna", "main").ToLower(cul)]).AddRow(((string)((CEnhancedTable)htControls["_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)]).GetCell("Nazov", (int)((var___pom=="")?0:double.Parse((var___pom), cul)), true)), "false");}
}
var___pom=(var___j+1).ToString(cul);}
((CEnhancedTextBox)htControls["_" + Other.FixRuntimeControlName("txbtovar", "main").ToLower(cul)]).Visible = false;
// After the rebuild the view returns to the first row, and var__main_zaciatok is reset to match.
__main_posunporadie(("0"));
var__main_zaciatok = "0";

return(function_result);
}
catch(Exception e){ShowError(e, "__main_cbxtovar_selectionchanged");}
return(function_result);
}

 }
}
