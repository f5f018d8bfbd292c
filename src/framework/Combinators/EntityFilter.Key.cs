using IKVM.Attributes;

namespace com.draravan.jopt.framework.Combinators
{
	public abstract partial class EntityFilter
	{
		/// <summary>
		/// Identifies the filter; FilterEntityRegistered also uses it as the prefix of its log line.
		/// </summary>
		[HideFromJava]
		public abstract string GetKey();
	}
}
