// Stand-in for java.lang.Character (Java class library).
namespace java.lang
{
    [global::System.Serializable]
    public sealed class Character : Object, Comparable, java.io.Serializable.__Interface
    {
        public const char MIN_VALUE = '\u0000';
        public const char MAX_VALUE = '\uffff';
        public const int MIN_RADIX = 2;
        public const int MAX_RADIX = 36;
        public static readonly Class TYPE = Class.forType(typeof(char));

        private readonly char value;
        public Character(char value) { this.value = value; }
        private static readonly Character[] cache = makeCache();
        private static Character[] makeCache() { var c = new Character[128]; for (int i = 0; i < 128; i++) c[i] = new Character((char)i); return c; }
        public static Character valueOf(char c) => c < 128 ? cache[c] : new Character(c);
        public char charValue() => value;

        public static int compare(char a, char b) => a - b;
        public int compareTo(object o) => value - ((Character)o).value;
        public override bool equals(object o) => o is Character c && c.value == value;
        public override int hashCode() => value;
        public static int hashCode(char c) => c;
        public override string toString() => value.ToString();
        public static string toString(char c) => c.ToString();

        // Java's isWhitespace excludes the no-break spaces that .NET counts.

        public static int digit(char c, int radix)
        {
            if (radix < MIN_RADIX || radix > MAX_RADIX) return -1;
            // Fullwidth Latin letters give -1 here, whereas Java's digit also reads them as values
            // 10 to 35.
            int d = c >= '0' && c <= '9' ? c - '0'
                : c >= 'a' && c <= 'z' ? c - 'a' + 10
                : c >= 'A' && c <= 'Z' ? c - 'A' + 10
                : char.IsDigit(c) ? (int)char.GetNumericValue(c) : -1;
            return d < radix ? d : -1;
        }
        public static char forDigit(int digit, int radix) =>
            digit < 0 || digit >= radix || radix < MIN_RADIX || radix > MAX_RADIX ? '\0' : (char)(digit < 10 ? '0' + digit : 'a' + digit - 10);

        public static explicit operator char(Character c) => c.value;
    }
}
