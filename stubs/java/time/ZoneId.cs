// Stand-in for java.time.ZoneId (Java class library).
using System;
using System.Text.RegularExpressions;

namespace java.time
{
    // A time-zone id: a fixed ZoneOffset or a region whose rules come from the machine's time-zone database.
    public abstract class ZoneId : java.lang.Object, java.io.Serializable.__Interface
    {
        private static readonly Regex RegionId = new Regex("^[A-Za-z][A-Za-z0-9~/._+-]+$");

        internal ZoneId() { }

        public static ZoneId systemDefault() => new ZoneRegion(TimeZoneInfo.Local.Id, TimeZoneInfo.Local);

        public static ZoneId of(string zoneId)
        {
            if (zoneId == null) throw new java.lang.NullPointerException("zoneId");
            if (zoneId.Length <= 1 || zoneId.StartsWith("+") || zoneId.StartsWith("-")) return ZoneOffset.of(zoneId);
            if (zoneId is "UTC" or "GMT" or "UT") return new ZoneRegion(zoneId, ZoneOffset.UTC);
            foreach (var prefix in new[] { "UTC", "GMT", "UT" })
                if (zoneId.Length > prefix.Length && zoneId.StartsWith(prefix) && zoneId[prefix.Length] is '+' or '-')
                {
                    var offset = ZoneOffset.of(zoneId.Substring(prefix.Length));
                    return new ZoneRegion(offset.getTotalSeconds() == 0 ? prefix : prefix + offset.getId(), offset);
                }
            if (!RegionId.IsMatch(zoneId)) throw new DateTimeException("Invalid ID for region-based ZoneId, invalid format: " + zoneId);
            // Java resolves region ids against its own time-zone database and throws
            // ZoneRulesException, a subclass of DateTimeException. Here the machine's database
            // decides which ids exist, and an unknown id gives a plain DateTimeException.
            try
            {
                return new ZoneRegion(zoneId, TimeZoneInfo.FindSystemTimeZoneById(zoneId));
            }
            catch (Exception e) when (e is TimeZoneNotFoundException || e is InvalidTimeZoneException)
            {
                throw new DateTimeException("Unknown time-zone ID: " + zoneId);
            }
        }

        public abstract string getId();

        // The offset in force at an instant given in epoch seconds.
        internal abstract ZoneOffset OffsetAt(long epochSecond);

        public override bool equals(object other) => other is ZoneId o && o.getId() == getId();

        public override int hashCode()
        {
            int h = 0;
            foreach (char c in getId()) h = 31 * h + c;
            return h;
        }

        public override string toString() => getId();
    }
}
