// Stand-in for the phone's on-screen keyboard (Microsoft.WindowsCE.Forms.InputPanel): this machine
// has none, so it only keeps whether the program asked for it to be shown.
namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		public bool Enabled { get; set; }
	}
}
