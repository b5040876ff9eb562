/*
 * Setup and screen helpers for the b4p form: they read the setup file, load and save shop and
 * category lists, switch between numbered panels, build the SMS panel and fit controls to the
 * screen. Controls are kept in htControls under keys made of "_" plus the lowercased
 * FixRuntimeControlName result, which is how every method here finds them. Open files are kept in
 * htStreams under "_main_c1"; the setup reader and the category writer both use that key and
 * remove it after closing. Every method returns a string, "" whether it succeeds or fails, and any
 * exception goes to ShowError with the method's name instead of propagating. __main_saddtextbox
 * takes its scale factors from var__main_screen, which __main_setcontrolsize fills.
 */
#pragma warning disable 109
#pragma warning disable 414
#pragma warning disable 108

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Returns a color as the decimal string of its ARGB integer. When cPPC is "true" in any
		/// case, the red, green and blue come from the binary value "SysColor" under "System\\GWE"
		/// in the registry. Otherwise the color is the fixed gray 210,210,210, which has full
		/// alpha, so its ARGB is 0xFFD2D2D2 and it prints as "-2960686". If reading or indexing
		/// fails, ShowError runs and "" is returned.
		/// </summary>
		private string __main_farbaokolia ()
		{
			string keyPath ;
			string colorIndex ;
			
			string functionReturnValue = null ;
			keyPath = "" ;
			colorIndex = "" ;
			try {
				if (cPPC.ToLower(cul) == "true") {
					// The Registry object is registered again under "__main_reg", replacing any
					// earlier entry, and its name is added to htShemotAzamim only if it is not
					// already there.
					htControls.Remove("__main_reg") ;
					__main_reg = new Registry.Registry() ;
					htControls.Add("__main_reg", __main_reg) ;
					if (! CEnhancedObject.htShemotAzamim.Contains(__main_reg)) {
						CEnhancedObject.htShemotAzamim.Add(__main_reg, "__main_reg") ;
					}
					__main_reg.RootKey(2147483650U) ;
					
					keyPath = "System\\GWE" ;
					var__main_binary = __main_reg.GetValue(keyPath, "SysColor") ;
					// Entry 15 is read as four bytes per entry: the offsets are 4 * 15 = 60, 61
					// and 62, and they are taken as red, green and blue.
					colorIndex = "15" ;
					// The bytes are already held in var__main_binary, so the registry object can
					// be disposed before they are used.
					if (__main_reg != null) {
						__main_reg.Dispose() ;
					}
					functionReturnValue = System.Drawing.Color.FromArgb(((byte[]) (var__main_binary))[(int) ((4 * (colorIndex == "" ? 0 : double.Parse(colorIndex, cul))) + (0))], ((byte[]) (var__main_binary))[(int) ((4 * (colorIndex == "" ? 0 : double.Parse(colorIndex, cul))) + (1))], ((byte[]) (var__main_binary))[(int) ((4 * (colorIndex == "" ? 0 : double.Parse(colorIndex, cul))) + (2))]).ToArgb().ToString(cul) ;
					return functionReturnValue ;
				}
				functionReturnValue = System.Drawing.Color.FromArgb(210, 210, 210).ToArgb().ToString(cul) ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_farbaokolia") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Goes back to the main view: __main_hlavnyzoznam runs first, then panel 5 is shown, and
		/// then __main_posunporadie is called with var__main_zaciatok reset to "0".
		/// </summary>
		private string __main_spat_na_hlavnu ()
		{
			
			string functionReturnValue = null ;
			try {
				__main_hlavnyzoznam() ;
				__main_prepni("5") ;
				var__main_zaciatok = "0" ;
				__main_posunporadie(var__main_zaciatok) ;
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_spat_na_hlavnu") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Adds the text as a new entry of the cbxsmscisla combo. Text that LCompareEqual matches
		/// to "" is skipped. The combo exists only after __main_panel6_create has run.
		/// </summary>
		private string __main_pridajcislo (string var__main_text)
		{
			
			string functionReturnValue = null ;
			try {
				if (! LCompareEqual(var__main_text, ""))  {
					((Dbasic.EnhancedControls.CEnhancedCombo) (htControls["_" + Dbasic.Other.FixRuntimeControlName("cbxsmscisla", "main").ToLower(cul)])).Items.Add(var__main_text) ;
				}
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_pridajcislo") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Rebuilds the list of language files. The ArrayList stored in htControls under
		/// "__main_arrjazyky" is emptied, and then Other.FileSearch is given that key, the lang
		/// folder under b4pdir and the pattern "*_main.lng".
		/// </summary>
		private string __main_jazyky ()
		{
			string functionReturnValue = null ;
			try {
				((System.Collections.ArrayList) (htControls["__main_arrjazyky"])).Clear() ;
				Other.FileSearch("__main_arrjazyky", b4pdir+@"\lang\", "*_main.lng").ToString(cul) ;
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_jazyky") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Appends the text to var__main_smstext with a ";" in front of it, so starting from "" and
		/// adding "a" and then "b" gives ";a;b". Text that LCompareEqual matches to "" is not
		/// appended.
		/// </summary>
		private string __main_pridajtxt (string var__main_text)
		{
			
			string functionReturnValue = null ;
			try {
				if (! LCompareEqual(var__main_text, ""))  {
					var__main_smstext = var__main_smstext+";"+var__main_text ;
				}
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_pridajtxt") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Only the selected value is used; it is passed to __main_napln_detail.
		/// </summary>
		private string __main_cbxvyber_selectionchanged (string var__main_index, string var__main_value)
		{
			
			string functionReturnValue = null ;
			try {
				__main_napln_detail(var__main_value) ;
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_cbxvyber_selectionchanged") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Opens the SMS panel only when var__main_gsmmodul is "true" in any case; otherwise
		/// nothing changes.
		/// </summary>
		private string __main_btnsms_click ()
		{
			
			string functionReturnValue = null ;
			try {
				if (var__main_gsmmodul.ToLower(cul) == "true") {
					// The switch comes first because __main_prepni builds panel 6 if needed, and
					// the controls below can be looked up in htControls only after that.
					__main_prepni("6") ;
					((Dbasic.EnhancedControls.CEnhancedCombo) (htControls["_" + Dbasic.Other.FixRuntimeControlName("cbxsmscisla", "main").ToLower(cul)])).Enabled = false ;
					((Dbasic.EnhancedControls.CEnhancedImageButton) (htControls["_" + Dbasic.Other.FixRuntimeControlName("btnsmssend", "main").ToLower(cul)])).Enabled = false ;
					((Dbasic.EnhancedControls.CEnhancedCheckBox) (htControls["_" + Dbasic.Other.FixRuntimeControlName("chxkomplet", "main").ToLower(cul)])).Checked = false ;
					// Both the short and the full SMS text go through __main_upravsms. Only the
					// short one is shown in the text box, and __main_dlzkasms then runs on the new
					// content.
					var__main_smstext = __main_upravsms(var__main_smstext) ;
					var__main_smstextfull = __main_upravsms(var__main_smstextfull) ;
					((Dbasic.EnhancedControls.CEnhancedTextBox) (htControls["_" + Dbasic.Other.FixRuntimeControlName("txbsmstext", "main").ToLower(cul)])).Text = var__main_smstext ;
					__main_dlzkasms() ;
				}
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_btnsms_click") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		private string __main_btnsmsspat_click ()
		{
			
			string functionReturnValue = null ;
			try {
				__main_prepni("0") ;
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_btnsmsspat_click") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		private string __main_nacitaj_setup ()
		{
			string leftHandLine = "" ;
			string languageLine = "" ;
			string gsmLine = "" ;
			string functionReturnValue = null ;
			try {
				if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__main_subor_setup))) {
					htStreams.Add("_main_c1", new CStreamReader(System.IO.Path.Combine(b4pdir, var__main_subor_setup), System.Text.Encoding.ASCII)) ;
					((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine() ;
					
					languageLine = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine() ;
					this.var__main_jazyk_programu = languageLine == null ? "@eof@" : languageLine ;
					((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine() ;
					
					leftHandLine = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine() ;
					this.var__main_lavaruka = leftHandLine == null ? "@eof@" : leftHandLine ;
					((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine() ;
					
					gsmLine = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine() ;
					this.var__main_gsmmodul = gsmLine == null ? "@eof@" : gsmLine ;
					// Closing the reader and removing its entry frees the "_main_c1" key, which
					// __main_uloz_kateg also uses.
					if (htStreams.Contains("_main_c1")) {
						((Dbasic.IStream) (htStreams["_main_c1"])).Close() ;
						htStreams.Remove("_main_c1") ;
						System.GC.Collect() ;
					}
				}
				else {
					// Without a setup file the defaults "EN", "false" and "false" are set first,
					// and __main_uloz_jazyk is then called with them in place.
					var__main_jazyk_programu = "EN" ;
					var__main_lavaruka = "false" ;
					var__main_gsmmodul = "false" ;
					__main_uloz_jazyk() ;
				}
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_nacitaj_setup") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		private string __main_dentyzdna (string var__main_kedy)
		{
			
			string functionReturnValue = null ;
			try {
				// The ticks are divided by the ticks of a day, floored and taken modulo 7. For
				// example, "1728E9" gives 2, and "" counts as 0. A negative value can give a
				// negative remainder.
				functionReturnValue = (System.Math.Floor((((var__main_kedy == "" ? 0 : double.Parse(var__main_kedy, cul)) / System.TimeSpan.TicksPerDay))) % 7).ToString(cul) ;
			}
			catch (System.Exception ex) {
				// A value in var__main_kedy that cannot be parsed ends here and gives "".
				ShowError(ex, "__main_dentyzdna") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Sorts the primary screen into a mode and stores the result in var__main_screen. Slot 0
		/// holds the mode name, slots 1 and 2 the horizontal and vertical scale factors, slot 3 the
		/// usable height, slot 4 the width and slot 5 the orientation.
		/// </summary>
		private string __main_setcontrolsize (string var__main_name)
		{
			string longSide = "" ;
			string scaleSwap = "" ;
			string heightText = "" ;
			string widthText = "" ;
			string shortSide = "" ;
			string scaleY = "" ;
			string orientation = "" ;
			string scaleX = "" ;
			string heightValue = "" ;
			string modeText = "" ;
			string modeTextWide = "" ;
			string portraitLong = "" ;
			string portraitShort = "" ;
			string landscapeShort = "" ;
			string landscapeLong = "" ;
			string functionReturnValue = null ;
			try {
				((string[]) (var__main_screen))[3] = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52).ToString(cul) ;
				
				((string[]) (var__main_screen))[4] = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString(cul) ;
				
				
				
				
				// The orientation is "Landscape" when the usable height (screen height less 52) is
				// below the width, and "Portait" otherwise. For example, a 240x320 screen gives
				// height 268 and width 240, so it is "Portait" with shortSide 240 and longSide
				// 268.
				if (((heightText = ((string[]) (var__main_screen))[3]) != null ? double.Parse(heightText == "" ? "0" : heightText, cul) : 0) < ((widthText = ((string[]) (var__main_screen))[4]) != null ? double.Parse(widthText == "" ? "0" : widthText, cul) : 0)) {
					((string[]) (var__main_screen))[5] = "Landscape" ;
					
					
					longSide = (landscapeLong = ((string[]) (var__main_screen))[4]) != null ? landscapeLong : "" ;
					shortSide = (landscapeShort = ((string[]) (var__main_screen))[3]) != null ? landscapeShort : "" ;
				}
				else {
					((string[]) (var__main_screen))[5] = "Portait" ;
					
					
					shortSide = (portraitShort = ((string[]) (var__main_screen))[4]) != null ? portraitShort : "" ;
					longSide = (portraitLong = ((string[]) (var__main_screen))[3]) != null ? portraitLong : "" ;
				}
				
				// With shortSide 240 and longSide 268 the result is QVGA at scale 1. When both
				// sides are under 245 the result is 240x240, and a long side over 320 replaces
				// either result with WQVGA.
				if ((shortSide == "" ? 0 : double.Parse(shortSide, cul)) < 245)  {
					if ((longSide == "" ? 0 : double.Parse(longSide, cul)) < 245) {
						((string[]) (var__main_screen))[0] = "240x240" ;
						
						((string[]) (var__main_screen))[1] = "1" ;
						
						((string[]) (var__main_screen))[2] = "1" ;
					}
					else {
						((string[]) (var__main_screen))[0] = "QVGA" ;
						
						((string[]) (var__main_screen))[1] = "1" ;
						
						((string[]) (var__main_screen))[2] = "1" ;
					}
					
					if ((longSide == "" ? 0 : double.Parse(longSide, cul)) > 320)  {
						((string[]) (var__main_screen))[0] = "WQVGA" ;
						
						((string[]) (var__main_screen))[1] = "1" ;
						
						((string[]) (var__main_screen))[2] = "1" ;
					}
				}
				
				
				// These tests run in order and the last match wins. A short side of exactly 245
				// matches neither this test nor the one above, so slot 0 keeps whatever it held
				// before.
				if ((shortSide == "" ? 0 : double.Parse(shortSide, cul)) > 245)  {
					((string[]) (var__main_screen))[0] = "SQVGA" ;
					
					((string[]) (var__main_screen))[1] = "1" ;
					
					((string[]) (var__main_screen))[2] = "1" ;
				}
				
				// A short side over 320 gives scale 2. A 480x640 portrait screen gives height 588
				// and width 480: SQVGA is set first and then replaced by VGA, since 588 is below
				// 650. A long side of exactly 650 keeps SQVGA at scale 1.
				if ((shortSide == "" ? 0 : double.Parse(shortSide, cul)) > 320)  {
					if ((longSide == "" ? 0 : double.Parse(longSide, cul)) < 650)  {
						((string[]) (var__main_screen))[0] = "VGA" ;
						
						((string[]) (var__main_screen))[1] = "2" ;
						
						((string[]) (var__main_screen))[2] = "2" ;
					}
					
					if ((longSide == "" ? 0 : double.Parse(longSide, cul)) > 650)  {
						((string[]) (var__main_screen))[0] = "WVGA" ;
						
						((string[]) (var__main_screen))[1] = "2" ;
						
						((string[]) (var__main_screen))[2] = "2" ;
					}
				}
				
				// For VGA and WVGA another 52 is taken off the usable height, so the 588 above
				// becomes 536.
				if (LCompareEqual((modeText = ((string[]) (var__main_screen))[0]) != null ? modeText : "", "VGA") || LCompareEqual((modeTextWide = ((string[]) (var__main_screen))[0]) != null ? modeTextWide : "", "WVGA"))  {
					((string[]) (var__main_screen))[3] = (((heightValue = ((string[]) (var__main_screen))[3]) != null ? double.Parse(heightValue == "" ? "0" : heightValue, cul) : 0) - 52).ToString(cul) ;
				}
				
				// In landscape the two scale factors trade places, and scaleSwap holds the first
				// one during the swap.
				if (LCompareEqual((orientation = ((string[]) (var__main_screen))[5]) != null ? orientation : "", "Landscape"))  {
					scaleSwap = (scaleX = ((string[]) (var__main_screen))[1]) != null ? scaleX : "" ;
					
					((string[]) (var__main_screen))[1] = (scaleY = ((string[]) (var__main_screen))[2]) != null ? scaleY : "" ;
					
					((string[]) (var__main_screen))[2] = scaleSwap ;
				}
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_setcontrolsize") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Writes the items of lbxkateg, one line each, in UTF-8 to the file under b4pdir named
		/// from var__main_cestal, the program language and "_gods.lng". An empty list writes no
		/// lines.
		/// </summary>
		private string __main_uloz_kateg ()
		{
			string line = "" ;
			string item = "" ;
			string index = "" ;
			string functionReturnValue = null ;
			try {
				htStreams.Add("_main_c1", new CStreamWriter(System.IO.Path.Combine(b4pdir, var__main_cestal+var__main_jazyk_programu+"_gods.lng"), false, System.Text.Encoding.UTF8)) ;
				index = "0" ;
				double lastIndex = 0D;
				// The loop runs from 0 to Count - 1 inclusive. counter and the string index move
				// together, and index is the one that selects the item.
				lastIndex = (((Dbasic.EnhancedControls.CEnhancedListBox) (htControls["_" + Dbasic.Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)])).Items.Count - 1) ;
				double counter = (index == "" ? 0 : double.Parse(index, cul)) ;
				while (counter <= lastIndex)
				{
					item = ((Dbasic.EnhancedControls.CEnhancedListBox) (htControls["_" + Dbasic.Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)])).Items[(int) ((index == "" ? 0 : double.Parse(index, cul)))].ToString() ;
					// Each line is the item's first character, then ";", then what Other.SubString
					// returns from position 4 with length Length - 4.
					line = item[0].ToString(cul)+";"+this.Other.SubString(item, 4, (int) ((item.Length - 4))) ;
					((System.IO.StreamWriter) htStreams["_main_c1"]).WriteLine(line) ;
					counter += 1D ;
					index = counter.ToString(cul) ;
				}
				// Closing the writer and removing its entry frees "_main_c1" for the next stream.
				if (htStreams.Contains("_main_c1")) {
					((Dbasic.IStream) (htStreams["_main_c1"])).Close() ;
					htStreams.Remove("_main_c1") ;
					System.GC.Collect() ;
				}
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_uloz_kateg") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Creates a text box with white background and black text on the parent control. Both
		/// names are turned into htControls keys ("_" plus the lowercased FixRuntimeControlName
		/// result). Left and width are multiplied by scale slot 1 of var__main_screen, top and
		/// height by slot 2, and the products are cast to int, so a left of "9" at scale 2 becomes
		/// 18.
		/// </summary>
		private string __main_saddtextbox (string var__main_parent, string var__main_name, string var__main_left, string var__main_top, string var__main_width, string var__main_height, string var__main_text)
		{
			string heightScale = "" ;
			string leftScale = "" ;
			string widthScale = "" ;
			string topScale = "" ;
			string functionReturnValue = null ;
			try {
				var__main_parent = "_" + Dbasic.Other.FixRuntimeControlName(var__main_parent, "main").ToLower(cul) ;
				var__main_name = "_" + Dbasic.Other.FixRuntimeControlName(var__main_name, "main").ToLower(cul) ;
				Dbasic.EnhancedControls.CEnhancedTextBox textBox = new Dbasic.EnhancedControls.CEnhancedTextBox(this) ;
				textBox.name = var__main_name ;
				textBox.Left = (int) (((leftScale = ((string[]) (var__main_screen))[1]) != null ? double.Parse(leftScale == "" ? "0" : leftScale, cul) : 0) * (var__main_left == "" ? 0 : double.Parse(var__main_left, cul))) ;
				
				textBox.Top = (int) (((topScale = ((string[]) (var__main_screen))[2]) != null ? double.Parse(topScale == "" ? "0" : topScale, cul) : 0) * (var__main_top == "" ? 0 : double.Parse(var__main_top, cul))) ;
				
				textBox.Width = (int) (((widthScale = ((string[]) (var__main_screen))[1]) != null ? double.Parse(widthScale == "" ? "0" : widthScale, cul) : 0) * (var__main_width == "" ? 0 : double.Parse(var__main_width, cul))) ;
				
				textBox.Height = (int) (((heightScale = ((string[]) (var__main_screen))[2]) != null ? double.Parse(heightScale == "" ? "0" : heightScale, cul) : 0) * (var__main_height == "" ? 0 : double.Parse(var__main_height, cul))) ;
				
				textBox.Text = var__main_text ;
				textBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255) ;
				
				textBox.ForeColor = System.Drawing.Color.Black ;
				((System.Windows.Forms.Control) (htControls[var__main_parent])).Controls.Add(textBox) ;
				// Removing the key first lets the new text box replace any control already
				// registered under the same name.
				htControls.Remove(textBox.name) ;
				htControls.Add(textBox.name, textBox) ;
				// Events are hooked only after the box is placed on its parent and registered.
				textBox.AddEvents() ;
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_saddtextbox") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Loads the shop table tblzoznam with ';' as separator. If b4pdir holds shops.csv,
		/// __main_over_spravnost runs on it first and then it is loaded. Otherwise a message built
		/// from texts 32 and 33 of var__main_txt_popis is shown and shops_backup.csv is loaded
		/// instead. In both cases the default view is then sorted by Nazov ascending, which is the
		/// order __main_napln_kombo walks.
		/// </summary>
		private string __main_nacitajzoznam ()
		{
			string messageStart = "" ;
			string messageEnd = "" ;
			string functionReturnValue = null ;
			try {
				if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "shops.csv"))) {
					__main_over_spravnost("shops.csv") ;
					((Dbasic.EnhancedControls.CEnhancedTable) (htControls["_" + Dbasic.Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)])).LoadCSV("shops.csv", ';', false, false) ;
				}
				else {
					System.Windows.Forms.MessageBox.Show(((messageStart = ((string[]) (var__main_txt_popis))[32]) != null ? messageStart : "")+"\r\n"+((messageEnd = ((string[]) (var__main_txt_popis))[33]) != null ? messageEnd : ""), "WMM Shops", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) ;
					((Dbasic.EnhancedControls.CEnhancedTable) (htControls["_" + Dbasic.Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)])).LoadCSV("shops_backup.csv", ';', false, false) ;
				}
				((Dbasic.EnhancedControls.CEnhancedTable) (htControls["_" + Dbasic.Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)])).dataTable.DefaultView.Sort = "Nazov ASC" ;
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_nacitajzoznam") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Shows the panel with the given number and hides the current one. "6" becomes "panel6",
		/// and Substring(5) gives back "6" as the index into var__main_panel_vytvoreny. A panel
		/// that has not been built yet is built first by calling the del0 delegate stored in htSubs
		/// under its "_Create" name.
		/// </summary>
		private string __main_prepni (string var__main_kam)
		{
			
			string functionReturnValue = null ;
			try {
				var__main_kam = "panel"+var__main_kam ;
				if (! (((bool[]) (var__main_panel_vytvoreny))[(int) (var__main_kam.Substring(5) == "" ? 0 : double.Parse(var__main_kam.Substring(5), cul))])) {
					((b4p.del0) (htSubs["_" + Dbasic.Other.FixRuntimeControlName(var__main_kam+"_Create", "main").ToLower(cul)]))() ;
				}
				// Opening panel 1 while var__main_boonovy is "true" first runs __main_novy_cisty.
				if (LCompareEqual(var__main_kam, "panel1") && var__main_boonovy.ToLower(cul) == "true")  {
					__main_novy_cisty() ;
				}
				((Dbasic.IEnabled) (htControls["_" + Dbasic.Other.FixRuntimeControlName("panel" + var__main_aktualny_panel, "main").ToLower(cul)])).Enabled = false ;
				((System.Windows.Forms.Control) (htControls["_" + Dbasic.Other.FixRuntimeControlName("panel" + var__main_aktualny_panel, "main").ToLower(cul)])).Visible = false ;
				((Dbasic.IEnabled) (htControls["_" + Dbasic.Other.FixRuntimeControlName(var__main_kam, "main").ToLower(cul)])).Enabled = true ;
				((System.Windows.Forms.Control) (htControls["_" + Dbasic.Other.FixRuntimeControlName(var__main_kam, "main").ToLower(cul)])).Visible = true ;
				// The current panel is disabled and hidden before the target is enabled and shown,
				// so switching to the panel already shown leaves it visible. The items
				// __main_mzmenit and __main_mdelete are enabled only on panel 0.
				if (LCompareEqual(var__main_kam.Substring(5), "0"))  {
					__main_mzmenit.Enabled = true ;
					__main_mdelete.Enabled = true ;
				}
				else {
					__main_mzmenit.Enabled = false ;
					__main_mdelete.Enabled = false ;
				}
				// The number is stored so that the next switch knows which panel to hide.
				var__main_aktualny_panel = var__main_kam.Substring(5) ;
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_prepni") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		private string __main_skrysip ()
		{
			
			string functionReturnValue = null ;
			try {
				inputPanel.Enabled = false ;
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_skrysip") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Fills the cbxvyber combo with the Nazov value of each row of tblzoznam's default view,
		/// in the view's sorted order, and then selects the first entry.
		/// </summary>
		private string __main_napln_kombo ()
		{
			string row = "" ;
			string functionReturnValue = null ;
			try {
				// The detail's combo exists once panel 0 is built, which fills it itself.
				if (((bool[]) (var__main_panel_vytvoreny))[0] == false) return "" ;
				((Dbasic.EnhancedControls.CEnhancedCombo) (htControls["_" + Dbasic.Other.FixRuntimeControlName("cbxvyber", "main").ToLower(cul)])).Items.Clear() ;
				row = "0" ;
				double lastRow = 0D;
				// Count - 1 is the last row; with an empty view it is -1 and the loop does not
				// run.
				lastRow = ((Dbasic.EnhancedControls.CEnhancedTable) (htControls["_" + Dbasic.Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)])).dataTable.DefaultView.Count - 1 ;
				double counter = (row == "" ? 0 : double.Parse(row, cul)) ;
				while (counter <= lastRow)
				{
					((Dbasic.EnhancedControls.CEnhancedCombo) (htControls["_" + Dbasic.Other.FixRuntimeControlName("cbxvyber", "main").ToLower(cul)])).Items.Add(((Dbasic.EnhancedControls.CEnhancedTable) (htControls["_" + Dbasic.Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul)])).GetCell("Nazov", (int) ((row == "" ? 0 : double.Parse(row, cul))), true).ToString()) ;
					counter += 1D ;
					row = counter.ToString(cul) ;
				}
				((Dbasic.EnhancedControls.CEnhancedCombo) (htControls["_" + Dbasic.Other.FixRuntimeControlName("cbxvyber", "main").ToLower(cul)])).SelectedIndex = 0 ;
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_napln_kombo") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Builds the SMS panel's controls on panel 6. Positions and sizes are passed as base
		/// values; __main_saddtextbox multiplies them by the screen scales. The contact, send and
		/// back buttons get bitmaps 18, 5 and 9 from the ArrayList "__main_iglzoznam", and the two
		/// labelled controls take texts 47 and 54 of var__main_txt_popis.
		/// </summary>
		private string __main_panel6_create ()
		{
			string functionReturnValue = null ;
			try {
				__main_saddlabel("panel6", "lblsmskontakt", "9", "9", "185", "20", ((string[]) (var__main_txt_popis))[47] != null ? ((string[]) (var__main_txt_popis))[47] : "") ;
				
				__main_saddcombobox("panel6", "cbxsmscisla", "9", "29", "185", "22") ;
				__main_saddimagebutton("panel6", "btnsmskontakty", "199", "12", "32", "32", "", "false", "cstretchimage") ;
				((Dbasic.EnhancedControls.CEnhancedImageButton) (htControls["_" + Dbasic.Other.FixRuntimeControlName("btnsmskontakty", "main").ToLower(cul)])).MyBitmap = this.Other.GetBitmapFromString(((System.Collections.ArrayList) (htControls["__main_iglzoznam"]))[18]) ;
				__main_saddtextbox("panel6", "txbsmstext", "9", "53", "222", "135", "") ;
				((Dbasic.EnhancedControls.CEnhancedTextBox) (htControls["_" + Dbasic.Other.FixRuntimeControlName("txbsmstext", "main").ToLower(cul)])).multiline = true ;
				__main_saddlabel("panel6", "lblsmsinfo", "9", "195", "190", "18", "") ;
				__main_saddcheckbox("panel6", "chxkomplet", "9", "215", "188", "22", ((string[]) (var__main_txt_popis))[54] != null ? ((string[]) (var__main_txt_popis))[54] : "") ;
				
				__main_saddimagebutton("panel6", "btnsmssend", "199", "197", "32", "32", "", "false", "cstretchimage") ;
				((Dbasic.EnhancedControls.CEnhancedImageButton) (htControls["_" + Dbasic.Other.FixRuntimeControlName("btnsmssend", "main").ToLower(cul)])).MyBitmap = this.Other.GetBitmapFromString(((System.Collections.ArrayList) (htControls["__main_iglzoznam"]))[5]) ;
				// The built flag for panel 6 is set only after every control is added. If one of
				// them fails, the flag stays false and __main_prepni calls this method again on
				// the next switch.
				__main_saddimagebutton("panel6", "btnsmsspat", "199", "231", "32", "32", "", "false", "cstretchimage") ;
				((Dbasic.EnhancedControls.CEnhancedImageButton) (htControls["_" + Dbasic.Other.FixRuntimeControlName("btnsmsspat", "main").ToLower(cul)])).MyBitmap = this.Other.GetBitmapFromString(((System.Collections.ArrayList) (htControls["__main_iglzoznam"]))[9]) ;
				((bool[]) (var__main_panel_vytvoreny))[6] = true ;
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_panel6_create") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// Removes the category named in the text box "__main_txbkatsk" from lbxkateg, but only
		/// while the list holds more than one item. With one item left, text 58 of
		/// var__main_txt_popis is shown instead.
		/// </summary>
		private string __main_btnzmaz_click ()
		{
			string message = "" ;
			string itemCount = "" ;
			string itemIndex = "" ;
			string functionReturnValue = null ;
			try {
				itemCount = ((Dbasic.EnhancedControls.CEnhancedListBox) (htControls["_" + Dbasic.Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)])).Items.Count.ToString(cul) ;
				if ((itemCount == "" ? 0 : double.Parse(itemCount, cul)) > 1)  {
					// The index comes from __main_dajindext. selectionEvent is false during
					// RemoveAt and is set back to true right after.
					itemIndex = __main_dajindext(((Dbasic.IText) (htControls["__main_txbkatsk"])).Text) ;
					((Dbasic.EnhancedControls.CEnhancedListBox) (htControls["_" + Dbasic.Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)])).selectionEvent = false ;
					((Dbasic.EnhancedControls.CEnhancedListBox) (htControls["_" + Dbasic.Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)])).Items.RemoveAt((int) ((itemIndex == "" ? 0 : double.Parse(itemIndex, cul)))) ;
					((Dbasic.EnhancedControls.CEnhancedListBox) (htControls["_" + Dbasic.Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)])).selectionEvent = true ;
					// After the list is sorted again, its first item goes to __main_rozlozkateg
					// and var__main_zmena_kat is set to "true".
					__main_utried_kateg() ;
					__main_rozlozkateg(((Dbasic.EnhancedControls.CEnhancedListBox) (htControls["_" + Dbasic.Other.FixRuntimeControlName("lbxkateg", "main").ToLower(cul)])).Items[0].ToString()) ;
					var__main_zmena_kat = "true" ;
				}
				else {
					message = ((string[]) (var__main_txt_popis))[58] != null ? ((string[]) (var__main_txt_popis))[58] : "" ;
					System.Windows.Forms.MessageBox.Show(message, "WMM Shops", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) ;
				}
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_btnzmaz_click") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
		/// <summary>
		/// The edit button runs __main_mzmenit_click.
		/// </summary>
		private string __main_btnuprav_click ()
		{
			
			string functionReturnValue = null ;
			try {
				__main_mzmenit_click() ;
				functionReturnValue = "" ;
			}
			catch (System.Exception ex) {
				ShowError(ex, "__main_btnuprav_click") ;
				functionReturnValue = "" ;
			}
			return functionReturnValue ;
		}
	}
}
