/*
 * A checked exception that reports failures of config and solution serialization.
 */
using System;
using java.lang;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.draravan.jopt.config.serialize
{
	[Serializable]
	[SourceFile(null)]
	public class SerializationException : java.lang.Exception
	{
		private const long serialVersionUID = -8967871407323481785L;

		/// <summary>
		/// Adds a prefix to every message, for example "Serialization failed - Cannot serialize
		/// Config: " followed by the cause text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SerializationException(string str)
			: base(new StringBuilder().append("Serialization failed - ").append(str).toString())
		{
		}

		[HideFromJava]
		protected SerializationException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
