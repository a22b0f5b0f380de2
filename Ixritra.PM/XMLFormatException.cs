using System;

namespace Ixritra.PM
{
	/// <summary>
	/// This exception is thrown when xml read from the server does not have the expected form.
	/// </summary>
	[SerializableAttribute()]
	public class XMLFormatException : System.ApplicationException
	{
		/// <summary>
		/// Initialize a new instance of <see cref="XMLFormatException"/> class with
		/// the message specified.
		/// </summary>
		/// <param name="message">The message for this exception.</param>
		public XMLFormatException(string message) : base(message)
		{}
	}
}
