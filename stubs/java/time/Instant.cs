// Stand-in for java.time.Instant (Java class library).
using System;
using System.Text;
using java.time.format;
using java.time.temporal;

namespace java.time
{
    // A point on the time-line: seconds from 1970-01-01T00:00:00Z plus 0..999,999,999 nanoseconds.
    public sealed class Instant : java.lang.Object, Temporal, java.lang.Comparable, java.io.Serializable.__Interface
    {
        private const long MinSecond = -31557014167219200L, MaxSecond = 31556889864403199L;
        private readonly long seconds;
        private readonly int nanos;

        private Instant(long seconds, int nanos) { this.seconds = seconds; this.nanos = nanos; }

        public static Instant now() => Of((Int128)(DateTime.UtcNow.Ticks - DateTime.UnixEpoch.Ticks) * 100);
        public static Instant ofEpochMilli(long epochMilli) => Of((Int128)epochMilli * 1000_000);
        public static Instant ofEpochSecond(long epochSecond) => Of((Int128)epochSecond * 1000_000_000);
        public static Instant ofEpochSecond(long epochSecond, long nanoAdjustment) => Of((Int128)epochSecond * 1000_000_000 + nanoAdjustment);
        public static Instant parse(java.lang.CharSequence text) => DateTimeFormatter.ParseInstant(text);

        /// <summary>
        /// Only an Instant or a ZonedDateTime is accepted here, and anything else throws. Java's
        /// Instant.from also accepts any accessor that supports INSTANT_SECONDS, such as an
        /// OffsetDateTime.
        /// </summary>
        internal static Instant from(TemporalAccessor temporal) => temporal switch
        {
            Instant i => i,
            ZonedDateTime z => z.toInstant(),
            _ => throw LocalDate.Unobtainable("Instant", temporal),
        };

        public long getEpochSecond() => seconds;
        public int getNano() => nanos;
        public long toEpochMilli() => Duration.ToLong((Int128)seconds * 1000 + nanos / 1000_000);

        public Instant plus(TemporalAmount amountToAdd) => (Instant)amountToAdd.addTo(this);
        public Instant minus(TemporalAmount amountToSubtract) => (Instant)amountToSubtract.subtractFrom(this);
        public Instant plus(long amountToAdd, TemporalUnit unit) => Of(Nanos128 + (Int128)amountToAdd * ChronoUnit.Of(unit).Nanos);
        Temporal Temporal.plus(long amountToAdd, TemporalUnit unit) => plus(amountToAdd, unit);
        public Instant plusSeconds(long secondsToAdd) => Of(Nanos128 + (Int128)secondsToAdd * 1000_000_000);
        public Instant plusMillis(long millisToAdd) => Of(Nanos128 + (Int128)millisToAdd * 1000_000);
        public Instant minusSeconds(long secondsToSubtract) => Of(Nanos128 - (Int128)secondsToSubtract * 1000_000_000);
        public Instant minusMillis(long millisToSubtract) => Of(Nanos128 - (Int128)millisToSubtract * 1000_000);

        public long until(Temporal endExclusive, TemporalUnit unit) => ChronoUnit.Of(unit).Count(Duration.Span(this, endExclusive));
        public ZonedDateTime atZone(ZoneId zone) => ZonedDateTime.ofInstant(this, zone);

        public bool isBefore(Instant otherInstant) => compareTo(otherInstant) < 0;
        public bool isAfter(Instant otherInstant) => compareTo(otherInstant) > 0;

        public int compareTo(object other)
        {
            var o = (Instant)other;
            int c = seconds.CompareTo(o.seconds);
            return c != 0 ? c : nanos - o.nanos;
        }

        public override bool equals(object other) => other is Instant o && o.seconds == seconds && o.nanos == nanos;
        public override int hashCode() => ((int)(seconds ^ (long)((ulong)seconds >> 32))) + 51 * nanos;

        // ISO-8601 in UTC, seconds always shown, the fraction in groups of three digits when not zero.
        public override string toString()
        {
            var t = LocalDateTime.ofEpochSecond(seconds, 0, ZoneOffset.UTC);
            var buf = new StringBuilder(t.toLocalDate().toString()).Append('T');
            var time = t.toLocalTime();
            buf.Append(time.getHour().ToString("00")).Append(':').Append(time.getMinute().ToString("00")).Append(':').Append(time.getSecond().ToString("00"));
            LocalTime.AppendFraction(buf, nanos);
            return buf.Append('Z').ToString();
        }

        internal Int128 Nanos128 => (Int128)seconds * 1000_000_000 + nanos;

        internal static Instant Of(Int128 totalNanos)
        {
            var d = Duration.Of(totalNanos);
            if (d.getSeconds() < MinSecond || d.getSeconds() > MaxSecond) throw new DateTimeException("Instant exceeds minimum or maximum instant");
            return new Instant(d.getSeconds(), d.getNano());
        }
    }
}
