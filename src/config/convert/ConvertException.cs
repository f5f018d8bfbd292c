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

		static ConvertException()
		{
			// Each listed message starts with a line break followed by "  - ".
			SEPERATOR = new global::java.lang.StringBuilder().append(global::java.lang.System.lineSeparator()).append("  - ").toString();
		}
	}
}
