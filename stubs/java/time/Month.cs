// Stand-in for java.time.Month (Java class library).
namespace java.time
{
    // Months of the year: JANUARY has the value 1, DECEMBER 12.
    public sealed class Month : java.lang.Enum, temporal.TemporalAccessor
    {
        public static readonly Month JANUARY = new Month("JANUARY", 0);
        public static readonly Month FEBRUARY = new Month("FEBRUARY", 1);
        public static readonly Month MARCH = new Month("MARCH", 2);
        public static readonly Month APRIL = new Month("APRIL", 3);
        public static readonly Month MAY = new Month("MAY", 4);
        public static readonly Month JUNE = new Month("JUNE", 5);
        public static readonly Month JULY = new Month("JULY", 6);
        public static readonly Month AUGUST = new Month("AUGUST", 7);
        public static readonly Month SEPTEMBER = new Month("SEPTEMBER", 8);
        public static readonly Month OCTOBER = new Month("OCTOBER", 9);
        public static readonly Month NOVEMBER = new Month("NOVEMBER", 10);
        public static readonly Month DECEMBER = new Month("DECEMBER", 11);
        private static readonly Month[] All = { JANUARY, FEBRUARY, MARCH, APRIL, MAY, JUNE, JULY, AUGUST, SEPTEMBER, OCTOBER, NOVEMBER, DECEMBER };

        private Month(string name, int ordinal) : base(name, ordinal) { }

        public static Month of(int month)
        {
            if (month < 1 || month > 12) throw new DateTimeException("Invalid value for MonthOfYear: " + month);
            return All[month - 1];
        }

        public static Month[] values() => (Month[])All.Clone();
        public int getValue() => ordinal() + 1;
    }
}
