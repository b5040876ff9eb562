/*
 * Handlers and helpers for the main form. They build and place runtime controls, fill and reset
 * entry fields, size SMS messages, collect a contact's numbers, switch views and write the
 * settings file. Controls are reached by key in the shared htControls table, usually "_" plus the
 * lowercased result of Other.FixRuntimeControlName. Numbers travel as strings formatted and parsed
 * with cul, and "" counts as 0. Positions are design coordinates scaled by var__main_screen:
 * element 1 scales horizontal values and element 2 vertical ones. Each method catches its own
 * exceptions, reports them through ShowError with its own name, and then returns "".
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Dbasic;
using Dbasic.EnhancedControls;


namespace Dbasic {
  public partial class b4p {
    /// <summary>
    /// Creates an image control, places it inside the named parent and registers it in htControls.
    /// All position and size arguments are numeric strings in design units. The parent must already
    /// be registered under "_" plus its fixed, lowercased name; otherwise adding the image throws
    /// and the error goes to ShowError.
    /// </summary>
    string __main_saddimage (string var__main_parent, string var__main_name, string var__main_left, string var__main_top, string var__main_width, string var__main_height, string var__main_mode
 ) {
  string scaleWidth = "";
  string scaleHeight = "";
  string scaleTop = "";
  string scaleLeft = "";
  try {
    string parent = Other.FixRuntimeControlName(var__main_parent, "main").ToLower(cul);
    {
// Each coordinate is the scale element times the argument, truncated by the int cast. With
// var__main_screen[1] = "1.5", a left of "33" gives 49.5, so x is 49. A null scale element and an
// empty argument both give 0.
CEnhancedImage enhancedimage1 = new CEnhancedImage(this);
enhancedimage1.name = "_"+Other.FixRuntimeControlName(var__main_name, "main").ToLower(cul);
((Control) enhancedimage1)
 .Left = (int) (( ((scaleLeft = ((string[])(var__main_screen))[1]) == null ? 0 : double.Parse(scaleLeft == "" ? "0" : scaleLeft, cul)))*( (var__main_left == "" ? 0 : double.Parse(var__main_left, cul))));
((Control) enhancedimage1)
 .Top = (int) (( ((scaleTop = ((string[])(var__main_screen))[2]) == null ? 0 : double.Parse(scaleTop == "" ? "0" : scaleTop, cul)))*( (var__main_top == "" ? 0 : double.Parse(var__main_top, cul))));
((Control) enhancedimage1)
 .Width = (int) (( ((scaleWidth = ((string[])(var__main_screen))[1]) == null ? 0 : double.Parse(scaleWidth == "" ? "0" : scaleWidth, cul)))*( (var__main_width == "" ? 0 : double.Parse(var__main_width, cul))));
((Control) enhancedimage1)
 .Height = (int) (( ((scaleHeight = ((string[])(var__main_screen))[2]) == null ? 0 : double.Parse(scaleHeight == "" ? "0" : scaleHeight, cul)))*( (var__main_height == "" ? 0 : double.Parse(var__main_height, cul))));
((Control) enhancedimage1)
 .BackColor = Color.Beige;
((Control) enhancedimage1)
 .ForeColor = Color.Black;
((Control) htControls[  "_" + parent])
 .Controls.Add((Control) enhancedimage1);
// Removing any entry under this name before adding keeps htControls at one entry per name when the
// same control name is created again.
htControls.Remove(enhancedimage1.name);
htControls.Add(enhancedimage1.name, enhancedimage1);
// Events are hooked after the control is registered. The image mode is then set through the same
// htControls key.
enhancedimage1.AddEvents();
((CEnhancedImage) htControls["_"+Other.FixRuntimeControlName(var__main_name, "main").ToLower(cul)])
 .MyImageMode = var__main_mode;
    }
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_saddimage");
 return "";
  }
    }
    /// <summary>
    /// Resets the new-entry fields: txbnewd0 to txbnewd6 get their texts from var__main_dni, with
    /// null becoming "". var__main_riadok and var__main_stlpec go back to "0", and the phone,
    /// address and name boxes are emptied.
    /// </summary>
    string __main_novy_cisty () {
  string a = "";
  string b = "";
  try {
    b = "0";
    // The counter stays a string and is parsed on each pass. It runs seven passes, 0 through 6, so
    // var__main_dni needs at least seven elements.
    while (( b == "" ? 0 : double.Parse(b, cul)) <= 6) {
((Control) htControls["_"+Other.FixRuntimeControlName("txbnewd" + b, "main").ToLower(cul)])
 .Text = (a = ((string[])(var__main_dni))[(int) (b == "" ? 0 : double.Parse(b, cul))]) == null ? "" : a;
    b = ((b == "" ? 0 : double.Parse(b, cul)) + 1).ToString(cul);
    }
    var__main_riadok = "0";
    var__main_stlpec = "0";
((IText) htControls["__main_txbnovytelefon"])
 .Text = "";
((IText) htControls["__main_txbnovyadresa"])
 .Text = "";
((IText) htControls["__main_txbnovynazov"])
 .Text = "";
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_novy_cisty");
 return "";
  }
    }
    /// <summary>
    /// Calls __main_zmenstav("3", "1") on focus only while var__main_kriteria[3, 1] compares equal
    /// to "0". A null cell is compared as "".
    /// </summary>
    string __main_cbxtyp_gotfocus () {
  string a = "";
  try {
    if (LCompareEqual((a = ((string[,])(var__main_kriteria))[3, 1]) == null ? "" : a, "0")) {
__main_zmenstav("3", "1");
    }
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_cbxtyp_gotfocus");
 return "";
  }
    }
    /// <summary>
    /// Lets the user pick an address-book contact as the SMS recipient. The number list is cleared
    /// first so that numbers from an earlier pick never remain, and it and sending are off until a
    /// pick adds a number.
    /// </summary>
    string __main_btnsmskontakty_click () {
  string a = "";
  try {
((CEnhancedCombo) htControls[  "_" + Other.FixRuntimeControlName("cbxsmscisla", "main").ToLower(cul)])
 .Items.Clear();
((Control) htControls[  "_" + Other.FixRuntimeControlName("cbxsmscisla", "main").ToLower(cul)])
 .Enabled = false;
((CEnhancedImageButton) htControls["_"+Other.FixRuntimeControlName("btnsmssend", "main").ToLower(cul)])
 .Enabled = false;
// The contact object is replaced on each click. Remove before Add keeps one htControls entry under
// this key, and htShemotAzamim gets the reverse mapping only if the object is not there yet.
htControls.Remove("__main_selectedcontact");
__main_selectedcontact = new Email.Contact();
htControls.Add("__main_selectedcontact", __main_selectedcontact);
if(!CEnhancedObject.htShemotAzamim.Contains(__main_selectedcontact)) {
  CEnhancedObject.htShemotAzamim.Add(__main_selectedcontact, "__main_selectedcontact");
}
// Element 48 of var__main_txt_popis goes to the chooser's initializer, with null becoming "".
__main_choosecontact_initialize((a = ((string[])(var__main_txt_popis))[48]) == null ? "" : a);
// Only an "OK" result fills the label and the number list. On any other result the list stays
// empty and disabled, and sending stays off.
if ((__main_choosecontact_show()).ToString(cul)== "OK" ) {
((Control) htControls["_"+Other.FixRuntimeControlName("lblsmskontakt", "main").ToLower(cul)])
 .Text = __main_selectedcontact.LastName + " " + 
 __main_selectedcontact.FirstName;
// Nine phone fields are offered in this order. Whatever __main_pridajcislo adds to cbxsmscisla
// decides whether the list and btnsmssend are enabled below.
__main_pridajcislo(__main_selectedcontact.MobileTelephoneNumber);
__main_pridajcislo(__main_selectedcontact.HomeTelephoneNumber);
__main_pridajcislo(__main_selectedcontact.Home2TelephoneNumber);
__main_pridajcislo(__main_selectedcontact.BusinessFaxNumber);
__main_pridajcislo(__main_selectedcontact.BusinessTelephoneNumber);
__main_pridajcislo(__main_selectedcontact.CarTelephoneNumber);
__main_pridajcislo(__main_selectedcontact.CompanyTelephoneNumber);
__main_pridajcislo(__main_selectedcontact.HomeFaxNumber);
__main_pridajcislo(__main_selectedcontact.PagerNumber);
    // When at least one number was added, the list and send button are enabled and the first
    // number is selected.
    if ( ((CEnhancedCombo) htControls["_" + Other.FixRuntimeControlName("cbxsmscisla", "main").ToLower(cul)]).Items.Count > 0) {
((Control) htControls[  "_" + Other.FixRuntimeControlName("cbxsmscisla", "main").ToLower(cul)])
 .Enabled = true;
((ListControl) htControls[  "_" + Other.FixRuntimeControlName("cbxsmscisla", "main").ToLower(cul)])
 .SelectedIndex = 0;
((CEnhancedImageButton) htControls["_"+Other.FixRuntimeControlName("btnsmssend", "main").ToLower(cul)])
 .Enabled = true;
    }
}
// The contact and the dialog object are disposed after the dialog whatever its result. The
// contact's name and numbers have already been copied into the label and list by then.
if (__main_selectedcontact != null) {
  if((object) __main_selectedcontact is System.IDisposable) {
    ((System.IDisposable)(object) __main_selectedcontact).Dispose();
  }
}
if (__main_dialogobject != null) {
  if((object) __main_dialogobject is System.IDisposable) {
    ((System.IDisposable)(object) __main_dialogobject).Dispose();
  }
}
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_btnsmskontakty_click");
 return "";
  }
    }
    /// <summary>
    /// Returns, as a string, the index of the first lbxkateg item whose Other.SubString(…, 0, 1)
    /// equals that of var__main_co. It returns "-1" when nothing matches or the list is empty, and
    /// "" after an error. Example: with items "Auto" and "Food", the argument "Fuel" gives "1".
    /// </summary>
    string __main_dajindext (string var__main_co) {
  string a = "";
  string b = "";
  try {
    a = (-1).ToString(cul);
    b = "0";
    while (( b == "" ? 0 : double.Parse(b, cul)) <= ( ((CEnhancedListBox) htControls["_"+Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)])
 .Items.Count - 1)) {
    if ( Other.SubString(var__main_co, 0, 1)== Other.SubString(( (CEnhancedListBox) htControls["_"+Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)])
 .Items[(int) (b == "" ? 0 : double.Parse(b, cul))].ToString(), 0, 1)) {
  a = b;
  break;
    }
    b = ((b == "" ? 0 : double.Parse(b, cul)) + 1).ToString(cul);
    }
    return a;
  }
  catch (Exception e) {
    ShowError(e, "__main_dajindext");
 return "";
  }
    }
    /// <summary>
    /// Shows the SMS text length, the part size and the number of parts in lblsmsinfo. Text of up
    /// to 160 characters uses a part size of 160; longer text uses 157. Example: 200 characters
    /// give 200 / 157 = 1.27, rounded up to 2, shown as "200(157) - 2 " followed by
    /// var__main_txt_popis[51]. Empty text gives 0 parts.
    /// </summary>
    string __main_dlzkasms () {
  string length = "";
  string partSize = "";
  string infoText = "";
  string parts = "";
  try {
    length =  ((Control) htControls["_"+Other.FixRuntimeControlName("txbsmstext", "main").ToLower(cul)])
 .Text.Length.ToString(cul);
    if ( (length == "" ? 0 : double.Parse(length, cul))> 160) {
  partSize = "157";
    }
    else {
  partSize = "160";
    }
    parts = ((((length) == "" ? 0 : double.Parse(length, cul)) / ((partSize) == "" ? 0 : double.Parse(partSize, 
 cul)))).ToString(cul);
    // Only a fractional quotient is rounded up. Exact ones such as 160 / 160 = 1 or 314 / 157 = 2
    // stay as they are.
    if ( (parts == "" ? 0 : double.Parse(parts, cul))> (Math.Floor((double)(parts == "" ? 0 : Double.Parse(parts, cul))) + 0)) {
    parts = (Math.Floor((double)(parts == "" ? 0 : Double.Parse(parts, cul))) + 1).ToString(cul);
    }
((Control) htControls["_"+Other.FixRuntimeControlName("lblsmsinfo", "main").ToLower(cul)])
 .Text = length + "(" + partSize + ") - " + parts + " " + ((infoText = ((string[])(var__main_txt_popis))[51]) == null ? "" : infoText);
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_dlzkasms");
 return "";
  }
    }
    /// <summary>
    /// Toggles index 2 of var__main_kriteria. When its cell [2, 1] is "0", index 0 is set to "0"
    /// first and then index 2 to "1". Otherwise only index 2 goes back to "0".
    /// </summary>
    string __main_btnden_click () {
  string a = "";
  try {
    if (LCompareEqual((a = ((string[,])(var__main_kriteria))[2, 1]) == null ? "" : a, "0")) {
__main_zmenstav("0", "0");
__main_zmenstav("2", "1");
    }
    else {
__main_zmenstav("2", "0");
    }
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_btnden_click");
 return "";
  }
    }
    /// <summary>
    /// Moves var__main_zaciatok back by one, never below 0. __main_posunporadie is called every
    /// time, so at 0 it is called again with 0.
    /// </summary>
    string __main_btnhore_click () {
  try {
    if ( (var__main_zaciatok == "" ? 0 : double.Parse(var__main_zaciatok, cul))> 0) {
    var__main_zaciatok = ((var__main_zaciatok == "" ? 0 : double.Parse(var__main_zaciatok, cul))- 1).ToString(cul);
    }
__main_posunporadie(var__main_zaciatok);
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_btnhore_click");
 return "";
  }
    }
    /// <summary>
    /// Overwrites the setup file in b4pdir as ASCII with three bracketed headers. Each header is
    /// followed on the next line by its value: var__main_jazyk_programu, var__main_lavaruka and
    /// var__main_gsmmodul. The order of these six lines fixes the layout of the file.
    /// </summary>
    string __main_uloz_jazyk () {
  try {
htStreams.Add("_main_c1", new CStreamWriter(Path.Combine(b4pdir, var__main_subor_setup), false, System.Text.Encoding.ASCII));
((StreamWriter) htStreams["_main_c1"])
 .WriteLine("[Language]");
((StreamWriter) htStreams["_main_c1"])
 .WriteLine(var__main_jazyk_programu);
((StreamWriter) htStreams["_main_c1"])
 .WriteLine("[Control]");
((StreamWriter) htStreams["_main_c1"])
 .WriteLine(var__main_lavaruka);
((StreamWriter) htStreams["_main_c1"])
 .WriteLine("[GSM]");
((StreamWriter) htStreams["_main_c1"])
 .WriteLine(var__main_gsmmodul);
    // The writer is closed and its key removed so that a later call can add "_main_c1" again.
    if (htStreams.Contains("_main_c1")) {
((IStream) htStreams["_main_c1"])
 .Close();
htStreams.Remove("_main_c1");
           GC.Collect();
    }
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_uloz_jazyk");
 return "";
  }
    }
    /// <summary>
    /// Clicking chxteraz clears chxkedy, so checking this box cannot leave chxkedy checked as well.
    /// </summary>
    string __main_chxteraz_click () {
  try {
    if ( ((IChecked) htControls["__main_chxkedy"])
 .Checked) {
((IChecked) htControls["__main_chxkedy"])
 .Checked = false;
    }
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_chxteraz_click");
 return "";
  }
    }
    /// <summary>
    /// Stores the checkbox state as "true" or "false" in var__main_lavaruka, which
    /// __main_uloz_jazyk saves under [Control]. It also moves two button columns. Checked puts
    /// btnprva, btnhore, btnsear, btndole and btnposl at x 9 and btnobch0 to btnobch7 at x 39.
    /// Unchecked puts btnobch at 9 and the other five at 204. All values are multiplied by
    /// var__main_screen[1]; with a scale of 2 and the box unchecked, they land at 408 and 18.
    /// </summary>
    string __main_chxlava_click () {
  string shopScaleRight = "";
  string shopScaleLeft = "";
  string navScaleRight = "";
  string navScaleLeft = "";
  string button = "";
  string shopLeft = "";
  string navLeft = "";
  try {
    var__main_lavaruka =  ((CEnhancedCheckBox) htControls["_"+Other.FixRuntimeControlName("chxlava", "main").ToLower(cul)])
 .Checked.ToString(cul).ToLower(cul);
    if ( var__main_lavaruka.ToLower(cul)== "true") {
    navLeft = ((( (navScaleLeft = ((string[])(var__main_screen))[1]) == null ? 0 : double.Parse(navScaleLeft == "" ? "0" : navScaleLeft, cul)))* 9).ToString(cul);
    shopLeft = ((( (shopScaleLeft = ((string[])(var__main_screen))[1]) == null ? 0 : double.Parse(shopScaleLeft == "" ? "0" : shopScaleLeft, cul)))* 39).ToString(cul);
    }
    else {
    shopLeft = ((( (shopScaleRight = ((string[])(var__main_screen))[1]) == null ? 0 : double.Parse(shopScaleRight == "" ? "0" : shopScaleRight, cul)))* 9).ToString(cul);
    navLeft = ((( (navScaleRight = ((string[])(var__main_screen))[1]) == null ? 0 : double.Parse(navScaleRight == "" ? "0" : navScaleRight, cul)))* 204).ToString(cul);
    }
((CEnhancedImageButton) htControls["_"+Other.FixRuntimeControlName("btnprva", "main").ToLower(cul)])
 .Left = (int) (navLeft == "" ? 0 : double.Parse(navLeft, cul));
((CEnhancedImageButton) htControls["_"+Other.FixRuntimeControlName("btnhore", "main").ToLower(cul)])
 .Left = (int) (navLeft == "" ? 0 : double.Parse(navLeft, cul));
((CEnhancedImageButton) htControls["_"+Other.FixRuntimeControlName("btnsear", "main").ToLower(cul)])
 .Left = (int) (navLeft == "" ? 0 : double.Parse(navLeft, cul));
((CEnhancedImageButton) htControls["_"+Other.FixRuntimeControlName("btndole", "main").ToLower(cul)])
 .Left = (int) (navLeft == "" ? 0 : double.Parse(navLeft, cul));
((CEnhancedImageButton) htControls["_"+Other.FixRuntimeControlName("btnposl", "main").ToLower(cul)])
 .Left = (int) (navLeft == "" ? 0 : double.Parse(navLeft, cul));
    button = "0";
    // Eight passes, so btnobch0 through btnobch7 must all be registered.
    while (( button == "" ? 0 : double.Parse(button, cul))<= 7) {
((CEnhancedImageButton) htControls["_"+Other.FixRuntimeControlName("btnobch" + button, "main").ToLower(cul)])
 .Left = (int) (shopLeft == "" ? 0 : double.Parse(shopLeft, cul));
    button = ((button == "" ? 0 : double.Parse(button, cul)) + 1).ToString(cul);
    }
    return "";
  }
  catch (Exception er) {
    ShowError(er, "__main_chxlava_click");
 return "";
  }
    }
    /// <summary>
    /// Builds the controls of panel0. It adds a selector combo, a seven-row grid, address, phone
    /// and txbtypt boxes, five image buttons and an update label. It then fills cbxvyber from
    /// tblzoznam and marks the panel as built in var__main_panel_vytvoreny[0].
    /// </summary>
    string __main_panel0_create () {
  string a = "";
  string b = "";
  string c = "";
  try {
__main_saddcombobox("panel0", "cbxvyber", "9", "9", "222", "22");
    c = "0";
    // Row c sits at y 31 + 17c and its value boxes at x 43 + 47b. For c = 6 and b = 3 that is x
    // 184, y 133. The grid therefore ends at y 152, where txbadresa begins, and at x 231, the
    // right edge of cbxvyber.
    while (( c == "" ? 0 : double.Parse(c, cul))<= 6 ) {
// The first box of row c shows var__main_dni[c]. Its font is rebuilt at size 7 with the same name
// and style, and every grid box gets the same keypress and gotfocus handlers.
__main_saddtextbox("panel0", "txbotvd" + c, "9", (31 + 17 * (c == "" ? 0 : double.Parse(c, cul))).ToString(cul), "34", "19", (a = ((string[])(var__main_dni))[(int) (c == "" ? 0 : double.Parse(c, cul))]) == null ? "" : a);
((Control) htControls["_"+Other.FixRuntimeControlName("txbotvd" + c, "main").ToLower(cul)])
 .Font = new Font(((Control) htControls["_"+Other.FixRuntimeControlName("txbotvd" + c, "main").ToLower(cul)])
 .Font.Name, 7, ((Control) htControls["_"+Other.FixRuntimeControlName("txbotvd" + c, "main").ToLower(cul)])
 .Font.Style);
AddRuntimeEvent( "_" + Other.FixRuntimeControlName("txbotvd" + c, "main"), "keypress", "_" + Other.FixRuntimeControlName("txb_KeyPress", "main"));
AddRuntimeEvent( "_" + Other.FixRuntimeControlName("txbotvd" + c, "main"), "gotfocus", "_" + Other.FixRuntimeControlName("txb_GotFocus", "main"));
    b = "0";
    while (( b == "" ? 0 : double.Parse(b, cul))<= 3) {
// Each row has four value boxes, b from 0 to 3, and each starts with the text "--".
__main_saddtextbox("panel0", "txbotv" + c + b, (43 + 47 * (b == "" ? 0 : double.Parse(b, cul))).ToString(cul), (31 + 17 * (c == "" ? 0 : double.Parse(c, cul))).ToString(cul), "47", "19", "--");
((Control) htControls["_"+Other.FixRuntimeControlName("txbotv" + c + b, "main").ToLower(cul)])
 .Font = new Font(((Control) htControls["_"+Other.FixRuntimeControlName("txbotv" + c + b, "main").ToLower(cul)])
 .Font.Name, 7, ((Control) htControls["_"+Other.FixRuntimeControlName("txbotv" + c + b, "main").ToLower(cul)])
 .Font.Style);
AddRuntimeEvent( "_" + Other.FixRuntimeControlName("txbotv" + c + b, "main"), "keypress", "_" + Other.FixRuntimeControlName("txb_KeyPress", "main"));
AddRuntimeEvent( "_" + Other.FixRuntimeControlName("txbotv" + c + b, "main"), "gotfocus", "_" + Other.FixRuntimeControlName("txb_GotFocus", "main"));
    b = ((b == "" ? 0 : double.Parse(b, cul)) + 1).ToString(cul);
    }
    c = ((c == "" ? 0 : double.Parse(c, cul)) + 1).ToString(cul);
    }
__main_saddtextbox("panel0", "txbadresa", "9", "152", "222", "43", "");
((CEnhancedTextBox) htControls["_"+Other.FixRuntimeControlName("txbadresa", "main").ToLower(cul)])
 .multiline = true;
__main_saddtextbox("panel0", "txbtelefon", "9", "197", "120", "20", "");
__main_saddtextbox("panel0", "txbtypt", "9", "219", "120", "20", "");
// Button images come from fixed slots 4, 5, 6, 2 and 9 of the __main_iglzoznam list, so that list
// must hold at least ten entries before this runs.
__main_saddimagebutton("panel0", "btnvolaj", "165", "197", "32", "32", "", "false", "cstretchimage");
((IImage) htControls["__main_btnvolaj"])
 .MyBitmap = Other.GetBitmapFromString(((ArrayList) htControls["__main_iglzoznam"])[4]);
__main_saddimagebutton("panel0", "btnsms", "199", "197", "32", "32", "", "false", "cstretchimage");
((IImage) htControls["__main_btnsms"])
 .MyBitmap = Other.GetBitmapFromString(((ArrayList) htControls["__main_iglzoznam"])[5]);
__main_saddimagebutton("panel0", "btnuprav", "131", "231", "32", "32", "", "false", "cstretchimage");
((IImage) htControls["__main_btnuprav"])
 .MyBitmap = Other.GetBitmapFromString(((ArrayList) htControls["__main_iglzoznam"])[6]);
__main_saddimagebutton("panel0", "btnvymaz", "165", "231", "32", "32", "", "false", "cstretchimage");
((IImage) htControls["__main_btnvymaz"])
 .MyBitmap = Other.GetBitmapFromString(((ArrayList) htControls["__main_iglzoznam"])[2]);
__main_saddimagebutton("panel0", "btnspat", "199", "231", "32", "32", "", "false", "cstretchimage");
((IImage) htControls["__main_btnspat"])
 .MyBitmap = Other.GetBitmapFromString(((ArrayList) htControls["__main_iglzoznam"])[9]);
__main_saddlabel("panel0", "lblupdate", "5", "244", "120", "20", "");
((Control) htControls["_"+Other.FixRuntimeControlName("lblupdate", "main").ToLower(cul)])
 .Font = new Font(((Control) htControls["_"+Other.FixRuntimeControlName("lblupdate", "main").ToLower(cul)])
 .Font.Name, 8, ((Control) htControls["_"+Other.FixRuntimeControlName("lblupdate", "main").ToLower(cul)])
 .Font.Style);
((CEnhancedCombo) htControls[  "_" + Other.FixRuntimeControlName("cbxvyber", "main").ToLower(cul)])
 .Items.Clear();
    // The combo is refilled with the Nazov cell of each row in the table's DefaultView, so its
    // order and contents follow that view's current sort and filter.
    b = "0";
    while (( b == "" ? 0 : double.Parse(b, cul)) <= (( (CEnhancedTable) htControls[ "_"+Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)])
 .dataTable.DefaultView.Count - 1)) {
((CEnhancedCombo) htControls["_"+Other.FixRuntimeControlName("cbxvyber", "main").ToLower(cul)])
 .Items.Add((string)( (CEnhancedTable) htControls[  "_"+Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)])
 .GetCell("Nazov", (int) (b == "" ? 0 : double.Parse(b, cul)), true));
    b = ((b == "" ? 0 : double.Parse(b, cul)) + 1).ToString(cul);
    }
    ((bool[])(var__main_panel_vytvoreny))[0] = true;
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_panel0_create");
 return "";
  }
    }
    /// <summary>
    /// Sets var__main_boonovy to "false" and calls __main_prepni("0"). It then copies into cbxvyber
    /// the text of the control registered in htControls under the key held in sender.
    /// </summary>
    string __main_vyberobchod () {
  try {
    var__main_boonovy = "false";
__main_prepni("0");
((IText) htControls["__main_cbxvyber"])
 .Text = ( (IText) htControls[ sender]).Text;
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_vyberobchod");
 return "";
  }
    }
    /// <summary>
    /// Puts var__main_smstext into txbsmstext, followed by var__main_smstextfull when the box is
    /// checked. __main_dlzkasms then recounts the length and parts from the new text.
    /// </summary>
    string __main_chxkomplet_click () {
  try {
    if ( ((CEnhancedCheckBox) htControls["_"+Other.FixRuntimeControlName("chxkomplet", "main").ToLower(cul)])
 .Checked) {
((Control) htControls["_"+Other.FixRuntimeControlName("txbsmstext", "main").ToLower(cul)])
 .Text = var__main_smstext + var__main_smstextfull;
    }
    else {
((Control) htControls["_"+Other.FixRuntimeControlName("txbsmstext", "main").ToLower(cul)])
 .Text = var__main_smstext;
    }
__main_dlzkasms();
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_chxkomplet_click");
 return "";
  }
    }
    /// <summary>
    /// Sets var__main_boonovy to "true", calls __main_prepni("1") and focuses txbnovynazov. It
    /// selects index 0 of cbxhod and cbxmin, so both must already hold items, and resets
    /// var__main_stlpec and var__main_riadok to "0".
    /// </summary>
    string __main_mnew_click () {
  try {
    var__main_boonovy = "true";
__main_prepni("1");
((Control) htControls["__main_txbnovynazov"])
 .Focus();
((ListControl) htControls[  "_" + Other.FixRuntimeControlName("cbxhod", "main").ToLower(cul)])
 .SelectedIndex = 0;
((ListControl) htControls[  "_" + Other.FixRuntimeControlName("cbxmin", "main").ToLower(cul)])
 .SelectedIndex = 0;
    var__main_stlpec = "0";
    var__main_riadok = "0";
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_mnew_click");
 return "";
  }
    }
    /// <summary>
    /// Fills var__main_casy through __main_deko, which gets the string, an offset of 2 × slot, and
    /// the slot. A length of exactly 4 fills slots 0 and 1 from offsets 0 and 2 and sets slots 2
    /// and 3 to "--". Any other length fills slots 0 to 3 from offsets 0, 2, 4 and 6.
    /// </summary>
    string __main_dekodujcasy (string var__main_kodovany) {
  string a = "";
  try {
    if ((((var__main_kodovany).Length).ToString(cul))== "4") {
__main_deko(var__main_kodovany, "0", "0");
__main_deko(var__main_kodovany, "2", "1");
((string[])(var__main_casy))[2] = "--";
((string[])(var__main_casy))[3] = "--";
    }
    else {
    a = "0";
    while (( a == "" ? 0 : double.Parse(a, cul)) <= 3) {
__main_deko(var__main_kodovany, (( a == "" ? 0 : double.Parse(a, cul))* 2).ToString(cul), a);
    a = ((a == "" ? 0 : double.Parse(a, cul)) + 1).ToString(cul);
    }
    }
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_dekodujcasy");
 return "";
  }
    }
    /// <summary>
    /// Moves focus straight on to btnspat whenever it runs.
    /// </summary>
    string __main_txb_gotfocus () {
  try {
((CEnhancedImageButton) htControls["_"+Other.FixRuntimeControlName("btnspat", "main").ToLower(cul)])
 .Focus();
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_txb_gotfocus");
 return "";
  }
    }
    /// <summary>
    /// Calls __main_prepni("4") when msetup is clicked.
    /// </summary>
    string __main_msetup_click () {
  try {
__main_prepni("4");
    return "";
  }
  catch (Exception e) {
    ShowError(e, "__main_msetup_click");
 return "";
  }
    }
  }
}
