/*
 * These xUnit tests add, change and delete shops and edit categories, and check the results both
 * on the screen and in shops.csv and lang/EN_gods.lng. Some tests call Start twice on one
 * ProgramRun, and the second start loads what the first saved. So they also check that writing and
 * reading agree. A saved shop line is name;category letter;seven day codes;phone;address;change
 * date.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Shops.Tests
{
	public class EditTests
	{
		/// <summary>
		/// The date a save writes at the end of a changed line, in day.month.year form.
		/// </summary>
		private static readonly string today = DateTime.Now.ToString("dd.MM.yyyy");

		private static string[] Saved()
		{
			return File.ReadAllLines(ProgramRun.PathOf("shops.csv"));
		}

		/// <summary>
		/// Taps the time box of the day and column, picks the hour and minute and inserts them.
		/// </summary>
		private static void Insert(ProgramRun r, string box, string hour, string minute)
		{
			// A null box keeps the focus where it is; otherwise box is the day digit (0 Monday)
			// and the column digit (0 to 3) of a txbnew time box.
			if (box != null) ((Control)r["txbnew" + box]).Focus();
			((ComboBox)r["cbxhod"]).SelectedItem = hour;
			((ComboBox)r["cbxmin"]).SelectedItem = minute;
			r.Click("btnvloz");
		}

		[Fact]
		public void A_new_shop_is_saved_with_its_coded_hours_and_listed_and_an_empty_name_saves_nothing()
		{
			using (var run = new ProgramRun())
			{
				run.Start(r =>
				{
					r.Menu("mnew");
					Assert.True(r.Visible("panel1"));
					((Control)r["txbnovynazov"]).Text = "Tea Room";
					((Control)r["txbnovyadresa"]).Text = "Pekná 2;\r\nTrnava";
					((Control)r["txbnovytelefon"]).Text = "+421911000099";
					((ComboBox)r["cbxtypt"]).SelectedItem = "F - Food";
					// The cursor starts on Monday's opening time.
					Insert(r, null, "08", "00");
					Insert(r, "01", "17", "00");
					// Two intervals given out of order.
					Insert(r, "10", "13", "00");
					Insert(r, "11", "17", "00");
					Insert(r, "12", "08", "00");
					Insert(r, "13", "12", "00");
					// Only the second interval; then a missing minute and the last minute of an hour.
					Insert(r, "42", "09", "00");
					Insert(r, "43", "18", "00");
					Insert(r, "50", "14", "--");
					Insert(r, "51", "20", "59");
					Assert.Equal("14:00", r.Text("txbnew50"));
					// Minutes with no code of their own are kept as the full hour.
					((Control)r["txbnew30"]).Text = "10:20";
					((Control)r["txbnew31"]).Text = "11:50";
					r.Click("btnnewuloz");

					Assert.Equal(new[] { "Save the shop?" }, r.Messages);
					// Tuesday's pairs, entered as 13:00–17:00 and then 08:00–12:00, are saved as
					// I0M0N0R0, the code Corner Shop's 08:00–12:00, 13:00–17:00 gets in the next
					// test, so intervals are stored in order. Days with no times are Z0Z0. The
					// address holds the separator and a line break, so it is written in quotes.
					Assert.Contains("Tea Room;F;I0R0;I0M0N0R0;Z0Z0;K0L0;J0S0;O0U4;Z0Z0;+421911000099;\"Pekná 2;\r\nTrnava\";" + today, File.ReadAllText(ProgramRun.PathOf("shops.csv")));
					Assert.True(r.Visible("panel5"));
					r.Click("btnposl");
					// Twelve shops now, so last starts at 12 − 8 = 4, and Tea Room, after
					// Supermarket Max by name, lands on the last button.
					Assert.Equal("Tea Room", r.ShopButtons()[7]);
					r.Click("btnobch7");
					Assert.Equal(12, ((ComboBox)r["cbxvyber"]).Items.Count);
					// Thursday's 10:20 and 11:50 read back as 10:00 and 11:00, and its second
					// pair, never filled, shows "--".
					Assert.Equal(new[] { "08:00", "12:00", "13:00", "17:00", "10:00", "11:00", "--", "--" }, new[] { "10", "11", "12", "13", "30", "31", "32", "33" }.Select(b => r.Text("txbotv" + b)));
					Assert.Equal("Pekná 2;\r\nTrnava", r.Text("txbadresa"));

					string[] before = Saved();
					r.Menu("mnew");
					Assert.Equal("", r.Text("txbnovynazov"));
					r.Click("btnnewuloz");
					// No message beyond the earlier save question, since an empty name saves
					// nothing.
					Assert.Single(r.Messages);
					Assert.Equal(before, Saved());
					Assert.True(r.Visible("panel5"));
				});
				// The quoted address is read back whole at the next start.
				run.Start(r =>
				{
					r.Click("btnposl");
					r.Click("btnobch7");
					// The second start reads the quoted field back whole, semicolon and line break
					// included, through LoadCSV's quote handling.
					Assert.Equal("Pekná 2;\r\nTrnava", r.Text("txbadresa"));
				});
			}
		}

		[Fact]
		public void A_changed_shop_is_rewritten_with_its_date_and_nothing_else_moves()
		{
			using (var run = new ProgramRun())
			{
				string[] before = Saved();
				run.Start(r =>
				{
					// Button 2 is Corner Shop. Renamed to Anchor Shop, it moves to the first
					// button, and its line moves to the top of the file while the other lines keep
					// their order.
					r.Click("btnobch2");
					r.Click("btnuprav");
					Assert.True(r.Visible("panel1"));
					Assert.Equal("Corner Shop", r.Text("txbnovynazov"));
					Assert.Equal("Krátka 3, Trnava", r.Text("txbnovyadresa"));
					Assert.Equal("F - Food", ((ComboBox)r["cbxtypt"]).Text);
					Assert.Equal(new[] { "08:00", "12:00", "13:00", "17:00" }, Enumerable.Range(0, 4).Select(i => r.Text("txbnew0" + i)));
					((Control)r["txbnovynazov"]).Text = "Anchor Shop";
					((Control)r["txbnovytelefon"]).Text = "+421911000033";
					Insert(r, "61", "15", "00");
					Insert(r, "60", "10", "00");
					r.Click("btnnewuloz");
					Assert.Equal("Anchor Shop", r.ShopButtons()[0]);
				});
				Assert.Equal(new[] { "Anchor Shop;F;I0M0N0R0;I0M0N0R0;I0M0N0R0;I0M0N0R0;I0M0N0R0;I0M0;K0P0;+421911000033;Krátka 3, Trnava;" + today }
					.Concat(before.Where(l => !l.StartsWith("Corner Shop"))), Saved());
			}
		}

		[Fact]
		public void A_shop_is_deleted_when_the_question_is_answered_yes_and_the_last_shop_never()
		{
			using (var run = new ProgramRun())
			{
				string[] before = Saved();
				run.Start(r =>
				{
					r.Click("btnobch7");
					// The queued No refuses the first question; at the menu's question Old Mill is
					// deleted, as the saved lines then show.
					r.Answers.Enqueue(DialogResult.No);
					r.Click("btnvymaz");
					Assert.Equal(before, Saved());
					Assert.True(r.Visible("panel0"));
					r.Menu("mdelete");
					Assert.Equal(new[] { "Delete the shop?", "Delete the shop?" }, r.Messages);
					Assert.Equal(before.Where(l => !l.StartsWith("Old Mill")), Saved());
					Assert.Equal("Pharmacy Nova", r.ShopButtons()[7]);
					Assert.DoesNotContain("Old Mill", ((ComboBox)r["cbxvyber"]).Items.Cast<string>());
				});

				File.WriteAllLines(ProgramRun.PathOf("shops.csv"), before.Take(1));
				run.Messages.Clear();
				run.Start(r =>
				{
					r.Click("btnobch0");
					r.Click("btnvymaz");
					// With one shop left, the question is still asked and then refused, and the
					// file keeps its one line.
					Assert.Equal(new[] { "Delete the shop?", "The last shop cannot be deleted." }, r.Messages);
				});
				Assert.Equal(before.Take(1), Saved());
			}
		}

		[Fact]
		public void Categories_are_added_replaced_by_letter_deleted_saved_and_refill_the_combos()
		{
			using (var run = new ProgramRun())
			{
				run.Start(r =>
				{
					r.Menu("mkateg");
					Assert.Equal("B", r.Text("txbkatsk"));
					var list = (ListBox)r["lbxkateg"];
					list.SelectedIndex = 3;
					Assert.Equal("F", r.Text("txbkatsk"));
					Assert.Equal("Food", r.Text("txbkatpop"));
					((Control)r["txbkatpop"]).Text = "Groceries";
					// Adding under an existing letter replaces that category, so F - Food becomes
					// F - Groceries and no second F is added.
					r.Click("btnpridaj");
					((Control)r["txbkatsk"]).Text = "t";
					((Control)r["txbkatpop"]).Text = "Toys";
					// The letter typed as "t" is listed as "T - Toys", in letter order.
					r.Click("btnpridaj");
					list.SelectedItem = "C - Clothes";
					r.Click("btnzmaz");
					Assert.Equal(new[] { "B - Bakery", "E - Electronics", "F - Groceries", "P - Pharmacy", "T - Toys" }, list.Items.Cast<string>());
					r.Click("btnuloz");
					Assert.True(r.Visible("panel5"));
					Assert.Equal(new[] { "B - Bakery", "E - Electronics", "F - Groceries", "P - Pharmacy", "T - Toys", "All" }, ((ComboBox)r["cbxtovar"]).Items.Cast<string>());
				});
				// Saving writes one "letter;name" line per category, and the category combo gets
				// "All" after them.
				Assert.Equal(new[] { "B;Bakery", "E;Electronics", "F;Groceries", "P;Pharmacy", "T;Toys" }, File.ReadAllLines(ProgramRun.PathOf("lang/EN_gods.lng")));

				File.WriteAllLines(ProgramRun.PathOf("lang/EN_gods.lng"), new[] { "F;Food" });
				run.Start(r =>
				{
					r.Menu("mkateg");
					r.Click("btnzmaz");
					// With only one category, deleting it shows one message and leaves the list as
					// it was.
					Assert.Single(r.Messages);
					Assert.Equal(new[] { "F - Food" }, ((ListBox)r["lbxkateg"]).Items.Cast<string>());
				});

				// With no categories every form is still built, so one can be added.
				File.WriteAllText(ProgramRun.PathOf("lang/EN_gods.lng"), "");
				run.Start(r =>
				{
					r.Menu("msearch");
					r.Menu("mnew");
					r.Menu("msetup");
					r.Click("btnnastav");
					r.Menu("mkateg");
					Assert.True(r.Visible("panel3"));
				});
			}
		}
	}
}
