// Stand-in for java.time.DayOfWeek (Java class library).
namespace java.time
{
    // ISO days of the week: MONDAY has the value 1, SUNDAY 7.
    public sealed class DayOfWeek : java.lang.Enum, temporal.TemporalAccessor
    {
        public static readonly DayOfWeek MONDAY = new DayOfWeek("MONDAY", 0);
        public static readonly DayOfWeek TUESDAY = new DayOfWeek("TUESDAY", 1);
        public static readonly DayOfWeek WEDNESDAY = new DayOfWeek("WEDNESDAY", 2);
        public static readonly DayOfWeek THURSDAY = new DayOfWeek("THURSDAY", 3);
        public static readonly DayOfWeek FRIDAY = new DayOfWeek("FRIDAY", 4);
        public static readonly DayOfWeek SATURDAY = new DayOfWeek("SATURDAY", 5);
        public static readonly DayOfWeek SUNDAY = new DayOfWeek("SUNDAY", 6);
        private static readonly DayOfWeek[] All = { MONDAY, TUESDAY, WEDNESDAY, THURSDAY, FRIDAY, SATURDAY, SUNDAY };

        private DayOfWeek(string name, int ordinal) : base(name, ordinal) { }

        public static DayOfWeek of(int dayOfWeek)
        {
            if (dayOfWeek < 1 || dayOfWeek > 7) throw new DateTimeException("Invalid value for DayOfWeek: " + dayOfWeek);
            return All[dayOfWeek - 1];
        }

        public static DayOfWeek[] values() => (DayOfWeek[])All.Clone();
        public int getValue() => ordinal() + 1;
    }
}
