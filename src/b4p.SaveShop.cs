namespace Dbasic
{
    using System.Windows.Forms;
    
    public partial class b4p
    {
        /// <summary>
        /// Exports by copying shops.csv from b4pdir to a file chosen in a save dialog. Errors go to
        /// ShowError, and the method returns "" in every case.
        /// </summary>
        private string __main_btnexport_click()
        {
            string result;
            string var_mydate = "";
            string var_myformat = "";
            
            try {
                global::System.Windows.Forms.FileDialog fileDialog = this.__main_diauloz;
                string filterText = ((string[])(this.var__main_txt_popis))[42];
                // Filter takes description|pattern pairs. A missing caption still gives a valid
                // pair with an empty description.
                fileDialog.Filter = (filterText != null ? filterText : "") + "|*.csv";
                // Suggests the name shopsYYMMDD.csv: the last two digits of the year, then month
                // and day, each padded to two digits. For example, month 7 and day 5 give "0705".
                var_mydate = global::System.Convert.ToString(global::System.DateTime.Now.Month, cul);
                if ((var_mydate.Length == 1)) {
                    var_mydate = ("0" + var_mydate);
                }
                var_myformat = (Other.SubString(global::System.Convert.ToString(global::System.DateTime.Now.Year, cul), 2, 2) + var_mydate);
                var_mydate = global::System.Convert.ToString(global::System.DateTime.Now.Day, cul);
                if ((var_mydate.Length == 1)) {
                    var_mydate = ("0" + var_mydate);
                }
                var_myformat = (var_myformat + var_mydate);
                __main_diauloz.FileName = ("shops" + (var_myformat + ".csv"));
                // Any result other than Cancel counts as confirmation.
                if (__main_diauloz.ShowDialog() != global::System.Windows.Forms.DialogResult.Cancel) {
                    // Path.Combine returns the second path unchanged when it is rooted. A full
                    // path from the dialog is therefore used as is, and only a relative name lands
                    // in b4pdir. An existing target is overwritten.
                    global::System.IO.File.Copy(global::System.IO.Path.Combine(b4pdir, "shops.csv"), global::System.IO.Path.Combine(b4pdir, __main_diauloz.FileName), true);
                    string doneText = ((string[])(this.var__main_txt_popis))[55];
                    global::System.Windows.Forms.MessageBox.Show((doneText != null ? doneText : ""), "ZALRELIN Shops", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                result = "";
            } catch (global::System.Exception __exception__) {
                ShowError(__exception__, "__main_btnexport_click");
                result = "";
                return result;
            }
            return result;
        }
        
        private string __main_btnsmssend_click()
        {
            string result;
            try {
                string questionText = ((string[])(this.var__main_txt_popis))[49];
                if (global::System.Windows.Forms.MessageBox.Show((questionText != null ? questionText : ""), "ZALRELIN Shops", global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button1) == global::System.Windows.Forms.DialogResult.Yes) {
                    // htControls.Add throws on a duplicate key, so the previous message entry is
                    // removed before the new one is stored.
                    htControls.Remove("__main_smssprava");
                    this.__main_smssprava = new global::Email.SMSMessage(this.__main_cbxvalue("cbxsmscisla"), ((global::Dbasic.EnhancedControls.CEnhancedTextBox)(htControls[("_" + Other.FixRuntimeControlName("txbsmstext", "main").ToLower(cul))])).Text);
                    htControls.Add("__main_smssprava", this.__main_smssprava);
                    // Guarded for the same reason: an object can be registered only once.
                    if (!(CEnhancedObject.htShemotAzamim.Contains(((object)(__main_smssprava))))) {
                        CEnhancedObject.htShemotAzamim.Add(((object)(__main_smssprava)), "__main_smssprava");
                    }
                    // An exception from Send goes to ShowError and skips the dispose, the
                    // confirmation and the switch to view "0".
                    this.__main_smssprava.Send();
                    global::System.IDisposable disposableMessage = ((object)(__main_smssprava)) as global::System.IDisposable;
                    if ((disposableMessage != null)) {
                        disposableMessage.Dispose();
                    }
                    string sentText = ((string[])(this.var__main_txt_popis))[50];
                    global::System.Windows.Forms.MessageBox.Show((sentText != null ? sentText : ""), "ZALRELIN Shops", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                // Runs after both Yes and No.
                this.__main_prepni("0");
                result = "";
            } catch (global::System.Exception __exception__) {
                ShowError(__exception__, "__main_btnsmssend_click");
                result = "";
                return result;
            }
            return result;
        }
        
        private string __main_napln_jazyky()
        {
            string result;
            string var_item = "";
            string var_titulok = "";
            string var_riadok = "";
            string var_index = "";
            try {
                ((global::Dbasic.EnhancedControls.CEnhancedCombo)(htControls[("_" + Other.FixRuntimeControlName("cbxjazyk", "main").ToLower(cul))])).Items.Clear();
                var_index = "0";
                // An empty language list gives var_last = -1, so the loop never runs and the combo
                // stays empty.
                for (double var_counter = 0, var_last = ((((global::System.Collections.ArrayList)(this.htControls["__main_arrjazyky"])).Count - 1)); (var_counter <= var_last); ) {
                    // Each language file is opened under the fixed stream key "_main_c1". The
                    // stream must be closed and its key removed before the next file, since adding
                    // the same key twice throws.
                    htStreams.Add("_main_c1", new CStreamReader(global::System.IO.Path.Combine(b4pdir, ((global::System.Collections.ArrayList)(this.htControls["__main_arrjazyky"]))[((int)(((var_index.Equals("") ? 0 : double.Parse(var_index, cul)))))].ToString()), System.Text.Encoding.UTF8));
                    string line = ((global::System.IO.StreamReader)(htStreams["_main_c1"])).ReadLine();
                    var_riadok = line;
                    // The first line is the language title. An empty file shows "@eof@".
                    var_titulok = (line == null ? "@eof@" : var_riadok);
                    if (htStreams.Contains("_main_c1")) {
                        ((global::Dbasic.IStream)(htStreams["_main_c1"])).Close();
                        htStreams.Remove("_main_c1");
                        global::System.GC.Collect();
                    }
                    // The combo item is the first two characters of the file name plus the title.
                    // For example, "ab.txt" with first line "Title" gives "ab - Title".
                    var_item = Other.SubString(global::System.IO.Path.GetFileName(((global::System.Collections.ArrayList)(this.htControls["__main_arrjazyky"]))[((int)(((var_index.Equals("") ? 0 : double.Parse(var_index, cul)))))].ToString()), 0, 2);
                    var_item = (var_item + (" - " + var_titulok));
                    ((global::Dbasic.EnhancedControls.CEnhancedCombo)(htControls[("_" + Other.FixRuntimeControlName("cbxjazyk", "main").ToLower(cul))])).Items.Add(var_item);
                    var_counter = var_counter + 1;
                    var_index = global::System.Convert.ToString(var_counter, cul);
                }
                result = "";
            } catch (global::System.Exception __exception__) {
                ShowError(__exception__, "__main_napln_jazyky");
                result = "";
                return result;
            }
            return result;
        }
        
        private string __main_btnnewuloz_click()
        {
            string var_question = "";
            string var_index = "";
            string var_value = "";
            string result;
            try {
                // An empty name skips both the question and the save and only returns to the main
                // view.
                if (!(((global::Dbasic.IText)(htControls["__main_txbnovynazov"])).Text.Equals(""))) {
                    var_question = ((string[])(this.var__main_txt_popis))[37];
                    if (global::System.Windows.Forms.MessageBox.Show((var_question != null ? var_question : ""), "ZALRELIN Shops", global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button1) == global::System.Windows.Forms.DialogResult.Yes) {
                        var_index = "0";
                        // Handles seven rows, 0 to 6. Each row is built from four text boxes named
                        // txbnew + row + column, e.g. txbnew30 to txbnew33 for row 3. The encoded
                        // result goes to var__main_pomocne[row].
                        for (double var_counter = double.Parse(var_index, cul), var_last = 6; (var_counter <= var_last); ) {
                            ((string[])(var__main_pomocne))[((int)(((var_index.Equals("") ? 0 : double.Parse(var_index, cul)))))] = __main_kode(((global::Dbasic.EnhancedControls.CEnhancedTextBox)(htControls[("_" + Other.FixRuntimeControlName(("txbnew" + (var_index + "0")), "main").ToLower(cul))])).Text, ((global::Dbasic.EnhancedControls.CEnhancedTextBox)(htControls[("_" + Other.FixRuntimeControlName(("txbnew" + (var_index + "1")), "main").ToLower(cul))])).Text, ((global::Dbasic.EnhancedControls.CEnhancedTextBox)(htControls[("_" + Other.FixRuntimeControlName(("txbnew" + (var_index + "2")), "main").ToLower(cul))])).Text, ((global::Dbasic.EnhancedControls.CEnhancedTextBox)(htControls[("_" + Other.FixRuntimeControlName(("txbnew" + (var_index + "3")), "main").ToLower(cul))])).Text);
                            var_counter = var_counter + 1;
                            var_index = global::System.Convert.ToString(var_counter, cul);
                        }
                        // "true" edits the row at var__main_aktualny in place. Otherwise a new row
                        // is appended. It is reset to "false" below, so the next save adds a row
                        // again.
                        if (var__main_uprava.ToLower(cul).Equals("true")) {
                            ((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).SetCell("Adresa", ((int)(((var__main_aktualny.Equals("") ? 0 : double.Parse(var__main_aktualny, cul))))), ((global::Dbasic.IText)(htControls["__main_txbnovyadresa"])).Text);
                            ((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).SetCell("Telefon", ((int)(((var__main_aktualny.Equals("") ? 0 : double.Parse(var__main_aktualny, cul))))), ((global::Dbasic.IText)(htControls["__main_txbnovytelefon"])).Text);
                            ((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).SetCell("Typ", ((int)(((var__main_aktualny.Equals("") ? 0 : double.Parse(var__main_aktualny, cul))))), Other.SubString(__main_cbxvalue("cbxtypt"), 0, 1));
                            // In .NET format strings lower-case "mm" means minutes, so the m's
                            // become "MM", giving "dd.MM.yyyy" (day.month.year).
                            dateFormat = "dd.mm.yyyy".ToLower(cul).Replace("m", "M");
                            ((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).SetCell("Update", ((int)(((var__main_aktualny.Equals("") ? 0 : double.Parse(var__main_aktualny, cul))))), new System.DateTime(System.DateTime.Now.Ticks).ToString(dateFormat, cul));
                            var_index = "0";
                            for (double var_counter = double.Parse(var_index, cul), var_last = 6; (var_counter <= var_last); ) {
                                var_value = ((string[])(this.var__main_pomocne))[((int)(((var_index.Equals("") ? 0 : double.Parse(var_index, cul)))))];
                                ((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).SetCell(((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).TableStyles[0].GridColumnStyles[((int)((2 + ((var_index.Equals("") ? 0 : double.Parse(var_index, cul))))))].MappingName, ((int)(((var__main_aktualny.Equals("") ? 0 : double.Parse(var__main_aktualny, cul))))), (var_value != null ? var_value : ""));
                                var_counter = var_counter + 1;
                                var_index = global::System.Convert.ToString(var_counter, cul);
                            }
                            // The name goes last: the rows are sorted by it, so a new name moves the row.
                            ((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).SetCell("Nazov", ((int)(((var__main_aktualny.Equals("") ? 0 : double.Parse(var__main_aktualny, cul))))), ((global::Dbasic.IText)(htControls["__main_txbnovynazov"])).Text);
                            var__main_uprava = "false";
                        } else {
                            this.dateFormat = "dd.mm.yyyy".ToLower(cul).Replace("m", "M");
                            // A new row holds, in order: 0 name, 1 type, 2 to 8 the seven encoded
                            // values, 9 phone, 10 address, 11 update date. The edit branch writes
                            // the same seven values to grid column styles 2 to 8, so both layouts
                            // have to agree.
                            object[] var_row = new object[12];
                            var_row[0] = ((global::Dbasic.IText)(htControls["__main_txbnovynazov"])).Text;
                            // Only the first character of the chosen type is stored.
                            var_row[1] = Other.SubString(__main_cbxvalue("cbxtypt"), 0, 1);
                            var_row[2] = (((string[])(var__main_pomocne))[0] ?? "");
                            var_row[3] = (((string[])(var__main_pomocne))[1] ?? "");
                            var_row[4] = (((string[])(var__main_pomocne))[2] ?? "");
                            var_row[5] = (((string[])(var__main_pomocne))[3] ?? "");
                            var_row[6] = (((string[])(var__main_pomocne))[4] ?? "");
                            var_row[7] = (((string[])(var__main_pomocne))[5] ?? "");
                            var_row[8] = (((string[])(var__main_pomocne))[6] ?? "");
                            var_row[9] = ((global::Dbasic.IText)(htControls["__main_txbnovytelefon"])).Text;
                            var_row[10] = ((global::Dbasic.IText)(htControls["__main_txbnovyadresa"])).Text;
                            var_row[11] = new System.DateTime(System.DateTime.Now.Ticks).ToString(dateFormat, cul);
                            ((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).AddRow(var_row);
                        }
                        // Set after either an edit or an add.
                        var__main_pridany = "true";
                    }
                    // This runs whether the user answered Yes or No, so the list is saved in both
                    // cases.
                    __main_ulozzoznam();
                    ((global::Dbasic.EnhancedControls.CEnhancedTextBox)(htControls[("_" + Other.FixRuntimeControlName("txbtovar", "main").ToLower(cul))])).Visible = false;
                    ((global::System.Windows.Forms.ListControl)(htControls[("_" + Other.FixRuntimeControlName("cbxtovar", "main").ToLower(cul))])).SelectedIndex = ((int)((((global::Dbasic.EnhancedControls.CEnhancedCombo)(htControls[("_" + Other.FixRuntimeControlName("cbxtovar", "main").ToLower(cul))])).Items.Count - 1)));
                    __main_spat_na_hlavnu();
                    __main_napln_kombo();
                } else {
                    __main_spat_na_hlavnu();
                    __main_napln_kombo();
                }
                result = "";
            } catch (global::System.Exception __exception__) {
                ShowError(__exception__, "__main_btnnewuloz_click");
                result = "";
                return result;
            }
            return result;
        }
        
        /// <summary>
        /// Decodes the two-character code at position var__main_poz of var__main_kod into
        /// var__main_casy[var__main_kam]. The first character is the hour counted from 'A' (65).
        /// The second is a quarter digit. For example, "C2" gives hour 2 and 30 minutes, written
        /// with timeFormat.
        /// </summary>
        private string __main_deko(string var__main_kod, string var__main_poz, string var__main_kam)
        {
            string result;
            string var_minu = "";
            string var_hode = "";
            try {
                var_hode = global::System.Convert.ToString((((int)(var__main_kod[((int)(((var__main_poz.Equals("") ? 0 : double.Parse(var__main_poz, cul)))))])) - 65), cul);
                // An hour of 24 or more writes "--", and the minute character is not read.
                if ((((var_hode.Equals("") ? 0 : double.Parse(var_hode, cul))) < 24)) {
                    // This reads position poz + 1, so var__main_kod needs at least poz + 2
                    // characters. A shorter code throws and ends in ShowError.
                    var_minu = global::System.Convert.ToString(var__main_kod[((int)((((var__main_poz.Equals("") ? 0 : double.Parse(var__main_poz, cul))) + 1)))], cul);
                    // Digit 4 maps to 59, not 60, so the time stays inside its hour. "X4" gives
                    // 23:59 instead of rolling over into the next day. Any other character,
                    // including "0", means minute 0.
                    if (var_minu == "1") {
                        var_minu = "15";
                    } else if (var_minu == "2") {
                        var_minu = "30";
                    } else if (var_minu == "3") {
                        var_minu = "45";
                    } else if (var_minu == "4") {
                        var_minu = "59";
                    } else {
                        var_minu = "0";
                    }
                    ((string[])(this.var__main_casy))[((int)(((var__main_kam.Equals("") ? 0 : double.Parse(var__main_kam, cul)))))] = new System.DateTime(new System.DateTime(0).AddHours(((var_hode.Equals("") ? 0 : double.Parse(var_hode, cul)))).AddMinutes(((var_minu.Equals("") ? 0 : double.Parse(var_minu, cul)))).AddSeconds(0).Ticks).ToString(timeFormat, cul);
                } else {
                    ((string[])(var__main_casy))[((int)(((var__main_kam.Equals("") ? 0 : double.Parse(var__main_kam, cul)))))] = "--";
                }
                result = "";
            } catch (global::System.Exception __exception__) {
                ShowError(__exception__, "__main_deko");
                result = "";
                return result;
            }
            return result;
        }
        
        /// <summary>
        /// Sorts the given times and returns them encoded with __main_kodujcas, as two codes or
        /// four. var__main_kolko "2" uses only the first two times. Any other value uses all four.
        /// On an exception the result is "".
        /// </summary>
        private string __main_rozlozcas(string var__main_txt1, string var__main_txt2, string var__main_txt3, string var__main_txt4, string var__main_kolko)
        {
            string var_first = "";
            string var_second = "";
            string var_third = "";
            string var_fourth = "";
            string var_swap = "";
            string var_codes = "";
            string var_limit = "";
            string var_index = "";
            string result;
            try {
                ((string[])(var__main_zorad))[0] = var__main_txt1;
                ((string[])(var__main_zorad))[1] = var__main_txt2;
                ((string[])(var__main_zorad))[2] = var__main_txt3;
                ((string[])(var__main_zorad))[3] = var__main_txt4;
                if (LCompareEqual(var__main_kolko, "2")) {
                    ((string[])(var__main_zorad))[0] = var__main_txt1;
                    ((string[])(var__main_zorad))[1] = var__main_txt2;
                    var_first = ((string[])(var__main_zorad))[0];
                    var_second = ((string[])(var__main_zorad))[1];
                    if ((Other.DateTimeParse((var_first == null ? "" : var_first), timeFormat) > Other.DateTimeParse((var_second == null ? "" : var_second), timeFormat))) {
                        // var__main_txt2 is the swap temporary here and later holds the returned
                        // codes, so its incoming value never reaches the result.
                        var__main_txt2 = (var_first == null ? "" : var_first);
                        ((string[])(var__main_zorad))[0] = (var_second == null ? "" : var_second);
                        ((string[])(var__main_zorad))[1] = var__main_txt2;
                    }
                    var_first = ((string[])(var__main_zorad))[0];
                    var_second = ((string[])(var__main_zorad))[1];
                    // Two equal times are encoded as "--" twice.
                    if (CompareEqual((var_first == null ? "" : var_first), (var_second == null ? "" : var_second))) {
                        ((string[])(this.var__main_zorad))[0] = "--";
                        ((string[])(var__main_zorad))[1] = "--";
                    }
                    var_first = ((string[])(var__main_zorad))[0];
                    var_codes = __main_kodujcas((var_first == null ? "" : var_first));
                    var_second = ((string[])(var__main_zorad))[1];
                    var__main_txt2 = (var_codes + __main_kodujcas((var_second == null ? "" : var_second)));
                } else {
                    ((string[])(var__main_zorad))[0] = var__main_txt1;
                    ((string[])(var__main_zorad))[1] = var__main_txt2;
                    ((string[])(var__main_zorad))[2] = var__main_txt3;
                    ((string[])(var__main_zorad))[3] = var__main_txt4;
                    // This is a bubble sort over four slots. The passes use limit 2, 1, 0 and
                    // compare the pairs (0,1)(1,2)(2,3), then (0,1)(1,2), then (0,1). Each pass
                    // settles the latest remaining time at the end, so later passes stop one pair
                    // earlier.
                    var_limit = "2";
                    double var_step = -1;
                    for (double var_pass = double.Parse(var_limit, cul), var_end = 0; (((var_step > 0) ? (var_pass <= var_end) : (var_pass >= var_end))); ) {
                        var_index = "0";
                        for (double var_position = double.Parse(var_index, cul), var_last = (var_limit.Equals("") ? 0 : double.Parse(var_limit, cul)); (var_position <= var_last); ) {
                            var_first = ((string[])(var__main_zorad))[((int)(((var_index.Equals("") ? 0 : double.Parse(var_index, cul)))))];
                            var_second = ((string[])(var__main_zorad))[((int)((((var_index.Equals("") ? 0 : double.Parse(var_index, cul))) + 1)))];
                            // Times are compared after parsing with timeFormat, not as text, so
                            // the order follows the clock rather than character order.
                            if ((Other.DateTimeParse((var_first == null ? "" : var_first), timeFormat) > Other.DateTimeParse((var_second == null ? "" : var_second), timeFormat))) {
                                var_swap = (var_first == null ? "" : var_first);
                                ((string[])(var__main_zorad))[((int)(((var_index.Equals("") ? 0 : double.Parse(var_index, cul)))))] = (var_second == null ? "" : var_second);
                                ((string[])(var__main_zorad))[((int)((((var_index.Equals("") ? 0 : double.Parse(var_index, cul))) + 1)))] = var_swap;
                            }
                            var_position = var_position + 1;
                            var_index = global::System.Convert.ToString(var_position, cul);
                        }
                        var_pass = var_pass + var_step;
                        var_limit = global::System.Convert.ToString(var_pass, cul);
                    }
                    var_first = ((string[])(var__main_zorad))[0];
                    var_fourth = ((string[])(var__main_zorad))[3];
                    // The slots are sorted, so equal first and last entries mean all four are the
                    // same. In that case two "--" codes are produced.
                    if (CompareEqual((var_first == null ? "" : var_first), (var_fourth == null ? "" : var_fourth))) {
                        var_index = "0";
                        for (double var_position = double.Parse(var_index, cul), var_last = 1; (var_position <= var_last); ) {
                            ((string[])(var__main_zorad))[((int)(((var_index.Equals("") ? 0 : double.Parse(var_index, cul)))))] = "--";
                            var_position = var_position + 1;
                            var_index = global::System.Convert.ToString(var_position, cul);
                        }
                        var_first = ((string[])(var__main_zorad))[0];
                        var_codes = __main_kodujcas((var_first == null ? "" : var_first));
                        var_second = ((string[])(var__main_zorad))[1];
                        var__main_txt2 = (var_codes + __main_kodujcas((var_second == null ? "" : var_second)));
                    } else {
                        var_first = ((string[])(var__main_zorad))[0];
                        var_second = ((string[])(var__main_zorad))[1];
                        var_third = ((string[])(var__main_zorad))[2];
                        var_fourth = ((string[])(var__main_zorad))[3];
                        // Both pairs are distinct, so all four codes are produced. If either pair
                        // is equal, only the earliest and latest times are encoded. For example,
                        // 08:00, 08:00, 12:00, 17:00 gives codes for 08:00 and 17:00 only.
                        if ((!(CompareEqual((var_first == null ? "" : var_first), (var_second == null ? "" : var_second)))
                                    && !(CompareEqual((var_third == null ? "" : var_third), (var_fourth == null ? "" : var_fourth))))) {
                            var_first = ((string[])(var__main_zorad))[0];
                            var_codes = __main_kodujcas((var_first == null ? "" : var_first));
                            var_second = ((string[])(var__main_zorad))[1];
                            var_codes = (var_codes + __main_kodujcas((var_second == null ? "" : var_second)));
                            var_third = ((string[])(var__main_zorad))[2];
                            var_codes = (var_codes + __main_kodujcas((var_third == null ? "" : var_third)));
                            var_fourth = ((string[])(var__main_zorad))[3];
                            var__main_txt2 = (var_codes + __main_kodujcas((var_fourth == null ? "" : var_fourth)));
                        } else {
                            var_first = ((string[])(var__main_zorad))[0];
                            var_codes = __main_kodujcas((var_first == null ? "" : var_first));
                            var_fourth = ((string[])(var__main_zorad))[3];
                            var__main_txt2 = (var_codes + __main_kodujcas((var_fourth == null ? "" : var_fourth)));
                        }
                    }
                }
                result = var__main_txt2;
            } catch (global::System.Exception __exception__) {
                ShowError(__exception__, "__main_rozlozcas");
                result = "";
                return result;
            }
            return result;
        }
        
        /// <summary>
        /// Moves the main table window back to the first row.
        /// </summary>
        private string __main_btnprva_click()
        {
            try {
                var__main_zaciatok = "0";
                __main_posunporadie(var__main_zaciatok);
                return "";
            } catch (global::System.Exception __exception__) {
                ShowError(__exception__, "__main_btnprva_click");
                return "";
            }
        }
        
        private string __main_btnspat_click()
        {
            try {
                __main_prepni("5");
                return "";
            } catch (global::System.Exception __exception__) {
                ShowError(__exception__, "__main_btnspat_click");
                return "";
            }
        }
        
        /// <summary>
        /// Moves the 8-row window of the main table down by one. With fewer than 8 rows the start
        /// stays at 0. Otherwise the start is clamped so the window never runs past the end.
        /// Example with 10 rows: start 1 becomes 2. At start 2, 2 + 8 is not below 10, so the start
        /// is set to 10 - 8 = 2 again.
        /// </summary>
        private string __main_btndole_click()
        {
            string var_pocet = "";
            try {
                // Counts rows of DefaultView, so filtering or sorting the view changes the scroll
                // range.
                var_pocet = ((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblhlavna", "main").ToLower(cul))])).dataTable.DefaultView.Count.ToString(cul);
                if ((((var_pocet.Equals("") ? 0 : double.Parse(var_pocet, cul))) < 8)) {
                    var__main_zaciatok = "0";
                } else if (((((var__main_zaciatok.Equals("") ? 0 : double.Parse(var__main_zaciatok, cul))) + 8) < ((var_pocet.Equals("") ? 0 : double.Parse(var_pocet, cul))))) {
                    var__main_zaciatok = global::System.Convert.ToString((((var__main_zaciatok.Equals("") ? 0 : double.Parse(var__main_zaciatok, cul))) + 1), cul);
                } else {
                    var__main_zaciatok = global::System.Convert.ToString((((var_pocet.Equals("") ? 0 : double.Parse(var_pocet, cul))) - 8), cul);
                }
                __main_posunporadie(var__main_zaciatok);
                return "";
            } catch (global::System.Exception __exception__) {
                ShowError(__exception__, "__main_btndole_click");
                return "";
            }
        }
        
        /// <summary>
        /// After a Yes, deletes the first row whose Nazov matches the selection in cbxvyber. The
        /// last remaining row is never deleted; message 36 is shown instead.
        /// </summary>
        private string __main_mdelete_click()
        {
            string var_question = "";
            string var_message = "";
            string var_index = "";
            string var_name = "";
            string var_found = "";
            string result;
            try {
                var_question = ((string[])(var__main_txt_popis))[46];
                if (global::System.Windows.Forms.MessageBox.Show((var_question != null ? var_question : ""), "ZALRELIN Shops", global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button1) == global::System.Windows.Forms.DialogResult.Yes) {
                    if ((((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).dataTable.DefaultView.Count > 1)) {
                        // -1 marks "not found". The loop breaks at the first match, so only one
                        // row goes when names repeat.
                        var_found = global::System.Convert.ToString(-1, cul);
                        // Set before the search, so it is "true" even when no row matches.
                        var__main_pridany = "true";
                        var_name = __main_cbxvalue("cbxvyber");
                        var_index = "0";
                        // The index runs over DefaultView.Count and the delete goes through
                        // DefaultView, so the index counts rows in view order.
                        for (double var_counter = double.Parse(var_index, cul), var_last = ((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).dataTable.DefaultView.Count - 1; (var_counter <= var_last); ) {
                            if (RCompareEqual(((string)(((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).GetCell("Nazov", ((int)(((var_index.Equals("") ? 0 : double.Parse(var_index, cul))))), true))), var_name)) {
                                var_found = var_index;
                                break;
                            }
                            var_counter = var_counter + 1;
                            var_index = global::System.Convert.ToString(var_counter, cul);
                        }
                        // Delete only marks the view row. The AcceptChanges that follows removes
                        // it from the table before the list is saved.
                        if ((((var_found.Equals("") ? 0 : double.Parse(var_found, cul))) > (-1))) {
                            ((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).dataTable.DefaultView[((int)(((var_found.Equals("") ? 0 : double.Parse(var_found, cul)))))].Delete();
                            ((global::Dbasic.EnhancedControls.CEnhancedTable)(htControls[("_" + Other.FixRuntimeControlName("tblzoznam", "main").ToLower(cul))])).dataTable.AcceptChanges();
                            __main_ulozzoznam();
                        } else {
                            var_message = ((string[])(this.var__main_txt_popis))[35];
                            global::System.Windows.Forms.MessageBox.Show((var_message != null ? var_message : ""), "ZALRELIN Shops", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        }
                    } else {
                        var_message = ((string[])(this.var__main_txt_popis))[36];
                        global::System.Windows.Forms.MessageBox.Show((var_message != null ? var_message : ""), "ZALRELIN Shops", global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                    // Runs after every Yes, whether or not a row was deleted.
                    __main_napln_kombo();
                    __main_spat_na_hlavnu();
                    ((global::Dbasic.EnhancedControls.CEnhancedTextBox)(htControls[("_" + Other.FixRuntimeControlName("txbtovar", "main").ToLower(cul))])).Visible = false;
                    ((global::System.Windows.Forms.ListControl)(htControls[("_" + Other.FixRuntimeControlName("cbxtovar", "main").ToLower(cul))])).SelectedIndex = ((int)((((global::Dbasic.EnhancedControls.CEnhancedCombo)(htControls[("_" + Other.FixRuntimeControlName("cbxtovar", "main").ToLower(cul))])).Items.Count - 1)));
                }
                result = "";
            } catch (global::System.Exception __exception__) {
                ShowError(__exception__, "__main_mdelete_click");
                result = "";
                return result;
            }
            return result;
        }
    }
}
