// Stand-in for java.time.LocalTime (Java class library).
using System;
using System.Text;
using java.time.format;
using java.time.temporal;

namespace java.time
{
    // A time of day without a date or zone, to the nanosecond.
    public sealed class LocalTime : java.lang.Object, Temporal, java.lang.Comparable, java.io.Serializable.__Interface
    {
        internal const long NanosPerDay = 86400_000_000_000L;
        internal static readonly LocalTime MIDNIGHT = new LocalTime(0);
        private readonly long nanoOfDay;

        private LocalTime(long nanoOfDay) { this.nanoOfDay = nanoOfDay; }

        public static LocalTime of(int hour, int minute, int second, int nanoOfSecond)
        {
            LocalDate.Check("HourOfDay", hour, 0, 23);
            LocalDate.Check("MinuteOfHour", minute, 0, 59);
            LocalDate.Check("SecondOfMinute", second, 0, 59);
            LocalDate.Check("NanoOfSecond", nanoOfSecond, 0, 999_999_999);
            return new LocalTime(((hour * 60L + minute) * 60 + second) * 1000_000_000 + nanoOfSecond);
        }

        /// <summary>
        /// Java's LocalTime.ofNanoOfDay rejects values outside 0 to 86,399,999,999,999 with a
        /// DateTimeException. This stub accepts any long, so an out-of-range value gives getHour of
        /// 24 or more, or negative fields.
        /// </summary>
        internal static LocalTime ofNanoOfDay(long nanoOfDay) => new LocalTime(nanoOfDay);
        public static LocalTime parse(java.lang.CharSequence text) => DateTimeFormatter.Parse(text, r => r.Time());

        internal static LocalTime from(TemporalAccessor temporal) => temporal switch
        {
            LocalTime t => t,
            LocalDateTime t => t.toLocalTime(),
            ZonedDateTime z => z.toLocalTime(),
            _ => throw LocalDate.Unobtainable("LocalTime", temporal),
        };

        public int getHour() => (int)(nanoOfDay / 3600_000_000_000L);
        public int getMinute() => (int)(nanoOfDay / 60_000_000_000L % 60);
        public int getSecond() => (int)(nanoOfDay / 1000_000_000 % 60);
        public int getNano() => (int)(nanoOfDay % 1000_000_000);
        public long toNanoOfDay() => nanoOfDay;

        public LocalTime plus(long amountToAdd, TemporalUnit unit)
        {
            var u = ChronoUnit.Of(unit);
            if (!u.isTimeBased()) throw ChronoUnit.Unsupported(unit);
            return new LocalTime((long)((((Int128)amountToAdd * u.Nanos + nanoOfDay) % NanosPerDay + NanosPerDay) % NanosPerDay));
        }
        Temporal Temporal.plus(long amountToAdd, TemporalUnit unit) => plus(amountToAdd, unit);

        public long until(Temporal endExclusive, TemporalUnit unit)
        {
            var u = ChronoUnit.Of(unit);
            return u.isTimeBased() ? u.Count(Duration.Span(this, endExclusive)) : throw ChronoUnit.Unsupported(unit);
        }

        public LocalTime truncatedTo(TemporalUnit unit)
        {
            if (unit == ChronoUnit.NANOS) return this;
            var d = unit.getDuration();
            if (d.getSeconds() > 86400) throw new UnsupportedTemporalTypeException("Unit is too large to be used for truncation");
            long dur = d.toNanos();
            if (NanosPerDay % dur != 0) throw new UnsupportedTemporalTypeException("Unit must divide into a standard day without remainder");
            return new LocalTime(nanoOfDay / dur * dur);
        }

        public int compareTo(object other) => nanoOfDay.CompareTo(((LocalTime)other).nanoOfDay);
        public override bool equals(object other) => other is LocalTime o && o.nanoOfDay == nanoOfDay;
        public override int hashCode() => (int)(nanoOfDay ^ (long)((ulong)nanoOfDay >> 32));

        // HH:mm, then :ss when seconds or nanoseconds are set, then the fraction in groups of three digits.
        public override string toString()
        {
            var buf = new StringBuilder(getHour().ToString("00")).Append(':').Append(getMinute().ToString("00"));
            if (getSecond() > 0 || getNano() > 0)
            {
                buf.Append(':').Append(getSecond().ToString("00"));
                AppendFraction(buf, getNano());
            }
            return buf.ToString();
        }

        internal static void AppendFraction(StringBuilder buf, int nano)
        {
            if (nano == 0) return;
            buf.Append('.');
            if (nano % 1000_000 == 0) buf.Append((nano / 1000_000).ToString("000"));
            else if (nano % 1000 == 0) buf.Append((nano / 1000).ToString("000000"));
            else buf.Append(nano.ToString("000000000"));
        }
    }
}
