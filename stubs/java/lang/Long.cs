// Stand-in for java.lang.Long (Java class library).
using System.Globalization;

namespace java.lang
{
    [global::System.Serializable]
    public sealed class Long : Number, Comparable
    {
        public const long MAX_VALUE = long.MaxValue;
        public const long MIN_VALUE = long.MinValue;
        public const int SIZE = 64;
        public const int BYTES = 8;
        public static readonly Class TYPE = Class.forType(typeof(long));

        private readonly long value;
        public Long(long value) { this.value = value; }

        private static readonly Long[] cache = makeCache();
        private static Long[] makeCache() { var c = new Long[256]; for (int i = 0; i < 256; i++) c[i] = new Long(i - 128); return c; }
        public static Long valueOf(long l) => l >= -128 && l <= 127 ? cache[l + 128] : new Long(l);
        public static Long valueOf(string s) => valueOf(parseLong(s, 10));

        public static long parseLong(string s) => parseLong(s, 10);
        public static long parseLong(string s, int radix) => parse(s, radix, long.MinValue, long.MaxValue);

        // Java's integer parsing: optional sign, digits of the radix only, no blanks; else NumberFormatException.
        internal static long parse(string s, int radix, long min, long max)
        {
            if (s == null) throw new NumberFormatException("Cannot parse null string: null");
            int i = 0, n = s.Length;
            bool neg = false;
            if (n > 0 && (s[0] == '-' || s[0] == '+')) { neg = s[0] == '-'; i = 1; }
            if (i >= n) throw NumberFormatException.forInputString(s, radix);
            global::System.Numerics.BigInteger acc = 0;
            for (; i < n; i++)
            {
                int d = Character.digit(s[i], radix);
                if (d < 0) throw NumberFormatException.forInputString(s, radix);
                acc = acc * radix + d;
                if (acc > (global::System.Numerics.BigInteger)max + 1) throw NumberFormatException.forInputString(s, radix);
            }
            if (neg) acc = -acc;
            if (acc < min || acc > max) throw NumberFormatException.forInputString(s, radix);
            return (long)acc;
        }

        public override int intValue() => (int)value;
        public override long longValue() => value;
        public override float floatValue() => value;
        public override double doubleValue() => value;

        public static int compare(long a, long b) => a < b ? -1 : (a == b ? 0 : 1);
        public int compareTo(object o) => compare(value, ((Long)o).value);
        public override bool equals(object o) => o is Long l && l.value == value;
        public override int hashCode() => hashCode(value);
        public static int hashCode(long l) => (int)(l ^ (long)((ulong)l >> 32));
        public override string toString() => toString(value);

        public static string toString(long l) => l.ToString(CultureInfo.InvariantCulture);
        public static string toString(long l, int radix)
        {
            if (radix < 2 || radix > 36) radix = 10;
            if (l == 0) return "0";
            var sb = new global::System.Text.StringBuilder();
            global::System.Numerics.BigInteger v = global::System.Numerics.BigInteger.Abs(l);
            while (v > 0) { sb.Insert(0, Character.forDigit((int)(v % radix), radix)); v /= radix; }
            if (l < 0) sb.Insert(0, '-');
            return sb.ToString();
        }
        public static string toHexString(long l) => ((ulong)l).ToString("x");
        public static string toBinaryString(long l) => global::System.Convert.ToString(l, 2);

        public static long max(long a, long b) => global::System.Math.Max(a, b);
        public static long min(long a, long b) => global::System.Math.Min(a, b);
        public static long sum(long a, long b) => a + b;
        public static int signum(long l) => global::System.Math.Sign(l);
        public static int bitCount(long l) => global::System.Numerics.BitOperations.PopCount((ulong)l);
        public static int numberOfLeadingZeros(long l) => global::System.Numerics.BitOperations.LeadingZeroCount((ulong)l);
        public static int numberOfTrailingZeros(long l) => l == 0 ? 64 : global::System.Numerics.BitOperations.TrailingZeroCount(l);

        public static explicit operator long(Long l) => l.value;
    }
}
