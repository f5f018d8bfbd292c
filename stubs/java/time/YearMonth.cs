// Stand-in for java.time.YearMonth (Java class library).
using System.Text;
using java.time.format;
using java.time.temporal;

namespace java.time
{
    // A year and month such as 2020-03.
    public sealed class YearMonth : java.lang.Object, TemporalAccessor, java.lang.Comparable, java.io.Serializable.__Interface
    {
        private readonly int year, month;

        private YearMonth(int year, int month) { this.year = year; this.month = month; }

        public static YearMonth of(int year, int month)
        {
            LocalDate.Check("Year", year, -999_999_999, 999_999_999);
            LocalDate.Check("MonthOfYear", month, 1, 12);
            return new YearMonth(year, month);
        }

        public static YearMonth parse(java.lang.CharSequence text) => DateTimeFormatter.Parse(text, r => r.YearMonth());

        public int getYear() => year;
        public int getMonthValue() => month;
        public string format(DateTimeFormatter formatter) => formatter.format(this);

        public int compareTo(object other)
        {
            var o = (YearMonth)other;
            int c = year - o.year;
            return c != 0 ? c : month - o.month;
        }

        public override bool equals(object other) => other is YearMonth o && o.year == year && o.month == month;
        public override int hashCode() => year ^ (month << 27);
        public override string toString() => LocalDate.AppendYear(new StringBuilder(), year, false).Append(month < 10 ? "-0" : "-").Append(month).ToString();
    }
}
