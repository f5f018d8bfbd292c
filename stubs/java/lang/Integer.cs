// Stand-in for java.lang.Integer (Java class library).
using System.Globalization;

namespace java.lang
{
    [global::System.Serializable]
    public sealed class Integer : Number, Comparable
    {
        public const int MAX_VALUE = int.MaxValue;
        public const int MIN_VALUE = int.MinValue;
        public const int SIZE = 32;
        public const int BYTES = 4;
        public static readonly Class TYPE = Class.forType(typeof(int));

        private readonly int value;
        public Integer(int value) { this.value = value; }

        // Like Java, valueOf shares the boxes of -128..127.
        private static readonly Integer[] cache = makeCache();
        private static Integer[] makeCache() { var c = new Integer[256]; for (int i = 0; i < 256; i++) c[i] = new Integer(i - 128); return c; }
        public static Integer valueOf(int i) => i >= -128 && i <= 127 ? cache[i + 128] : new Integer(i);
        public static Integer valueOf(string s) => valueOf(parseInt(s, 10));
        public static Integer valueOf(string s, int radix) => valueOf(parseInt(s, radix));

        public static int parseInt(string s) => parseInt(s, 10);
        public static int parseInt(string s, int radix)
        {
            long v = Long.parse(s, radix, int.MinValue, int.MaxValue);
            return (int)v;
        }
        /// <summary>
        /// Bad bounds make Substring throw ArgumentOutOfRangeException, where Java throws
        /// IndexOutOfBoundsException.
        /// </summary>
        public static int parseInt(CharSequence s, int begin, int end, int radix) => parseInt(s.toString().Substring(begin, end - begin), radix);

        public override int intValue() => value;
        public override long longValue() => value;
        public override float floatValue() => value;
        public override double doubleValue() => value;
        public override short shortValue() => (short)value;
        public override byte byteValue() => (byte)value;

        public static int compare(int a, int b) => a < b ? -1 : (a == b ? 0 : 1);
        public int compareTo(object o) => compare(value, ((Integer)o).value);
        public override bool equals(object o) => o is Integer i && i.value == value;
        public override int hashCode() => value;
        public static int hashCode(int i) => i;
        public override string toString() => toString(value);

        public static string toString(int i) => i.ToString(CultureInfo.InvariantCulture);
        public static string toString(int i, int radix) => Long.toString(i, radix);
        public static string toHexString(int i) => ((uint)i).ToString("x");
        public static string toBinaryString(int i) => global::System.Convert.ToString(i, 2);

        public static int max(int a, int b) => global::System.Math.Max(a, b);
        public static int min(int a, int b) => global::System.Math.Min(a, b);
        public static int sum(int a, int b) => a + b;
        public static int signum(int i) => global::System.Math.Sign(i);
        public static int abs(int i) => i < 0 ? -i : i;

        public static explicit operator int(Integer i) => i.value;
    }
}
