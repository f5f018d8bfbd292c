// Stand-in for java.time.LocalDate (Java class library).
using System;
using System.Text;
using java.time.chrono;
using java.time.format;
using java.time.temporal;

namespace java.time
{
    // A date in the ISO calendar (proleptic Gregorian), years -999,999,999 to 999,999,999.
    public sealed class LocalDate : java.lang.Object, ChronoLocalDate, java.lang.Comparable, java.io.Serializable.__Interface
    {
        private const long Days0000To1970 = 146097 * 5L - (30L * 365L + 7L), DaysPerCycle = 146097;
        private readonly int year;
        private readonly int month, day;

        private LocalDate(int year, int month, int day) { this.year = year; this.month = month; this.day = day; }

        public static LocalDate now() => Instant.now().atZone(ZoneId.systemDefault()).toLocalDate();

        public static LocalDate of(int year, int month, int dayOfMonth)
        {
            Check("Year", year, -999_999_999, 999_999_999);
            Check("MonthOfYear", month, 1, 12);
            Check("DayOfMonth", dayOfMonth, 1, 31);
            if (dayOfMonth > LengthOfMonth(year, month))
                throw new DateTimeException(dayOfMonth == 29 ? "Invalid date 'February 29' as '" + year + "' is not a leap year"
                    : "Invalid date '" + Month.of(month).name() + " " + dayOfMonth + "'");
            return new LocalDate(year, month, dayOfMonth);
        }

        public static LocalDate ofEpochDay(long epochDay)
        {
            long zeroDay = epochDay + Days0000To1970 - 60, adjust = 0;
            if (zeroDay < 0)
            {
                long adjustCycles = (zeroDay + 1) / DaysPerCycle - 1;
                adjust = adjustCycles * 400;
                zeroDay += -adjustCycles * DaysPerCycle;
            }
            long yearEst = (400 * zeroDay + 591) / DaysPerCycle;
            long doyEst = zeroDay - (365 * yearEst + yearEst / 4 - yearEst / 100 + yearEst / 400);
            if (doyEst < 0)
            {
                yearEst--;
                doyEst = zeroDay - (365 * yearEst + yearEst / 4 - yearEst / 100 + yearEst / 400);
            }
            yearEst += adjust;
            int marchDoy0 = (int)doyEst, marchMonth0 = (marchDoy0 * 5 + 2) / 153;
            int m = (marchMonth0 + 2) % 12 + 1, dom = marchDoy0 - (marchMonth0 * 306 + 5) / 10 + 1;
            yearEst += marchMonth0 / 10;
            Check("Year", yearEst, -999_999_999, 999_999_999);
            return new LocalDate((int)yearEst, m, dom);
        }

        public static LocalDate parse(java.lang.CharSequence text) => DateTimeFormatter.Parse(text, r => r.Date());

        /// <summary>
        /// Only LocalDate, LocalDateTime and ZonedDateTime are accepted here, and anything else
        /// throws the Unobtainable exception. Java's LocalDate.from works through the local-date
        /// query, so it also accepts other accessors that carry a date, such as an OffsetDateTime.
        /// </summary>
        internal static LocalDate from(TemporalAccessor temporal) => temporal switch
        {
            LocalDate d => d,
            LocalDateTime t => t.toLocalDate(),
            ZonedDateTime z => z.toLocalDate(),
            _ => throw Unobtainable("LocalDate", temporal),
        };

        internal static DateTimeException Unobtainable(string type, TemporalAccessor temporal) =>
            new DateTimeException("Unable to obtain " + type + " from TemporalAccessor: " + temporal + " of type " + temporal?.GetType().FullName);

        internal static void Check(string field, long value, long min, long max)
        {
            if (value < min || value > max) throw new DateTimeException("Invalid value for " + field + " (valid values " + min + " - " + max + "): " + value);
        }

        internal static bool IsLeap(long year) => (year & 3) == 0 && (year % 100 != 0 || year % 400 == 0);
        internal static int LengthOfMonth(long year, int month) => month == 2 ? (IsLeap(year) ? 29 : 28) : month is 4 or 6 or 9 or 11 ? 30 : 31;

        public int getYear() => year;
        public int getMonthValue() => month;
        public Month getMonth() => Month.of(month);
        public int getDayOfMonth() => day;
        public DayOfWeek getDayOfWeek() => DayOfWeek.of((int)(((toEpochDay() + 3) % 7 + 7) % 7) + 1);

        public long toEpochDay()
        {
            long y = year, total = 365 * y;
            if (y >= 0) total += (y + 3) / 4 - (y + 99) / 100 + (y + 399) / 400;
            else total -= y / -4 - y / -100 + y / -400;
            total += (367 * month - 362) / 12 + day - 1;
            if (month > 2) total -= IsLeap(year) ? 1 : 2;
            return total - Days0000To1970;
        }

        public LocalDate plusDays(long daysToAdd) => AddDays(daysToAdd);
        public LocalDate minusDays(long daysToSubtract) => AddDays(-(Int128)daysToSubtract);
        private LocalDate AddDays(Int128 days) => days == 0 ? this : ofEpochDay(Duration.ToLong(toEpochDay() + days));

        internal LocalDate PlusMonths(long monthsToAdd)
        {
            if (monthsToAdd == 0) return this;
            long calc = Duration.ToLong((Int128)ProlepticMonth + monthsToAdd);
            long y = Math.DivRem(calc, 12L, out long r);
            if (r < 0) { y--; r += 12; }
            Check("Year", y, -999_999_999, 999_999_999);
            int m = (int)r + 1;
            return new LocalDate((int)y, m, Math.Min(day, LengthOfMonth(y, m)));
        }

        private long ProlepticMonth => year * 12L + month - 1;

        public LocalDate plus(long amountToAdd, TemporalUnit unit)
        {
            var u = ChronoUnit.Of(unit);
            if (u.Days > 0) return AddDays((Int128)amountToAdd * u.Days);
            if (u.Months > 0) return PlusMonths(Duration.Mul(amountToAdd, u.Months));
            throw ChronoUnit.Unsupported(unit);
        }
        Temporal Temporal.plus(long amountToAdd, TemporalUnit unit) => plus(amountToAdd, unit);

        public long until(Temporal endExclusive, TemporalUnit unit)
        {
            var end = from(endExclusive);
            var u = ChronoUnit.Of(unit);
            if (u.Days > 0) return (end.toEpochDay() - toEpochDay()) / u.Days;
            if (u.Months > 0) return ((end.ProlepticMonth * 32L + end.day) - (ProlepticMonth * 32L + day)) / 32 / u.Months;
            throw ChronoUnit.Unsupported(unit);
        }

        public bool isBefore(ChronoLocalDate other) => toEpochDay() < other.toEpochDay();
        public bool isAfter(ChronoLocalDate other) => toEpochDay() > other.toEpochDay();
        public bool isEqual(ChronoLocalDate other) => toEpochDay() == other.toEpochDay();

        public int compareTo(object other)
        {
            var o = (LocalDate)other;
            int c = year - o.year;
            return c != 0 ? c : (c = month - o.month) != 0 ? c : day - o.day;
        }

        public override bool equals(object other) => other is LocalDate o && o.year == year && o.month == month && o.day == day;
        public override int hashCode() => (int)(year & 0xFFFFF800) ^ ((year << 11) + (month << 6) + day);

        public override string toString() => AppendYear(new StringBuilder(), year, true).Append(month < 10 ? "-0" : "-").Append(month)
            .Append(day < 10 ? "-0" : "-").Append(day).ToString();

        // Four digits at least, a sign for negative years and (if asked) '+' past 9999, as Java prints years.
        internal static StringBuilder AppendYear(StringBuilder buf, int year, bool plusAbove9999)
        {
            if (Math.Abs(year) < 1000) return buf.Append(year < 0 ? "-" : "").Append(Math.Abs(year).ToString("0000"));
            return buf.Append(plusAbove9999 && year > 9999 ? "+" : "").Append(year);
        }
    }
}
