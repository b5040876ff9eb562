// Stand-in for the phone's dialler (Phone library): this machine has no phone, so a call writes
// "Calling <number>" to standard output.
using System;
using System.Windows.Forms;

namespace Phone
{
	public class Phone : IDisposable
	{
		public Phone(Form owner)
		{
		}

		public void Call(string number)
		{
			Console.WriteLine("Calling " + number);
		}

		public void Dispose()
		{
		}
	}
}
