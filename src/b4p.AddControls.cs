/*
 * Builds controls at run time and handles events for one form. Every control is kept in the shared
 * htControls table under "_" plus its lowercased, fixed-up name, so later code can find it by that
 * key. The add-helpers scale position and size by the factors in var__main_screen, attach the new
 * control to a parent already in htControls, and then register it. __main_panel3_create calls them
 * in a fixed order and then fills the category list. The other handlers read a row of tblzoznam
 * into the detail boxes, pack four time values through __main_kode, and save or import shops.csv.
 * On any exception, every method calls ShowError with its own name and returns "".
 */
using System;
using Dbasic;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace Dbasic {
	public partial class b4p {
		//---------------------------------------------------------------
		// Subroutine __main_saddlabel
		//---------------------------------------------------------------
		// parent = panel3
		// name = lblkateg
		// left = 10
		// top = 75
		// width = 155
		// height = 20
		//---------------------------------------------------------------
		private string __main_saddlabel(string var__main_parent, string var__main_name, string var__main_left, string var__main_top, string var__main_width, string var__main_height, string var__main_text) {
			// Left and Width are multiplied by var__main_screen[1], and Top and Height by
			// var__main_screen[2], then truncated to int. With a factor of "1.5", left "10"
			// becomes 15 and width "155" becomes 232. A null factor or an empty value gives 0.
			// Values are parsed with the culture in cul, so a malformed number throws and reaches
			// ShowError before the label is attached.
			try {
				// The parent name goes through the same fix-up and lowercasing as the control's
				// own name, so the lookup before Controls.Add matches keys built the way this
				// method builds its own.
				string var__main_thisParent = Other.FixRuntimeControlName(var__main_parent,"main").ToLower(cul);
				Dbasic.EnhancedControls.CEnhancedLabel var__main_lbl = new Dbasic.EnhancedControls.CEnhancedLabel(this);
				// This key, an underscore plus the lowercased fixed-up name, is what any later
				// lookup of the label must rebuild exactly.
				var__main_lbl.name = "_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul);
				string scaleLeft;
				scaleLeft = ((string[])var__main_screen)[1];
				var__main_lbl.Left = (int)((scaleLeft == null ? 0 : Double.Parse(scaleLeft==""?"0":scaleLeft, cul)) * (var__main_left == "" ? 0 : Double.Parse(var__main_left, cul)));
				string scaleTop;
				scaleTop = ((string[])var__main_screen)[2];
				var__main_lbl.Top = (int)((scaleTop == null ? 0 : Double.Parse(scaleTop==""?"0":scaleTop, cul)) * (var__main_top == "" ? 0 : Double.Parse(var__main_top, cul)));
				string scaleWidth;
				scaleWidth = ((string[])var__main_screen)[1];
				var__main_lbl.Width = (int)((scaleWidth == null ? 0 : Double.Parse(scaleWidth==""?"0":scaleWidth, cul)) * (var__main_width == "" ? 0 : Double.Parse(var__main_width, cul)));
				string scaleHeight;
				scaleHeight = ((string[])var__main_screen)[2];
				var__main_lbl.Height = (int)((scaleHeight == null ? 0 : Double.Parse(scaleHeight==""?"0":scaleHeight, cul)) * (var__main_height == "" ? 0 : Double.Parse(var__main_height, cul)));
				var__main_lbl.Text = var__main_text;
				var__main_lbl.BackColor = Color.FromArgb(-2830136);
				var__main_lbl.ForeColor = System.Drawing.Color.Black;
				((Control)htControls[(Object)"_"+var__main_thisParent]).Controls.Add((Control)var__main_lbl);
				// Hashtable.Add throws on a key that is already present, so the old entry is
				// removed first. Calling the helper again with the same name replaces the stored
				// reference, while the earlier label stays in its parent's Controls.
				htControls.Remove((Object)var__main_lbl.name);
				htControls.Add((Object)var__main_lbl.name, (Object)var__main_lbl);

				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_saddlabel");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_chxkedy_click
		//---------------------------------------------------------------
		private string __main_chxkedy_click() {
			try {
				// Checking this box clears chxteraz if it was set, so chxteraz is always unchecked
				// after this handler runs. The handler never looks at this box's own state.
				if (((IChecked)htControls[(Object)"__main_chxteraz"]).Checked) {
					((IChecked)htControls[(Object)"__main_chxteraz"]).Checked = false;
				}
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_chxkedy_click");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_btnvymaz_click
		//---------------------------------------------------------------
		private string __main_btnvymaz_click() {
			try {
				// Runs __main_mdelete_click, so this button and that handler do the same thing.
				__main_mdelete_click();
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_btnvymaz_click");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_cbxhodotv_gotfocus
		//---------------------------------------------------------------
		private string __main_cbxhodotv_gotfocus() {
			string state;
			try {
				// The state is cell [1,1] of var__main_kriteria. A null cell counts as empty
				// rather than "0", so nothing changes until the cell holds "0". When it does,
				// __main_zmenstav is called with ("0","0") and then ("1","1"), in that order.
				state = ((string[,])var__main_kriteria)[1,1];
				if (LCompareEqual(state == null ? "" : state,"0")){
					__main_zmenstav("0","0");
					__main_zmenstav("1","1");
				}
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_cbxhodotv_gotfocus");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_saddcheckbox
		//---------------------------------------------------------------
		private string __main_saddcheckbox(string var__main_parent, string var__main_name, string var__main_left, string var__main_top, string var__main_width, string var__main_height, string var__main_text) {
			try {
				// Scaling, naming and registration work exactly as in __main_saddlabel; only the
				// control type and the event wiring at the end differ.
				string var__main_thisParent = Other.FixRuntimeControlName(var__main_parent,"main").ToLower(cul);
				Dbasic.EnhancedControls.CEnhancedCheckBox var__main_checkBox = new Dbasic.EnhancedControls.CEnhancedCheckBox(this);
				var__main_checkBox.name = "_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul);
				string scaleLeft;
				scaleLeft = ((string[])var__main_screen)[1];
				var__main_checkBox.Left = (int)((scaleLeft == null ? 0 : Double.Parse(scaleLeft==""?"0":scaleLeft, cul)) * (var__main_left == "" ? 0 : Double.Parse(var__main_left, cul)));
				string scaleTop;
				scaleTop = ((string[])var__main_screen)[2];
				var__main_checkBox.Top = (int)((scaleTop == null ? 0 : Double.Parse(scaleTop==""?"0":scaleTop, cul)) * (var__main_top == "" ? 0 : Double.Parse(var__main_top, cul)));
				string scaleWidth;
				scaleWidth = ((string[])var__main_screen)[1];
				var__main_checkBox.Width = (int)((scaleWidth == null ? 0 : Double.Parse(scaleWidth==""?"0":scaleWidth, cul)) * (var__main_width == "" ? 0 : Double.Parse(var__main_width, cul)));
				string scaleHeight;
				scaleHeight = ((string[])var__main_screen)[2];
				var__main_checkBox.Height = (int)((scaleHeight == null ? 0 : Double.Parse(scaleHeight==""?"0":scaleHeight, cul)) * (var__main_height == "" ? 0 : Double.Parse(var__main_height, cul)));
				var__main_checkBox.Text = var__main_text;
				var__main_checkBox.BackColor = Color.FromArgb(-2830136);
				var__main_checkBox.ForeColor = System.Drawing.Color.Black;
				((Control)htControls["_"+var__main_thisParent]).Controls.Add(var__main_checkBox);
				// Same remove-then-add as the label helper, so a repeated name replaces the table
				// entry instead of throwing.
				htControls.Remove(var__main_checkBox.name);
				htControls.Add(var__main_checkBox.name, var__main_checkBox);
				// AddEvents runs only after the box is in its parent and in htControls; the label
				// helper has no such call.
				var__main_checkBox.AddEvents();
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_saddcheckbox");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_saddimagebutton
		//---------------------------------------------------------------
		// parent = panel3
		// name = btnpridaj
		// left = 9
		// top = 36
		// width = 32
		// height = 32
		// text = 
		// transparent = False
		// mode = cStretchImage
		//---------------------------------------------------------------
		private string __main_saddimagebutton(string var__main_parent, string var__main_name, string var__main_left, string var__main_top, string var__main_width, string var__main_height, string var__main_text, string var__main_transparent, string var__main_mode) {
			try {
				// Up to AddEvents this mirrors the checkbox helper. The two extra arguments are
				// applied afterwards through a fresh lookup under the same key.
				string var__main_thisParent = Other.FixRuntimeControlName(var__main_parent,"main").ToLower(cul);
				Dbasic.EnhancedControls.CEnhancedImageButton var__main_imageButton = new Dbasic.EnhancedControls.CEnhancedImageButton(this);
				var__main_imageButton.name = "_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul);
				string scaleLeft;
				scaleLeft = ((string[])var__main_screen)[1];
				var__main_imageButton.Left = (int)((scaleLeft == null ? 0 : Double.Parse(scaleLeft==""?"0":scaleLeft, cul)) * (var__main_left == "" ? 0 : Double.Parse(var__main_left, cul)));
				string scaleTop;
				scaleTop = ((string[])var__main_screen)[2];
				var__main_imageButton.Top = (int)((scaleTop == null ? 0 : Double.Parse(scaleTop==""?"0":scaleTop, cul)) * (var__main_top == "" ? 0 : Double.Parse(var__main_top, cul)));
				string scaleWidth;
				scaleWidth = ((string[])var__main_screen)[1];
				var__main_imageButton.Width = (int)((scaleWidth == null ? 0 : Double.Parse(scaleWidth==""?"0":scaleWidth, cul)) * (var__main_width == "" ? 0 : Double.Parse(var__main_width, cul)));
				string scaleHeight;
				scaleHeight = ((string[])var__main_screen)[2];
				var__main_imageButton.Height = (int)((scaleHeight == null ? 0 : Double.Parse(scaleHeight==""?"0":scaleHeight, cul)) * (var__main_height == "" ? 0 : Double.Parse(var__main_height, cul)));
				var__main_imageButton.Text = var__main_text;
				var__main_imageButton.BackColor = Color.FromArgb(-2830136);
				var__main_imageButton.ForeColor = System.Drawing.Color.Black;
				((Control)htControls[(Object)"_"+var__main_thisParent]).Controls.Add((Control)var__main_imageButton);
				htControls.Remove((Object)var__main_imageButton.name);
				htControls.Add((Object)var__main_imageButton.name, (Object)var__main_imageButton);
				// var__main_transparent must read "true" or "false" in any letter case for
				// Boolean.Parse. Any other value throws after the button is already attached and
				// registered, so Transparent and imageMode keep their defaults. var__main_mode is
				// stored as given, for example "cstretchimage" from __main_panel3_create, and
				// Refresh is called after each setting.
				var__main_imageButton.AddEvents();
				((Dbasic.EnhancedControls.CEnhancedImageButton)htControls[(Object)"_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul)]).Transparent = Boolean.Parse(var__main_transparent.ToLower(cul));
				((Dbasic.EnhancedControls.CEnhancedImageButton)htControls[(Object)"_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul)]).Refresh();
				((Dbasic.EnhancedControls.CEnhancedImageButton)htControls[(Object)"_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul)]).imageMode = var__main_mode;
				((Dbasic.EnhancedControls.CEnhancedImageButton)htControls[(Object)"_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul)]).Refresh();
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_saddimagebutton");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_rozlozkateg
		//---------------------------------------------------------------
		private string __main_rozlozkateg(string var__main_text) {
			// The first character goes to txbkatsk and the text from position 4 onward goes to
			// txbkatpop. For example, "1 - Food" gives "1" and "Food". An empty text cannot supply
			// a first character and ends in ShowError.
			try {
				((IText)htControls[(Object)"__main_txbkatpop"]).Text = Other.SubString(var__main_text,4,var__main_text.Length-4);
				((IText)htControls[(Object)"__main_txbkatsk"]).Text = var__main_text[0].ToString(cul);
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_rozlozkateg");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_kode
		//---------------------------------------------------------------
		private string __main_kode(string var__main_txt1, string var__main_txt2, string var__main_txt3, string var__main_txt4) {
			// Builds a bit mask of which of the four values are "--". When all four are filled, or
			// exactly two are, the filled ones are passed first to __main_rozlozcas.
			string var__main_kod = "";
			string var__main_encoded;
			try {
				var__main_kod = "0";
				// Each "--" adds its weight: txt1 adds 1, txt2 adds 2, txt3 adds 4 and txt4 adds
				// 8. For example, txt1 and txt3 both "--" give 1 + 4 = 5.
				if (LCompareEqual(var__main_txt1,"--")) {
					var__main_kod = "1";
				}
				if (LCompareEqual(var__main_txt2,"--")) {
					// The running code is parsed, summed and turned back into a string with cul,
					// so the switch below compares strings such as "10" and "12".
					var__main_kod = (Double.Parse(var__main_kod==""?"0":var__main_kod, cul) + 2).ToString(cul);
				}
				if (LCompareEqual(var__main_txt3,"--")) {
					var__main_kod = (Double.Parse(var__main_kod==""?"0":var__main_kod, cul) + 4).ToString(cul);
				}
				if (LCompareEqual(var__main_txt4,"--")) {
					var__main_kod = (Double.Parse(var__main_kod==""?"0":var__main_kod, cul) + 8).ToString(cul);
				}
				// Cases 3, 5, 6, 9, 10 and 12 are the six ways exactly two values can be "--".
				// Each moves the two filled values into txt1 and txt2, leaves txt3 and txt4 as
				// "--", and passes "2". Case 0 means none is "--" and passes "4".
				switch(var__main_kod) {
					case "0": {
						var__main_encoded = __main_rozlozcas(var__main_txt1,var__main_txt2,var__main_txt3,var__main_txt4,"4");
						break;
					}
					case "3": {
						// Trace for 3, where txt1 and txt2 are "--": the values in txt3 and txt4
						// move into txt1 and txt2.
						var__main_txt1 = var__main_txt3;
						var__main_txt2 = var__main_txt4;
						var__main_txt3 = "--";
						var__main_txt4 = "--";
						var__main_encoded = __main_rozlozcas(var__main_txt1,var__main_txt2,var__main_txt3,var__main_txt4,"2");
						break;
					}
					case "5": {
						// Trace for 5, where txt1 and txt3 are "--": txt2 and txt4 move into txt1
						// and txt2, and txt3 is already "--".
						var__main_txt1 = var__main_txt2;
						var__main_txt2 = var__main_txt4;
						var__main_txt4 = "--";
						var__main_encoded = __main_rozlozcas(var__main_txt1,var__main_txt2,var__main_txt3,var__main_txt4,"2");
						break;
					}
					case "6": {
						// Trace for 6, where txt2 and txt3 are "--": txt1 stays and txt4 moves
						// into txt2.
						var__main_txt2 = var__main_txt4;
						var__main_txt4 = "--";
						var__main_encoded = __main_rozlozcas(var__main_txt1,var__main_txt2,var__main_txt3,var__main_txt4,"2");
						break;
					}
					case "9": {
						// Trace for 9, where txt1 and txt4 are "--": txt2 and txt3 move into txt1
						// and txt2.
						var__main_txt1 = var__main_txt2;
						var__main_txt2 = var__main_txt3;
						var__main_txt3 = "--";
						var__main_encoded = __main_rozlozcas(var__main_txt1,var__main_txt2,var__main_txt3,var__main_txt4,"2");
						break;
					}
					case "10": {
						// Trace for 10, where txt2 and txt4 are "--": txt1 stays and txt3 moves
						// into txt2.
						var__main_txt2 = var__main_txt3;
						var__main_txt3 = "--";
						var__main_encoded = __main_rozlozcas(var__main_txt1,var__main_txt2,var__main_txt3,var__main_txt4,"2");
						break;
					}
					case "12": {
						// Trace for 12: txt3 and txt4 are the "--" pair, so the filled values
						// already sit in txt1 and txt2.
						var__main_encoded = __main_rozlozcas(var__main_txt1,var__main_txt2,var__main_txt3,var__main_txt4,"2");
						break;
					}
					case "": {
						var__main_encoded = __main_rozlozcas(var__main_txt1,var__main_txt2,var__main_txt3,var__main_txt4,"4");
						break;
					}
					default: {
						// One, three or four "--" values land here and return the fixed string
						// "Z0Z0" without calling __main_rozlozcas.
						var__main_encoded = "Z0Z0";
						break;
					}
				}
				return var__main_encoded;
			} catch (Exception ex) {
				ShowError(ex, "__main_kode");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_choosecontact_initialize
		//---------------------------------------------------------------
		private string __main_choosecontact_initialize(string var__main_title) {
			try {
				// The old dialog object is dropped from htControls before the new one is stored,
				// since Hashtable.Add would throw on the existing key.
				htControls.Remove((Object)"__main_dialogobject");
				__main_dialogobject = new Door.Object(false);
				htControls.Add((Object)"__main_dialogobject", (Object)__main_dialogobject);
				// CEnhancedObject.htShemotAzamim is keyed by the object itself and maps it to its
				// name. The entry is added only when that key is absent, which keeps Add from
				// throwing.
				if (!CEnhancedObject.htShemotAzamim.Contains((Object)__main_dialogobject)) {CEnhancedObject.htShemotAzamim.Add((Object)__main_dialogobject, (Object)"__main_dialogobject");};
				// When cPPC is "false" the method stops here. The fresh object stays registered
				// but never gets CreateNew or the two properties.
				if (cPPC=="false") {
					return "";
				}
				// The type is named by its assembly-qualified name, and both SetProperty calls
				// depend on CreateNew having run first.
				__main_dialogobject.CreateNew("Microsoft.WindowsMobile.Forms.ChooseContactDialog, Microsoft.WindowsMobile.Forms, Version=1.0.0.0, Culture=neutral, PublicKeyToken=31BF3856AD364E35");
				__main_dialogobject.SetProperty("ChooseContactOnly", "true");
				__main_dialogobject.SetProperty("Title", var__main_title);
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_choosecontact_initialize");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_napln_detail
		//---------------------------------------------------------------
		private string __main_napln_detail(string var__main_hodnota) {
			string var__main_day = "";
			string var__main_slot = "";
			string var__main_index = "";
			string var__main_lastSlot = "";
			string var__main_casotext = "";
			string[] __var__main_casotext;
			double var__main_lastDay;
			double var__main_dayCounter;
			try {
				// The row index comes from __main_dajindex. An empty result counts as row 0 in
				// every GetCell call below.
				var__main_index = __main_dajindex(var__main_hodnota);
				var__main_smstext = "";
				// var__main_smstextfull starts as ";" and gains one entry per day.
				// var__main_smstext is set separately to the Nazov cell of the same row.
				var__main_smstextfull = ";";
				var__main_smstext = (string)((Dbasic.EnhancedControls.CEnhancedTable)htControls[(Object)"_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Nazov", Convert.ToInt32((var__main_index == "" ? 0 : Double.Parse(var__main_index, cul))), true);
				var__main_day = "0";
				// Seven passes, day 0 to 6 inclusive. Each day is read from grid column 2 + day, so
				// the seven day columns must directly follow the first two.
				var__main_lastDay = 6;
				var__main_dayCounter = Double.Parse(var__main_day, cul);
				for (; var__main_dayCounter <= var__main_lastDay; var__main_day = (++var__main_dayCounter).ToString(cul))
				{
					// Each day's cell is fetched by the mapping name of column 2 + day in the
					// first table style and passed to __main_dekodujcasy. The slot boxes and the
					// summary below read var__main_casy right after this call.
					__main_dekodujcasy((string)((Dbasic.EnhancedControls.CEnhancedTable)htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell(((Dbasic.EnhancedControls.CEnhancedTable)htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).TableStyles[0].GridColumnStyles[Convert.ToInt32(2 + (var__main_day == "" ? 0 : Double.Parse(var__main_day, cul)))].MappingName, Convert.ToInt32((var__main_index == "" ? 0 : Double.Parse(var__main_index, cul))), true));
					((Dbasic.EnhancedControls.CEnhancedTextBox)htControls["_"+Other.FixRuntimeControlName("txbotvd"+var__main_day,"main").ToLower(cul)]).Text = ((string[])var__main_dni)[Convert.ToInt32((var__main_day == "" ? 0 : Double.Parse(var__main_day, cul)))];
					// Box names are built from the day and slot digits. For example, day 3 with
					// slot 1 gives txbotv31, and that day's name box is txbotvd3.
					var__main_slot = "0";
					var__main_lastSlot = "3";
					// slot runs 0 to 3 and fills the four time boxes txbotv<day>0 to txbotv<day>3.
					for (; Double.Parse(var__main_slot, cul) <= Double.Parse(var__main_lastSlot==""?"0":var__main_lastSlot, cul); var__main_slot = (Double.Parse((var__main_slot==""?"0":var__main_slot), cul) + 1).ToString(cul))
					{
						((Dbasic.EnhancedControls.CEnhancedTextBox)htControls["_"+Other.FixRuntimeControlName("txbotv"+var__main_day+var__main_slot,"main").ToLower(cul)]).Text = ((string[])var__main_casy)[Convert.ToInt32((var__main_slot == "" ? 0 : Double.Parse(var__main_slot, cul)))];
					}
					// Slot 2 decides the format: if it is not "--", all four times are joined;
					// otherwise only the first two are. A null slot 2 counts as empty and takes
					// the four-time branch. Example: day name Mon with 8:00, 12:00, 13:00, 17:00
					// gives "Mon:8:00-12:00-13:00-17:00".
					if (!LCompareEqual(((string[])var__main_casy)[2] ?? "","--")) {
						__var__main_casotext = new string[9];
						__var__main_casotext[0] = ((string[])var__main_dni)[Convert.ToInt32((var__main_day == "" ? 0 : Double.Parse(var__main_day, cul)))];
						__var__main_casotext[1] = ":";
						__var__main_casotext[2] = ((string[])var__main_casy)[0];
						__var__main_casotext[3] = "-";
						__var__main_casotext[4] = ((string[])var__main_casy)[1];
						__var__main_casotext[5] = "-";
						__var__main_casotext[6] = ((string[])var__main_casy)[2];
						__var__main_casotext[7] = "-";
						__var__main_casotext[8] = ((string[])var__main_casy)[3];
						var__main_casotext = String.Concat(__var__main_casotext);
					}else {
						// With slot 2 as "--", the same day gives "Mon:8:00-12:00".
						__var__main_casotext = new string[5];
						__var__main_casotext[0] = ((string[])var__main_dni)[Convert.ToInt32((var__main_day == "" ? 0 : Double.Parse(var__main_day, cul)))];
						__var__main_casotext[1] = ":";
						__var__main_casotext[2] = ((string[])var__main_casy)[0];
						__var__main_casotext[3] = "-";
						__var__main_casotext[4] = ((string[])var__main_casy)[1];
						var__main_casotext = String.Concat(__var__main_casotext);
					}
					// Entries pile up across the seven passes, so after the loop the text holds
					// ";" followed by seven day entries, each ending in a space.
					var__main_smstextfull = var__main_smstextfull + var__main_casotext + " ";
				}
				((IText)htControls[(Object)"__main_txbadresa"]).Text = (string)((Dbasic.EnhancedControls.CEnhancedTable)htControls[(Object)"_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Adresa", Convert.ToInt32((var__main_index == "" ? 0 : Double.Parse(var__main_index, cul))), true);
				// The address and then the phone are each passed to __main_pridajtxt, using the
				// text just written into their boxes.
				__main_pridajtxt(((IText)htControls[(Object)"__main_txbadresa"]).Text);
				((IText)htControls[(Object)"__main_txbtelefon"]).Text = (string)((Dbasic.EnhancedControls.CEnhancedTable)htControls[(Object)"_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Telefon", Convert.ToInt32((var__main_index == "" ? 0 : Double.Parse(var__main_index, cul))), true);
				__main_pridajtxt(((IText)htControls[(Object)"__main_txbtelefon"]).Text);
				// var__main_day is reused here to hold the index that __main_dajindext returns for
				// the Typ cell. An empty result counts as 0.
				var__main_day = __main_dajindext((string)((Dbasic.EnhancedControls.CEnhancedTable)htControls["_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Typ", Convert.ToInt32((var__main_index == "" ? 0 : Double.Parse(var__main_index, cul))), true));
				// Only an index above -1 reads lbxkateg.Items, and that index must then be below
				// the item count. Otherwise the raw Typ text is shown. The update label joins
				// entry 45 of var__main_txt_popis, ": " and the Update cell.
				if ((var__main_day == "" ? 0 : Double.Parse(var__main_day, cul)) > -1) {
					((IText)htControls["__main_txbtypt"]).Text = ((object)((Dbasic.EnhancedControls.CEnhancedListBox)htControls["_"+Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Items[Convert.ToInt32((var__main_day == "" ? 0 : Double.Parse(var__main_day, cul)))]).ToString();
				}else {
					((IText)htControls[(Object)"__main_txbtypt"]).Text = (string)((Dbasic.EnhancedControls.CEnhancedTable)htControls[(Object)"_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Typ", Convert.ToInt32((var__main_index == "" ? 0 : Double.Parse(var__main_index, cul))), true);
				}
				((Dbasic.EnhancedControls.CEnhancedLabel)htControls[(Object)"_"+Other.FixRuntimeControlName("lblupdate","main").ToLower(cul)]).Text = ((string[])var__main_txt_popis)[45] + ": " + (string)((Dbasic.EnhancedControls.CEnhancedTable)htControls[(Object)"_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).GetCell("Update", Convert.ToInt32((var__main_index == "" ? 0 : Double.Parse(var__main_index, cul))), true);
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_napln_detail");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_ulozzoznam
		//---------------------------------------------------------------
		private string __main_ulozzoznam() {
			try {
				// Saving happens only when var__main_pridany reads "true" in any letter case;
				// otherwise the call does nothing. The default view is sorted by Nazov ascending
				// before SaveCSV writes shops.csv with ';' as the separator.
				if (var__main_pridany.ToLower(cul)=="true") {
					((Dbasic.EnhancedControls.CEnhancedTable)htControls[(Object)"_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).dataTable.DefaultView.Sort = "Nazov ASC";
					((Dbasic.EnhancedControls.CEnhancedTable)htControls[(Object)"_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul)]).SaveCSV("shops.csv", ";"[0], false);
				}
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_ulozzoznam");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_panel3_create
		//---------------------------------------------------------------
		private string __main_panel3_create() {
			// Each control is created before the step that looks it up in htControls: each image
			// button before its bitmap, and the list box before its font and category steps.
			try {
				__main_saddtextbox("panel3", "txbkatpop", "51", "9", "180", "22", "");
				__main_saddtextbox("panel3", "txbkatsk", "9", "9", "40", "22", "");
				// Each image button gets its picture from __main_iglzoznam, using items 1, 2 and 3
				// in turn. Item 0 is not used here.
				__main_saddimagebutton("panel3", "btnpridaj", "9", "36", "32", "32", "", "false", "cstretchimage");
				((IImage)htControls[(Object)"__main_btnpridaj"]).MyBitmap = Other.GetBitmapFromString(((ArrayList)htControls[(Object)"__main_iglzoznam"])[1]);
				__main_saddimagebutton("panel3", "btnzmaz", "43", "36", "32", "32", "", "false", "cstretchimage");
				((IImage)htControls[(Object)"__main_btnzmaz"]).MyBitmap = Other.GetBitmapFromString(((ArrayList)htControls[(Object)"__main_iglzoznam"])[2]);
				__main_saddimagebutton("panel3", "btnuloz", "199", "36", "32", "32", "", "false", "cstretchimage");
				((IImage)htControls[(Object)"__main_btnuloz"]).MyBitmap = Other.GetBitmapFromString(((ArrayList)htControls[(Object)"__main_iglzoznam"])[3]);
				// The label text is entry 29 of var__main_txt_popis, with null turned into an
				// empty string.
				__main_saddlabel("panel3", "lblkateg", "10", "75", "155", "20", ((string[])var__main_txt_popis)[29] ?? "");
				// The list box font is replaced only to change its size to 9, keeping the current
				// name and style.
				__main_saddlistbox("panel3", "lbxkateg", "9", "95", "222", "180");
				((Dbasic.EnhancedControls.CEnhancedListBox)htControls[(Object)"_"+Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Font = new Font(((Dbasic.EnhancedControls.CEnhancedListBox)htControls[(Object)"_"+Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Font.Name, 9, ((Dbasic.EnhancedControls.CEnhancedListBox)htControls[(Object)"_"+Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Font.Style);
				// The category list must be filled before Items[0] is read below; an empty list
				// leaves the editor empty.
				__main_napln_kateg();
				// __main_rozlozkateg splits the first item into txbkatsk and txbkatpop. The flag
				// in var__main_panel_vytvoreny[3] is set after that, so an exception in any
				// earlier step means this call does not set it.
				if (((Dbasic.EnhancedControls.CEnhancedListBox)htControls[(Object)"_"+Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Items.Count > 0) {
					__main_rozlozkateg(((object)((Dbasic.EnhancedControls.CEnhancedListBox)htControls[(Object)"_"+Other.FixRuntimeControlName("lbxkateg","main").ToLower(cul)]).Items[0]).ToString());
				}
				((bool[])var__main_panel_vytvoreny)[3] = true;
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_panel3_create");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_cbxden_gotfocus
		//---------------------------------------------------------------
		private string __main_cbxden_gotfocus() {
			string state;
			try {
				// Same pattern as __main_cbxhodotv_gotfocus, but it reads cell [2,1] and calls
				// __main_zmenstav with ("0","0") and then ("2","1").
				state = ((string[,])var__main_kriteria)[2,1];
				if (LCompareEqual(state == null ? "" : state,"0")){
					__main_zmenstav("0","0");
					__main_zmenstav("2","1");
				}
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_cbxden_gotfocus");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_btnvloz_click
		//---------------------------------------------------------------
		private string __main_btnvloz_click() {
			string var__main_minute = "";
			string var__main_time = "";
			try {
				// "--" in the first combo is written out unchanged and the minute is ignored.
				var__main_time = __main_cbxvalue("cbxhod");
				// The target is the box named txbnew + var__main_riadok + var__main_stlpec, so
				// those two fields must name an existing box. For example, row 2 and column 3 give
				// txbnew23.
				var__main_minute = __main_cbxvalue("cbxmin");
				if (!LCompareEqual(var__main_time,"--")) {
					// A missing minute becomes "00": hour 8 with minute "--" writes "8:00".
					if (LCompareEqual(var__main_minute,"--")) {
						var__main_minute = "00";
					}
					var__main_time = var__main_time + ":" + var__main_minute;
				}
				((Dbasic.EnhancedControls.CEnhancedTextBox)htControls["_"+Other.FixRuntimeControlName("txbnew"+var__main_riadok+var__main_stlpec,"main").ToLower(cul)]).Text = var__main_time;
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_btnvloz_click");
				return "";
			}
		}
		//---------------------------------------------------------------
		// Subroutine __main_btnimport_click
		//---------------------------------------------------------------
		private string __main_btnimport_click() {
			string var__main_message = null;
			try {
				// The filter pairs the label from entry 42 of var__main_txt_popis with the pattern
				// *.csv.
				__main_diaotvor.Filter = ((string[])var__main_txt_popis)[42] + "|*.csv";
				// Any result but Cancel goes ahead with the import.
				if (__main_diaotvor.ShowDialog()!=DialogResult.Cancel) {
					// Path.Combine returns the chosen FileName unchanged when it is a rooted path.
					// The file is copied over shops.csv in b4pdir, replacing any existing copy.
					System.IO.File.Copy(System.IO.Path.Combine(b4pdir, __main_diaotvor.FileName), System.IO.Path.Combine(b4pdir, "shops.csv"), true);
					// The copied shops.csv goes to __main_over_spravnost before any message is
					// shown.
					__main_over_spravnost("shops.csv");
					// A null entry 56 is replaced by an empty string; entry 57 follows on a new
					// line.
					if ((var__main_message = ((string[])var__main_txt_popis)[56])!=null) {
						var__main_message = ((string[])var__main_txt_popis)[56];
					}else {
						var__main_message = "";
					}
					MessageBox.Show(var__main_message + "\r\n" + ((string[])var__main_txt_popis)[57], "WMM Shops", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					// MessageBox.Show blocks until the user dismisses it, so the form is closed
					// only after that.
					__main_frmshops.close();
				}
				return "";
			} catch (Exception ex) {
				ShowError(ex, "__main_btnimport_click");
				return "";
			}
		}
	}
}
