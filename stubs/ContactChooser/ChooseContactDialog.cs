// Stand-in for the phone's contact chooser (Microsoft.WindowsMobile.Forms.ChooseContactDialog):
// a small dialog listing the contacts of contacts.txt beside the program. Its first line names the
// fields, each other line is one contact; SelectedContact hands over the chosen contact's fields.
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Forms
{
	public class ChooseContactDialog : Form
	{
		private ListBox list = new ListBox();
		private ArrayList contacts = new ArrayList();

		public ChooseContactDialog()
		{
			string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "contacts.txt"));
			string[] names = lines[0].Split(';');
			for (int i = 1; i < lines.Length; i++)
			{
				string[] values = lines[i].Split(';');
				Hashtable contact = new Hashtable();
				for (int j = 0; j < names.Length && j < values.Length; j++)
				{
					contact[names[j]] = values[j];
				}
				contacts.Add(contact);
				list.Items.Add(contact["LastName"] + " " + contact["FirstName"]);
			}
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
			if (list.Items.Count > 0) list.SelectedIndex = 0;
			list.Dock = DockStyle.Fill;
			Controls.Add(list);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public bool ChooseContactOnly { get; set; }

		public string Title
		{
			get { return Text; }
			set { Text = value; }
		}

		public object SelectedContact
		{
			get { return list.SelectedIndex < 0 ? null : contacts[list.SelectedIndex]; }
		}
	}
}
