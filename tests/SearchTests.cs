/*
 * Checks the search screen. Each pass opens it from the menu, sets criteria buttons and combo
 * boxes, and Found runs the search and reads the shop names from the result table. Criteria stay
 * as the previous pass left them, and a second click turns a criterion off. A criterion counts as
 * on when its image button shows image 16, the image the main screen uses for an open shop.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Shops.Tests
{
	public class SearchTests
	{
		private static string[] Found(ProgramRun r)
		{
			// Every search ends on panel5, so Found fails if the search did not finish there.
			r.Click("btnhladaj");
			Assert.True(r.Visible("panel5"));
			// Names come from the Meno column in row order, the order the expected arrays use.
			return r.Table("tblhlavna").dataTable.Rows.Cast<System.Data.DataRow>().Select(row => (string)row["Meno"]).ToArray();
		}

		private static bool On(ProgramRun r, string criterion)
		{
			// Reference comparison against the image list entry, the same way ProgramRun.ShownOpen
			// checks a shop button.
			return ((CEnhancedImageButton)r[criterion]).MyBitmap == r.Image(16);
		}

		[Fact]
		public void Search_lists_the_shops_that_match_the_criteria_and_cancel_goes_back()
		{
			using (var run = new ProgramRun())
			{
				// Shoe Box opens on Saturday afternoon, after Fashion House closes.
				File.WriteAllText(ProgramRun.PathOf("shops.csv"), File.ReadAllText(ProgramRun.PathOf("shops.csv")).Replace("J0R2;J0M0;", "J0R2;O0R0;"));
				run.Start(r =>
				{
					r.Menu("msearch");
					Assert.True(r.Visible("panel2"));
					// Open now is already on when the search screen first opens.
					Assert.True(On(r, "btnteraz"));
					string[] openNow = Found(r);
					Assert.Contains("City Pharmacy", openNow);
					Assert.DoesNotContain("Old Mill", openNow);
					// The main screen's eight buttons show the first eight results; empty slots
					// are left out.
					Assert.Equal(openNow.Take(8), r.ShopButtons().Where(t => t != ""));

					r.Click("btnsear");
					r.Click("btnkedy");
					Assert.False(On(r, "btnteraz"));
					Assert.True(On(r, "btnkedy"));
					((ComboBox)r["cbxhodotv"]).SelectedItem = "12";
					((ComboBox)r["cbxminotv"]).SelectedItem = "30";
					r.Click("btntyp");
					((ComboBox)r["cbxtyp"]).SelectedItem = "F - Food";
					// Corner Shop closes for lunch and Sunday, the other two are open every day.
					Assert.Equal(new[] { "Fresh Market", "Supermarket Max" }, Found(r));

					r.Menu("msearch");
					// Clicking these again turns off the time and type criteria left on by the
					// previous search.
					r.Click("btnkedy");
					r.Click("btntyp");
					r.Click("btnden");
					((ComboBox)r["cbxden"]).SelectedIndex = 5;
					// Open on Saturday: Gadget Store and Old Mill are closed then.
					Assert.Equal(new[] { "Bakery Rozok", "City Pharmacy", "Corner Shop", "Electro World", "Fashion House", "Fresh Market", "Pharmacy Nova", "Shoe Box", "Supermarket Max" }, Found(r));

					r.Menu("msearch");
					((ComboBox)r["cbxden"]).SelectedIndex = 5;
					r.Click("btntyp");
					((ComboBox)r["cbxtyp"]).SelectedItem = "C - Clothes";
					// No time is chosen, so both are found, whatever the time now.
					Assert.Equal(new[] { "Fashion House", "Shoe Box" }, Found(r));

					r.Menu("msearch");
					r.Click("btntyp");
					// btntyp turns type off and btnkedy turns the time back on, keeping its 12:30
					// selection.
					r.Click("btnkedy");
					((ComboBox)r["cbxden"]).SelectedIndex = 0;
					// Monday at 12:30: Corner Shop is at lunch, Old Mill closed.
					Assert.Equal(new[] { "Bakery Rozok", "City Pharmacy", "Electro World", "Fashion House", "Fresh Market", "Gadget Store", "Pharmacy Nova", "Shoe Box", "Supermarket Max" }, Found(r));

					r.Menu("msearch");
					r.Click("btnteraz");
					Assert.True(On(r, "btnteraz"));
					// Turning on open now clears the time and day criteria, and turning on a day
					// clears open now.
					Assert.False(On(r, "btnkedy") || On(r, "btnden"));
					r.Click("btnden");
					Assert.False(On(r, "btnteraz"));
					r.Click("btnden");
					r.Click("btntyp");
					((ComboBox)r["cbxtyp"]).SelectedItem = "P - Pharmacy";
					Assert.Equal(new[] { "City Pharmacy", "Pharmacy Nova" }, Found(r));

					r.Menu("msearch");
					r.Click("btnzrus");
					Assert.True(r.Visible("panel5"));
					// Cancel still shows panel5, filled with all 11 shops.
					Assert.Equal(11, r.Table("tblhlavna").dataTable.Rows.Count);
				});
			}
		}
	}
}
