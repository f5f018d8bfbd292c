// Stand-in for java.nio.charset.StandardCharsets (Java class library).
namespace java.nio.charset
{
    public static class StandardCharsets
    {
        public static readonly Charset UTF_8 = new Charset("UTF-8", new System.Text.UTF8Encoding(false));
        /// <summary>
        /// Decoding bytes above 127 gives '?' here, where Java's US-ASCII gives U+FFFD.
        /// </summary>
        public static readonly Charset US_ASCII = new Charset("US-ASCII", System.Text.Encoding.ASCII);
        public static readonly Charset ISO_8859_1 = new Charset("ISO-8859-1", System.Text.Encoding.Latin1);
        public static readonly Charset UTF_16 = new Charset("UTF-16", new System.Text.UnicodeEncoding(true, true));
        public static readonly Charset UTF_16BE = new Charset("UTF-16BE", new System.Text.UnicodeEncoding(true, false));
        public static readonly Charset UTF_16LE = new Charset("UTF-16LE", new System.Text.UnicodeEncoding(false, false));
    }
}
