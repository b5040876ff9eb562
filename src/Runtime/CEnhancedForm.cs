using System.Drawing;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	/// <summary>
	/// A form that fills the screen, as on the phone. The first one shown is the program's main
	/// form; closing it ends the program.
	/// </summary>
	public class CEnhancedForm : Form, IEnhancedControl
	{
		private b4p b4p;
		public string name;

		/// <summary>
		/// Draws on the form's background.
		/// </summary>
		public Graphics graphics;

		public CEnhancedForm(b4p b4p)
		{
			this.b4p = b4p;
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			Bounds = Screen.PrimaryScreen.Bounds;
			BackgroundImage = new Bitmap(Width, Height);
			graphics = Graphics.FromImage(BackgroundImage);
			FormClosed += delegate { if (this == b4p.mainForm) b4p.CloseProgram(); };
		}

		public void show()
		{
			if (b4p.mainForm == null)
			{
				b4p.mainForm = this;
				b4p.shownForm = this;
			}
			Show();
		}

		/// <summary>
		/// The main form closed before its message loop runs ends the program without entering it.
		/// </summary>
		public void close()
		{
			if (this == b4p.mainForm && !Application.MessageLoop) b4p.shownForm = null;
			Close();
		}

		public string propName => name;

		public void AddEvents() => b4p.CEnhancedObject.AddEvents(this, name);

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}

	public class CEnhancedMenu : MenuItem, IEnhancedControl
	{
		private b4p b4p;
		public string name;

		public CEnhancedMenu(b4p b4p)
		{
			this.b4p = b4p;
		}

		/// <summary>
		/// Puts the item in the main menu of the form that the key names, else under the menu item
		/// of that key.
		/// </summary>
		public void AddToObject(string key)
		{
			Form form = b4p.htControls[key] as Form;
			if (form == null)
			{
				((MenuItem)b4p.htControls[key]).MenuItems.Add(this);
				return;
			}
			if (form.Menu == null) form.Menu = new MainMenu();
			form.Menu.MenuItems.Add(this);
		}

		public string propName => name;

		public void AddEvents() => b4p.CEnhancedObject.AddEvents(this, name);

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}
}
