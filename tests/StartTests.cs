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
					Assert.Equal(11, r.Table("tblzoznam").dataTable.Rows.Count);
					Assert.Equal("All", ((ComboBox)r["cbxtovar"]).Text);
					Assert.Equal(SystemColors.Control.ToArgb(), ((Control)r["panel5"]).BackColor.ToArgb());
				});
				Assert.Equal("[Language]\nEN\n[Control]\nfalse\n[GSM]\nfalse\n", File.ReadAllText(ProgramRun.PathOf("WMMShops.ini")).Replace("\r", ""));
			}
		}
	}
}
