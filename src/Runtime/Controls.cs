/*
 * Each class wraps one Windows Forms control for the generated program. It keeps the b4p runtime
 * and the name the program gives it. Its AddEvents and AddRunTimeEvent pass the control and that
 * name to b4p.CEnhancedObject, which hooks the events to the program's subs. The interfaces IText,
 * IChecked, IEnabled and IImage are met by properties the base controls already have, or by
 * MyBitmap here, so the runtime can set them without knowing the class. The list box, text box and
 * combo add state or behaviour that CEnhancedObject's handlers read while an event fires.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedPanel : Panel, IEnhancedControl, IEnabled
	{
		private b4p b4p;
		/// <summary>
		/// Set by the program after construction; it is both propName and the prefix of the sub
		/// names AddEvents looks for, so "pnl1" finds "pnl1_click".
		/// </summary>
		public string name;

		public CEnhancedPanel(b4p b4p)
		{
			this.b4p = b4p;
		}

		public string propName => name;

		public void AddEvents() => b4p.CEnhancedObject.AddEvents(this, name);

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}

	/// <summary>
	/// Declares no AddEvents, so a label's subs are joined only through AddRunTimeEvent.
	/// </summary>
	public class CEnhancedLabel : Label, IEnhancedControl, IText
	{
		private b4p b4p;
		public string name;

		public CEnhancedLabel(b4p b4p)
		{
			this.b4p = b4p;
		}

		public string propName => name;

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}

	public class CEnhancedButton : Button, IEnhancedControl, IText
	{
		private b4p b4p;
		public string name;

		public CEnhancedButton(b4p b4p)
		{
			this.b4p = b4p;
		}

		public string propName => name;

		public void AddEvents() => b4p.CEnhancedObject.AddEvents(this, name);

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}

	public class CEnhancedCheckBox : CheckBox, IEnhancedControl, IChecked, IText
	{
		private b4p b4p;
		public string name;

		public CEnhancedCheckBox(b4p b4p)
		{
			this.b4p = b4p;
		}

		public string propName => name;

		public void AddEvents() => b4p.CEnhancedObject.AddEvents(this, name);

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}

	public class CEnhancedListBox : ListBox, IEnhancedControl
	{
		private b4p b4p;
		public string name;

		/// <summary>
		/// While false, a change of the selection calls no sub.
		/// </summary>
		public bool selectionEvent = true;

		public CEnhancedListBox(b4p b4p)
		{
			this.b4p = b4p;
		}

		public string propName => name;

		public void AddEvents() => b4p.CEnhancedObject.AddEvents(this, name);

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}

	public class CEnhancedTextBox : TextBox, IEnhancedControl, IText, IEnabled
	{
		private b4p b4p;
		public string name;

		/// <summary>
		/// Set by a keypress sub to swallow the key.
		/// </summary>
		public bool handled;

		public CEnhancedTextBox(b4p b4p)
		{
			this.b4p = b4p;
		}

		public bool multiline
		{
			get { return Multiline; }
			set { Multiline = value; }
		}

		public string propName => name;

		public void AddEvents() => b4p.CEnhancedObject.AddEvents(this, name);

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}

	/// <summary>
	/// A drop-down list; setting Text selects the item of that text and raises selectionchanged,
	/// also when that item was selected already.
	/// </summary>
	public class CEnhancedCombo : ComboBox, IEnhancedControl, IText
	{
		private b4p b4p;
		public string name;

		public CEnhancedCombo(b4p b4p)
		{
			this.b4p = b4p;
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				// IndexOf gives -1 for a text not in Items; assigning -1 clears the selection, and
				// the selectionchanged handler then finds no item and calls no sub.
				int index = Items.IndexOf(value);
				// Assigning the index that is already selected raises no SelectedIndexChanged, so
				// it is raised here by hand: with "B" selected, setting Text to "B" still calls
				// the sub.
				if (index == SelectedIndex) OnSelectedIndexChanged(EventArgs.Empty);
				else SelectedIndex = index;
			}
		}

		public string propName => name;

		public void AddEvents() => b4p.CEnhancedObject.AddEvents(this, name);

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}

	/// <summary>
	/// A button drawn from MyBitmap, with its Text over it in ForeColor.
	/// </summary>
	public class CEnhancedImageButton : Button, IEnhancedControl, IImage, IText
	{
		private b4p b4p;
		public string name;
		private Bitmap bitmap;

		/// <summary>
		/// "cstretchimage" stretches the image to the button; else it is drawn at its own size.
		/// </summary>
		public string imageMode = "";

		public CEnhancedImageButton(b4p b4p)
		{
			this.b4p = b4p;
		}

		public bool Transparent { get; set; }

		public Bitmap MyBitmap
		{
			get { return bitmap; }
			// Invalidate repaints the button, so a new bitmap shows at once.
			set { bitmap = value; Invalidate(); }
		}

		/// <summary>
		/// Paints the whole face without calling the base, so no standard button face is drawn:
		/// first the background, then the bitmap, then the centred text, which keeps the text on
		/// top of the image.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			if (bitmap != null)
			{
				// Compared in lower case, so "cStretchImage" also stretches; any other mode draws
				// the bitmap at its own size from the top-left corner and leaves the rest in
				// BackColor.
				if (imageMode.ToLower(b4p.cul) == "cstretchimage") e.Graphics.DrawImage(bitmap, ClientRectangle);
				else e.Graphics.DrawImage(bitmap, 0, 0);
			}
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}

		public string propName => name;

		public void AddEvents() => b4p.CEnhancedObject.AddEvents(this, name);

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}

	/// <summary>
	/// Shows MyBitmap; MyImageMode "cstretchimage" stretches it to the control.
	/// </summary>
	public class CEnhancedImage : PictureBox, IEnhancedControl, IImage
	{
		private b4p b4p;
		public string name;

		public CEnhancedImage(b4p b4p)
		{
			this.b4p = b4p;
		}

		public Bitmap MyBitmap
		{
			get { return (Bitmap)Image; }
			set { Image = value; }
		}

		public string MyImageMode
		{
			// Any value but "cstretchimage", in any case, gives Normal, which draws the image at
			// its own size from the top-left corner.
			set { SizeMode = value.ToLower(b4p.cul) == "cstretchimage" ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal; }
		}

		public string propName => name;

		public void AddEvents() => b4p.CEnhancedObject.AddEvents(this, name);

		public void AddRunTimeEvent(string eventName, string subName) => b4p.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
	}
}
