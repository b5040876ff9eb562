/*
 * These xUnit tests start the shops program through ProgramRun and act on it as a user would. They
 * check which names the eight shop buttons show, which panels are visible and what the detail
 * boxes hold. The shops array is the full shop list in the order the buttons show it.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Shops.Tests
{
	public class BrowseTests
	{
		private static readonly string[] shops =
		{
			"Bakery Rozok", "City Pharmacy", "Corner Shop", "Electro World", "Fashion House", "Fresh Market",
			"Gadget Store", "Old Mill", "Pharmacy Nova", "Shoe Box", "Supermarket Max"
		};

		[Fact]
		public void Paging_moves_the_eight_visible_shops_through_the_list()
		{
			using (var run = new ProgramRun())
			{
				run.Start(r =>
				{
					r.Click("btndole");
					// Down shifts the window by one shop: with 11 shops and 8 buttons, the buttons
					// now show shops 1 to 8.
					Assert.Equal(shops.Skip(1).Take(8), r.ShopButtons());
					r.Click("btnposl");
					// Last shows the last full page, which starts at 11 − 8 = 3.
					Assert.Equal(shops.Skip(3), r.ShopButtons());
					// Down stops at the last full page.
					r.Click("btndole");
					Assert.Equal(shops.Skip(3), r.ShopButtons());
					r.Click("btnhore");
					Assert.Equal(shops.Skip(2).Take(8), r.ShopButtons());
					r.Click("btnprva");
					Assert.Equal(shops.Take(8), r.ShopButtons());
					// Up stops at the first.
					r.Click("btnhore");
					Assert.Equal(shops.Take(8), r.ShopButtons());
				});
			}
		}

		[Fact]
		public void The_category_combo_lists_that_category_marked_and_its_last_item_all()
		{
			using (var run = new ProgramRun())
			{
				run.Start(r =>
				{
					var combo = (ComboBox)r["cbxtovar"];
					Assert.Equal(new[] { "B - Bakery", "C - Clothes", "E - Electronics", "F - Food", "P - Pharmacy", "All" }, combo.Items.Cast<string>());
					combo.SelectedIndex = 4;
					// Item 4 is "P - Pharmacy": its two shops fill the first buttons, and the
					// other six show empty text.
					Assert.Equal(new[] { "City Pharmacy", "Pharmacy Nova", "", "", "", "", "", "" }, r.ShopButtons());
					Assert.True(r.ShownOpen(0));
					// The slots past the last shop are empty and disabled, and last starts at 0.
					Assert.False(((Control)r["btnobch2"]).Enabled);
					Assert.Same(r.Image(15), ((Dbasic.EnhancedControls.CEnhancedImageButton)r["btnobch2"]).MyBitmap);
					r.Click("btnposl");
					// With two shops, fewer than the eight buttons, last leaves the list where it
					// is.
					Assert.Equal("City Pharmacy", r.ShopButtons()[0]);
					combo.SelectedIndex = 0;
					Assert.Equal(new[] { "Bakery Rozok", "Old Mill" }, r.ShopButtons().Take(2));
					Assert.False(r.ShownOpen(1));
					combo.SelectedIndex = 5;
					Assert.Equal(shops.Take(8), r.ShopButtons());
				});
			}
		}

		[Fact]
		public void A_shops_button_opens_its_detail_and_the_detail_combo_shows_another()
		{
			using (var run = new ProgramRun())
			{
				run.Start(r =>
				{
					// Button 1 on the first page is City Pharmacy; "--" marks a time box with no
					// time, as in its second pair.
					r.Click("btnobch1");
					Assert.True(r.Visible("panel0"));
					Assert.False(r.Visible("panel5"));
					Assert.Equal(new[] { "Mo", "00:00", "23:59", "--", "--" }, new[] { "txbotvd0", "txbotv00", "txbotv01", "txbotv02", "txbotv03" }.Select(t => r.Text(t)));
					Assert.Equal("Námestie SNP 5, Bratislava", r.Text("txbadresa"));
					Assert.Equal("+421911000002", r.Text("txbtelefon"));
					Assert.Equal("P - Pharmacy", r.Text("txbtypt"));
					Assert.Equal("Changed: 01.03.2026", r.Text("lblupdate"));

					((ComboBox)r["cbxvyber"]).SelectedItem = "Corner Shop";
					// The txbotv boxes are named by day, 0 Monday to 6 Sunday as txbotvd0 and
					// txbotvd6 show, and then by column 0 to 3, two opening and closing pairs.
					Assert.Equal(new[] { "08:00", "12:00", "13:00", "17:00" }, Enumerable.Range(0, 4).Select(i => r.Text("txbotv0" + i)));
					Assert.Equal(new[] { "Su", "--", "--" }, new[] { "txbotvd6", "txbotv60", "txbotv61" }.Select(t => r.Text(t)));
					Assert.Equal("F - Food", r.Text("txbtypt"));

					r.Click("btnspat");
					Assert.True(r.Visible("panel5"));
					Assert.False(r.Visible("panel0"));
				});
			}
		}
	}
}
