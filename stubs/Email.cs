// Stand-in for the phone's messaging and contacts library (Email): this machine sends no SMS, so
// sending a message writes "SMS to <number>: <text>" to standard output; a contact reads the fields
// that the contact chooser stand-in hands over.
using System;
using System.Collections;

namespace Email
{
	public class SMSMessage : IDisposable
	{
		private readonly string number;
		private readonly string text;

		public SMSMessage(string number, string text)
		{
			this.number = number;
			this.text = text;
		}

		public void Send()
		{
			Console.WriteLine("SMS to " + number + ": " + text);
		}

		public void Dispose()
		{
		}
	}

	public class Contact
	{
		private IDictionary fields = new Hashtable();

		public object Value
		{
			set { fields = (IDictionary)value; }
		}

		private string Field(string name)
		{
			return (string)fields[name] ?? "";
		}

		public string FirstName { get { return Field("FirstName"); } }
		public string LastName { get { return Field("LastName"); } }
		public string MobileTelephoneNumber { get { return Field("MobileTelephoneNumber"); } }
		public string HomeTelephoneNumber { get { return Field("HomeTelephoneNumber"); } }
		public string Home2TelephoneNumber { get { return Field("Home2TelephoneNumber"); } }
		public string BusinessFaxNumber { get { return Field("BusinessFaxNumber"); } }
		public string BusinessTelephoneNumber { get { return Field("BusinessTelephoneNumber"); } }
		public string CarTelephoneNumber { get { return Field("CarTelephoneNumber"); } }
		public string CompanyTelephoneNumber { get { return Field("CompanyTelephoneNumber"); } }
		public string HomeFaxNumber { get { return Field("HomeFaxNumber"); } }
		public string PagerNumber { get { return Field("PagerNumber"); } }
	}
}
