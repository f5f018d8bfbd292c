// Stand-in for java.time.ZoneOffset (Java class library).
using System;
using System.Text;

namespace java.time
{
    // A fixed offset from UTC, -18:00 to +18:00; its id is "Z" or "+hh:mm[:ss]".
    public sealed class ZoneOffset : ZoneId, java.lang.Comparable
    {
        public static readonly ZoneOffset UTC = new ZoneOffset(0);
        private readonly int totalSeconds;
        private readonly string id;

        private ZoneOffset(int totalSeconds)
        {
            this.totalSeconds = totalSeconds;
            if (totalSeconds == 0) { id = "Z"; return; }
            int abs = Math.Abs(totalSeconds);
            var buf = new StringBuilder(totalSeconds < 0 ? "-" : "+").Append((abs / 3600).ToString("00")).Append(':').Append((abs / 60 % 60).ToString("00"));
            if (abs % 60 != 0) buf.Append(':').Append((abs % 60).ToString("00"));
            id = buf.ToString();
        }

        public static ZoneOffset ofTotalSeconds(int totalSeconds)
        {
            if (totalSeconds < -64800 || totalSeconds > 64800) throw new DateTimeException("Zone offset not in valid range: -18:00 to +18:00");
            return totalSeconds == 0 ? UTC : new ZoneOffset(totalSeconds);
        }

        // Accepts Z, +h, +hh, +hh:mm, +hhmm, +hh:mm:ss and +hhmmss (or with '-').
        public static new ZoneOffset of(string offsetId)
        {
            // A null id fails below with .NET's NullReferenceException, whereas Java throws
            // NullPointerException.
            if (offsetId == "Z") return UTC;
            string s = offsetId.Length == 2 ? offsetId[0] + "0" + offsetId[1] : offsetId;
            int h = Num(s, 1, false), m = 0, sec = 0;
            switch (s.Length)
            {
                case 3: break;
                case 5: m = Num(s, 3, false); break;
                case 6: m = Num(s, 4, true); break;
                case 7: m = Num(s, 3, false); sec = Num(s, 5, false); break;
                case 9: m = Num(s, 4, true); sec = Num(s, 7, true); break;
                default: h = -1; break;
            }
            if (h < 0 || m < 0 || sec < 0 || (s[0] != '+' && s[0] != '-')) throw new DateTimeException("Invalid ID for ZoneOffset, invalid format: " + offsetId);
            int sign = s[0] == '-' ? -1 : 1;
            if (h > 18) throw new DateTimeException("Zone offset hours not in valid range: value " + sign * h + " is not in the range -18 to 18");
            if (m > 59) throw new DateTimeException("Zone offset minutes not in valid range: value " + sign * m + " is not in the range -59 to 59");
            if (sec > 59) throw new DateTimeException("Zone offset seconds not in valid range: value " + sign * sec + " is not in the range -59 to 59");
            if (h == 18 && m + sec > 0) throw new DateTimeException("Zone offset not in valid range: -18:00 to +18:00");
            int total = h * 3600 + m * 60 + sec;
            return ofTotalSeconds(sign * total);
        }

        private static int Num(string s, int pos, bool afterColon) =>
            pos + 2 > s.Length || (afterColon && s[pos - 1] != ':') || !char.IsAsciiDigit(s[pos]) || !char.IsAsciiDigit(s[pos + 1]) ? -1 : (s[pos] - '0') * 10 + s[pos + 1] - '0';

        public int getTotalSeconds() => totalSeconds;
        public override string getId() => id;
        internal override ZoneOffset OffsetAt(long epochSecond) => this;

        public int compareTo(object other) => ((ZoneOffset)other).totalSeconds - totalSeconds;
        public override bool equals(object other) => other is ZoneOffset o && o.totalSeconds == totalSeconds;
        public override int hashCode() => totalSeconds;
    }
}
