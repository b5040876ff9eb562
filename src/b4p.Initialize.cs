/*
 * Registers this program's named handlers and builds the main form, its file dialogs and its menu
 * tree, and lays out the controls of "panel1" at runtime. initialize() fills htSubs with
 * lowercase-name-to-delegate entries, casting each handler to the del0–del3 type that matches its
 * string parameter count. It then creates the form, two dialogs and the menus, and stores each in
 * htControls under its name. __main_panel1_create adds labels, text boxes, combos and image
 * buttons through the __main_sadd* helpers, reads them back from htControls by key, attaches
 * handlers with AddRuntimeEvent and finally sets slot 1 of var__main_panel_vytvoreny.
 */
using Microsoft.WindowsCE.Forms;
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Phone;


using Dbasic.EnhancedControls;





namespace Dbasic 
{
	public partial class b4p
	{
		
		/// <summary>
		/// Each delegate type takes zero to three strings and returns a string. Every htSubs entry
		/// in initialize is cast to one of these four shapes, chosen by its parameter count.
		/// </summary>
		public delegate String del0();
		public delegate String del1(String a);
		public delegate String del2(String a, String b);
		public delegate String del3(String a, String b, String c);
		
		
		
		/// <summary>
		/// Returns "" on both the normal and the error path. An exception from any step is handed
		/// to ShowError with this method's name instead of propagating, and the remaining steps are
		/// skipped.
		/// </summary>
		private String __main_panel1_create() {
			String index = "";
			String text = "";
			// exFor1–exFor5 each hold a loop's upper bound, computed once before that loop starts.
			double exFor1, exFor2, exFor3, exFor4, exFor5;
			String exRet;
			try {
				// The four numeric strings read as left, top, width and height. The text box on
				// the same row starts at 85, which is this label's 9 plus its width 75, plus one.
				// The label text comes from entry 22 of var__main_txt_popis, and a null entry
				// becomes "".
				__main_saddlabel("panel1", "lblnazov", "9", "11", "75", "20", ((string[])var__main_txt_popis)[22] ?? "");
				__main_saddtextbox("panel1", "txbnovynazov", "85", "9", "146", "22", "");
				__main_saddlabel("panel1", "lbladres", "9", "31", "75", "20", ((string[])var__main_txt_popis)[21] ?? "");
				// The address box is 40 high, twice the other rows, and is switched to multiline
				// just after creation. The next row starts at 70 to clear it (29 + 40 = 69).
				__main_saddtextbox("panel1", "txbnovyadresa", "85", "29", "146", "40", "");
				((CEnhancedTextBox)htControls["__main_txbnovyadresa"]).multiline = true;
				__main_saddlabel("panel1", "lbltelef", "9", "70", "75", "20", ((string[])var__main_txt_popis)[20] ?? "");
				__main_saddtextbox("panel1", "txbnovytelefon", "85", "68", "146", "22", "");
				__main_saddlabel("panel1", "lbltyp", "9", "90", "85", "20", ((string[])var__main_txt_popis)[23] ?? "");
				// cbxtypt is filled with a copy of every item in lbxkateg. It is cleared first, so
				// building it again does not duplicate the entries.
				__main_saddcombobox("panel1", "cbxtypt", "95", "88", "136", "22");
				((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("cbxtypt", "main").ToLower(cul)]).Items.Clear();
				// index is the string form of each loop counter. It is set to i+1 at the end of
				// each pass and parsed back as the index into lbxkateg, so it always equals the
				// current i.
				index = "0";
				// The bound is the last index. For an empty lbxkateg it is -1, so the loop body
				// never runs and the combo stays empty.
				exFor1 = ((CEnhancedListBox)htControls["_" + Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)]).Items.Count - 1;
				// The lbxkateg item is read through index rather than the counter, so it depends
				// on index being advanced to i+1 at the end of each pass.
				for (var __main_i = Double.Parse(index, cul); __main_i <= exFor1; __main_i+=1) {
					((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("cbxtypt", "main").ToLower(cul)]).Items.Add(((CEnhancedListBox)htControls["_" + Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)]).Items[(int)(index == "" ? 0 : Double.Parse(index, cul))].ToString());
					index = ((__main_i + 1)).ToString(cul);
				}
				// SelectedIndex is set to 0 only when the combo has at least one item, so an empty
				// category list leaves nothing selected.
				if (((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("cbxtypt", "main").ToLower(cul)]).Items.Count > 0) {
					((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("cbxtypt", "main").ToLower(cul)]).SelectedIndex = 0;
				}
				// Seven rows, 0..6, one per weekday. text carries the row number as a string, the
				// same way index does for the inner counter.
				text = "0";
				exFor2 = 6;
				for (var __main_i = Double.Parse(text, cul); __main_i <= exFor2; __main_i+=1) {
					// Each weekday row sits at top = 110 + 17 × row, which gives 110 for row 0 and
					// 212 for row 6. Its first box is 34 wide and shows entry row of
					// var__main_dni, or "" when that entry is null.
					__main_saddtextbox("panel1", "txbnewd" + text, "9", (110 + 17 * (text == "" ? 0 : Double.Parse(text, cul))).ToString(cul), "34", "19", ((string[])var__main_dni)[(int)(text == "" ? 0 : Double.Parse(text, cul))] ?? "");
					((CEnhancedTextBox)htControls["_" + Other.FixRuntimeControlName("txbnewd" + text, "main").ToLower(cul)]).Font = new Font(((CEnhancedTextBox)htControls["_" + Other.FixRuntimeControlName("txbnewd" + text, "main").ToLower(cul)]).Font.Name, 7, ((CEnhancedTextBox)htControls["_" + Other.FixRuntimeControlName("txbnewd" + text, "main").ToLower(cul)]).Font.Style);
					// The day boxes share the keypress handler with the slot boxes below but get a
					// different gotfocus handler, txb_GotFocus3 here against txb_GotFocus2 for the
					// slots.
					AddRuntimeEvent("_" + Other.FixRuntimeControlName("txbnewd" + text, "main"), "keypress", "_" + Other.FixRuntimeControlName("txb_KeyPress", "main"));
					AddRuntimeEvent("_" + Other.FixRuntimeControlName("txbnewd" + text, "main"), "gotfocus", "_" + Other.FixRuntimeControlName("txb_GotFocus3", "main"));
					// index is reset and reused as the counter string for the four slot boxes of
					// this row. The outer row number lives in text, so the two do not collide.
					index = "0";
					exFor3 = 3;
					for (var __main_i2 = Double.Parse(index, cul); __main_i2 <= exFor3; __main_i2+=1) {
						// Slot boxes are named "txbnew" + row + column, so row 2, column 3 becomes
						// "txbnew23". Left = 43 + 47 × column gives 43, 90, 137 and 184. With
						// width 47 the boxes touch, and the last ends at 231, the same right edge
						// as the text boxes above (85 + 146). Each box starts with "--".
						__main_saddtextbox("panel1", "txbnew" + text + index, (43 + 47 * (index == "" ? 0 : Double.Parse(index, cul))).ToString(cul), (110 + 17 * (text == "" ? 0 : Double.Parse(text, cul))).ToString(cul), "47", "19", "--");
						((CEnhancedTextBox)htControls["_" + Other.FixRuntimeControlName("txbnew" + text + index, "main").ToLower(cul)]).Font = new Font(((CEnhancedTextBox)htControls["_" + Other.FixRuntimeControlName("txbnew" + text + index, "main").ToLower(cul)]).Font.Name, 7, ((CEnhancedTextBox)htControls["_" + Other.FixRuntimeControlName("txbnew" + text + index, "main").ToLower(cul)]).Font.Style);
						AddRuntimeEvent("_" + Other.FixRuntimeControlName("txbnew" + text + index, "main"), "keypress", "_" + Other.FixRuntimeControlName("txb_KeyPress", "main"));
						AddRuntimeEvent("_" + Other.FixRuntimeControlName("txbnew" + text + index, "main"), "gotfocus", "_" + Other.FixRuntimeControlName("txb_GotFocus2", "main"));
						index = ((__main_i2 + 1)).ToString(cul);
					}
					// text advances only after the inner loop finishes, so the row number stays
					// fixed while the four slots of that row are built.
					text = ((__main_i + 1)).ToString(cul);
				}
				// The time row at top 242 sits below the last weekday row, which ends at 212 + 19
				// = 231.
				__main_saddlabel("panel1", "lblcasn", "9", "242", "35", "25", ((string[])var__main_txt_popis)[19] ?? "");
				__main_saddcombobox("panel1", "cbxhod", "45", "240", "40", "22");
				((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("cbxhod", "main").ToLower(cul)]).Items.Add("--");
				// The hour combo gets "--" first, followed by the 24 hours. The numeric entries
				// therefore start at item index 1.
				index = "0";
				exFor4 = 23;
				for (var __main_i = Double.Parse(index, cul); __main_i <= exFor4; __main_i+=1) {
					// The value is padded to two digits by prefixing "0" and keeping the last two
					// characters. For example "0" + "7" gives "07", and "0" + "12" gives "012",
					// which becomes "12".
					text = "0" + index;
					text = (Other.SubString(text, text.Length - 2, 2));
					((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("cbxhod", "main").ToLower(cul)]).Items.Add(text);
					index = ((__main_i + 1)).ToString(cul);
				}
				__main_saddlabel("panel1", "lbldvojb", "87", "242", "4", "25", ":");
				__main_saddcombobox("panel1", "cbxmin", "95", "240", "40", "22");
				((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("cbxmin", "main").ToLower(cul)]).Items.Add("--");
				index = "0";
				// The bound of 3 gives four quarter-hour steps. After the loop a "59" is appended,
				// so the list is "--", 00, 15, 30, 45, 59.
				exFor5 = 3;
				for (var __main_i = Double.Parse(index, cul); __main_i <= exFor5; __main_i+=1) {
					// The minute is index × 15, padded the same way as the hours: "0" + "0" gives
					// "00", and "0" + "45" gives "045", which becomes "45".
					text = "0" + ((index == "" ? 0 : Double.Parse(index, cul)) * 15).ToString(cul);
					text = (Other.SubString(text, text.Length - 2, 2));
					((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("cbxmin", "main").ToLower(cul)]).Items.Add(text);
					index = ((__main_i + 1)).ToString(cul);
				}
				((CEnhancedCombo)htControls["_" + Other.FixRuntimeControlName("cbxmin", "main").ToLower(cul)]).Items.Add("59");
				// The two 32×32 image buttons sit to the right of the time combos. Their bitmaps
				// come from entries 6 and 3 of the ArrayList stored in htControls under
				// "__main_iglzoznam".
				__main_saddimagebutton("panel1", "btnvloz", "140", "234", "32", "32", "", "false", "cstretchimage");
				((IImage)htControls["__main_btnvloz"]).MyBitmap = Other.GetBitmapFromString(((ArrayList)htControls["__main_iglzoznam"])[6]);
				__main_saddimagebutton("panel1", "btnnewuloz", "199", "234", "32", "32", "", "false", "cstretchimage");
				((IImage)htControls["__main_btnnewuloz"]).MyBitmap = Other.GetBitmapFromString(((ArrayList)htControls["__main_iglzoznam"])[3]);
				// The three free-text fields get ukazSIP on gotfocus and skrySIP on lostfocus. The
				// number, day and slot boxes above do not get this pair.
				AddRuntimeEvent("_" + Other.FixRuntimeControlName("txbnovytelefon", "main"), "gotfocus", "_" + Other.FixRuntimeControlName("ukazSIP", "main"));
				AddRuntimeEvent("_" + Other.FixRuntimeControlName("txbnovyadresa", "main"), "gotfocus", "_" + Other.FixRuntimeControlName("ukazSIP", "main"));
				AddRuntimeEvent("_" + Other.FixRuntimeControlName("txbnovynazov", "main"), "gotfocus", "_" + Other.FixRuntimeControlName("ukazSIP", "main"));
				AddRuntimeEvent("_" + Other.FixRuntimeControlName("txbnovytelefon", "main"), "lostfocus", "_" + Other.FixRuntimeControlName("skrySIP", "main"));
				AddRuntimeEvent("_" + Other.FixRuntimeControlName("txbnovyadresa", "main"), "lostfocus", "_" + Other.FixRuntimeControlName("skrySIP", "main"));
				AddRuntimeEvent("_" + Other.FixRuntimeControlName("txbnovynazov", "main"), "lostfocus", "_" + Other.FixRuntimeControlName("skrySIP", "main"));
				((Boolean[])var__main_panel_vytvoreny)[1] = true;
				// The flag in slot 1 of var__main_panel_vytvoreny, set just above, is reached only
				// when every earlier step succeeded. If an exception occurs, the catch returns
				// without setting it.
				exRet = ("");
			} catch (Exception exError) {
				// The error goes to ShowError, and the same empty string is returned as on
				// success, so callers cannot tell the two outcomes apart by the return value.
				ShowError(exError,
				          "__main_panel1_create");
				exRet = ("");
			}
			return exRet;
		}
		
		/// <summary>
		/// Each handler is stored under its lowercase "__main_" name, so lookups in htSubs must use
		/// that exact form. After registration the form, dialogs and menus are created and each is
		/// added to htControls by name.
		/// </summary>
		private void initialize() {
			htSubs.Add("__main_panel1_create", (del0)__main_panel1_create);
			htSubs.Add("__main_mzmenit_click", (del0)__main_mzmenit_click);
			htSubs.Add("__main_mkoniec_click", (del0)__main_mkoniec_click);
			htSubs.Add("__main_btnpridaj_click", (del0)__main_btnpridaj_click);
			htSubs.Add("__main_panel2_create", (del0)__main_panel2_create);
			// Selection-changed handlers take two strings and are registered as del2.
			htSubs.Add("__main_cbxtovar_selectionchanged", (del2)__main_cbxtovar_selectionchanged);
			htSubs.Add("__main_panel4_create", (del0)__main_panel4_create);
			htSubs.Add("__main_btnposl_click", (del0)__main_btnposl_click);
			htSubs.Add("__main_napln_kateg", (del0)__main_napln_kateg);
			htSubs.Add("__main_btnkedy_click", (del0)__main_btnkedy_click);
			htSubs.Add("__main_utried_kateg", (del0)__main_utried_kateg);
			htSubs.Add("__main_msetup_click", (del0)__main_msetup_click);
			htSubs.Add("__main_txb_gotfocus", (del0)__main_txb_gotfocus);
			// Handlers with one string parameter, such as this one, are registered as del1.
			htSubs.Add("__main_dekodujcasy", (del1)__main_dekodujcasy);
			htSubs.Add("__main_mnew_click", (del0)__main_mnew_click);
			htSubs.Add("__main_chxkomplet_click", (del0)__main_chxkomplet_click);
			htSubs.Add("__main_vyberobchod", (del0)__main_vyberobchod);
			htSubs.Add("__main_panel0_create", (del0)__main_panel0_create);
			htSubs.Add("__main_chxlava_click", (del0)__main_chxlava_click);
			htSubs.Add("__main_chxteraz_click", (del0)__main_chxteraz_click);
			htSubs.Add("__main_uloz_jazyk", (del0)__main_uloz_jazyk);
			htSubs.Add("__main_btnhore_click", (del0)__main_btnhore_click);
			htSubs.Add("__main_btnden_click", (del0)__main_btnden_click);
			htSubs.Add("__main_dlzkasms", (del0)__main_dlzkasms);
			htSubs.Add("__main_dajindext", (del1)__main_dajindext);
			htSubs.Add("__main_btnsmskontakty_click", (del0)__main_btnsmskontakty_click);
			htSubs.Add("__main_cbxtyp_gotfocus", (del0)__main_cbxtyp_gotfocus);
			htSubs.Add("__main_novy_cisty", (del0)__main_novy_cisty);
			htSubs.Add("__main_btnsear_click", (del0)__main_btnsear_click);
			htSubs.Add("__main_mkateg_click", (del0)__main_mkateg_click);
			htSubs.Add("__main_panel5_create", (del0)__main_panel5_create);
			htSubs.Add("__main_choosecontact_show", (del0)__main_choosecontact_show);
			htSubs.Add("__main_msearch_click", (del0)__main_msearch_click);
			htSubs.Add("__main_app_start", (del0)__main_app_start);
			htSubs.Add("__main_btnuprav_click", (del0)__main_btnuprav_click);
			htSubs.Add("__main_btnzmaz_click", (del0)__main_btnzmaz_click);
			htSubs.Add("__main_panel6_create", (del0)__main_panel6_create);
			htSubs.Add("__main_napln_kombo", (del0)__main_napln_kombo);
			htSubs.Add("__main_skrysip", (del0)__main_skrysip);
			htSubs.Add("__main_prepni", (del1)__main_prepni);
			htSubs.Add("__main_nacitajzoznam", (del0)__main_nacitajzoznam);
			htSubs.Add("__main_uloz_kateg", (del0)__main_uloz_kateg);
			htSubs.Add("__main_setcontrolsize", (del1)__main_setcontrolsize);
			htSubs.Add("__main_dentyzdna", (del1)__main_dentyzdna);
			htSubs.Add("__main_nacitaj_setup", (del0)__main_nacitaj_setup);
			htSubs.Add("__main_btnsmsspat_click", (del0)__main_btnsmsspat_click);
			htSubs.Add("__main_btnsms_click", (del0)__main_btnsms_click);
			htSubs.Add("__main_cbxvyber_selectionchanged", (del2)__main_cbxvyber_selectionchanged);
			htSubs.Add("__main_pridajtxt", (del1)__main_pridajtxt);
			htSubs.Add("__main_jazyky", (del0)__main_jazyky);
			htSubs.Add("__main_pridajcislo", (del1)__main_pridajcislo);
			htSubs.Add("__main_spat_na_hlavnu", (del0)__main_spat_na_hlavnu);
			htSubs.Add("__main_farbaokolia", (del0)__main_farbaokolia);
			htSubs.Add("__main_mdelete_click", (del0)__main_mdelete_click);
			htSubs.Add("__main_btndole_click", (del0)__main_btndole_click);
			htSubs.Add("__main_btnspat_click", (del0)__main_btnspat_click);
			htSubs.Add("__main_btnprva_click", (del0)__main_btnprva_click);
			// __main_deko is the only handler here with three parameters, so it is the only del3
			// entry.
			htSubs.Add("__main_deko", (del3)__main_deko);
			htSubs.Add("__main_btnnewuloz_click", (del0)__main_btnnewuloz_click);
			htSubs.Add("__main_napln_jazyky", (del0)__main_napln_jazyky);
			htSubs.Add("__main_btnsmssend_click", (del0)__main_btnsmssend_click);
			htSubs.Add("__main_btnexport_click", (del0)__main_btnexport_click);
			htSubs.Add("__main_btnvolaj_click", (del0)__main_btnvolaj_click);
			htSubs.Add("__main_napln_typ", (del0)__main_napln_typ);
			htSubs.Add("__main_txb_keypress", (del1)__main_txb_keypress);
			htSubs.Add("__main_nacitaj_jazyk", (del1)__main_nacitaj_jazyk);
			htSubs.Add("__main_txbsmstext_keypress", (del1)__main_txbsmstext_keypress);
			htSubs.Add("__main_dajindex", (del1)__main_dajindex);
			htSubs.Add("__main_posunporadie", (del1)__main_posunporadie);
			htSubs.Add("__main_nacitaj_kateg", (del0)__main_nacitaj_kateg);
			htSubs.Add("__main_upravsms", (del1)__main_upravsms);
			htSubs.Add("__main_zmenstav", (del2)__main_zmenstav);
			htSubs.Add("__main_btnhladaj_click", (del0)__main_btnhladaj_click);
			htSubs.Add("__main_btnzrus_click", (del0)__main_btnzrus_click);
			htSubs.Add("__main_btnnastav_click", (del0)__main_btnnastav_click);
			htSubs.Add("__main_zmena_jazyka_menu", (del0)__main_zmena_jazyka_menu);
			htSubs.Add("__main_kodujcas", (del1)__main_kodujcas);
			htSubs.Add("__main_lbxkateg_selectionchanged", (del2)__main_lbxkateg_selectionchanged);
			htSubs.Add("__main_btntyp_click", (del0)__main_btntyp_click);
			htSubs.Add("__main_over_spravnost", (del1)__main_over_spravnost);
			htSubs.Add("__main_hlavnyzoznam", (del0)__main_hlavnyzoznam);
			htSubs.Add("__main_ukazsip", (del0)__main_ukazsip);
			htSubs.Add("__main_btnimport_click", (del0)__main_btnimport_click);
			htSubs.Add("__main_btnvloz_click", (del0)__main_btnvloz_click);
			htSubs.Add("__main_cbxden_gotfocus", (del0)__main_cbxden_gotfocus);
			htSubs.Add("__main_panel3_create", (del0)__main_panel3_create);
			htSubs.Add("__main_ulozzoznam", (del0)__main_ulozzoznam);
			htSubs.Add("__main_napln_detail", (del1)__main_napln_detail);
			htSubs.Add("__main_choosecontact_initialize", (del1)__main_choosecontact_initialize);
			htSubs.Add("__main_rozlozkateg", (del1)__main_rozlozkateg);
			htSubs.Add("__main_cbxhodotv_gotfocus", (del0)__main_cbxhodotv_gotfocus);
			htSubs.Add("__main_btnvymaz_click", (del0)__main_btnvymaz_click);
			htSubs.Add("__main_chxkedy_click", (del0)__main_chxkedy_click);
			htSubs.Add("__main_nastavpozadie", (del0)__main_nastavpozadie);
			htSubs.Add("__main_mabout_click", (del0)__main_mabout_click);
			htSubs.Add("__main_chxgsm_click", (del0)__main_chxgsm_click);
			htSubs.Add("__main_cbxvalue", (del1)__main_cbxvalue);
			htSubs.Add("__main_dajindexj", (del1)__main_dajindexj);
			htSubs.Add("__main_zmena_jazyka", (del0)__main_zmena_jazyka);
			htSubs.Add("__main_btnuloz_click", (del0)__main_btnuloz_click);
			htSubs.Add("__main_txb_gotfocus2", (del0)__main_txb_gotfocus2);
			htSubs.Add("__main_txb_gotfocus3", (del0)__main_txb_gotfocus3);
			htSubs.Add("__main_btnteraz_click", (del0)__main_btnteraz_click);
			// The form is given its background colour, then its graphics surface is filled over
			// the full width and height with that colour. Events are attached before the form is
			// registered in htControls.
			__main_frmshops = new CEnhancedForm(this);
			__main_frmshops.name = "__main_frmshops";
			__main_frmshops.Text = "WMM Shops";
			__main_frmshops.BackColor = Color.FromArgb(-2302756);
			__main_frmshops.graphics.FillRectangle(new SolidBrush(__main_frmshops.BackColor), 0, 0, __main_frmshops.Width, __main_frmshops.Height);
			__main_frmshops.AddEvents();
			htControls.Add("__main_frmshops", __main_frmshops);
			// Both file dialogs use an all-files filter and are registered so other handlers can
			// fetch them by name.
			__main_diaotvor = new OpenFileDialog();
			__main_diaotvor.Filter = "All Files|*.*";
			htControls.Add("__main_diaotvor", __main_diaotvor);
			__main_diauloz = new SaveFileDialog();
			__main_diauloz.Filter = "All Files|*.*";
			htControls.Add("__main_diauloz", __main_diauloz);
			// AddToObject takes the parent's name. msearch, mupravit, mabout and mkoniec attach to
			// the form, and the other seven items attach to mupravit. Each parent is created and
			// registered before any item that names it.
			__main_msearch = new CEnhancedMenu(this);
			__main_msearch.name = "__main_msearch";
			__main_msearch.Text = "Hladaj";
			__main_msearch.Enabled = true;
			__main_msearch.Checked = false;
			__main_msearch.AddToObject("__main_frmshops");
			__main_msearch.AddEvents();
			htControls.Add("__main_msearch", __main_msearch);
			__main_mupravit = new CEnhancedMenu(this);
			__main_mupravit.name = "__main_mupravit";
			__main_mupravit.Text = "Upravit";
			__main_mupravit.Enabled = true;
			__main_mupravit.Checked = false;
			__main_mupravit.AddToObject("__main_frmshops");
			__main_mupravit.AddEvents();
			htControls.Add("__main_mupravit", __main_mupravit);
			__main_mnew = new CEnhancedMenu(this);
			__main_mnew.name = "__main_mnew";
			__main_mnew.Text = "Novy";
			__main_mnew.Enabled = true;
			__main_mnew.Checked = false;
			__main_mnew.AddToObject("__main_mupravit");
			__main_mnew.AddEvents();
			htControls.Add("__main_mnew", __main_mnew);
			__main_mzmenit = new CEnhancedMenu(this);
			__main_mzmenit.name = "__main_mzmenit";
			__main_mzmenit.Text = "Zmenit";
			// mzmenit and mdelete start disabled, while the other command items start enabled.
			__main_mzmenit.Enabled = false;
			__main_mzmenit.Checked = false;
			__main_mzmenit.AddToObject("__main_mupravit");
			__main_mzmenit.AddEvents();
			htControls.Add("__main_mzmenit", __main_mzmenit);
			__main_mdelete = new CEnhancedMenu(this);
			__main_mdelete.name = "__main_mdelete";
			__main_mdelete.Text = "Zmazat";
			__main_mdelete.Enabled = false;
			__main_mdelete.Checked = false;
			__main_mdelete.AddToObject("__main_mupravit");
			__main_mdelete.AddEvents();
			htControls.Add("__main_mdelete", __main_mdelete);
			// menu16 and delic show only dashes and are disabled, so they act as separators inside
			// the mupravit submenu.
			__main_menu16 = new CEnhancedMenu(this);
			__main_menu16.name = "__main_menu16";
			__main_menu16.Text = "---------------";
			__main_menu16.Enabled = false;
			__main_menu16.Checked = false;
			__main_menu16.AddToObject("__main_mupravit");
			__main_menu16.AddEvents();
			htControls.Add("__main_menu16", __main_menu16);
			__main_mkateg = new CEnhancedMenu(this);
			__main_mkateg.name = "__main_mkateg";
			__main_mkateg.Text = "Kategorie";
			__main_mkateg.Enabled = true;
			__main_mkateg.Checked = false;
			__main_mkateg.AddToObject("__main_mupravit");
			__main_mkateg.AddEvents();
			htControls.Add("__main_mkateg", __main_mkateg);
			__main_delic = new CEnhancedMenu(this);
			__main_delic.name = "__main_delic";
			__main_delic.Text = "---------------";
			__main_delic.Enabled = false;
			__main_delic.Checked = false;
			__main_delic.AddToObject("__main_mupravit");
			__main_delic.AddEvents();
			htControls.Add("__main_delic", __main_delic);
			__main_msetup = new CEnhancedMenu(this);
			__main_msetup.name = "__main_msetup";
			__main_msetup.Text = "Nastavenie";
			__main_msetup.Enabled = true;
			__main_msetup.Checked = false;
			__main_msetup.AddToObject("__main_mupravit");
			__main_msetup.AddEvents();
			htControls.Add("__main_msetup", __main_msetup);
			// mabout and mkoniec return to the form as parent, after all of mupravit's children
			// have been added.
			__main_mabout = new CEnhancedMenu(this);
			__main_mabout.name = "__main_mabout";
			__main_mabout.Text = "O programe";
			__main_mabout.Enabled = true;
			__main_mabout.Checked = false;
			__main_mabout.AddToObject("__main_frmshops");
			__main_mabout.AddEvents();
			htControls.Add("__main_mabout", __main_mabout);
			__main_mkoniec = new CEnhancedMenu(this);
			__main_mkoniec.name = "__main_mkoniec";
			__main_mkoniec.Text = "Koniec";
			__main_mkoniec.Enabled = true;
			__main_mkoniec.Checked = false;
			__main_mkoniec.AddToObject("__main_frmshops");
			__main_mkoniec.AddEvents();
			htControls.Add("__main_mkoniec", __main_mkoniec);
		}
	}
}
