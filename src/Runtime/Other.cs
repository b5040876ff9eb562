using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace Dbasic
{
	/// <summary>
	/// The helpers that the generated code calls on b4p.Other.
	/// </summary>
	public class Other
	{
		private b4p b4p;

		public Other(b4p b4p)
		{
			this.b4p = b4p;
		}

		/// <summary>
		/// "txbtovar" in module "main" gives "_main_txbtovar"; the controls are kept under "_" + that.
		/// </summary>
		public static string FixRuntimeControlName(string name, string module)
		{
			return "_" + module + "_" + name;
		}

		/// <summary>
		/// "_main_txbnew23" gives "txbnew23".
		/// </summary>
		public string UnfixModuleName(string name)
		{
			return name.Substring(name.IndexOf('_', 1) + 1);
		}

		public string SubString(string text, int start, int length)
		{
			return text.Substring(start, length);
		}

		/// <summary>
		/// The ticks of the text read exactly in the format (a time of day gets today's date, so
		/// two times compare by their time), or 0 for a text not in it, such as the "--" of no time.
		/// </summary>
		public long DateTimeParse(string text, string format)
		{
			DateTime parsed;
			return DateTime.TryParseExact(text, format, b4p.cul, DateTimeStyles.None, out parsed) ? parsed.Ticks : 0;
		}

		/// <summary>
		/// A bitmap as it is, or the image file a path names (full, or relative to the program's
		/// folder).
		/// </summary>
		public Bitmap GetBitmapFromString(object image)
		{
			if (image is Bitmap) return (Bitmap)image;
			return new Bitmap(Path.Combine(b4p.b4pdir, ((string)image).Replace('\\', Path.DirectorySeparatorChar)));
		}

		public IComparer GetComparar(int kind)
		{
			return StringComparer.Ordinal;
		}

		/// <summary>
		/// The names, without the "__module_" prefix, of all that the module keeps in htControls.
		/// </summary>
		public string[] GetControls(string module, string parent)
		{
			string prefix = "_" + FixRuntimeControlName("", module);
			ArrayList names = new ArrayList();
			foreach (string key in b4p.htControls.Keys)
			{
				if (key.StartsWith(prefix)) names.Add(key.Substring(prefix.Length));
			}
			return (string[])names.ToArray(typeof(string));
		}

		/// <summary>
		/// The kind of a control: its class name without "CEnhanced" ("Label", "Panel", ...).
		/// </summary>
		public string ControlType(string module, string name)
		{
			return b4p.htControls["_" + FixRuntimeControlName(name, module)].GetType().Name.Replace("CEnhanced", "");
		}

		/// <summary>
		/// Fills the list kept under the key with the full paths of the files of the folder that
		/// match the pattern, in name order, and returns how many there are.
		/// </summary>
		public int FileSearch(string key, string folder, string pattern)
		{
			string[] files = Directory.GetFiles(folder.Replace('\\', Path.DirectorySeparatorChar), pattern);
			Array.Sort(files, StringComparer.Ordinal);
			((ArrayList)b4p.htControls[key]).AddRange(files);
			return files.Length;
		}

		public string GetStringFromObject(object value)
		{
			return Convert.ToString(value, b4p.cul);
		}
	}
}
