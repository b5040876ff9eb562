/*
 * Small interfaces over members that the controls and streams already have. They let the runtime
 * set text, check state, enabled state or image, or close a stream, without knowing the concrete
 * class.
 */
using System.Drawing;
using System.IO;
using System.Text;

namespace Dbasic
{
	public interface IText
	{
		string Text { get; set; }
	}

	public interface IChecked
	{
		bool Checked { get; set; }
	}

	public interface IEnabled
	{
		bool Enabled { get; set; }
	}

	public interface IImage
	{
		Bitmap MyBitmap { get; set; }
	}

	public interface IStream
	{
		void Close();
	}

	public interface IEnhancedControl
	{
		string propName { get; }
		void AddRunTimeEvent(string eventName, string subName);
	}

	/// <summary>
	/// StreamReader's public Close meets IStream, so these classes only pass their arguments on.
	/// </summary>
	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path, Encoding encoding) : base(path, encoding)
		{
		}
	}

	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding)
		{
		}
	}

	/// <summary>
	/// The type of b4p.numbersCompare, a field that nothing reads.
	/// </summary>
	public class CCompareNumbers
	{
	}
}
