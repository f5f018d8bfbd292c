// Stand-in for java.time.LocalDateTime (Java class library).
using System;
using java.time.format;
using java.time.temporal;

namespace java.time
{
    // A date and time of day without a zone.
    public sealed class LocalDateTime : java.lang.Object, Temporal, java.lang.Comparable, java.io.Serializable.__Interface
    {
        private readonly LocalDate date;
        private readonly LocalTime time;

        private LocalDateTime(LocalDate date, LocalTime time) { this.date = date; this.time = time; }

        internal static LocalDateTime of(LocalDate date, LocalTime time) => new LocalDateTime(date, time);
        public static LocalDateTime of(int year, Month month, int dayOfMonth, int hour, int minute, int second, int nanoOfSecond) =>
            of(year, month.getValue(), dayOfMonth, hour, minute, second, nanoOfSecond);
        public static LocalDateTime of(int year, int month, int dayOfMonth, int hour, int minute, int second, int nanoOfSecond) =>
            new LocalDateTime(LocalDate.of(year, month, dayOfMonth), LocalTime.of(hour, minute, second, nanoOfSecond));

        public static LocalDateTime ofInstant(Instant instant, ZoneId zone) =>
            ofEpochSecond(instant.getEpochSecond(), instant.getNano(), zone.OffsetAt(instant.getEpochSecond()));

        /// <summary>
        /// Java's ofEpochSecond rejects a nanoOfSecond outside 0 to 999,999,999 with a
        /// DateTimeException. Here it goes unchecked into ofNanoOfDay, so secs 86,399 with
        /// nanoOfSecond 1,000,000,000 gives a nano-of-day of 86,400,000,000,000 and an hour of 24.
        /// </summary>
        public static LocalDateTime ofEpochSecond(long epochSecond, int nanoOfSecond, ZoneOffset offset)
        {
            long localSecond = epochSecond + offset.getTotalSeconds();
            long days = Math.DivRem(localSecond, 86400L, out long secs);
            if (secs < 0) { days--; secs += 86400; }
            return new LocalDateTime(LocalDate.ofEpochDay(days), LocalTime.ofNanoOfDay(secs * 1000_000_000 + nanoOfSecond));
        }

        public static LocalDateTime parse(java.lang.CharSequence text) => DateTimeFormatter.Parse(text, r => r.DateTime());

        internal static LocalDateTime from(TemporalAccessor temporal) => temporal switch
        {
            LocalDateTime t => t,
            ZonedDateTime z => z.toLocalDateTime(),
            _ => throw LocalDate.Unobtainable("LocalDateTime", temporal),
        };

        public LocalDate toLocalDate() => date;
        public LocalTime toLocalTime() => time;
        public int getYear() => date.getYear();
        public Month getMonth() => date.getMonth();
        public int getMonthValue() => date.getMonthValue();
        public int getDayOfMonth() => date.getDayOfMonth();
        public DayOfWeek getDayOfWeek() => date.getDayOfWeek();
        public int getHour() => time.getHour();

        public string format(DateTimeFormatter formatter) => formatter.format(this);

        public LocalDateTime plus(long amountToAdd, TemporalUnit unit) =>
            ChronoUnit.Of(unit).isTimeBased() ? FromNanos(Nanos128 + (Int128)amountToAdd * ChronoUnit.Of(unit).Nanos) : new LocalDateTime(date.plus(amountToAdd, unit), time);
        Temporal Temporal.plus(long amountToAdd, TemporalUnit unit) => plus(amountToAdd, unit);

        public long until(Temporal endExclusive, TemporalUnit unit)
        {
            var u = ChronoUnit.Of(unit);
            if (u.isTimeBased()) return u.Count(Duration.Span(this, endExclusive));
            var end = from(endExclusive);
            var endDate = end.date;
            if (endDate.isAfter(date) && end.time.compareTo(time) < 0) endDate = endDate.minusDays(1);
            else if (endDate.isBefore(date) && end.time.compareTo(time) > 0) endDate = endDate.plusDays(1);
            return date.until(endDate, unit);
        }

        public LocalDateTime truncatedTo(TemporalUnit unit) => new LocalDateTime(date, time.truncatedTo(unit));

        // Nanoseconds from 1970-01-01T00:00 read as if it were UTC.
        internal Int128 Nanos128 => (Int128)date.toEpochDay() * LocalTime.NanosPerDay + time.toNanoOfDay();
        internal long ToEpochSecond(ZoneOffset offset) => date.toEpochDay() * 86400 + time.toNanoOfDay() / 1000_000_000 - offset.getTotalSeconds();
        private static LocalDateTime FromNanos(Int128 nanos)
        {
            var d = Duration.Of(nanos);
            return ofEpochSecond(d.getSeconds(), d.getNano(), ZoneOffset.UTC);
        }

        public int compareTo(object other)
        {
            var o = (LocalDateTime)other;
            int c = date.compareTo(o.date);
            return c != 0 ? c : time.compareTo(o.time);
        }

        public override bool equals(object other) => other is LocalDateTime o && o.date.equals(date) && o.time.equals(time);
        public override int hashCode() => date.hashCode() ^ time.hashCode();
        public override string toString() => date.toString() + "T" + time.toString();
    }
}
