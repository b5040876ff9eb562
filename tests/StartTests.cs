/*
 * Checks what the program shows at start and how it handles the files it reads then. Each test
 * changes files in the program folder before Start, and ProgramRun restores the shipped set when
 * it is created and disposed. The cases cover the first page of shops with their open or closed
 * images, the settings file written by default, a bad category file, an old list without its date
 * column, a missing list, a missing shipped file, and opening-hour intervals checked at their
 * boundaries.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Shops.Tests
{
	public class StartTests
	{
		[Fact]
		public void Start_shows_the_first_page_of_shops_marked_open_or_closed_now()
		{
			using (var run = new ProgramRun())
			{
				run.Start(r =>
				{
					Assert.Equal("WMM Shops v1.2", r.Form.Text);
					Assert.Equal(new[] { "Search", "Edit", "About", "Exit" }, r.Form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
					Assert.Equal(new[] { "Bakery Rozok", "City Pharmacy", "Corner Shop", "Electro World", "Fashion House", "Fresh Market", "Gadget Store", "Old Mill" }, r.ShopButtons());
					// City Pharmacy is open all day every day, Old Mill never.
					Assert.True(r.ShownOpen(1));
					Assert.False(r.ShownOpen(7));
					// tblzoznam holds all 11 shops, while the buttons show only the first eight.
					Assert.Equal(11, r.Table("tblzoznam").dataTable.Rows.Count);
					Assert.Equal("All", ((ComboBox)r["cbxtovar"]).Text);
					Assert.Equal(SystemColors.Control.ToArgb(), ((Control)r["panel5"]).BackColor.ToArgb());
				});
				// Without a settings file the start writes its defaults: English, with both flags
				// false.
				Assert.Equal("[Language]\nEN\n[Control]\nfalse\n[GSM]\nfalse\n", File.ReadAllText(ProgramRun.PathOf("WMMShops.ini")).Replace("\r", ""));

				// A blank line ends the category loading with its error, and the files read after it still open.
				File.WriteAllText(ProgramRun.PathOf("lang/EN_gods.lng"), "B;Bakery\n\nC;Clothes\n");
				run.Start(r =>
				{
					// Single proves the error is the only message. Clearing it matters because
					// Start fails any run with a message that begins An error occurred.
					Assert.StartsWith("An error occurred on sub __main_nacitaj_kateg", Assert.Single(r.Messages));
					r.Messages.Clear();
				});
			}
		}

		[Fact]
		public void A_list_without_the_date_column_is_upgraded_at_start_and_the_old_rows_kept()
		{
			using (var run = new ProgramRun())
			{
				// Cutting each backup row at its last semicolon drops the date column.
				string[] old = File.ReadAllLines(ProgramRun.PathOf("shops_backup.csv")).Select(l => l.Substring(0, l.LastIndexOf(';'))).ToArray();
				File.WriteAllLines(ProgramRun.PathOf("shops.csv"), old);
				run.Start(r => Assert.Equal(11, r.Table("tblzoznam").dataTable.Rows.Count));
				string today = DateTime.Now.ToString("dd.MM.yyyy");
				Assert.Equal(old.Select(l => l + ";" + today), File.ReadAllLines(ProgramRun.PathOf("shops.csv")));
				// The .bak file keeps the list as it was before the upgrade.
				Assert.Equal(old, File.ReadAllLines(ProgramRun.PathOf("shops.csv.bak")));
				Assert.Empty(run.Messages);
			}
		}

		[Fact]
		public void A_missing_list_is_told_and_the_backup_list_loaded()
		{
			using (var run = new ProgramRun())
			{
				// With shops.csv gone the start loads shops_backup.csv, whose first shop is Bakery
				// Rozok.
				File.Delete(ProgramRun.PathOf("shops.csv"));
				run.Start(r => Assert.Equal("Bakery Rozok", r.ShopButtons()[0]));
				Assert.Equal(new[] { "The shop list shops.csv is missing.\r\nThe backup list is loaded." }, run.Messages);
			}
		}

		[Fact]
		public void A_missing_shipped_file_ends_the_program_after_its_message()
		{
			using (var run = new ProgramRun())
			{
				File.Delete(ProgramRun.PathOf("data/VGA/img018.png"));
				bool started = false;
				// The script would run only once the main form has started, which never happens
				// here.
				run.Start(r => started = true);
				Assert.False(started);
				Assert.Equal(new[] { "Missing files!\r\nReinstall program!" }, run.Messages);
			}
		}

		[Fact]
		public void A_shop_is_open_from_the_start_to_the_end_of_either_interval_and_never_on_a_closed_day()
		{
			using (var run = new ProgramRun())
			{
				// Each row has a name, type, seven day fields, phone, street and date.
				File.WriteAllLines(ProgramRun.PathOf("shops.csv"), new[]
				{
					"Closed;F" + string.Concat(Enumerable.Repeat(";Z0Z0", 7)) + ";1;Street 1;01.01.2026",
					"Late;F" + string.Concat(Enumerable.Repeat(";A0A0A0X4", 7)) + ";2;Street 2;01.01.2026",
					"Split;F" + string.Concat(Enumerable.Repeat(";I0M0N0R0", 7)) + ";3;Street 3;01.01.2026",
				});
				run.Start(r =>
				{
					Assert.False(r.ShownOpen(0));
					// Open all day through its second interval.
					Assert.True(r.ShownOpen(1));
					r.Menu("msearch");
					r.Click("btnkedy");
					foreach (var time in new[] { "08:00", "12:00", "12:30", "13:00", "17:00", "17:10" })
					{
						((ComboBox)r["cbxhodotv"]).SelectedItem = time.Substring(0, 2);
						((ComboBox)r["cbxminotv"]).SelectedItem = time.Substring(3);
						r.Click("btnhladaj");
						// 12:00, 13:00 and 17:00 sit on the edges of Split's intervals and still
						// find it, so both ends count as open. 12:30 and 17:10 fall outside them.
						Assert.Equal(time == "12:30" || time == "17:10" ? new[] { "Late" } : new[] { "Late", "Split" }, r.ShopButtons().Where(t => t != ""));
						r.Menu("msearch");
					}
				});
			}
		}
	}
}
