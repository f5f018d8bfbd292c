// Stand-in for java.math.BigInteger (Java class library), over System.Numerics.BigInteger.
using System.Globalization;
using N = System.Numerics.BigInteger;

namespace java.math
{
    [System.Serializable]
    public class BigInteger : java.lang.Number, java.lang.Comparable
    {
        public static readonly BigInteger ZERO = new BigInteger(N.Zero);
        public static readonly BigInteger ONE = new BigInteger(N.One);
        public static readonly BigInteger TWO = new BigInteger(new N(2));
        public static readonly BigInteger TEN = new BigInteger(new N(10));

        private readonly N v;
        private BigInteger(N v) { this.v = v; }
        public N asBigInteger() => v;

        public BigInteger(string val) : this(val, 10) { }
        public BigInteger(string val, int radix) { v = parse(val, radix); }

        // Sign-magnitude form: the magnitude is big-endian and unsigned.
        public BigInteger(int signum, byte[] magnitude)
        {
            if (signum < -1 || signum > 1) throw new java.lang.NumberFormatException("Invalid signum value");
            var m = new N(magnitude, isUnsigned: true, isBigEndian: true);
            if (signum == 0 && !m.IsZero) throw new java.lang.NumberFormatException("signum-magnitude mismatch");
            v = signum < 0 ? -m : m;
        }

        // Two's-complement big-endian bytes.
        public BigInteger(byte[] val)
        {
            if (val.Length == 0) throw new java.lang.NumberFormatException("Zero length BigInteger");
            v = new N(val, isUnsigned: false, isBigEndian: true);
        }

        private static N parse(string s, int radix)
        {
            if (s == null) throw new java.lang.NullPointerException();
            if (radix < 2 || radix > 36) throw new java.lang.NumberFormatException("Radix out of range");
            int i = 0;
            bool neg = false;
            if (s.Length > 0 && (s[0] == '-' || s[0] == '+')) { neg = s[0] == '-'; i = 1; }
            if (i >= s.Length) throw new java.lang.NumberFormatException("Zero length BigInteger");
            N acc = N.Zero;
            for (; i < s.Length; i++)
            {
                int d = java.lang.Character.digit(s[i], radix);
                if (d < 0) throw new java.lang.NumberFormatException("For input string: \"" + s + "\"" + (radix == 10 ? "" : " under radix " + radix));
                acc = acc * radix + d;
            }
            return neg ? -acc : acc;
        }

        /// <summary>
        /// Only 0 and 1 return shared instances here; Java caches -16 to 16.
        /// </summary>
        public static BigInteger valueOf(long l) => l == 0 ? ZERO : l == 1 ? ONE : new BigInteger(new N(l));

        public BigInteger add(BigInteger o) => new BigInteger(v + o.v);
        public BigInteger subtract(BigInteger o) => new BigInteger(v - o.v);
        public BigInteger multiply(BigInteger o) => new BigInteger(v * o.v);
        public BigInteger divide(BigInteger o) => o.v.IsZero ? throw new java.lang.ArithmeticException("BigInteger divide by zero") : new BigInteger(N.Divide(v, o.v));
        public BigInteger remainder(BigInteger o) => o.v.IsZero ? throw new java.lang.ArithmeticException("BigInteger divide by zero") : new BigInteger(N.Remainder(v, o.v));
        public BigInteger mod(BigInteger m)
        {
            if (m.v.Sign <= 0) throw new java.lang.ArithmeticException("BigInteger: modulus not positive");
            var r = N.Remainder(v, m.v);
            return new BigInteger(r.Sign < 0 ? r + m.v : r);
        }
        public BigInteger pow(int e) => e < 0 ? throw new java.lang.ArithmeticException("Negative exponent") : new BigInteger(N.Pow(v, e));
        public BigInteger negate() => new BigInteger(-v);
        public BigInteger abs() => v.Sign < 0 ? negate() : this;
        /// <summary>
        /// On equal values, min returns this, where Java returns the argument; max does the same.
        /// </summary>
        public BigInteger min(BigInteger o) => v <= o.v ? this : o;
        public BigInteger max(BigInteger o) => v >= o.v ? this : o;
        public BigInteger and(BigInteger o) => new BigInteger(v & o.v);
        public BigInteger or(BigInteger o) => new BigInteger(v | o.v);
        public BigInteger xor(BigInteger o) => new BigInteger(v ^ o.v);
        public BigInteger not() => new BigInteger(-v - 1);
        public int signum() => v.Sign;
        public byte[] toByteArray() => v.ToByteArray(isUnsigned: false, isBigEndian: true);

        public override int intValue() => (int)(uint)(v & uint.MaxValue);
        public override long longValue() => (long)(ulong)(v & ulong.MaxValue);
        public override float floatValue() => (float)v;
        public override double doubleValue() => (double)v;

        public int compareTo(object o) => v.CompareTo(((BigInteger)o).v);
        public override bool equals(object o) => o is BigInteger b && b.v == v;

        // Java's hash: over the 32-bit words of the magnitude, most significant first, times the sign.
        public override int hashCode()
        {
            var mag = N.Abs(v).ToByteArray(isUnsigned: true, isBigEndian: true);
            int h = 0;
            int lead = mag.Length % 4;
            for (int i = 0; i < mag.Length;)
            {
                int take = i == 0 && lead != 0 ? lead : 4;
                uint word = 0;
                for (int k = 0; k < take; k++) word = (word << 8) | mag[i + k];
                i += take;
                h = unchecked(31 * h + (int)word);
            }
            return h * v.Sign;
        }

        public override string toString() => v.ToString(CultureInfo.InvariantCulture);
        public string toString(int radix)
        {
            if (radix < 2 || radix > 36) radix = 10;
            if (radix == 10 || v.IsZero) return toString();
            var sb = new System.Text.StringBuilder();
            N a = N.Abs(v);
            while (!a.IsZero) { sb.Insert(0, java.lang.Character.forDigit((int)(a % radix), radix)); a /= radix; }
            if (v.Sign < 0) sb.Insert(0, '-');
            return sb.ToString();
        }
    }
}
