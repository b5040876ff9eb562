// Stand-in for the FormLib library of the development tool: the one form setting the program uses.
using System.Windows.Forms;

namespace FormLib
{
	public class FormLib
	{
		private Form form;

		public FormLib(Form form, object program)
		{
			this.form = form;
		}

		public bool MinimizeBox
		{
			set { form.MinimizeBox = value; }
		}
	}
}
