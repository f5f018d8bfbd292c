// Stand-in for java.lang.String (Java class library): static helpers over .NET string.
using System.Globalization;
using System.Text;
using SB = System.Text.StringBuilder;
using System.Text.RegularExpressions;

namespace java.lang
{
    public static class String
    {
        public static bool instancehelper_equals(string s, object o) => o is string t && string.Equals(s, t);
        public static bool equals(string s, object o) => instancehelper_equals(s, o);
        public static bool instancehelper_equalsIgnoreCase(string s, string t) =>
            t != null && s.Length == t.Length && string.Compare(s, t, global::System.StringComparison.OrdinalIgnoreCase) == 0;

        public static int instancehelper_hashCode(string s)
        {
            int h = 0;
            foreach (char c in s) h = 31 * h + c;
            return h;
        }

        public static int instancehelper_compareTo(string s, string t) => compareChars(s, t);
        public static int instancehelper_compareTo(string s, object t) => instancehelper_compareTo(s, (string)t);
        static int compareChars(string s, string t)
        {
            int n = global::System.Math.Min(s.Length, t.Length);
            for (int i = 0; i < n; i++) if (s[i] != t[i]) return s[i] - t[i];
            return s.Length - t.Length;
        }

        public static string instancehelper_concat(string s, string t) => s + t;
        public static bool instancehelper_isEmpty(string s) => s.Length == 0;
        public static int instancehelper_length(string s) => s.Length;
        public static char instancehelper_charAt(string s, int i) =>
            (uint)i < (uint)s.Length ? s[i] : throw new StringIndexOutOfBoundsException("index " + i + ", length " + s.Length);
        /// <summary>
        /// Lowering uses the invariant culture, while Java's toLowerCase() follows the default
        /// locale and can lengthen a string, as it does for the capital dotted I.
        /// </summary>
        public static string instancehelper_toLowerCase(string s) => s.ToLowerInvariant();
        public static string instancehelper_toString(string s) => s;

        public static string instancehelper_substring(string s, int begin) => instancehelper_substring(s, begin, s.Length);
        public static string instancehelper_substring(string s, int begin, int end)
        {
            if (begin < 0 || end > s.Length || begin > end)
                throw new StringIndexOutOfBoundsException("begin " + begin + ", end " + end + ", length " + s.Length);
            return s.Substring(begin, end - begin);
        }

        public static bool instancehelper_contains(string s, CharSequence cs) => s.Contains(cs.toString(), global::System.StringComparison.Ordinal);
        public static int instancehelper_indexOf(string s, string p) => s.IndexOf(p, global::System.StringComparison.Ordinal);
        public static int instancehelper_indexOf(string s, string p, int from) => from >= s.Length ? (p.Length == 0 ? s.Length : -1) : s.IndexOf(p, global::System.Math.Max(0, from), global::System.StringComparison.Ordinal);
        /// <summary>
        /// The code point is cast to char, so a character above U+FFFF is truncated to one UTF-16
        /// unit instead of being searched for as its surrogate pair, as Java does.
        /// </summary>
        public static int instancehelper_indexOf(string s, int c) => s.IndexOf((char)c);
        public static int instancehelper_indexOf(string s, int c, int from) => from >= s.Length ? -1 : s.IndexOf((char)c, global::System.Math.Max(0, from));

        public static string instancehelper_replace(string s, char a, char b) => s.Replace(a, b);
        public static string instancehelper_replace(string s, CharSequence a, CharSequence b)
        {
            string from = a.toString(), to = b.toString();
            if (from.Length == 0)
            {
                var sb = new SB(to);
                foreach (char c in s) sb.Append(c).Append(to);
                return sb.ToString();
            }
            return s.Replace(from, to, global::System.StringComparison.Ordinal);
        }
        /// <summary>
        /// .NET's Regex compiles the pattern, so Java-only syntax such as possessive quantifiers
        /// (a*+) throws here.
        /// </summary>
        public static string instancehelper_replaceAll(string s, string regex, string replacement) =>
            new Regex(regex).Replace(s, netReplacement(replacement));

        // Java's replacement syntax: $n / ${name} are groups, a backslash quotes the next character.
        internal static string netReplacement(string r)
        {
            // Text other than backslash escapes goes to .NET unchanged. .NET substitutions such as
            // $& and $_ are expanded, and a $ with no group after it stays literal, where Java
            // throws IllegalArgumentException; a trailing lone backslash is also kept.
            var sb = new SB();
            for (int i = 0; i < r.Length; i++)
            {
                char c = r[i];
                if (c == '\\' && i + 1 < r.Length) { c = r[++i]; sb.Append(c == '$' ? "$$" : c.ToString()); }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        public static string[] instancehelper_split(string s, string regex) => instancehelper_split(s, regex, 0);
        public static string[] instancehelper_split(string s, string regex, int limit) => split(s, new Regex(regex), limit);

        // Pattern.split semantics: a zero-width match at the start gives no leading empty string,
        // limit 0 drops trailing empty strings, a positive limit caps the number of pieces.
        internal static string[] split(string s, Regex regex, int limit)
        {
            var list = new global::System.Collections.Generic.List<string>();
            int index = 0;
            for (var m = regex.Match(s); m.Success; m = m.NextMatch())
            {
                if (limit > 0 && list.Count >= limit - 1) break;
                if (index == 0 && m.Index == 0 && m.Length == 0) continue;
                list.Add(s.Substring(index, m.Index - index));
                index = m.Index + m.Length;
            }
            if (index == 0 && list.Count == 0) return new[] { s };
            list.Add(s.Substring(index));
            if (limit == 0) while (list.Count > 0 && list[list.Count - 1].Length == 0) list.RemoveAt(list.Count - 1);
            return list.ToArray();
        }

        /// <summary>
        /// A lone surrogate is encoded as the three bytes of U+FFFD here, while Java's UTF-8
        /// encoder writes a single '?' in its place.
        /// </summary>
        public static byte[] instancehelper_getBytes(string s) => Encoding.UTF8.GetBytes(s);
        public static byte[] instancehelper_getBytes(string s, java.nio.charset.Charset cs) => cs.encoding().GetBytes(s);
        public static byte[] instancehelper_getBytes(string s, string charsetName) => java.nio.charset.Charset.forName(charsetName).encoding().GetBytes(s);

        public static string newhelper(byte[] b) => Encoding.UTF8.GetString(b);
        public static string newhelper(byte[] b, java.nio.charset.Charset cs) => cs.encoding().GetString(b);
        public static string newhelper(byte[] b, string charsetName) => java.nio.charset.Charset.forName(charsetName).encoding().GetString(b);
        public static string newhelper(byte[] b, int offset, int length) => Encoding.UTF8.GetString(b, offset, length);
        public static string newhelper(char[] c) => new string(c);
        public static string newhelper(char[] c, int offset, int count) => new string(c, offset, count);
        public static string newhelper(string s) => new string(s.ToCharArray());

        public static string valueOf(object o) => o == null ? "null" : Object.instancehelper_toString(o);
        public static string valueOf(int i) => i.ToString(CultureInfo.InvariantCulture);
        public static string valueOf(long l) => l.ToString(CultureInfo.InvariantCulture);
        public static string valueOf(double d) => Double.toString(d);
        public static string valueOf(float f) => Float.toString(f);
        public static string valueOf(bool b) => b ? "true" : "false";
        public static string valueOf(char c) => c.ToString();
        public static string valueOf(char[] c) => new string(c);

        public static string join(CharSequence delimiter, params CharSequence[] parts)
        {
            var sb = new SB();
            // A null element throws here, while Java's String.join appends "null" for it, as the
            // Iterable overload below does.
            for (int i = 0; i < parts.Length; i++) { if (i > 0) sb.Append(delimiter.toString()); sb.Append(parts[i].toString()); }
            return sb.ToString();
        }
        public static string join(CharSequence delimiter, Iterable parts)
        {
            var sb = new SB();
            bool first = true;
            for (var it = parts.iterator(); it.hasNext();)
            {
                if (!first) sb.Append(delimiter.toString());
                sb.Append(valueOf(it.next()));
                first = false;
            }
            return sb.ToString();
        }

        public static string format(string format, params object[] args) => Formatter.format(format, args);

        // java.util.Formatter's conversions as String.format and printf use them:
        // %[index$][flags][width][.precision]conversion with s S b c d x X o f e E g G n %.
        private static class Formatter
        {
            private static readonly Regex spec = new Regex(@"%(\d+\$)?([-#+ 0,(<]*)(\d+)?(\.\d+)?([a-zA-Z%])");

            internal static string format(string fmt, object[] args)
            {
                var sb = new SB();
                int pos = 0, next = 0;
                object last = null;
                // The pattern needs a conversion letter or %, so a stray % such as one ending the
                // string is copied through literally, where Java throws
                // UnknownFormatConversionException.
                foreach (Match m in spec.Matches(fmt))
                {
                    sb.Append(fmt, pos, m.Index - pos);
                    pos = m.Index + m.Length;
                    char conv = m.Groups[5].Value[0];
                    string flags = m.Groups[2].Value;
                    int width = m.Groups[3].Success ? int.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture) : -1;
                    int prec = m.Groups[4].Success ? int.Parse(m.Groups[4].Value.Substring(1), CultureInfo.InvariantCulture) : -1;
                    if (conv == 'n') { sb.Append(global::System.Environment.NewLine); continue; }
                    if (conv == '%') { sb.Append(pad("%", width, flags.Replace("0", ""))); continue; }
                    object arg;
                    // A '<' with no earlier argument gives null and prints "null", and an explicit
                    // index past the arguments throws IndexOutOfRangeException; Java's Formatter
                    // throws MissingFormatArgumentException in both cases.
                    if (flags.Contains('<')) arg = last;
                    else if (m.Groups[1].Success) arg = args[int.Parse(m.Groups[1].Value.TrimEnd('$'), CultureInfo.InvariantCulture) - 1];
                    else
                    {
                        if (args == null || next >= args.Length) throw new IllegalArgumentException("Format specifier '" + m.Value + "'");
                        arg = args[next++];
                    }
                    last = arg;
                    string text = convert(char.ToLowerInvariant(conv), arg, flags, prec);
                    if (char.IsUpper(conv)) text = text.ToUpperInvariant();
                    sb.Append(pad(text, width, flags));
                }
                sb.Append(fmt, pos, fmt.Length - pos);
                return sb.ToString();
            }

            private static string pad(string s, int width, string flags)
            {
                if (width <= s.Length) return s;
                if (flags.Contains('-')) return s.PadRight(width);
                if (flags.Contains('0') && s.Length > 0)
                {
                    int signs = s[0] == '-' || s[0] == '+' || s[0] == ' ' || s[0] == '(' ? 1 : 0;
                    if (s.StartsWith("0x") || s.StartsWith("0X")) signs = 2;
                    if (char.IsDigit(s[signs < s.Length ? signs : 0]) || signs > 0)
                        return s.Substring(0, signs) + new string('0', width - s.Length) + s.Substring(signs);
                }
                return s.PadLeft(width);
            }

            private static string convert(char conv, object arg, string flags, int prec)
            {
                switch (conv)
                {
                    case 's':
                    case 'h' when arg == null:
                        string str = arg == null ? "null" : valueOf(arg);
                        return prec >= 0 && prec < str.Length ? str.Substring(0, prec) : str;
                    case 'h': return Integer.toHexString(Object.instancehelper_hashCode(arg));
                    case 'b':
                        string b = arg == null ? "false" : arg is bool x ? valueOf(x) : arg is Boolean jb ? valueOf(jb.booleanValue()) : "true";
                        return prec >= 0 && prec < b.Length ? b.Substring(0, prec) : b;
                    case 'c':
                        if (arg == null) return "null";
                        return arg is Character ch ? ch.charValue().ToString() : arg is char c ? c.ToString() : char.ConvertFromUtf32(global::System.Convert.ToInt32(integral(arg, conv)));
                    case 'd': return arg == null ? "null" : signed(integral(arg, conv).ToString(CultureInfo.InvariantCulture), flags);
                    case 'x':
                    case 'o':
                        if (arg == null) return "null";
                        var v = integral(arg, conv);
                        // A negative java.math.BigInteger falls to the 8-bit case and is wrapped,
                        // so -255 gives "1" here, while Java prints "-ff" for it.
                        if (v.Sign < 0) v += global::System.Numerics.BigInteger.One << (arg is long || arg is Long ? 64 : arg is int || arg is Integer ? 32 : arg is short ? 16 : 8);
                        string digits = conv == 'x' ? v.ToString("x", CultureInfo.InvariantCulture).TrimStart('0') : toOctal(v);
                        if (digits.Length == 0) digits = "0";
                        return (flags.Contains('#') ? (conv == 'x' ? "0x" : "0") : "") + digits;
                    case 'f':
                    case 'e':
                    case 'g':
                    case 'a':
                        if (arg == null) return "null";
                        return floating(conv, toDouble(arg, conv), flags, prec);
                    default:
                        throw new IllegalArgumentException("Conversion = '" + conv + "'");
                }
            }

            private static string toOctal(global::System.Numerics.BigInteger v)
            {
                if (v.IsZero) return "0";
                var sb = new SB();
                while (v > 0) { sb.Insert(0, (char)('0' + (int)(v % 8))); v /= 8; }
                return sb.ToString();
            }

            private static global::System.Numerics.BigInteger integral(object arg, char conv)
            {
                switch (arg)
                {
                    case int i: return i;
                    case long l: return l;
                    case short s: return s;
                    case sbyte sb: return sb;
                    case byte by: return (sbyte)by;
                    case Integer ji: return ji.intValue();
                    case Long jl: return jl.longValue();
                    case Short js: return js.shortValue();
                    case Byte jb: return (sbyte)jb.byteValue();
                    case java.math.BigInteger bi: return bi.asBigInteger();
                    case global::System.Numerics.BigInteger nb: return nb;
                }
                throw new IllegalArgumentException(conv + " != " + Object.instancehelper_getClass(arg).getName());
            }

            private static double toDouble(object arg, char conv)
            {
                switch (arg)
                {
                    case double d: return d;
                    case float f: return f;
                    case decimal m: return (double)m;
                    case Double jd: return jd.doubleValue();
                    case Float jf: return jf.doubleValue();
                }
                throw new IllegalArgumentException(conv + " != " + Object.instancehelper_getClass(arg).getName());
            }

            private static string signed(string s, string flags)
            {
                bool neg = s.StartsWith("-");
                string mag = neg ? s.Substring(1) : s;
                // Grouping always inserts a comma every three digits, while Java's String.format
                // takes the separator from the default locale.
                if (flags.Contains(','))
                {
                    int dot = mag.IndexOf('.');
                    string ip = dot < 0 ? mag : mag.Substring(0, dot), rest = dot < 0 ? "" : mag.Substring(dot);
                    var g = new SB();
                    for (int i = 0; i < ip.Length; i++) { if (i > 0 && (ip.Length - i) % 3 == 0) g.Append(','); g.Append(ip[i]); }
                    mag = g + rest;
                }
                if (neg) return flags.Contains('(') ? "(" + mag + ")" : "-" + mag;
                return (flags.Contains('+') ? "+" : flags.Contains(' ') ? " " : "") + mag;
            }

            private static string floating(char conv, double d, string flags, int prec)
            {
                if (double.IsNaN(d)) return "NaN";
                if (double.IsInfinity(d)) return d > 0 ? (flags.Contains('+') ? "+Infinity" : "Infinity") : (flags.Contains('(') ? "(Infinity)" : "-Infinity");
                // %a prints a round-trip decimal here, while Java's %a prints a hexadecimal
                // floating-point form such as 0x1.0p0.
                if (conv == 'a') return d.ToString("R", CultureInfo.InvariantCulture);
                Double.digits(d.ToString("R", CultureInfo.InvariantCulture), out bool neg, out string digs, out int exp);
                if (d == 0) { digs = "0"; exp = 1; }
                string body;
                if (conv == 'g')
                {
                    int p = prec < 0 ? 6 : prec == 0 ? 1 : prec;
                    double a = global::System.Math.Abs(d);
                    // Fixed or scientific form is chosen from the unrounded value, while Java
                    // decides after rounding to the precision. A value just below 10 to the
                    // precision that rounds up therefore stays fixed here but is scientific in
                    // Java.
                    if (a == 0 || (a >= 1e-4 && a < global::System.Math.Pow(10, p))) body = fixedText(digs, exp, p - exp);
                    else body = sciText(digs, exp, p - 1);
                }
                else if (conv == 'e') body = sciText(digs, exp, prec < 0 ? 6 : prec);
                else body = fixedText(digs, exp, prec < 0 ? 6 : prec);
                if (flags.Contains('#') && prec == 0 && conv == 'f') body += ".";
                return signed((neg ? "-" : "") + body, flags);
            }

            // Keeps `keep` leading digits, rounding half up; a carry past the first digit raises exp.
            private static string round(string digs, ref int exp, int keep)
            {
                if (keep <= 0)
                {
                    bool up = keep == 0 && digs[0] >= '5';
                    exp += up ? 1 : 0;
                    return up ? "1" : "";
                }
                if (keep >= digs.Length) return digs.PadRight(keep, '0');
                var c = digs.Substring(0, keep).ToCharArray();
                if (digs[keep] >= '5')
                {
                    int i = keep - 1;
                    while (i >= 0 && c[i] == '9') c[i--] = '0';
                    if (i < 0) { exp++; return "1" + new string(c, 0, keep - 1); }
                    c[i]++;
                }
                return new string(c);
            }

            private static string fixedText(string digs, int exp, int frac)
            {
                if (frac < 0) frac = 0;
                int e = exp;
                string r = round(digs, ref e, exp + frac);
                if (r.Length == 0) { r = "0"; e = 1; }
                int total = e + frac;
                r = r.PadRight(total > 0 ? total : 0, '0');
                string ip, fp;
                if (e <= 0) { ip = "0"; fp = new string('0', -e) + r; fp = fp.Substring(0, frac); }
                else { ip = r.Substring(0, e); fp = r.Substring(e); }
                return frac == 0 ? ip : ip + "." + fp.PadRight(frac, '0').Substring(0, frac);
            }

            private static string sciText(string digs, int exp, int frac)
            {
                int e = exp;
                string r = round(digs, ref e, frac + 1);
                int x = digs == "0" ? 0 : e - 1;
                string mant = frac == 0 ? r.Substring(0, 1) : r.Substring(0, 1) + "." + r.Substring(1);
                return mant + "e" + (x < 0 ? "-" : "+") + global::System.Math.Abs(x).ToString("00", CultureInfo.InvariantCulture);
            }
        }

        static readonly char[] TrimChars = makeTrimChars();
        static char[] makeTrimChars() { var c = new char[33]; for (int i = 0; i <= 32; i++) c[i] = (char)i; return c; }
    }
}
