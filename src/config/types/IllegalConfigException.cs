/*
 * Builds an unchecked exception whose message lists one or more configuration problems, each on
 * its own line after a dash. The single-message constructor wraps its text in a one-element
 * immutable list and goes through the same join.
 */
namespace com.draravan.jopt.config.types
{
	using global::System.Runtime.Serialization;
	using global::com.google.common.collect;
	using global::java.lang;
	using global::java.util;

	[global::System.Serializable]
	public partial class IllegalConfigException : IllegalStateException
	{
		private const long serialVersionUID = 6896103532101009375L;

		private static readonly string SEPERATOR;

		public IllegalConfigException(string message)
			: this((List)ImmutableList.of((object)message))
		{
		}

		/// <summary>
		/// One problem per line, each after the separator.
		/// </summary>
		public IllegalConfigException(List messages)
			: base(join(messages))
		{
		}

		/// <summary>
		/// For ["a", "b"] this yields separator + "a" + separator + "b", so the message starts with
		/// a line break. An empty list gives an empty message.
		/// </summary>
		private static string join(List messages)
		{
			string text = "";
			for (int i = 0; i < messages.size(); i++)
			{
				text += SEPERATOR + messages.get(i);
			}
			return text;
		}

		static IllegalConfigException()
		{
			SEPERATOR = String.instancehelper_concat(System.lineSeparator(), "  - ");
		}

		protected IllegalConfigException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
