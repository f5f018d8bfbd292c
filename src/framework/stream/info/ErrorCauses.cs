/*
 * Holds exception types used for error reporting. The private constructor prevents instances, so
 * the outer class serves only as a container for nested types such as InvalidProperty, which is a
 * checked exception that carries a message.
 */
using System;

namespace com.draravan.jopt.framework.stream.info
{
	using SerializationInfo = System.Runtime.Serialization.SerializationInfo;
	using StreamingContext = System.Runtime.Serialization.StreamingContext;

	public class ErrorCauses : java.lang.Object
	{
		[System.Serializable]
		public class InvalidProperty : java.lang.Exception
		{
			public InvalidProperty(string str) : base(str)
			{
			}

			private const long serialVersionUID = -605193048223427443L;

			/// <summary>
			/// Serialization constructor that rebuilds the exception from stored serialization
			/// info.
			/// </summary>
			protected InvalidProperty(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		private ErrorCauses()
		{
		}
	}
}
