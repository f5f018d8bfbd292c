// Stand-in for java.nio.charset.Charset (Java class library), over System.Text.Encoding.
namespace java.nio.charset
{
    public class Charset : java.lang.Object, java.lang.Comparable
    {
        private readonly string canonical;
        private readonly System.Text.Encoding enc;

        internal Charset(string canonical, System.Text.Encoding enc) { this.canonical = canonical; this.enc = enc; }

        public System.Text.Encoding encoding() => enc;
        public string name() => canonical;

        public static Charset forName(string name)
        {
            if (name == null) throw new java.lang.IllegalArgumentException("Null charset name");
            switch (name.ToUpperInvariant().Replace('_', '-'))
            {
                case "UTF-8": case "UTF8": return StandardCharsets.UTF_8;
                case "US-ASCII": case "ASCII": return StandardCharsets.US_ASCII;
                case "ISO-8859-1": case "LATIN1": case "ISO8859-1": return StandardCharsets.ISO_8859_1;
                case "UTF-16": return StandardCharsets.UTF_16;
                case "UTF-16BE": return StandardCharsets.UTF_16BE;
                case "UTF-16LE": return StandardCharsets.UTF_16LE;
            }
            // The canonical name here is the .NET web name in upper case, so windows-1252 reads
            // WINDOWS-1252; Java keeps windows-1252.
            try { var e = System.Text.Encoding.GetEncoding(name); return new Charset(e.WebName.ToUpperInvariant(), e); }
            catch (System.ArgumentException) { throw new UnsupportedCharsetException(name); }
        }

        public int compareTo(object o) => string.Compare(canonical, ((Charset)o).canonical, System.StringComparison.OrdinalIgnoreCase);
        public override bool equals(object o) => o is Charset c && c.canonical == canonical;
        public override int hashCode() => java.lang.String.instancehelper_hashCode(canonical);
        public override string toString() => canonical;
    }
}
