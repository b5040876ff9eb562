/*
 * Implements search and helper logic for the main form. __main_btnhladaj_click filters the rows of
 * tblzoznam into tblhlavna, using the criteria switched on in var__main_kriteria (set through
 * __main_zmenstav), and __main_posunporadie then shows those results up to eight at a time on the
 * btnobch buttons. __main_nacitaj_jazyk loads a text file into var__main_txt_popis and then calls
 * __main_nacitaj_kateg, which reads the categories into __main_arltried; __main_napln_typ copies
 * that list into the combos. Controls and lists are looked up by name in htControls, and every
 * file reader here stores its stream under the same key "_main_c1", so each must close and remove
 * it before another reader adds one. Other helpers convert SMS text by a character table, find a
 * row by name and place a phone call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.WindowsCE.Forms;
using Phone;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Runs the search: it works out which of the four criteria are on, rebuilds tblhlavna from
		/// the rows of tblzoznam that pass them, and shows the first page of results on the
		/// buttons. Any error goes to ShowError, and the method still returns "".
		/// </summary>
		private string __main_btnhladaj_click()
		{
			string var__main_datum = null;
			string var__main_den = null;
			string var__main_criteriaSum = null;
			string var__main_poradie = null;
			string var__main_nowState = null;
			string var__main_timeState = null;
			string var__main_dayState = null;
			string var__main_typeCode = null;
			string var__main_typeState = null;
			try
			{
				// The current moment as a tick count string; it supplies both the default day and
				// the default time used when no hour is chosen.
				var__main_datum = DateTime.Now.Ticks.ToString(cul);
				// var__main_den selects the day column read below: the cell used is column 2 +
				// var__main_den of tblzoznam's first table style.
				var__main_den = __main_dentyzdna(var__main_datum);
				// Formatting with timeFormat and parsing back drops whatever timeFormat does not
				// show, so the current time ends up in the same numeric form Other.DateTimeParse
				// gives for the times compared later.
				var__main_datum = Other.DateTimeParse(new DateTime(((long) (double.Parse((var__main_datum == "") ? "0" : var__main_datum, cul)))).ToString(timeFormat, cul), timeFormat).ToString(cul);
				// var__main_criteriaSum is a bit sum of the active criteria: 1 = open now, 2 = open at
				// the chosen hour, 4 = chosen weekday, 8 = chosen category. For example, the
				// chosen hour plus a weekday gives 2 + 4 = 6.
				var__main_criteriaSum = "0";
				// Column 1 of each criteria row holds its state, where "1" means on; column 0
				// holds the name of the button that shows it (see __main_zmenstav).
				var__main_nowState = ((string[,]) var__main_kriteria)[0, 1];
			            if (LCompareEqual( ((var__main_nowState == null) ? "" : var__main_nowState), "1"))
				{
					var__main_criteriaSum = (((var__main_criteriaSum == "") ? 0 : double.Parse(var__main_criteriaSum, cul)) + 1).ToString(cul);
				}
				var__main_timeState = ((string[,]) var__main_kriteria)[1, 1];
			            if (LCompareEqual( ((var__main_timeState == null) ? "" : var__main_timeState), "1"))
				{
					var__main_criteriaSum = (((var__main_criteriaSum == "") ? 0 : double.Parse(var__main_criteriaSum, cul)) + 2).ToString(cul);
					// The chosen hour and minute replace the current time; for example "14" and
					// "30" give "14:30", which is then parsed with timeFormat like the table
					// times.
					var__main_datum = __main_cbxvalue("cbxhodotv") + ":" + __main_cbxvalue("cbxminotv");
					var__main_datum = Other.DateTimeParse(((var__main_datum == null) ? "" : var__main_datum), timeFormat).ToString(cul);
				}
				var__main_dayState = ((string[,]) var__main_kriteria)[2, 1];
			            if (LCompareEqual( ((var__main_dayState == null) ? "" : var__main_dayState), "1"))
				{
					var__main_criteriaSum = (((var__main_criteriaSum == "") ? 0 : double.Parse(var__main_criteriaSum, cul)) + 4).ToString(cul);
					// The combo's SelectedIndex becomes the day offset, so index 0 reads column 2
					// and index 6 reads column 8.
					var__main_den = ((Dbasic.EnhancedControls.CEnhancedCombo) htControls["_" + Other.FixRuntimeControlName("cbxden" , "main").ToLower(cul)]).SelectedIndex.ToString(cul);
				}
				var__main_typeCode = "";
				var__main_typeState = ((string[,]) var__main_kriteria)[3, 1];
			            if (LCompareEqual( ((var__main_typeState == null) ? "" : var__main_typeState), "1"))
				{
					var__main_criteriaSum = (((var__main_criteriaSum == "") ? 0 : double.Parse(var__main_criteriaSum, cul)) + 8).ToString(cul);
					// __main_nacitaj_kateg builds category entries as "code - name", so the first
					// character is the code compared with the Typ column.
					var__main_typeCode = this.Other.SubString(__main_cbxvalue("cbxtyp"), 0, 1);
				}
				((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblhlavna" , "main").ToLower(cul)]).dataTable.Clear();
				((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblhlavna" , "main").ToLower(cul)]).dataTable.AcceptChanges();
				// The flag loop stands in for a switch on the criteria sum. Each handled case sets
				// the flag to leave, and an empty value is rewritten and tested again.
				var flag__switch1 = false;
				string __val__switch1 = var__main_criteriaSum;
				while(!flag__switch1) {
					// Only these sums are handled. 0, 3, 7, 11 and 15 reach the final else and
					// leave tblhlavna empty. Sums 5 and 6 run the same time test, with
					// var__main_den already replaced by the chosen day. Sum 12 has no time criterion,
					// so it runs the weekday test of 4 with the category test added.
					if (__val__switch1 == "1" || __val__switch1 == "2" || __val__switch1 == "5" || __val__switch1 == "6")
					{
						var__main_poradie = "0";
						// The counter is kept as a string and parsed on each pass; with an empty
						// tblzoznam the end value is -1 and the body never runs.
						double __endvar5 = ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).dataTable.DefaultView.Count - 1;
						double __stepvar5 = 1;
						for ( ; ((__stepvar5 > 0 && double.Parse(var__main_poradie, cul) <= __endvar5) || (__stepvar5 < 0 && double.Parse(var__main_poradie, cul) >= __endvar5)); var__main_poradie = (double.Parse(var__main_poradie, cul) + __stepvar5).ToString(cul))
						{
							// __main_dekodujcasy turns the current row's day cell into
							// var__main_casy, which the test below reads as two ranges, [0] to [1]
							// and [2] to [3].
							__main_dekodujcasy((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).GetCell(((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).TableStyles[0].GridColumnStyles[(int) (2 + ((var__main_den == "") ? 0 : double.Parse(var__main_den, cul)))].MappingName, (int) double.Parse(((var__main_poradie == "") ? "0" : var__main_poradie), cul), true));
	                        // A row matches when the time lies inside either range, ends included.
	                        // For example, with 8:00–12:00 and 13:00–17:00, 12:00 matches the
	                        // first range and 12:30 matches neither. Null entries are parsed as
	                        // "".
	                        if ((Other.DateTimeParse((((string[]) var__main_casy)[1] ?? ""), timeFormat) >= ((var__main_datum == "") ? 0 : double.Parse(var__main_datum, cul))
	                             && Other.DateTimeParse((((string[]) var__main_casy)[0] ?? ""), timeFormat) <= ((var__main_datum == "") ? 0 : double.Parse(var__main_datum, cul)))
	                            || (Other.DateTimeParse((((string[]) var__main_casy)[3] ?? ""), timeFormat) >= ((var__main_datum == "") ? 0 : double.Parse(var__main_datum, cul))
	                             && Other.DateTimeParse((((string[]) var__main_casy)[2] ?? ""), timeFormat) <= ((var__main_datum == "") ? 0 : double.Parse(var__main_datum, cul))))
							{
								((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblhlavna" , "main").ToLower(cul)]).AddRow(((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).GetCell("Nazov", (int) double.Parse(((var__main_poradie == "") ? "0" : var__main_poradie), cul), true)), ("true"));
							}
						}
						flag__switch1 = true;
					}
					else if (__val__switch1 == "4" || __val__switch1 == "12")
					{
						var__main_poradie = "0";
						double __endvar6 = ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).dataTable.DefaultView.Count - 1;
						double __stepvar6 = 1;
						for ( ; ((__stepvar6 > 0 && double.Parse(var__main_poradie, cul) <= __endvar6) || (__stepvar6 < 0 && double.Parse(var__main_poradie, cul) >= __endvar6)); var__main_poradie = (double.Parse(var__main_poradie, cul) + __stepvar6).ToString(cul))
						{
	                        // A row passes when its day cell is anything but "Z0Z0"; for sum 12 it
	                        // must also match the category. A type code of "NA" lets every
	                        // category pass.
	                        if (((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).GetCell(((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).TableStyles[0].GridColumnStyles[(int) (2 + ((var__main_den == "") ? 0 : double.Parse(var__main_den, cul)))].MappingName, (int) double.Parse(((var__main_poradie == "") ? "0" : var__main_poradie), cul), true)) != "Z0Z0"
	                            && (__val__switch1 == "4" || RCompareEqual(((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).GetCell("Typ", (int) double.Parse(((var__main_poradie == "") ? "0" : var__main_poradie), cul), true)), var__main_typeCode) || LCompareEqual( ((string) var__main_typeCode), "NA")))
							{
								((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblhlavna" , "main").ToLower(cul)]).AddRow(((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).GetCell("Nazov", (int) double.Parse(((var__main_poradie == "") ? "0" : var__main_poradie), cul), true)), ("true"));
							}
						}
						flag__switch1 = true;
					}
					else if (__val__switch1 == "8")
					{
						var__main_poradie = "0";
						double __endvar7 = ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).dataTable.DefaultView.Count - 1;
						double __stepvar7 = 1;
						for ( ; ((__stepvar7 > 0 && double.Parse(var__main_poradie, cul) <= __endvar7) || (__stepvar7 < 0 && double.Parse(var__main_poradie, cul) >= __endvar7)); var__main_poradie = (double.Parse(var__main_poradie, cul) + __stepvar7).ToString(cul))
						{
	                        // Category only: rows whose Typ equals the chosen code, or all rows
	                        // when the code is "NA", are copied to tblhlavna by name.
	                        if (RCompareEqual(((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).GetCell("Typ", (int) double.Parse(((var__main_poradie == "") ? "0" : var__main_poradie), cul), true)), var__main_typeCode) || LCompareEqual( ((string) var__main_typeCode), "NA"))
							{
								((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblhlavna" , "main").ToLower(cul)]).AddRow(((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).GetCell("Nazov", (int) double.Parse(((var__main_poradie == "") ? "0" : var__main_poradie), cul), true)), ("true"));
							}
						}
						flag__switch1 = true;
					}
					else if (__val__switch1 == "9" || __val__switch1 == "10" || __val__switch1 == "13" || __val__switch1 == "14")
					{
						var__main_poradie = "0";
						double __endvar8 = ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).dataTable.DefaultView.Count - 1;
						double __stepvar8 = 1;
						for ( ; ((__stepvar8 > 0 && double.Parse(var__main_poradie, cul) <= __endvar8) || (__stepvar8 < 0 && double.Parse(var__main_poradie, cul) >= __endvar8)); var__main_poradie = (double.Parse(var__main_poradie, cul) + __stepvar8).ToString(cul))
						{
							// The day cell is decoded before the category test, so when the time
							// test runs, var__main_casy always belongs to the current row.
							__main_dekodujcasy((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).GetCell(((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).TableStyles[0].GridColumnStyles[(int) (2 + ((var__main_den == "") ? 0 : double.Parse(var__main_den, cul)))].MappingName, (int) double.Parse(((var__main_poradie == "") ? "0" : var__main_poradie), cul), true));
	                        if (RCompareEqual(((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).GetCell("Typ", (int) double.Parse(((var__main_poradie == "") ? "0" : var__main_poradie), cul), true)), var__main_typeCode) || LCompareEqual( ((string) var__main_typeCode), "NA"))
							{
	                            // The same two-range test used for sums 1, 2, 5 and 6, applied
	                            // only to rows that passed the category test.
	                            if ((Other.DateTimeParse((((string[]) var__main_casy)[1] ?? ""), timeFormat) >= ((var__main_datum == "") ? 0 : double.Parse(var__main_datum, cul))
	                                 && Other.DateTimeParse((((string[]) var__main_casy)[0] ?? ""), timeFormat) <= ((var__main_datum == "") ? 0 : double.Parse(var__main_datum, cul)))
	                                || (Other.DateTimeParse((((string[]) var__main_casy)[3] ?? ""), timeFormat) >= ((var__main_datum == "") ? 0 : double.Parse(var__main_datum, cul))
	                                 && Other.DateTimeParse((((string[]) var__main_casy)[2] ?? ""), timeFormat) <= ((var__main_datum == "") ? 0 : double.Parse(var__main_datum, cul))))
								{
									((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblhlavna" , "main").ToLower(cul)]).AddRow(((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).GetCell("Nazov", (int) double.Parse(((var__main_poradie == "") ? "0" : var__main_poradie), cul), true)), ("true"));
								}
							}
						}
						flag__switch1 = true;
					}
					else if (__val__switch1 == "")
					{
						// An empty value is tested once more as "0", which then falls to the final
						// else and ends the loop.
						__val__switch1 = "0";
					}
					else
					{
						flag__switch1 = true;
					}
				}
				__main_prepni("5");
				// var__main_zaciatok holds the first result row shown on the buttons; a new search
				// always starts again from row 0.
				var__main_zaciatok = "0";
				__main_posunporadie(var__main_zaciatok);
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_btnhladaj_click");
				return "";
			}
		}
		
		/// <summary>
		/// Switches criterion var__main_index on or off: it stores var__main_stav in column 1 and
		/// redraws the button named in column 0. The image index is 17 minus the state, so "1"
		/// shows image 16 and "0" shows image 17, the same pair __main_posunporadie uses for "true"
		/// and for other states. An empty index means row 0, and an empty state gives image 17.
		/// </summary>
		private string __main_zmenstav(string var__main_index, string var__main_stav)
		{
			try
			{
				((string[,]) var__main_kriteria)[(int) double.Parse(((var__main_index == "") ? "0" : var__main_index), cul), 1] = var__main_stav;
				((Dbasic.EnhancedControls.CEnhancedImageButton) htControls["_" + Other.FixRuntimeControlName("" + ((string) ((string[,]) var__main_kriteria)[(int) double.Parse(((var__main_index == "") ? "0" : var__main_index), cul), 0]) + "" , "main").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(((System.Collections.ArrayList) htControls["__main_iglzoznam"])[(int) (17 - ((var__main_stav == "") ? 0 : double.Parse(var__main_stav, cul)))]);
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_zmenstav");
				return "";
			}
		}
		
		/// <summary>
		/// Replaces characters in var__main_txt using the table in convert.txt: line one lists the
		/// characters to replace, and line two gives their replacements at the same positions. For
		/// example, line one "áé" with line two "ae" turns "café" into "cafe". Pairs are applied in
		/// table order over the whole text, so a character written by one pair can be changed again
		/// by a later pair that matches it.
		/// </summary>
		private string __main_upravsms(string var__main_txt)
		{
			string tmpStr1 = null;
			string var__main_radek1 = null;
			string var__main_radek2 = null;
			string var__main_pos1 = null;
			try
			{
				//Read source file
				htStreams.Add("_main_c1" , new CStreamReader(Path.Combine(b4pdir , "convert.txt"), System.Text.Encoding.UTF8));
				var__main_radek1 = ((string) (tmpStr1 = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine()));
				// A missing line becomes the text "@eof@", which is then used as table text like
				// any other line.
				var__main_radek1 = ((string) ((tmpStr1 == null) ? "@eof@" : var__main_radek1));
				var__main_radek2 = ((string) (tmpStr1 = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine()));
				var__main_radek2 = ((string) ((tmpStr1 == null) ? "@eof@" : var__main_radek2));


				// The file is closed as soon as both lines are read, because the replacement needs
				// only the two strings.
				if(this.htStreams.Contains("_main_c1"))
				{
					((IStream) this.htStreams["_main_c1"]).Close();
					this.htStreams.Remove("_main_c1");
					System.GC.Collect();
				}

				var__main_pos1 = "0";
				// The loop follows the length of line one; if line two is shorter, indexing it
				// throws, and the catch returns "".
				double __endvar1 = var__main_radek1.Length - 1;
				double __stepvar1 = 1;
				for ( ; ((__stepvar1 > 0 && double.Parse(var__main_pos1, cul) <= __endvar1) || (__stepvar1 < 0 && double.Parse(var__main_pos1, cul) >= __endvar1)); var__main_pos1 = (double.Parse(var__main_pos1, cul) + __stepvar1).ToString(cul))
				{
					var__main_txt = ((string) var__main_txt).Replace(((string) var__main_radek1[(int) double.Parse(((var__main_pos1 == "") ? "0" : var__main_pos1), cul)].ToString(cul)), ((string) var__main_radek2[(int) double.Parse(((var__main_pos1 == "") ? "0" : var__main_pos1), cul)].ToString(cul)));
				}


				return ((string) var__main_txt);
			}
			catch (Exception e)
			{
				ShowError(e, "__main_upravsms");
				return "";
			}
		}
		
		/// <summary>
		/// Fills the shared list __main_arltried from the category file named by var__main_cestal,
		/// var__main_jazyk_programu and "_gods.lng". Each line "c;name" becomes "c - name" (for
		/// example "3;Food" gives "3 - Food"), and the list is sorted at the end. The stream is
		/// closed and removed on both the normal and the error path.
		/// </summary>
		private string __main_nacitaj_kateg()
		{
			string tmpStr1 = null;
			string var__main_pomocny = null;
			try
			{
				((System.Collections.ArrayList) htControls["__main_arltried"]).Clear();
				htStreams.Add("_main_c1" , new CStreamReader(Path.Combine(b4pdir , (var__main_cestal + var__main_jazyk_programu + "_gods.lng")), System.Text.Encoding.UTF8));
				var__main_pomocny = ((string) (tmpStr1 = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine()));
				// An empty file yields "@eof@", which has no ';' at index 1, so nothing is added
				// and the loop below never runs.
				var__main_pomocny = ((string) ((tmpStr1 == null) ? "@eof@" : var__main_pomocny));
				// The first line is used only if its ';' sits at index 1, so a header line or a
				// line with a longer code is skipped. Later lines are not checked. A line shorter
				// than two characters makes SubString throw and ends loading through the catch,
				// which closes the file.
				if (var__main_pomocny.IndexOf(((string) ";"), 0).ToString(cul) == "1")
				{
					// Character 0 is the code; the text after "c;" starts at index 2 and runs for
					// Length - 2 characters.
					var__main_pomocny = ((string) (((string) var__main_pomocny[0].ToString(cul)) + " - " + ((string) this.Other.SubString(((string) var__main_pomocny), 2, (int) (var__main_pomocny.Length - 2)))));
					((System.Collections.ArrayList) htControls["__main_arltried"]).Add(((object) var__main_pomocny));
				}
				var__main_pomocny = ((string) (tmpStr1 = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine()));
				var__main_pomocny = ((string) ((tmpStr1 == null) ? "@eof@" : var__main_pomocny));
				while (!LCompareEqual( ((string) var__main_pomocny), "@eof@"))
				{
					var__main_pomocny = ((string) (((string) var__main_pomocny[0].ToString(cul)) + " - " + ((string) this.Other.SubString(((string) var__main_pomocny), 2, (int) (var__main_pomocny.Length - 2)))));
					((System.Collections.ArrayList) htControls["__main_arltried"]).Add(((object) var__main_pomocny));
					var__main_pomocny = ((string) ((tmpStr1 = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : tmpStr1));
				}
				if (this.htStreams.Contains("_main_c1"))
				{
					((IStream) this.htStreams["_main_c1"]).Close();
					this.htStreams.Remove("_main_c1"); System.GC.Collect();
				}
				((System.Collections.ArrayList) htControls["__main_arltried"]).Sort(this.Other.GetComparar(0));


				return "";
			}
			catch (Exception e)
			{
				if (this.htStreams.Contains("_main_c1"))
				{
					((IStream) this.htStreams["_main_c1"]).Close();
					this.htStreams.Remove("_main_c1"); System.GC.Collect();
				}
				ShowError(e, "__main_nacitaj_kateg");
				return "";
			}
		}
		
		/// <summary>
		/// Shows up to eight result rows of tblhlavna on buttons btnobch0 to btnobch7, starting at
		/// row var__main_index. For example, 11 rows with index 8 fill three buttons with rows 8, 9
		/// and 10, while buttons 3 to 7 are disabled, emptied and given image 15. A filled button
		/// shows the Meno cell, with image 16 when its Stav cell is "true" and image 17 otherwise;
		/// the search adds every row with "true" as its second value.
		/// </summary>
		private string __main_posunporadie(string var__main_index)
		{
			string var__main_pocobjekt = null;
			string var__main_pomocny = null;
			try
			{
				var__main_pocobjekt = ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblhlavna" , "main").ToLower(cul)]).dataTable.DefaultView.Count.ToString(cul);
				// Rows left from the starting index onward.
				var__main_pocobjekt = (((var__main_pocobjekt == "") ? 0 : double.Parse(var__main_pocobjekt, cul)) - ((var__main_index == "") ? 0 : double.Parse(var__main_index, cul))).ToString(cul);
				// At most eight buttons exist, so the rows from var__main_index on are capped at
				// eight. Any rows beyond that are reached only through a larger var__main_index.
				if (((var__main_pocobjekt == "") ? 0 : double.Parse(var__main_pocobjekt, cul)) > 8)
				{
					var__main_pocobjekt = "8";
				}



				var__main_pomocny = "0";
				double __endvar2 = double.Parse((var__main_pocobjekt == "") ? "0" : var__main_pocobjekt, cul) - 1;
				double __stepvar2 = 1;
				// Button k shows row k + var__main_index, so the button names stay 0 to 7
				// whichever page is shown.
				for ( ; ((__stepvar2 > 0 && double.Parse(var__main_pomocny, cul) <= __endvar2) || (__stepvar2 < 0 && double.Parse(var__main_pomocny, cul) >= __endvar2)); var__main_pomocny = (double.Parse(var__main_pomocny, cul) + __stepvar2).ToString(cul))
				{
					((Dbasic.EnhancedControls.CEnhancedImageButton) htControls["_" + Other.FixRuntimeControlName("btnobch" + var__main_pomocny , "main").ToLower(cul)]).Enabled = true;
					((Dbasic.EnhancedControls.CEnhancedImageButton) htControls["_" + Other.FixRuntimeControlName("btnobch" + var__main_pomocny , "main").ToLower(cul)]).Text = ((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblhlavna" , "main").ToLower(cul)]).GetCell("Meno", (int) (((var__main_pomocny == "") ? 0 : double.Parse(var__main_pomocny, cul)) + ((var__main_index == "") ? 0 : double.Parse(var__main_index, cul))), true));
	                if (((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblhlavna" , "main").ToLower(cul)]).GetCell("Stav", (int) (((var__main_pomocny == "") ? 0 : double.Parse(var__main_pomocny, cul)) + ((var__main_index == "") ? 0 : double.Parse(var__main_index, cul))), true)) == "true")
					{
						((Dbasic.EnhancedControls.CEnhancedImageButton) htControls["_" + Other.FixRuntimeControlName("btnobch" + var__main_pomocny , "main").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(((System.Collections.ArrayList) htControls["__main_iglzoznam"])[16]);
					}
					else
					{
						((Dbasic.EnhancedControls.CEnhancedImageButton) htControls["_" + Other.FixRuntimeControlName("btnobch" + var__main_pomocny , "main").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(((System.Collections.ArrayList) htControls["__main_iglzoznam"])[17]);
					}

				}
				var__main_pomocny = ((string) var__main_pocobjekt);
				double __endvar3 = 7;
				double __stepvar3 = 1;
				// The second loop starts where the first one stopped, so every button after the
				// last filled one, up to btnobch7, is cleared. With no rows at all, all eight are
				// cleared.
				for ( ; ((__stepvar3 > 0 && double.Parse(var__main_pomocny, cul) <= __endvar3) || (__stepvar3 < 0 && double.Parse(var__main_pomocny, cul) >= __endvar3)); var__main_pomocny = (double.Parse(var__main_pomocny, cul) + __stepvar3).ToString(cul))
				{
					((Dbasic.EnhancedControls.CEnhancedImageButton) htControls["_" + Other.FixRuntimeControlName("btnobch" + var__main_pomocny , "main").ToLower(cul)]).Enabled = false;
					((Dbasic.EnhancedControls.CEnhancedImageButton) htControls["_" + Other.FixRuntimeControlName("btnobch" + var__main_pomocny , "main").ToLower(cul)]).Text = "";
					((Dbasic.EnhancedControls.CEnhancedImageButton) htControls["_" + Other.FixRuntimeControlName("btnobch" + var__main_pomocny , "main").ToLower(cul)]).MyBitmap = Other.GetBitmapFromString(((System.Collections.ArrayList) htControls["__main_iglzoznam"])[15]);

				}
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_posunporadie");
				return "";
			}
		}
		
		/// <summary>
		/// Returns, as a string, the index of the first tblzoznam row whose Nazov equals
		/// var__main_co. It returns "-1" when nothing matches and "" on an error. With duplicate
		/// names the first row wins, because the loop breaks on the first match.
		/// </summary>
		private string __main_dajindex(string var__main_co)
		{
			string var__main_porad = null;
			string var__main_pomocny = null;
			try
			{
				var__main_porad = (-1).ToString(cul);
				var__main_pomocny = "0";
				double __endvar4 = ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).dataTable.DefaultView.Count - 1;
				double __stepvar4 = 1;
				for ( ; ((__stepvar4 > 0 && double.Parse(var__main_pomocny, cul) <= __endvar4) || (__stepvar4 < 0 && double.Parse(var__main_pomocny, cul) >= __endvar4)); var__main_pomocny = (double.Parse(var__main_pomocny, cul) + __stepvar4).ToString(cul))
				{
					if (LCompareEqual(((string) var__main_co), ((string) ((Dbasic.EnhancedControls.CEnhancedTable) htControls["_" + Other.FixRuntimeControlName("tblzoznam" , "main").ToLower(cul)]).GetCell("Nazov", (int) double.Parse(((var__main_pomocny == "") ? "0" : var__main_pomocny), cul), true))))
					{
						var__main_porad = ((string) var__main_pomocny);
						break;
					}
				}
				return ((string) var__main_porad);
			}
			catch (Exception e)
			{
				ShowError(e, "__main_dajindex");
				return "";
			}
		}
		
		/// <summary>
		/// Each key press in the SMS text box calls __main_dlzkasms; the key value itself is not
		/// used.
		/// </summary>
		private string __main_txbsmstext_keypress(string var__main_key)
		{
			try
			{
				__main_dlzkasms();
				return "";
			}
			catch (Exception exc_txbsmstext_keypress)
			{
				ShowError(exc_txbsmstext_keypress, "__main_txbsmstext_keypress");
				return "";
			}
		}
		
		/// <summary>
		/// Loads the file var__main_subor line by line into var__main_txt_popis from index 0, then
		/// copies entries 11 to 17 into the seven slots of var__main_dni, with null becoming "". It
		/// finishes by loading the categories. A file with more lines than the array holds makes
		/// the store throw and ends in the catch.
		/// </summary>
		private string __main_nacitaj_jazyk(string var__main_subor)
		{
			string tmpStr1 = null;
			string var__main_nacitane = null;
			string var__main_pocitadlo = null;
			try
			{
				htStreams.Add("_main_c1" , new CStreamReader(Path.Combine(b4pdir , var__main_subor), System.Text.Encoding.UTF8));
				var__main_pocitadlo = "0";
				var__main_nacitane = ((string) (tmpStr1 = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine()));
				var__main_nacitane = ((string) ((tmpStr1 == null) ? "@eof@" : var__main_nacitane));
				while (!LCompareEqual( ((string) var__main_nacitane), "@eof@"))
				{
					((string[]) var__main_txt_popis)[(int) double.Parse(((var__main_pocitadlo == "") ? "0" : var__main_pocitadlo), cul)] = ((string) var__main_nacitane);
					var__main_pocitadlo = (((var__main_pocitadlo == "") ? 0 : double.Parse(var__main_pocitadlo, cul)) + 1).ToString(cul);
					var__main_nacitane = ((string) ((tmpStr1 = ((System.IO.StreamReader) htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : tmpStr1));
				}


				// The stream must be closed and removed here, because __main_nacitaj_kateg, called
				// below, adds its own stream under the same "_main_c1" key.
				if(this.htStreams.Contains("_main_c1"))
				{
					((IStream) this.htStreams["_main_c1"]).Close();
					this.htStreams.Remove("_main_c1"); System.GC.Collect();
				}
				var__main_pocitadlo = "0";
				double __endvar9 = 6;
				double __stepvar9 = 1;
				// The end value 6 is inclusive, so the loop fills seven entries, 0 to 6.
				for ( ; ((__stepvar9 > 0 && double.Parse(var__main_pocitadlo, cul) <= __endvar9) || (__stepvar9 < 0 && double.Parse(var__main_pocitadlo, cul) >= __endvar9)); var__main_pocitadlo = (double.Parse(var__main_pocitadlo, cul) + __stepvar9).ToString(cul))
				{
					((string[]) var__main_dni)[(int) double.Parse(((var__main_pocitadlo == "") ? "0" : var__main_pocitadlo), cul)] = ((string) ((tmpStr1 = ((string[]) var__main_txt_popis)[(int) (11 + ((var__main_pocitadlo == "") ? 0 : double.Parse(var__main_pocitadlo, cul)))]) == null ? "" : tmpStr1));
				}
				__main_nacitaj_kateg();
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_nacitaj_jazyk");
				return "";
			}
		}
		
		/// <summary>
		/// Marks the key press as handled on the text box named by this.sender; the key value is
		/// not read.
		/// </summary>
		private string __main_txb_keypress(string var__main_key)
		{
			try
			{
				((Dbasic.EnhancedControls.CEnhancedTextBox) htControls[this.sender]).handled = true;
				return "";
			}
			catch (Exception exc_txb_keypress)
			{
				ShowError(exc_txb_keypress, "__main_txb_keypress");
				return "";
			}
		}
		
		/// <summary>
		/// Refills the combos cbxtypt, cbxtyp and cbxtovar from __main_arltried, touching each one
		/// only when its flag (1, 2 or 5) in var__main_panel_vytvoreny is set. Each combo is
		/// cleared first, so repeated calls don't stack entries. The combos get categories only if
		/// __main_nacitaj_kateg has already filled the list.
		/// </summary>
		private string __main_napln_typ()
		{
			string tmpStr1 = null;
			string var__main_pomocny = null;
			string var__main_pocitadlo = null;
			try
			{
				if (((bool[]) var__main_panel_vytvoreny)[1])
				{
					((Dbasic.EnhancedControls.CEnhancedCombo) htControls["_" + Other.FixRuntimeControlName("cbxtypt" , "main").ToLower(cul)]).Items.Clear();
				}
				if (((bool[]) var__main_panel_vytvoreny)[2])
				{
					((Dbasic.EnhancedControls.CEnhancedCombo) htControls["_" + Other.FixRuntimeControlName("cbxtyp" , "main").ToLower(cul)]).Items.Clear();
				}
				if (((bool[]) var__main_panel_vytvoreny)[5])
				{
					((Dbasic.EnhancedControls.CEnhancedCombo) htControls["_" + Other.FixRuntimeControlName("cbxtovar" , "main").ToLower(cul)]).Items.Clear();
				}
				var__main_pocitadlo = "0";
				double __endvar10 = ((System.Collections.ArrayList) htControls["__main_arltried"]).Count - 1;
				double __stepvar10 = 1;
				for ( ; ((__stepvar10 > 0 && double.Parse(var__main_pocitadlo, cul) <= __endvar10) || (__stepvar10 < 0 && double.Parse(var__main_pocitadlo, cul) >= __endvar10)); var__main_pocitadlo = (double.Parse(var__main_pocitadlo, cul) + __stepvar10).ToString(cul))
				{
					var__main_pomocny = ((System.Collections.ArrayList) htControls["__main_arltried"])[(int) double.Parse(((var__main_pocitadlo == "") ? "0" : var__main_pocitadlo), cul)].ToString();
					if (((bool[]) var__main_panel_vytvoreny)[1])
					{
						((Dbasic.EnhancedControls.CEnhancedCombo) htControls["_" + Other.FixRuntimeControlName("cbxtypt" , "main").ToLower(cul)]).Items.Add(((object) var__main_pomocny));
					}
					if (((bool[]) var__main_panel_vytvoreny)[2])
					{
						((Dbasic.EnhancedControls.CEnhancedCombo) htControls["_" + Other.FixRuntimeControlName("cbxtyp" , "main").ToLower(cul)]).Items.Add(((object) var__main_pomocny));
					}
					if (((bool[]) var__main_panel_vytvoreny)[5])
					{
						((Dbasic.EnhancedControls.CEnhancedCombo) htControls["_" + Other.FixRuntimeControlName("cbxtovar" , "main").ToLower(cul)]).Items.Add(((object) var__main_pomocny));
					}
				}
				// SelectedIndex 0 is set only when there are categories; an empty combo has no item 0.
				if (((bool[]) var__main_panel_vytvoreny)[1] && ((System.Collections.ArrayList) htControls["__main_arltried"]).Count > 0)
				{
					((Dbasic.EnhancedControls.CEnhancedCombo) htControls["_" + Other.FixRuntimeControlName("cbxtypt" , "main").ToLower(cul)]).SelectedIndex = 0;
				}
				if (((bool[]) var__main_panel_vytvoreny)[2] && ((System.Collections.ArrayList) htControls["__main_arltried"]).Count > 0)
				{
					((Dbasic.EnhancedControls.CEnhancedCombo) htControls["_" + Other.FixRuntimeControlName("cbxtyp" , "main").ToLower(cul)]).SelectedIndex = 0;
				}
				// cbxtovar gets text 40 of var__main_txt_popis as an extra last item after the
				// categories, and no item is selected in it.
				if (((bool[]) var__main_panel_vytvoreny)[5])
				{
					((Dbasic.EnhancedControls.CEnhancedCombo) htControls["_" + Other.FixRuntimeControlName("cbxtovar" , "main").ToLower(cul)]).Items.Add(((object) ((tmpStr1 = ((string[]) var__main_txt_popis)[40]) == null ? "" : tmpStr1)));
				}
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_napln_typ");
				return "";
			}
		}
		
		/// <summary>
		/// When var__main_gsmmodul is "true" in any letter case, this builds a new Phone on the
		/// frmshops form, registers it under "__main_telefon", dials the text of txbtelefon and
		/// then disposes the object. Any other value does nothing.
		/// </summary>
		private string __main_btnvolaj_click()
		{
			try
			{
				if (((string) var__main_gsmmodul).ToLower(cul) == "true")
				{
					// The previous click's object is still stored under this key, so it is removed
					// first to let the Add below reuse the key.
					htControls.Remove("__main_telefon");
						__main_telefon = new Phone.Phone((System.Windows.Forms.Form) CEnhancedObject.GetControlStringOrRef("main" , "frmshops"));
							htControls.Add("__main_telefon", __main_telefon);
							// The object is added to htShemotAzamim only when it isn't already
							// there.
							if (!CEnhancedObject.htShemotAzamim.Contains(__main_telefon))
							{
								CEnhancedObject.htShemotAzamim.Add(__main_telefon, "__main_telefon");
							}


					__main_telefon.Call(((IText) htControls["__main_txbtelefon"]).Text);
					if(__main_telefon != null){((IDisposable) __main_telefon)
					.Dispose();}
				}
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_btnvolaj_click");
				return "";
			}
		}
	}
}
