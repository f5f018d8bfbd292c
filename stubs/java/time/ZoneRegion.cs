// Stand-in for java.time.ZoneRegion (Java class library, package-private).
using System;

namespace java.time
{
    // A region id ("Europe/Berlin") with the rules of the machine's time-zone database, or a fixed offset ("UTC").
    internal sealed class ZoneRegion : ZoneId
    {
        private static readonly long MinSecond = DateTimeOffset.MinValue.ToUnixTimeSeconds(), MaxSecond = DateTimeOffset.MaxValue.ToUnixTimeSeconds();
        private readonly string id;
        private readonly TimeZoneInfo rules;
        private readonly ZoneOffset fixedOffset;

        internal ZoneRegion(string id, TimeZoneInfo rules) { this.id = id; this.rules = rules; }
        internal ZoneRegion(string id, ZoneOffset fixedOffset) { this.id = id; this.fixedOffset = fixedOffset; }

        public override string getId() => id;

        internal override ZoneOffset OffsetAt(long epochSecond) => fixedOffset ?? ZoneOffset.ofTotalSeconds(
            (int)rules.GetUtcOffset(DateTimeOffset.FromUnixTimeSeconds(Math.Clamp(epochSecond, MinSecond, MaxSecond))).TotalSeconds);
    }
}
