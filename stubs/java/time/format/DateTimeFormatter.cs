// Stand-in for java.time.format.DateTimeFormatter (Java class library).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using java.time.temporal;

namespace java.time.format
{
    // Prints dates and times: the ISO formats and letter patterns (y u M L d E a H k K h m s S, quoted text).
    // Also holds the ISO-8601 readers behind the parse methods of the java.time types.
    public sealed class DateTimeFormatter : java.lang.Object
    {
        public static readonly DateTimeFormatter ISO_LOCAL_DATE = new DateTimeFormatter(t => LocalDate.from(t).toString());
        public static readonly DateTimeFormatter ISO_LOCAL_TIME = new DateTimeFormatter(IsoTime);
        public static readonly DateTimeFormatter ISO_LOCAL_DATE_TIME = new DateTimeFormatter(t => LocalDate.from(t) + "T" + IsoTime(t));
        public static readonly DateTimeFormatter ISO_OFFSET_DATE_TIME = new DateTimeFormatter(t => ISO_LOCAL_DATE_TIME.format(t) + ZonedDateTime.from(t).getOffset());
        public static readonly DateTimeFormatter ISO_ZONED_DATE_TIME = new DateTimeFormatter(t =>
            ISO_OFFSET_DATE_TIME.format(t) + (ZonedDateTime.from(t).getZone() is ZoneOffset ? "" : "[" + ZonedDateTime.from(t).getZone() + "]"));
        public static readonly DateTimeFormatter ISO_INSTANT = new DateTimeFormatter(t => Instant.from(t).toString());

        private readonly Func<TemporalAccessor, string> printer;

        private DateTimeFormatter(Func<TemporalAccessor, string> printer) { this.printer = printer; }

        public static DateTimeFormatter ofPattern(string pattern) => ofPattern(pattern, null);

        public static DateTimeFormatter ofPattern(string pattern, java.util.Locale locale)
        {
            // A null locale (and the one-argument ofPattern) takes the current .NET culture here,
            // whereas Java's ofPattern with a locale throws NullPointerException for null.
            var names = Culture(locale).DateTimeFormat;
            var parts = new List<Func<TemporalAccessor, string>>();
            for (int i = 0; i < pattern.Length;)
            {
                char c = pattern[i];
                int n = 1;
                if (c == '\'')
                {
                    var lit = new StringBuilder();
                    for (n = 1; ; n++)
                    {
                        if (i + n >= pattern.Length) throw new java.lang.IllegalArgumentException("Pattern ends with an incomplete string literal: " + pattern);
                        if (pattern[i + n] != '\'') lit.Append(pattern[i + n]);
                        else if (i + n + 1 < pattern.Length && pattern[i + n + 1] == '\'') lit.Append(pattern[++n + i]);
                        else break;
                    }
                    string text = n == 1 ? "'" : lit.ToString();
                    parts.Add(_ => text);
                    i += n + 1;
                    continue;
                }
                if (!char.IsAsciiLetter(c))
                {
                    if (c is '{' or '}' or '#') throw new java.lang.IllegalArgumentException("Pattern includes reserved character: '" + c + "'");
                    if (c is '[' or ']') throw new java.lang.IllegalArgumentException("Optional sections are not supported here: " + pattern);
                    parts.Add(_ => c.ToString());
                    i++;
                    continue;
                }
                while (i + n < pattern.Length && pattern[i + n] == c) n++;
                // No letter count is checked here, whereas Java rejects more than two of d, H, k,
                // K, h, m or s, more than one a, more than five of M, L or E, and more than nine
                // S.
                parts.Add(Letter(c, n, names));
                i += n;
            }
            return new DateTimeFormatter(t => string.Concat(parts.Select(p => p(t))));
        }

        /// <summary>
        /// No null check: Java throws NullPointerException for a null temporal, while here a letter
        /// pattern fails in Get with UnsupportedTemporalTypeException and a pattern of only
        /// literals returns its text.
        /// </summary>
        public string format(TemporalAccessor temporal) => printer(temporal);

        private static Func<TemporalAccessor, string> Letter(char c, int n, DateTimeFormatInfo names)
        {
            Func<TemporalAccessor, string> Num(string field, Func<long, long> map = null) => t =>
            {
                long v = Get(t, field);
                v = map == null ? v : map(v);
                return (v < 0 ? "-" : "") + Math.Abs(v).ToString(new string('0', n));
            };
            Func<TemporalAccessor, string> Text(string field, string[] shortNames, string[] fullNames, int shift) => t =>
            {
                string name = (n >= 4 ? fullNames : shortNames)[(Get(t, field) + shift) % (shortNames.Length == 13 ? 12 : 7)];
                return n == 5 ? name.Substring(0, 1) : name;
            };
            switch (c)
            {
                case 'y': case 'u':
                    // Both y and u print the proleptic year here, whereas Java's y is the year of
                    // era, so years before 1 print differently there (year 0 as 1).
                    return n == 2 ? t => (Math.Abs(Get(t, "Year")) % 100).ToString("00") : Num("Year");
                case 'M': case 'L':
                    // Month and day names and the AM/PM text come from .NET culture data, which
                    // can differ from the text Java's locale data gives.
                    return n <= 2 ? Num("MonthOfYear") : c == 'M' ? Text("MonthOfYear", names.AbbreviatedMonthGenitiveNames, names.MonthGenitiveNames, -1)
                        : Text("MonthOfYear", names.AbbreviatedMonthNames, names.MonthNames, -1);
                case 'd': return Num("DayOfMonth");
                case 'E': return Text("DayOfWeek", names.AbbreviatedDayNames, names.DayNames, 0);
                case 'a': return t => Get(t, "HourOfDay") < 12 ? names.AMDesignator : names.PMDesignator;
                case 'H': return Num("HourOfDay");
                case 'k': return Num("HourOfDay", h => h == 0 ? 24 : h);
                case 'K': return Num("HourOfDay", h => h % 12);
                case 'h': return Num("HourOfDay", h => h % 12 == 0 ? 12 : h % 12);
                case 'm': return Num("MinuteOfHour");
                case 's': return Num("SecondOfMinute");
                case 'S': return t => Get(t, "NanoOfSecond").ToString("000000000").Substring(0, Math.Min(n, 9));
                default: throw new java.lang.IllegalArgumentException("Unknown pattern letter: " + c);
            }
        }

        // A field of a date/time object; DayOfWeek counts Monday as 1 and Sunday as 7.
        private static long Get(TemporalAccessor t, string field)
        {
            // Fields are read only from LocalDate, LocalDateTime, ZonedDateTime, LocalTime,
            // YearMonth, Month and DayOfWeek, and any other accessor gets
            // UnsupportedTemporalTypeException, whereas Java reads whatever fields the accessor
            // supports.
            LocalDate d = t switch { LocalDate x => x, LocalDateTime x => x.toLocalDate(), ZonedDateTime x => x.toLocalDate(), _ => null };
            LocalTime time = t switch { LocalTime x => x, LocalDateTime x => x.toLocalTime(), ZonedDateTime x => x.toLocalTime(), _ => null };
            long? v = field switch
            {
                "Year" => d?.getYear() ?? (t as YearMonth)?.getYear(),
                "MonthOfYear" => d?.getMonthValue() ?? (t as YearMonth)?.getMonthValue() ?? (t as Month)?.getValue(),
                "DayOfMonth" => d?.getDayOfMonth(),
                "DayOfWeek" => d?.getDayOfWeek().getValue() ?? (t as DayOfWeek)?.getValue(),
                "HourOfDay" => time?.getHour(),
                "MinuteOfHour" => time?.getMinute(),
                "SecondOfMinute" => time?.getSecond(),
                "NanoOfSecond" => time?.getNano(),
                _ => null,
            };
            return v ?? throw new UnsupportedTemporalTypeException("Unsupported field: " + field);
        }

        // Java falls back to the default locale for a language it does not know (such as "de_de").
        private static CultureInfo Culture(java.util.Locale locale)
        {
            string lang = locale?.getLanguage() ?? "", country = locale?.getCountry() ?? "";
            if (lang.Length < 2 || lang.Length > 3 || !lang.All(char.IsAsciiLetter)) return CultureInfo.CurrentCulture;
            try { return CultureInfo.GetCultureInfo(country.Length > 0 ? lang + "-" + country : lang); }
            catch (CultureNotFoundException) { return CultureInfo.CurrentCulture; }
        }

        // ISO_LOCAL_TIME prints the seconds always and the fraction without trailing zeros.
        private static string IsoTime(TemporalAccessor t)
        {
            var time = LocalTime.from(t);
            var s = time.getHour().ToString("00") + ":" + time.getMinute().ToString("00") + ":" + time.getSecond().ToString("00");
            return time.getNano() == 0 ? s : s + "." + time.getNano().ToString("000000000").TrimEnd('0');
        }

        // Runs an ISO-8601 reader over the whole text, with Java's messages for text it cannot read.
        internal static T Parse<T>(java.lang.CharSequence chars, Func<Reader, T> read)
        {
            string text = chars.toString() ?? throw new java.lang.NullPointerException("text");
            var r = new Reader(text);
            try
            {
                T value = read(r);
                if (r.Pos < text.Length) throw new DateTimeParseException("Text '" + text + "' could not be parsed, unparsed text found at index " + r.Pos, text, r.Pos);
                return value;
            }
            catch (Reader.Mismatch e)
            {
                throw new DateTimeParseException("Text '" + text + "' could not be parsed at index " + e.Index, text, e.Index);
            }
            catch (DateTimeException e) when (e is not DateTimeParseException)
            {
                throw new DateTimeParseException("Text '" + text + "' could not be parsed: " + e.Message, text, 0, e);
            }
        }

        internal static Instant ParseInstant(java.lang.CharSequence text) => Parse(text, r => r.Instant());

        internal sealed class Reader
        {
            internal sealed class Mismatch : Exception { internal int Index; }

            private readonly string s;
            internal int Pos;

            internal Reader(string s) { this.s = s; }

            private Mismatch Fail() => new Mismatch { Index = Pos };
            private bool At(char c) => Pos < s.Length && char.ToUpperInvariant(s[Pos]) == c;
            private void Expect(char c) { if (!At(c)) throw Fail(); Pos++; }

            private int Digits(int min, int max)
            {
                int start = Pos, v = 0;
                while (Pos < s.Length && Pos - start < max && char.IsAsciiDigit(s[Pos])) v = v * 10 + s[Pos++] - '0';
                if (Pos - start < min) { Pos = start; throw Fail(); }
                return v;
            }

            // Four digits, or a sign and up to ten; '+' only when more than four follow.
            private int Year()
            {
                int start = Pos;
                bool plus = At('+'), minus = At('-');
                if (plus || minus) Pos++;
                int digitsAt = Pos;
                long v = 0;
                while (Pos < s.Length && Pos - digitsAt < 10 && char.IsAsciiDigit(s[Pos])) v = v * 10 + s[Pos++] - '0';
                int len = Pos - digitsAt;
                if (len < 4 || (plus && len <= 4) || (!plus && !minus && len > 4) || (minus && v == 0)) { Pos = start; throw Fail(); }
                LocalDate.Check("Year", minus ? -v : v, -999_999_999, 999_999_999);
                return (int)(minus ? -v : v);
            }

            internal YearMonth YearMonth()
            {
                int y = Year();
                Expect('-');
                return java.time.YearMonth.of(y, Digits(2, 2));
            }

            internal LocalDate Date()
            {
                var ym = YearMonth();
                Expect('-');
                return LocalDate.of(ym.getYear(), ym.getMonthValue(), Digits(2, 2));
            }

            private int[] HourMinuteSecondNano(bool secondsRequired)
            {
                int h = Digits(2, 2), sec = 0, nano = 0;
                Expect(':');
                int m = Digits(2, 2);
                if (secondsRequired || At(':'))
                {
                    Expect(':');
                    sec = Digits(2, 2);
                    if (At('.'))
                    {
                        Pos++;
                        int at = Pos;
                        nano = Digits(0, 9);
                        for (int i = Pos - at; i < 9; i++) nano *= 10;
                    }
                }
                return new[] { h, m, sec, nano };
            }

            internal LocalTime Time()
            {
                var f = HourMinuteSecondNano(false);
                return LocalTime.of(f[0], f[1], f[2], f[3]);
            }

            internal LocalDateTime DateTime()
            {
                var date = Date();
                Expect('T');
                return LocalDateTime.of(date, Time());
            }

            // Z, or +hh:mm or +hh:mm:ss (or with '-').
            private ZoneOffset Offset()
            {
                if (At('Z')) { Pos++; return ZoneOffset.UTC; }
                if (!At('+') && !At('-')) throw Fail();
                int sign = s[Pos++] == '-' ? -1 : 1, h = Digits(2, 2);
                Expect(':');
                int m = Digits(2, 2), sec = 0;
                if (At(':')) { Pos++; sec = Digits(2, 2); }
                if (h > 18 || m > 59 || sec > 59) throw new DateTimeException("Zone offset not in valid range: -18:00 to +18:00");
                return ZoneOffset.ofTotalSeconds(sign * (h * 3600 + m * 60 + sec));
            }

            // ISO_ZONED_DATE_TIME: the offset fixes the instant, the bracketed zone (if any) the rules.
            internal ZonedDateTime Zoned()
            {
                var local = DateTime();
                var offset = Offset();
                ZoneId zone = offset;
                if (At('['))
                {
                    // An id that is not known leaves the bracket unread, as Java's optional section does.
                    int close = s.IndexOf(']', Pos);
                    if (close > 0)
                        try { zone = ZoneId.of(s.Substring(Pos + 1, close - Pos - 1)); Pos = close + 1; }
                        catch (DateTimeException) { }
                }
                return ZonedDateTime.ofInstant(java.time.Instant.ofEpochSecond(local.ToEpochSecond(offset), local.toLocalTime().getNano()), zone);
            }

            // ISO_INSTANT: seconds required, 24:00:00 is the next midnight and a leap second 60 reads as 59.
            internal Instant Instant()
            {
                int start = Pos;
                LocalDate date;
                try { date = Date(); }
                catch (DateTimeException) { Pos = start; throw Fail(); }
                Expect('T');
                var f = HourMinuteSecondNano(true);
                var offset = Offset();
                bool endOfDay = f[0] == 24 && f[1] == 0 && f[2] == 0 && f[3] == 0;
                // A seconds value of 60 becomes 59 at any hour and minute, whereas Java takes it
                // as a leap second only at 23:59:60 and fails to parse it elsewhere.
                var time = LocalTime.of(endOfDay ? 0 : f[0], f[1], f[2] == 60 ? 59 : f[2], f[3]);
                var local = LocalDateTime.of(endOfDay ? date.plusDays(1) : date, time);
                return java.time.Instant.ofEpochSecond(local.ToEpochSecond(offset), f[3]);
            }
        }
    }
}
