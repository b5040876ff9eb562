// Stand-in for the phone's registry library (Registry): it answers the one value the program reads,
// HKEY_LOCAL_MACHINE\System\GWE SysColor, the table of system colours (red, green, blue, 0 an entry,
// in the COLOR_ index order), from this machine's colours; any other key or value gives null.
using System;
using System.Drawing;

namespace Registry
{
	public class Registry : IDisposable
	{
		private const uint LocalMachine = 0x80000002;
		private uint hive;

		private static readonly Color[] sysColors =
		{
			SystemColors.ScrollBar, SystemColors.Desktop, SystemColors.ActiveCaption, SystemColors.InactiveCaption,
			SystemColors.Menu, SystemColors.Window, SystemColors.WindowFrame, SystemColors.MenuText,
			SystemColors.WindowText, SystemColors.ActiveCaptionText, SystemColors.ActiveBorder, SystemColors.InactiveBorder,
			SystemColors.AppWorkspace, SystemColors.Highlight, SystemColors.HighlightText, SystemColors.Control,
			SystemColors.ControlDark, SystemColors.GrayText, SystemColors.ControlText, SystemColors.InactiveCaptionText,
			SystemColors.ControlLightLight, SystemColors.ControlDarkDark, SystemColors.ControlLight, SystemColors.InfoText,
			SystemColors.Info
		};

		public void RootKey(uint hive)
		{
			this.hive = hive;
		}

		public object GetValue(string key, string valueName)
		{
			if (hive != LocalMachine || !key.Equals("System\\GWE", StringComparison.OrdinalIgnoreCase) || valueName != "SysColor")
			{
				return null;
			}
			byte[] table = new byte[4 * sysColors.Length];
			for (int i = 0; i < sysColors.Length; i++)
			{
				table[4 * i] = sysColors[i].R;
				table[4 * i + 1] = sysColors[i].G;
				table[4 * i + 2] = sysColors[i].B;
			}
			return table;
		}

		public void Dispose()
		{
		}
	}
}
