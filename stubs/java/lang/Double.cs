// Stand-in for java.lang.Double (Java class library).
using System.Globalization;

namespace java.lang
{
    [global::System.Serializable]
    public sealed class Double : Number, Comparable
    {
        public const double MAX_VALUE = double.MaxValue;
        public const double MIN_VALUE = double.Epsilon;
        public const double MIN_NORMAL = 2.2250738585072014E-308;
        public const double POSITIVE_INFINITY = double.PositiveInfinity;
        public const double NEGATIVE_INFINITY = double.NegativeInfinity;
        public const double NaN = double.NaN;
        public const int SIZE = 64;
        public const int BYTES = 8;
        public static readonly Class TYPE = Class.forType(typeof(double));

        private readonly double value;
        public Double(double value) { this.value = value; }
        public Double(string s) : this(parseDouble(s)) { }

        public static Double valueOf(double d) => new Double(d);
        public static Double valueOf(string s) => new Double(parseDouble(s));

        // Java accepts surrounding blanks, a trailing d/D/f/F, "Infinity" and "NaN".
        public static double parseDouble(string s)
        {
            if (s == null) throw new NullPointerException();
            string t = s.Trim();
            string u = t.Length > 1 && "dDfF".IndexOf(t[t.Length - 1]) >= 0 && t[t.Length - 2] != 'y' ? t.Substring(0, t.Length - 1) : t;
            switch (u)
            {
                case "NaN": case "+NaN": case "-NaN": return double.NaN;
                case "Infinity": case "+Infinity": return double.PositiveInfinity;
                case "-Infinity": return double.NegativeInfinity;
            }
            // Hexadecimal floating literals such as 0x1p3, which Java's parseDouble accepts, fail
            // this parse here and throw NumberFormatException.
            if (u.Length > 0 && (char.IsDigit(u[u.Length - 1]) || u[u.Length - 1] == '.')
                && double.TryParse(u, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out double d))
                return d;
            throw new NumberFormatException(t.Length == 0 ? "empty String" : "For input string: \"" + s + "\"");
        }

        public override int intValue() => ByteCodeHelperD2I(value);
        public override long longValue() => global::IKVM.Runtime.ByteCodeHelper.d2l(value);
        public override float floatValue() => (float)value;
        public override double doubleValue() => value;
        private static int ByteCodeHelperD2I(double d) => global::IKVM.Runtime.ByteCodeHelper.d2i(d);

        public static int compare(double a, double b)
        {
            if (a < b) return -1;
            if (a > b) return 1;
            long x = doubleToLongBits(a), y = doubleToLongBits(b);
            return x == y ? 0 : (x < y ? -1 : 1);
        }
        public int compareTo(object o) => compare(value, ((Double)o).value);
        public override bool equals(object o) => o is Double d && doubleToLongBits(d.value) == doubleToLongBits(value);
        public override int hashCode() => hashCode(value);
        public static int hashCode(double d) => Long.hashCode(doubleToLongBits(d));
        public override string toString() => toString(value);

        public static long doubleToLongBits(double d) => double.IsNaN(d) ? 0x7ff8000000000000L : global::System.BitConverter.DoubleToInt64Bits(d);
        public static double longBitsToDouble(long l) => global::System.BitConverter.Int64BitsToDouble(l);

        public static bool isNaN(double d) => double.IsNaN(d);
        public bool isNaN() => double.IsNaN(value);
        public static bool isInfinite(double d) => double.IsInfinity(d);
        public bool isInfinite() => double.IsInfinity(value);
        public static double sum(double a, double b) => a + b;
        public static double max(double a, double b) => Math.max(a, b);
        public static double min(double a, double b) => Math.min(a, b);

        // Java's Double.toString: shortest digits that read back exactly; plain notation for
        // 1e-3 <= |d| < 1e7 (at least one digit after the point), else d.dddE[-]n.
        public static string toString(double d) => javaString(d, d.ToString("R", CultureInfo.InvariantCulture));

        internal static string javaString(double d, string roundTrip)
        {
            if (double.IsNaN(d)) return "NaN";
            if (double.IsInfinity(d)) return d > 0 ? "Infinity" : "-Infinity";
            if (d == 0) return global::System.BitConverter.DoubleToInt64Bits(d) < 0 ? "-0.0" : "0.0";
            digits(roundTrip, out bool neg, out string digs, out int exp);
            var sb = new global::System.Text.StringBuilder();
            if (neg) sb.Append('-');
            double a = global::System.Math.Abs(d);
            if (a >= 1e-3 && a < 1e7)
            {
                if (exp <= 0) sb.Append("0.").Append('0', -exp).Append(digs);
                else if (exp >= digs.Length) sb.Append(digs).Append('0', exp - digs.Length).Append(".0");
                else sb.Append(digs, 0, exp).Append('.').Append(digs, exp, digs.Length - exp);
            }
            else
            {
                sb.Append(digs[0]).Append('.').Append(digs.Length > 1 ? digs.Substring(1) : "0").Append('E').Append(exp - 1);
            }
            return sb.ToString();
        }

        // Splits a .NET number string into sign, significant digits (no leading/trailing zeros)
        // and the decimal exponent such that value = 0.DIGITS * 10^exp.
        internal static void digits(string s, out bool neg, out string digs, out int exp)
        {
            neg = s.StartsWith("-");
            if (neg || s.StartsWith("+")) s = s.Substring(1);
            int e = 0;
            int ei = s.IndexOfAny(new[] { 'E', 'e' });
            if (ei >= 0) { e = int.Parse(s.Substring(ei + 1), CultureInfo.InvariantCulture); s = s.Substring(0, ei); }
            int dot = s.IndexOf('.');
            string intPart = dot < 0 ? s : s.Substring(0, dot), frac = dot < 0 ? "" : s.Substring(dot + 1);
            string all = intPart + frac;
            int point = intPart.Length + e;
            int lead = 0;
            while (lead < all.Length - 1 && all[lead] == '0') lead++;
            all = all.Substring(lead);
            point -= lead;
            all = all.TrimEnd('0');
            if (all.Length == 0) { all = "0"; point = 1; }
            digs = all;
            exp = point;
        }
    }
}
