/*
 * Exception for a failed config conversion, with a message built from a list of errors; a single
 * string is wrapped in a one-element list so both constructors format it alike.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.draravan.jopt.config.convert
{
	[Serializable]
	public partial class ConvertException : global::java.lang.Exception
	{
		private const long serialVersionUID = 4843836160802814630L;
		private static string SEPERATOR;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public ConvertException(
			string str
		) : this((global::java.util.List) global::com.google.common.collect.ImmutableList.of((object) str))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConvertException(
			global::java.util.List l
		) : base(global::com.draravan.jopt.config.convert.ConvertException.listMessage(l))
		{
		}

		// One line per conversion error, in the order the Result collected them.
		private static string listMessage(global::java.util.List l)
		{
			global::java.lang.StringBuilder sb = new global::java.lang.StringBuilder();
			// Each item gets the separator in front, so errors a and b give a new line, '  - a', a
			// new line, '  - b'; an empty list gives an empty message.
			for (int i = 0; i < l.size(); i++)
			{
				sb.append(SEPERATOR).append(l.get(i));
			}
			return sb.toString();
		}

		static ConvertException()
		{
			SEPERATOR = new global::java.lang.StringBuilder().append(global::java.lang.System.lineSeparator()).append("  - ").toString();
		}
	}
}
