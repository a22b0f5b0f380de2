using System;
using System.Runtime.Serialization;

namespace Ixritra.PM
{
	/// <summary>
	/// This exception is thrown if the method or property is called
	/// and connection to the ItemMaster sub-system could not be established.
	/// Name space: Ixritra.PM
	/// Assembly: Common
	/// Project: Common
	/// </summary>	
	[SerializableAttribute()]
	public class ConnectStateException : System.ApplicationException
	{
		/// <summary>
		/// Used for serialization, usually called by .NET framework itself.
		/// </summary>
		/// <param name="data">The serialized data to be used in deserialization.</param>
		/// <param name="context">The de-serialization context information.</param>
		protected ConnectStateException (SerializationInfo data, StreamingContext context) : base (data, context)
		{}

		/// <summary>
		/// Initialize a new instance of <see cref="ConnectStateException"/> class with 
		/// the message specified.
		/// </summary>
		/// <param name="message">The message for this exception.</param>
		public ConnectStateException(string message) : base(message)
		{}

		/// <summary>
		/// Initialize a new instance of <see cref="ConnectStateException"/> class with 
		/// the message and inner exception specified.
		/// </summary>
		/// <param name="message">The message for this exception.</param>
		/// <param name="innerException">The inner exception for this exception.</param>
		public ConnectStateException(string message, Exception innerException) : base(message, innerException)
		{}
	}
}
