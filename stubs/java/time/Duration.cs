// Stand-in for java.time.Duration (Java class library).
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using java.time.format;
using java.time.temporal;

namespace java.time
{
    // A signed span of seconds plus 0..999,999,999 nanoseconds, as in Java.
    public sealed class Duration : java.lang.Object, TemporalAmount, java.lang.Comparable, java.io.Serializable.__Interface
    {
        public static readonly Duration ZERO = new Duration(0, 0);
        private const long NanosPerSecond = 1000_000_000L;
        private static readonly Regex Pattern = new Regex(
            "^([-+]?)P(?:([-+]?[0-9]+)D)?(T(?:([-+]?[0-9]+)H)?(?:([-+]?[0-9]+)M)?(?:([-+]?[0-9]+)(?:[.,]([0-9]{0,9}))?S)?)?\\z",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        private readonly long seconds;
        private readonly int nanos;

        private Duration(long seconds, int nanos) { this.seconds = seconds; this.nanos = nanos; }

        public static Duration ofDays(long days) => ofSeconds(Mul(days, 86400));
        public static Duration ofHours(long hours) => ofSeconds(Mul(hours, 3600));
        public static Duration ofMinutes(long minutes) => ofSeconds(Mul(minutes, 60));
        public static Duration ofSeconds(long seconds) => seconds == 0 ? ZERO : new Duration(seconds, 0);
        public static Duration ofSeconds(long seconds, long nanoAdjustment) => Of((Int128)seconds * NanosPerSecond + nanoAdjustment);
        public static Duration ofMillis(long millis) => Of((Int128)millis * 1000_000);
        public static Duration ofNanos(long nanos) => Of(nanos);

        /// <summary>
        /// Only Instant, ZonedDateTime, LocalDateTime and LocalTime starts are handled; Java
        /// accepts any start whose until supports nanoseconds or seconds, such as OffsetDateTime.
        /// </summary>
        public static Duration between(Temporal startInclusive, Temporal endExclusive) => Of(Span(startInclusive, endExclusive));

        public static Duration parse(java.lang.CharSequence chars)
        {
            string text = chars.toString();
            var m = Pattern.Match(text);
            if (m.Success && m.Groups[3].Value != "T" && (m.Groups[2].Success || m.Groups[4].Success || m.Groups[5].Success || m.Groups[6].Success))
            {
                Int128 n = (Field(text, m.Groups[2], 86400, "days") + Field(text, m.Groups[4], 3600, "hours")
                    + Field(text, m.Groups[5], 60, "minutes") + Field(text, m.Groups[6], 1, "seconds")) * NanosPerSecond;
                if (m.Groups[7].Length > 0)
                {
                    long frac = long.Parse(m.Groups[7].Value.PadRight(9, '0'));
                    n += m.Groups[6].Value.StartsWith("-") ? -frac : frac;
                }
                try { return Of(m.Groups[1].Value == "-" ? -n : n); }
                catch (java.lang.ArithmeticException) { throw new DateTimeParseException("Text cannot be parsed to a Duration: overflow", text, 0); }
            }
            throw new DateTimeParseException("Text cannot be parsed to a Duration", text, 0);
        }

        private static Int128 Field(string text, Group g, long factor, string name)
        {
            if (!g.Success) return 0;
            if (long.TryParse(g.Value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long v) && Int128.Abs((Int128)v * factor) <= long.MaxValue)
                return (Int128)v * factor;
            throw new DateTimeParseException("Text cannot be parsed to a Duration: " + name, text, 0);
        }

        public long getSeconds() => seconds;
        public int getNano() => nanos;
        public bool isZero() => seconds == 0 && nanos == 0;
        public bool isNegative() => seconds < 0;

        public long toDays() => seconds / 86400;
        public long toHours() => seconds / 3600;
        public long toMinutes() => seconds / 60;
        public long toMillis() => ToLong((Int128)seconds * 1000 + nanos / 1000_000);
        public long toNanos() => ToLong(Nanos128);

        public Duration plus(Duration duration) => Of(Nanos128 + duration.Nanos128);
        public Duration minus(Duration duration) => Of(Nanos128 - duration.Nanos128);
        public Duration plusMillis(long millisToAdd) => Of(Nanos128 + (Int128)millisToAdd * 1000_000);

        public Temporal addTo(Temporal temporal)
        {
            if (seconds != 0) temporal = temporal.plus(seconds, ChronoUnit.SECONDS);
            if (nanos != 0) temporal = temporal.plus(nanos, ChronoUnit.NANOS);
            return temporal;
        }

        public Temporal subtractFrom(Temporal temporal)
        {
            if (seconds != 0) temporal = Minus(temporal, seconds, ChronoUnit.SECONDS);
            if (nanos != 0) temporal = temporal.plus(-nanos, ChronoUnit.NANOS);
            return temporal;
        }

        public int compareTo(object other)
        {
            var o = (Duration)other;
            int c = seconds.CompareTo(o.seconds);
            return c != 0 ? c : nanos - o.nanos;
        }

        public override bool equals(object other) => other is Duration o && o.seconds == seconds && o.nanos == nanos;
        public override int hashCode() => ((int)(seconds ^ (long)((ulong)seconds >> 32))) + 51 * nanos;

        public override string toString()
        {
            if (isZero()) return "PT0S";
            long effectiveTotalSecs = seconds < 0 && nanos > 0 ? seconds + 1 : seconds;
            long hours = effectiveTotalSecs / 3600;
            int minutes = (int)(effectiveTotalSecs % 3600 / 60);
            int secs = (int)(effectiveTotalSecs % 60);
            var buf = new StringBuilder("PT");
            if (hours != 0) buf.Append(hours).Append('H');
            if (minutes != 0) buf.Append(minutes).Append('M');
            if (secs == 0 && nanos == 0 && buf.Length > 2) return buf.ToString();
            buf.Append(seconds < 0 && nanos > 0 && secs == 0 ? "-0" : secs.ToString());
            if (nanos > 0)
            {
                int pos = buf.Length;
                buf.Append(seconds < 0 ? 2 * NanosPerSecond - nanos : nanos + NanosPerSecond);
                while (buf[buf.Length - 1] == '0') buf.Length--;
                buf[pos] = '.';
            }
            return buf.Append('S').ToString();
        }

        // Whole span in nanoseconds, and back.
        internal Int128 Nanos128 => (Int128)seconds * NanosPerSecond + nanos;

        internal static Duration Of(Int128 totalNanos)
        {
            Int128 s = Int128.DivRem(totalNanos, NanosPerSecond).Quotient, r = totalNanos - s * NanosPerSecond;
            if (r < 0) { s--; r += NanosPerSecond; }
            return s == 0 && r == 0 ? ZERO : new Duration(ToLong(s), (int)r);
        }

        internal static long ToLong(Int128 value) =>
            value >= long.MinValue && value <= long.MaxValue ? (long)value : throw new java.lang.ArithmeticException("long overflow");

        internal static Temporal Minus(Temporal t, long amount, TemporalUnit unit) =>
            amount == long.MinValue ? t.plus(long.MaxValue, unit).plus(1, unit) : t.plus(-amount, unit);

        internal static long Mul(long a, long b) => ToLong((Int128)a * b);

        // The exact span from one temporal to another of a kind it can be read as (Java's until(end, NANOS)).
        internal static Int128 Span(Temporal start, Temporal end) => start switch
        {
            Instant s => Instant.from(end).Nanos128 - s.Nanos128,
            ZonedDateTime s => Instant.from(end).Nanos128 - s.toInstant().Nanos128,
            LocalDateTime s => LocalDateTime.from(end).Nanos128 - s.Nanos128,
            LocalTime s => (Int128)LocalTime.from(end).toNanoOfDay() - s.toNanoOfDay(),
            _ => throw ChronoUnit.Unsupported(ChronoUnit.SECONDS),
        };
    }
}
