/*
 * Covers the settings screen, export and import of the shop list, the about box and exit. Settings
 * are saved to WMMShops.ini, and a second start reads them back. The file dialogs are answered by
 * a Choose that reaches their non-public fields through reflection, so a name can be typed and the
 * dialog confirmed or cancelled. Import upgrades the chosen list, keeps it as the .bak file and
 * closes the program, so it comes last in its script.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Shops.Tests
{
	public class SettingsTests
	{
		[Fact]
		public void Settings_switch_the_language_everywhere_move_the_buttons_and_are_read_back()
		{
			using (var run = new ProgramRun())
			{
				run.Start(r =>
				{
					// Every screen is shown once before the switch, so the later asserts read
					// texts of screens built in English.
					r.Click("btnobch0");
					r.Menu("mnew");
					r.Menu("msearch");
					r.Menu("mkateg");
					r.Menu("msetup");
					var languages = (ComboBox)r["cbxjazyk"];
					Assert.Equal(new[] { "EN - English", "SK - Slovensky" }, languages.Items.Cast<string>());
					Assert.Equal("EN - English", languages.Text);
					r.Click("chxlava");
					// Checking chxlava moves btnprva to x 9 and the shop buttons to x 39. The
					// second run expects the same layout back from the file.
					Assert.Equal(9, ((Control)r["btnprva"]).Left);
					Assert.Equal(39, ((Control)r["btnobch0"]).Left);
					r.Click("chxgsm");
					languages.SelectedIndex = 1;
					// btnnastav applies and saves the choices, then returns to panel5.
					r.Click("btnnastav");

					Assert.True(r.Visible("panel5"));
					Assert.Equal(new[] { "Hľadaj", "Upraviť", "O programe", "Koniec" }, r.Form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
					Assert.Equal("Nastavenie", r.Form.Menu.MenuItems[1].MenuItems[6].Text);
					Assert.Equal(new[] { "Názov", "Otvorené teraz", "Kategórie", "Jazyk:", "Ľavák", "Import", "Kategória:" },
						new[] { "lblnazov", "btnteraz", "lblkateg", "lbljazyk", "chxlava", "btnimport", "lbltovar" }.Select(c => r.Text(c)));
					Assert.Equal("PO", ((ComboBox)r["cbxden"]).Items[0]);
					Assert.Equal(new[] { "B - Pekáreň", "C - Oblečenie", "E - Elektronika", "F - Potraviny", "P - Lekáreň", "Všetky" }, ((ComboBox)r["cbxtovar"]).Items.Cast<string>());
					Assert.Equal("F - Potraviny", ((ListBox)r["lbxkateg"]).Items[3]);
					Assert.Equal("B - Pekáreň", ((ComboBox)r["cbxtypt"]).Items[0]);
					r.Click("btnobch0");
					Assert.Equal("PO", r.Text("txbotvd0"));
				});
				// Carriage returns are removed so the comparison does not depend on the line
				// endings the program writes.
				Assert.Equal("[Language]\nSK\n[Control]\ntrue\n[GSM]\ntrue\n", File.ReadAllText(ProgramRun.PathOf("WMMShops.ini")).Replace("\r", ""));

				run.Start(r =>
				{
					Assert.Equal("Hľadaj", r.Form.Menu.MenuItems[0].Text);
					Assert.Equal(9, ((Control)r["btnprva"]).Left);
					Assert.Equal("Všetky", ((ComboBox)r["cbxtovar"]).Text);
					r.Menu("msetup");
					Assert.True(((CheckBox)r["chxlava"]).Checked && ((CheckBox)r["chxgsm"]).Checked);
					Assert.Equal("SK - Slovensky", ((ComboBox)r["cbxjazyk"]).Text);
				});
			}
		}

		/// <summary>
		/// Answers the file dialog with the file, or cancels it when there is none.
		/// </summary>
		private static Func<Form, bool> Choose(ProgramRun r, string dialog, string file)
		{
			return form =>
			{
				// The field is read from the dialog control registered under that name, not from
				// the form the timer passes in.
				Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(r[dialog]);
				if (file == null)
				{
					((Button)part("cancelButton")).PerformClick();
					return true;
				}
				((ComboBox)part("fileNameComboBox")).Text = file;
				((Button)part("openSaveButton")).PerformClick();
				return true;
			};
		}

		[Fact]
		public void Export_copies_the_list_to_the_chosen_file_and_import_copies_one_back_upgraded_and_closes()
		{
			// A unique temporary folder, removed in the finally block even when an assert fails.
			string folder = Path.Combine(Path.GetTempPath(), "shops-export-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				using (var run = new ProgramRun())
				{
					string exported = Path.Combine(folder, "copy.csv");
					string old = Path.Combine(folder, "old.csv");
					// The old list's row has no date column at its end.
					File.WriteAllLines(old, new[] { "Kiosk;F;A0X4;A0X4;A0X4;A0X4;A0X4;A0X4;A0X4;+421911000077;Rohová 1" });
					run.Start(r =>
					{
						r.Menu("msetup");
						((FileDialog)r["diauloz"]).InitialDirectory = ((FileDialog)r["diaotvor"]).InitialDirectory = folder;
						// Cancelling export shows no message, but the dialog already holds the
						// default name: shops plus today's yyMMdd plus .csv.
						r.OnDialog = Choose(r, "diauloz", null);
						r.Click("btnexport");
						Assert.Equal("shops" + DateTime.Now.ToString("yyMMdd") + ".csv", ((SaveFileDialog)r["diauloz"]).FileName);
						Assert.Empty(r.Messages);
						r.OnDialog = Choose(r, "diauloz", exported);
						r.Click("btnexport");
						Assert.Equal(new[] { "Export done." }, r.Messages);
						// Export writes the same text as the program's own shops.csv.
						Assert.Equal(File.ReadAllText(ProgramRun.PathOf("shops.csv")), File.ReadAllText(exported));

						r.OnDialog = Choose(r, "diaotvor", null);
						r.Click("btnimport");
						// A cancelled import adds nothing; Export done. is still the only message.
						Assert.Single(r.Messages);
						r.OnDialog = Choose(r, "diaotvor", old);
						// Import ends the program after its message, so nothing follows in the
						// script.
						r.Click("btnimport");
					});
					Assert.Equal("Import done.\r\nThe program will now close.", run.Messages.Last());
					// The imported row gains today's date, in dd.MM.yyyy, as its last field, and
					// the .bak file holds the chosen file unchanged.
					Assert.Equal(new[] { File.ReadAllText(old).TrimEnd() + ";" + DateTime.Now.ToString("dd.MM.yyyy") }, File.ReadAllLines(ProgramRun.PathOf("shops.csv")));
					Assert.Equal(File.ReadAllText(old), File.ReadAllText(ProgramRun.PathOf("shops.csv.bak")));
				}
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void About_shows_the_about_box_in_the_chosen_language()
		{
			using (var run = new ProgramRun())
			{
				// Written before the start so that the about box comes up in Slovak.
				File.WriteAllText(ProgramRun.PathOf("WMMShops.ini"), "[Language]\nSK\n[Control]\nfalse\n[GSM]\nfalse\n");
				run.Start(r => r.Menu("mabout"));
				// Single proves the about box is the only message box of the run.
				Assert.StartsWith("ZALRELIN Shops  v1.2\r\nAdresár obchodov a ich otváracích hodín\r\n", run.Messages.Single());
				Assert.EndsWith("\r\nSlovensky - slovenská verzia", run.Messages.Single());
			}
		}

		[Fact]
		public void Exit_ends_the_program_with_its_files_closed()
		{
			using (var run = new ProgramRun())
			{
				bool stillOpen = true;
				run.Start(r =>
				{
					r.Menu("mkoniec");
					// Read inside the script, right after Exit has closed every form.
					stillOpen = Application.OpenForms.Count > 0;
				});
				Assert.False(stillOpen);
				// Exit has emptied the program's control and stream tables.
				Assert.Empty(run.App.htControls);
				Assert.Empty(run.App.htStreams);
			}
		}
	}
}
