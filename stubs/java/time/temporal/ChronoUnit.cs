// Stand-in for java.time.temporal.ChronoUnit (Java class library).
using System;

namespace java.time.temporal
{
    /// <summary>
    /// This ChronoUnit has no isDurationEstimated or addTo method, unlike Java's ChronoUnit, which
    /// has both.
    /// </summary>
    public sealed class ChronoUnit : java.lang.Enum, TemporalUnit
    {
        public static readonly ChronoUnit NANOS = new ChronoUnit("NANOS", 0, "Nanos", Duration.ofNanos(1));
        public static readonly ChronoUnit MICROS = new ChronoUnit("MICROS", 1, "Micros", Duration.ofNanos(1000));
        public static readonly ChronoUnit MILLIS = new ChronoUnit("MILLIS", 2, "Millis", Duration.ofNanos(1000_000));
        public static readonly ChronoUnit SECONDS = new ChronoUnit("SECONDS", 3, "Seconds", Duration.ofSeconds(1));
        public static readonly ChronoUnit MINUTES = new ChronoUnit("MINUTES", 4, "Minutes", Duration.ofSeconds(60));
        public static readonly ChronoUnit HOURS = new ChronoUnit("HOURS", 5, "Hours", Duration.ofSeconds(3600));
        public static readonly ChronoUnit HALF_DAYS = new ChronoUnit("HALF_DAYS", 6, "HalfDays", Duration.ofSeconds(43200));
        public static readonly ChronoUnit DAYS = new ChronoUnit("DAYS", 7, "Days", Duration.ofSeconds(86400), days: 1);
        public static readonly ChronoUnit WEEKS = new ChronoUnit("WEEKS", 8, "Weeks", Duration.ofSeconds(7 * 86400L), days: 7);
        public static readonly ChronoUnit MONTHS = new ChronoUnit("MONTHS", 9, "Months", Duration.ofSeconds(31556952L / 12), months: 1);
        public static readonly ChronoUnit YEARS = new ChronoUnit("YEARS", 10, "Years", Duration.ofSeconds(31556952L), months: 12);
        public static readonly ChronoUnit DECADES = new ChronoUnit("DECADES", 11, "Decades", Duration.ofSeconds(31556952L * 10L), months: 120);
        public static readonly ChronoUnit CENTURIES = new ChronoUnit("CENTURIES", 12, "Centuries", Duration.ofSeconds(31556952L * 100L), months: 1200);
        public static readonly ChronoUnit MILLENNIA = new ChronoUnit("MILLENNIA", 13, "Millennia", Duration.ofSeconds(31556952L * 1000L), months: 12000);
        public static readonly ChronoUnit ERAS = new ChronoUnit("ERAS", 14, "Eras", Duration.ofSeconds(31556952L * 1000_000_000L));
        public static readonly ChronoUnit FOREVER = new ChronoUnit("FOREVER", 15, "Forever", Duration.ofSeconds(long.MaxValue, 999_999_999));

        private readonly string display;
        private readonly Duration duration;
        // Date-based units that a date can add and count: a number of days or of months.
        internal readonly int Days, Months;

        private ChronoUnit(string name, int ordinal, string display, Duration duration, int days = 0, int months = 0) : base(name, ordinal)
        {
            this.display = display;
            this.duration = duration;
            Days = days;
            Months = months;
        }

        public Duration getDuration() => duration;
        public bool isDateBased() => ordinal() >= DAYS.ordinal() && this != FOREVER;
        public bool isTimeBased() => ordinal() < DAYS.ordinal();
        public long between(Temporal temporal1Inclusive, Temporal temporal2Exclusive) => temporal1Inclusive.until(temporal2Exclusive, this);
        public override string toString() => display;

        // Length in nanoseconds of a unit of at most a day (DAYS counted as 24 hours, as Instant does).
        internal long Nanos => ordinal() <= DAYS.ordinal() ? (long)duration.Nanos128 : throw Unsupported(this);

        // Whole units in a span of nanoseconds, truncated towards zero.
        internal long Count(Int128 nanos) => Duration.ToLong(nanos / Nanos);

        internal static ChronoUnit Of(TemporalUnit unit) => unit as ChronoUnit ?? throw Unsupported(unit);
        internal static UnsupportedTemporalTypeException Unsupported(TemporalUnit unit) => new UnsupportedTemporalTypeException("Unsupported unit: " + unit);
    }
}
