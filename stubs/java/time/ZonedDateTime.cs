// Stand-in for java.time.ZonedDateTime (Java class library).
using System;
using java.time.format;
using java.time.temporal;

namespace java.time
{
    // A local date-time with the offset in force and the zone that decides it, e.g. 2020-03-06T08:00+01:00[Europe/Berlin].
    public sealed class ZonedDateTime : java.lang.Object, Temporal, java.lang.Comparable, java.io.Serializable.__Interface
    {
        private readonly LocalDateTime dateTime;
        private readonly ZoneOffset offset;
        private readonly ZoneId zone;

        private ZonedDateTime(LocalDateTime dateTime, ZoneOffset offset, ZoneId zone) { this.dateTime = dateTime; this.offset = offset; this.zone = zone; }

        public static ZonedDateTime now() => Instant.now().atZone(ZoneId.systemDefault());

        public static ZonedDateTime of(int year, int month, int dayOfMonth, int hour, int minute, int second, int nanoOfSecond, ZoneId zone) =>
            ofLocal(LocalDateTime.of(year, month, dayOfMonth, hour, minute, second, nanoOfSecond), zone, null);

        public static ZonedDateTime ofInstant(Instant instant, ZoneId zone) => Create(instant.getEpochSecond(), instant.getNano(), zone);

        private static ZonedDateTime Create(long epochSecond, int nano, ZoneId zone)
        {
            var offset = zone.OffsetAt(epochSecond);
            return new ZonedDateTime(LocalDateTime.ofEpochSecond(epochSecond, nano, offset), offset, zone);
        }

        // Java's resolution of a local date-time: the one valid offset; in a gap the time moves on by the
        // gap's length; in an overlap the preferred offset if valid, else the earlier (pre-transition) offset.
        public static ZonedDateTime ofLocal(LocalDateTime localDateTime, ZoneId zone, ZoneOffset preferredOffset)
        {
            long local = localDateTime.ToEpochSecond(ZoneOffset.UTC);
            ZoneOffset before = zone.OffsetAt(local - 64800), after = zone.OffsetAt(local + 64800), chosen = null;
            foreach (var o in before.equals(after) ? new[] { before } : new[] { before, after })
                if (zone.OffsetAt(local - o.getTotalSeconds()).equals(o) && (chosen == null || o.equals(preferredOffset))) chosen = o;
            if (chosen == null) return Create(localDateTime.ToEpochSecond(before), localDateTime.toLocalTime().getNano(), zone);
            return new ZonedDateTime(localDateTime, chosen, zone);
        }

        public static ZonedDateTime parse(java.lang.CharSequence text) => DateTimeFormatter.Parse(text, r => r.Zoned());

        /// <summary>
        /// Only a ZonedDateTime instance is accepted here, whereas Java's from also builds one from
        /// any temporal that carries a zone together with an instant or a local date and time.
        /// </summary>
        internal static ZonedDateTime from(TemporalAccessor temporal) =>
            temporal as ZonedDateTime ?? throw LocalDate.Unobtainable("ZonedDateTime", temporal);

        public ZoneId getZone() => zone;
        public ZoneOffset getOffset() => offset;
        public LocalDateTime toLocalDateTime() => dateTime;
        public LocalDate toLocalDate() => dateTime.toLocalDate();
        public LocalTime toLocalTime() => dateTime.toLocalTime();
        public Instant toInstant() => Instant.ofEpochSecond(dateTime.ToEpochSecond(offset), dateTime.toLocalTime().getNano());

        public ZonedDateTime plus(TemporalAmount amountToAdd) => (ZonedDateTime)amountToAdd.addTo(this);

        // Date units move the local date-time and keep the offset where still valid; time units move the instant.
        public ZonedDateTime plus(long amountToAdd, TemporalUnit unit) => ChronoUnit.Of(unit).isDateBased()
            ? ofLocal(dateTime.plus(amountToAdd, unit), zone, offset)
            : ofInstant(toInstant().plus(amountToAdd, unit), zone);
        /// <summary>
        /// Both plus overloads pass the unit through ChronoUnit.Of, so a unit that is not a
        /// ChronoUnit throws UnsupportedTemporalTypeException, whereas Java lets such a unit add
        /// itself through its addTo method.
        /// </summary>
        Temporal Temporal.plus(long amountToAdd, TemporalUnit unit) => plus(amountToAdd, unit);

        public ZonedDateTime truncatedTo(TemporalUnit unit) => ofLocal(dateTime.truncatedTo(unit), zone, offset);

        public long until(Temporal endExclusive, TemporalUnit unit)
        {
            var end = from(endExclusive);
            // A unit that is not a ChronoUnit throws UnsupportedTemporalTypeException in
            // ChronoUnit.Of, whereas Java hands such a unit to its between method.
            var u = ChronoUnit.Of(unit);
            return u.isDateBased() ? dateTime.until(ofInstant(end.toInstant(), zone).dateTime, unit) : u.Count(Duration.Span(this, end));
        }

        public bool isBefore(ZonedDateTime other) => toInstant().isBefore(other.toInstant());
        public bool isAfter(ZonedDateTime other) => toInstant().isAfter(other.toInstant());

        public int compareTo(object other)
        {
            var o = (ZonedDateTime)other;
            int c = toInstant().compareTo(o.toInstant());
            if (c == 0) c = dateTime.compareTo(o.dateTime);
            return c != 0 ? c : string.CompareOrdinal(zone.getId(), o.zone.getId());
        }

        public override bool equals(object other) => other is ZonedDateTime o && o.dateTime.equals(dateTime) && o.offset.equals(offset) && o.zone.equals(zone);
        public override int hashCode() => dateTime.hashCode() ^ offset.hashCode() ^ (int)System.Numerics.BitOperations.RotateLeft((uint)zone.hashCode(), 3);

        public override string toString() => dateTime.toString() + offset.toString() + (offset.equals(zone) ? "" : "[" + zone.toString() + "]");
    }
}
