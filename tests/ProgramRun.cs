using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Shops.Tests
{
	/// <summary>
	/// Runs the program from its start, `new b4p(args)`, with a script that acts as the user does
	/// inside its message loop and a second timer that answers its dialogs. Each run starts from
	/// the shipped files and leaves none changed.
	/// </summary>
	public sealed class ProgramRun : IDisposable
	{
		public static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath);

		public b4p App;
		public CEnhancedForm Form;

		/// <summary>
		/// The texts of the message boxes shown, in order.
		/// </summary>
		public readonly List<string> Messages = new List<string>();

		/// <summary>
		/// How to answer the next message boxes; an empty queue takes the default button.
		/// </summary>
		public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

		/// <summary>
		/// Answers a dialog that is no message box; returns false to leave it open.
		/// </summary>
		public Func<Form, bool> OnDialog;

		/// <summary>
		/// What the program wrote to standard output.
		/// </summary>
		public readonly StringWriter Output = new StringWriter();

		public ProgramRun()
		{
			Restore();
		}

		public void Dispose()
		{
			Restore();
		}

		public static string PathOf(string file)
		{
			return Path.Combine(Dir, file);
		}

		private static void Restore()
		{
			string shipped = PathOf("shipped");
			foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
			{
				File.Copy(file, PathOf(file.Substring(shipped.Length + 1)), true);
			}
			File.Copy(PathOf("shops_backup.csv"), PathOf("shops.csv"), true);
			foreach (string written in new[] { "WMMShops.ini", "shops.csv.bak", "shops.csv.new" })
			{
				File.Delete(PathOf(written));
			}
		}

		public object this[string name]
		{
			get { return App.htControls["__main_" + name]; }
		}

		public string Text(string control)
		{
			return ((Control)this[control]).Text;
		}

		public bool Visible(string control)
		{
			return ((Control)this[control]).Visible;
		}

		public CEnhancedTable Table(string name)
		{
			return (CEnhancedTable)this[name];
		}

		/// <summary>
		/// Calls a sub through htSubs, as its event does; sender is the control that raised it.
		/// </summary>
		public void Call(string sub, string sender = "", params object[] args)
		{
			App.sender = sender == "" ? "" : "__main_" + sender;
			((Delegate)App.htSubs["__main_" + sub]).DynamicInvoke(args);
		}

		/// <summary>
		/// Clicks a button, or a check box, which changes its Checked first.
		/// </summary>
		public void Click(string control)
		{
			if (this[control] is Button) ((Button)this[control]).PerformClick();
			else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this[control], new object[] { EventArgs.Empty });
		}

		public void Menu(string item)
		{
			((MenuItem)this[item]).PerformClick();
		}

		public Image Image(int index)
		{
			return (Image)((System.Collections.ArrayList)App.htControls["__main_iglzoznam"])[index];
		}

		/// <summary>
		/// The texts of the eight shop buttons of the main screen, an empty slot as "".
		/// </summary>
		public string[] ShopButtons()
		{
			return Enumerable.Range(0, 8).Select(i => ((Control)this["btnobch" + i]).Text).ToArray();
		}

		/// <summary>
		/// Whether the shop button shows the shop open (image 16) or closed (image 17).
		/// </summary>
		public bool ShownOpen(int button)
		{
			Image image = ((CEnhancedImageButton)this["btnobch" + button]).MyBitmap;
			Assert.True(image == Image(16) || image == Image(17));
			return image == Image(16);
		}

		/// <summary>
		/// Starts the program and runs the script once its start is done; then closes it, unless
		/// the script did.
		/// </summary>
		public void Start(Action<ProgramRun> script, params string[] args)
		{
			Exception failure = null;
			Form = null;
			var user = new Timer { Interval = 100 };
			user.Tick += delegate
			{
				if (!Started()) return;
				user.Stop();
				try
				{
					script(this);
				}
				catch (Exception e)
				{
					failure = e;
				}
				if (!Form.IsDisposed) Form.Close();
			};
			var dialogs = new Timer { Interval = 50 };
			dialogs.Tick += delegate { AnswerDialog(); };
			// A run that hangs fails, closing what is open.
			var guard = new Timer { Interval = 60000 };
			guard.Tick += delegate
			{
				guard.Stop();
				failure = new TimeoutException("the run hung; messages: " + string.Join(" | ", Messages));
				foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToArray()) form.Close();
			};
			TextWriter console = Console.Out;
			Console.SetOut(Output);
			user.Start();
			dialogs.Start();
			guard.Start();
			try
			{
				new b4p(args);
			}
			finally
			{
				user.Dispose();
				dialogs.Dispose();
				guard.Dispose();
				Console.SetOut(console);
			}
			if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
			Assert.DoesNotContain(Messages, m => m.StartsWith("An error occurred") || m.StartsWith("Error loading program"));
		}

		/// <summary>
		/// The start is done when the main form shows no dialog and the start image is hidden.
		/// </summary>
		private bool Started()
		{
			if (Form == null)
			{
				Form = Application.OpenForms.OfType<CEnhancedForm>().FirstOrDefault();
				if (Form == null) return false;
				App = (b4p)typeof(CEnhancedForm).GetField("b4p", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
			}
			return Application.OpenForms.Count == 1 && this["imgsplash"] != null && !((Control)this["imgsplash"]).Visible;
		}

		private void AnswerDialog()
		{
			foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
			{
				if (dialog is CEnhancedForm || !dialog.Visible) continue;
				FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text == null)
				{
					if (OnDialog != null) OnDialog(dialog);
					continue;
				}
				Messages.Add((string)text.GetValue(dialog));
				if (Answers.Count == 0)
				{
					dialog.AcceptButton.PerformClick();
					continue;
				}
				DialogResult answer = Answers.Dequeue();
				dialog.Controls.OfType<Button>().First(b => b.Text == answer.ToString()).PerformClick();
			}
		}
	}
}
