using System;
using System.Runtime.Serialization;

namespace Com.Altatro.Model
{
	/// <summary>
	/// The [Serializable] attribute and the SerializationInfo constructor let it be serialized with
	/// its message and inner exception. A subclass adding fields must serialize those itself.
	/// </summary>
	[Serializable]
	public class AltatroError : Exception
	{
		
		/// <summary>Initializes a new instance of the AltatroError class.</summary>
		public AltatroError()
		{
		}
		
		/// <summary>Initializes a new instance of the AltatroError class with a specified error message and a reference to the inner exception that is the cause of this exception.</summary>
		public AltatroError(string message, Exception innerException) : base(message, innerException)
		{
		}
		
		///<summary>Initializes a new instance of the AltatroError class with a specified error message.</summary>
		public AltatroError(string message) : base(message)
		{
		}
		
		/// <summary>Initializes a new instance of the AltatroError class with serialized data.</summary>
		public AltatroError(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

	} // class

} // namespace
