// Stand-in for java.text.SimpleDateFormat (Java class library): formats in the default time zone.
using System.Text;

namespace java.text
{
    public class SimpleDateFormat : DateFormat
    {
        private readonly string pattern;
        private readonly System.TimeZoneInfo zone = System.TimeZoneInfo.Local;

        /// <summary>
        /// The default pattern is fixed here; Java takes the default locale's short date and time
        /// pattern.
        /// </summary>
        public SimpleDateFormat() : this("dd.MM.yy HH:mm") { }
        /// <summary>
        /// Illegal letters and unterminated quotes only throw when format runs; Java's constructor
        /// rejects them.
        /// </summary>
        public SimpleDateFormat(string pattern)
        {
            this.pattern = pattern ?? throw new java.lang.NullPointerException();
        }


        public override string format(java.util.Date date)
        {
            var utc = System.DateTimeOffset.FromUnixTimeMilliseconds(date.getTime());
            var t = System.TimeZoneInfo.ConvertTime(utc, zone);
            var sb = new StringBuilder();
            for (int i = 0; i < pattern.Length;)
            {
                char c = pattern[i];
                if (c == '\'')
                {
                    int j = pattern.IndexOf('\'', i + 1);
                    if (j == i + 1) { sb.Append('\''); i += 2; continue; }
                    if (j < 0) throw new java.lang.IllegalArgumentException("Unterminated quote");
                    sb.Append(pattern, i + 1, j - i - 1);
                    i = j + 1;
                    continue;
                }
                if (!(c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z')) { sb.Append(c); i++; continue; }
                int n = 1;
                while (i + n < pattern.Length && pattern[i + n] == c) n++;
                sb.Append(field(c, n, t));
                i += n;
            }
            return sb.ToString();
        }

        private static string num(long v, int width) => v.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(width, '0');

        private static string field(char c, int n, System.DateTimeOffset t)
        {
            var en = System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat;
            switch (c)
            {
                case 'G': return t.Year > 0 ? "AD" : "BC";
                // A repeated u formats the year here; Java's u is always the day number of the
                // week.
                case 'y': case 'u' when n != 1: return n == 2 ? num(t.Year % 100, 2) : num(t.Year, n);
                case 'M': case 'L': return n >= 4 ? en.GetMonthName(t.Month) : n == 3 ? en.GetAbbreviatedMonthName(t.Month) : num(t.Month, n);
                case 'd': return num(t.Day, n);
                case 'D': return num(t.DayOfYear, n);
                case 'E': return n >= 4 ? t.DayOfWeek.ToString() : t.DayOfWeek.ToString().Substring(0, 3);
                case 'u': return num(t.DayOfWeek == System.DayOfWeek.Sunday ? 7 : (int)t.DayOfWeek, n);
                case 'a': return t.Hour < 12 ? "AM" : "PM";
                case 'H': return num(t.Hour, n);
                case 'k': return num(t.Hour == 0 ? 24 : t.Hour, n);
                case 'K': return num(t.Hour % 12, n);
                case 'h': return num(t.Hour % 12 == 0 ? 12 : t.Hour % 12, n);
                case 'm': return num(t.Minute, n);
                case 's': return num(t.Second, n);
                case 'S': return num(t.Millisecond, n);
                case 'Z': return (t.Offset < System.TimeSpan.Zero ? "-" : "+") + System.Math.Abs(t.Offset.Hours).ToString("00") + System.Math.Abs(t.Offset.Minutes).ToString("00");
                case 'X':
                    if (t.Offset == System.TimeSpan.Zero) return "Z";
                    string sign = t.Offset < System.TimeSpan.Zero ? "-" : "+";
                    string hh = System.Math.Abs(t.Offset.Hours).ToString("00"), mm = System.Math.Abs(t.Offset.Minutes).ToString("00");
                    return n == 1 ? sign + hh : n == 2 ? sign + hh + mm : sign + hh + ":" + mm;
                // This gives a GMT offset such as GMT+01:00, where Java prints the zone's name,
                // such as PST.
                case 'z': return "GMT" + (t.Offset < System.TimeSpan.Zero ? "-" : "+") + System.Math.Abs(t.Offset.Hours).ToString("00") + ":" + System.Math.Abs(t.Offset.Minutes).ToString("00");
                default: throw new java.lang.IllegalArgumentException("Illegal pattern character '" + c + "'");
            }
        }
    }
}
