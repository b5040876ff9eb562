/*
 * Drives the shop program through ProgramRun to check the call and SMS actions of a shop's detail
 * screen. Each test writes the settings file with PhoneModule before the start it should affect,
 * then clicks controls by name inside the run's script. The run's dialog timer answers message
 * boxes from the Answers queue, or with their default button once it is empty, and hands the
 * contact chooser to the function Choose returns. Whatever the program prints is captured in
 * Output and read after the run has ended.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Shops.Tests
{
	public class PhoneTests
	{
		private static void PhoneModule(bool on)
		{
			// Only the GSM section follows the flag; language and Control are fixed to EN and
			// false. The file is read when the program starts, so it must be written before the
			// Start it is meant to change.
			File.WriteAllText(ProgramRun.PathOf("WMMShops.ini"), "[Language]\nEN\n[Control]\nfalse\n[GSM]\n" + (on ? "true" : "false") + "\n");
		}

		private static string Text(ProgramRun r, string control)
		{
			return r.Text(control);
		}

		/// <summary>
		/// Chooses the contact in the contact chooser, or cancels it when there is none.
		/// </summary>
		private static Func<Form, bool> Choose(string contact)
		{
			return dialog =>
			{
				// Single throws unless the chooser holds exactly one list box.
				ListBox list = dialog.Controls.OfType<ListBox>().Single();
				// A null contact presses the dialog's cancel button and selects nothing.
				if (contact == null)
				{
					dialog.CancelButton.PerformClick();
					return true;
				}
				list.SelectedItem = contact;
				dialog.AcceptButton.PerformClick();
				return true;
			};
		}

		[Fact]
		public void Call_dials_the_shops_phone_only_with_the_phone_module_on()
		{
			using (var run = new ProgramRun())
			{
				run.Start(r =>
				{
					r.Click("btnobch1");
					r.Click("btnvolaj");
				});
				// No settings file exists before the first start, so the phone module is off and
				// the click prints nothing.
				Assert.Equal("", run.Output.ToString());
				// The first run has written its default settings file; this overwrites it so that
				// the second start reads GSM as on.
				PhoneModule(true);
				run.Start(r =>
				{
					r.Click("btnobch1");
					r.Click("btnvolaj");
				});
				Assert.Equal("Calling +421911000002", run.Output.ToString().Trim());
			}
		}

		[Fact]
		public void SMS_sends_the_shops_details_in_plain_letters_to_the_chosen_contacts_number()
		{
			using (var run = new ProgramRun())
			{
				PhoneModule(true);
				run.Start(r =>
				{
					r.Click("btnobch1");
					((ComboBox)r["cbxvyber"]).SelectedItem = "Shoe Box";
					r.Click("btnsms");
					Assert.True(r.Visible("panel6"));
					// The shop's name, address and phone, joined by semicolons.
					const string details = "Shoe Box;Safarikova 7, Trnava;+421911000010";
					Assert.Equal(details, r.Text("txbsmstext"));
					// The label reads length(limit per message) - count: the details are
					// 8+1+20+1+13 = 43 characters, within one 160-character SMS.
					Assert.Equal("43(160) - 1 SMS", r.Text("lblsmsinfo"));
					Assert.False(((Control)r["btnsmssend"]).Enabled || ((Control)r["cbxsmscisla"]).Enabled);
					// Checking chxkomplet appends the week's hours to the text, and unchecking it
					// restores the plain details.
					r.Click("chxkomplet");
					string week = ";Mo:09:00-17:30 Tu:09:00-17:30 We:09:00-17:30 Th:09:00-17:30 Fr:09:00-17:30 Sa:09:00-12:00 Su:----- ";
					Assert.Equal(details + week, r.Text("txbsmstext"));
					r.Click("chxkomplet");
					Assert.Equal(details, r.Text("txbsmstext"));

					// A contact with no number leaves the numbers and send off; a cancelled chooser changes nothing.
					r.OnDialog = Choose("Kral Martin");
					r.Click("btnsmskontakty");
					Assert.Equal("Kral Martin", r.Text("lblsmskontakt"));
					Assert.False(((Control)r["btnsmssend"]).Enabled || ((Control)r["cbxsmscisla"]).Enabled);
					r.OnDialog = Choose(null);
					r.Click("btnsmskontakty");
					Assert.Equal("Kral Martin", r.Text("lblsmskontakt"));

					r.OnDialog = Choose("Novak Peter");
					r.Click("btnsmskontakty");
					Assert.Equal("Novak Peter", r.Text("lblsmskontakt"));
					Assert.Equal(new[] { "+421905123456", "+421255667788", "+421233445566" }, ((ComboBox)r["cbxsmscisla"]).Items.Cast<string>());
					Assert.True(((Control)r["btnsmssend"]).Enabled);
					// A contact with no number then turns the numbers and send off again.
					r.OnDialog = Choose("Kral Martin");
					r.Click("btnsmskontakty");
					Assert.False(((Control)r["btnsmssend"]).Enabled || ((Control)r["cbxsmscisla"]).Enabled);
					r.OnDialog = Choose("Novak Peter");
					r.Click("btnsmskontakty");
					((ComboBox)r["cbxsmscisla"]).SelectedIndex = 1;
					// No answers the send confirmation: nothing is printed and the detail screen
					// closes to panel0.
					r.Answers.Enqueue(DialogResult.No);
					r.Click("btnsmssend");
					Assert.Equal("", r.Output.ToString());
					Assert.True(r.Visible("panel0"));

					// btnsmsspat leaves the SMS screen without sending.
					r.Click("btnsms");
					r.Click("btnsmsspat");
					Assert.True(r.Visible("panel0"));

					((ComboBox)r["cbxvyber"]).SelectedItem = "Corner Shop";
					r.Click("btnsms");
					r.Click("chxkomplet");
					int length = r.Text("txbsmstext").Length;
					// Corner Shop's details with its week run past one message but fit in two
					// parts.
					Assert.True(length > 160 && length <= 2 * 157);
					// Past 160 characters the limit shown drops to 157 per part. A 200-character
					// text, for example, would read 200(157) - 2 SMS.
					Assert.Equal(length + "(157) - 2 SMS", r.Text("lblsmsinfo"));
					r.OnDialog = Choose("Horvathova Jana");
					r.Click("btnsmskontakty");
					r.Click("btnsmssend");
					// The first confirmation was declined from the queue; with the queue empty the
					// second takes the default button, and SMS sent. follows.
					Assert.Equal(new[] { "Send the SMS?", "Send the SMS?", "SMS sent." }, r.Messages);
					Assert.True(r.Visible("panel0"));
				});
				// Only the first 92 characters are compared; the rest of Corner Shop's week
				// follows in the printed text.
				Assert.Equal("SMS to +421911222333: Corner Shop;Kratka 3, Trnava;+421911000003;Mo:08:00-12:00-13:00-17:00 ", run.Output.ToString().Substring(0, 92));
			}
		}
	}
}
