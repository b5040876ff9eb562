using System;
using System.Collections;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	/// <summary>
	/// Joins the events of the controls and menu items to the program's subs in b4p.htSubs, and
	/// keeps the library objects' names.
	/// </summary>
	public class CEnhancedObject
	{
		private static readonly string[] events = { "click", "gotfocus", "lostfocus", "keypress", "selectionchanged" };

		/// <summary>
		/// Library object to its name.
		/// </summary>
		public Hashtable htShemotAzamim = new Hashtable();

		private b4p b4p;

		/// <summary>
		/// "&lt;object name&gt;_&lt;event&gt;" to the key of the sub that the event calls.
		/// </summary>
		private Hashtable eventSubs = new Hashtable();

		public CEnhancedObject(b4p b4p)
		{
			this.b4p = b4p;
		}

		public object GetControlStringOrRef(string module, string name)
		{
			return b4p.htControls["_" + Other.FixRuntimeControlName(name, module).ToLower(b4p.cul)];
		}

		/// <summary>
		/// Hooks each event of the object for which the program has a sub "&lt;name&gt;_&lt;event&gt;".
		/// </summary>
		public void AddEvents(object obj, string name)
		{
			foreach (string eventName in events)
			{
				if (b4p.htSubs.Contains(name + "_" + eventName)) AddRunTimeEvent(obj, name, eventName, name + "_" + eventName);
			}
		}

		/// <summary>
		/// Points the object's event at the sub; when it fires, b4p.sender is the object's name.
		/// </summary>
		public void AddRunTimeEvent(object obj, string name, string eventName, string subName)
		{
			name = name.ToLower(b4p.cul);
			eventName = eventName.ToLower(b4p.cul);
			string key = name + "_" + eventName;
			bool hooked = eventSubs.Contains(key);
			eventSubs[key] = subName.ToLower(b4p.cul);
			if (hooked) return;
			Control control = obj as Control;
			switch (eventName)
			{
				case "click":
					if (obj is MenuItem) ((MenuItem)obj).Click += delegate { Raise(name, key); };
					else control.Click += delegate { Raise(name, key); };
					break;
				case "gotfocus":
					control.GotFocus += delegate { Raise(name, key); };
					break;
				case "lostfocus":
					control.LostFocus += delegate { Raise(name, key); };
					break;
				case "keypress":
					control.KeyPress += delegate(object sender, KeyPressEventArgs e)
					{
						CEnhancedTextBox textBox = obj as CEnhancedTextBox;
						if (textBox != null) textBox.handled = false;
						Raise(name, key, e.KeyChar.ToString());
						if (textBox != null) e.Handled = textBox.handled;
					};
					break;
				case "selectionchanged":
					EventHandler changed = delegate
					{
						ListBox listBox = obj as ListBox;
						object item = listBox != null ? listBox.SelectedItem : ((ComboBox)obj).SelectedItem;
						if (item == null || listBox is CEnhancedListBox && !((CEnhancedListBox)listBox).selectionEvent) return;
						Raise(name, key, ((ListControl)obj).SelectedIndex.ToString(b4p.cul), item.ToString());
					};
					if (obj is ListBox) ((ListBox)obj).SelectedIndexChanged += changed;
					else ((ComboBox)obj).SelectedIndexChanged += changed;
					break;
			}
		}

		private void Raise(string name, string key, params object[] args)
		{
			b4p.sender = name;
			((Delegate)b4p.htSubs[eventSubs[key]]).DynamicInvoke(args);
		}
	}
}
