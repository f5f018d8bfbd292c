// Stand-in for java.util.Base64 (Java class library): the basic RFC 4648 alphabet.
namespace java.util
{
    public class Base64
    {
        private Base64() { }

        public static Encoder getEncoder() => Encoder.Basic;
        public static Decoder getDecoder() => Decoder.Basic;

        public class Encoder : java.lang.Object
        {
            internal static readonly Encoder Basic = new Encoder();
            private Encoder() { }
            public virtual string encodeToString(byte[] src) => System.Convert.ToBase64String(src);
        }

        public class Decoder : java.lang.Object
        {
            internal static readonly Decoder Basic = new Decoder();
            private Decoder() { }

            // Like Java's basic decoder: no characters outside the alphabet, padding optional.
            public virtual byte[] decode(string src)
            {
                foreach (char c in src)
                    if (!(char.IsAsciiLetterOrDigit(c) || c == '+' || c == '/' || c == '='))
                        throw new java.lang.IllegalArgumentException("Illegal base64 character " + System.Convert.ToString(c, 16));
                if (src.Length % 4 == 1) throw new java.lang.IllegalArgumentException("Last unit does not have enough valid bits");
                // Malformed input that passes the checks above, such as misplaced padding, is
                // reported with the .NET FormatException text, not Java's message wording.
                try { return System.Convert.FromBase64String(src.Length % 4 == 0 ? src : src + new string('=', 4 - src.Length % 4)); }
                catch (System.FormatException e) { throw new java.lang.IllegalArgumentException(e.Message); }
            }
        }
    }
}
