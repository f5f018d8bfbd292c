/*
 * Models four kinds of calendar-day patterns, each with an isOn test against a LocalDateTime: a
 * full year-month-day date, a month-day pair that repeats every year, a day of the month that
 * repeats every month, and an ISO day of the week. The static of overloads build them by turning
 * java.time Month and DayOfWeek into their numbers (1 to 12, and 1 for Monday to 7 for Sunday) and
 * passing a null tag to reach each nested type's private constructor. isOn reads only the date
 * part of the timestamp, so the time of day never changes a match. Each nested type compares and
 * hashes by its stored numbers and its exact runtime type, which is what RangeDef's ranges rely on
 * when they compare their bounds.
 */
using com.fasterxml.jackson.annotation;
using System.Runtime.CompilerServices;

#pragma warning disable 109

namespace com.draravan.jopt.member.unit.nodeedge.time
{
    [global::IKVM.Attributes.SourceFile("DayDef.java")]
    public class DayDef : global::java.lang.Object
    {
        /// <summary>
        /// A fixed calendar date that matches one day of one year.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("DayDef.java")]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super))]
        public sealed class DayMonthYear : global::java.lang.Object, DateDef
        {
            /// <summary>
            /// Stored as passed to of, with no range check, and serialized under the JSON name
            /// year.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("year")]
            protected internal int year;

            /// <summary>
            /// Month number from 1 to 12 when built through of, taken from Month.getValue.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("month")]
            protected internal int month;

            /// <summary>
            /// Day of the month, unchecked: of(2023, Month.FEBRUARY, 30) stores 30, and then no
            /// real timestamp satisfies isOn.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("day")]
            protected internal int day;

            /// <summary>
            /// Parameters come in year, month, day order, the same order as the of(int, Month, int)
            /// factory.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private DayMonthYear(int a, int b, int c)
            {
                year = a;
                month = b;
                day = c;
            }

            /// <summary>
            /// All three fields must match the timestamp's date. For the stored date 2024-03-05,
            /// 2024-03-05T23:59 passes, and 2025-03-05T00:00 fails on the year.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool isOn(global::java.time.LocalDateTime a)
            {
                return (month != a.getMonthValue() || day != a.getDayOfMonth() || year != a.getYear()) ? false : true;
            }

            /// <summary>
            /// Only another DayMonthYear with the same three numbers is equal to this one. Because
            /// of the exact type check, a DayMonth holding the same month and day is never equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool equals(object a)
            {
                global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonthYear raw = this;
                if (this == a)
                {
                    return true;
                }

                // Comparing GetType rejects null and every other class before the cast below can
                // fail.
                if (a == null || raw.GetType() != a.GetType())
                {
                    return false;
                }

                global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonthYear a2 = (global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonthYear)a;

                return (year != a2.year || month != a2.month || day != a2.day) ? false : true;
            }

            /// <summary>
            /// Hashes the same three fields that equals compares, so equal dates give equal hash
            /// codes and can serve as keys in a hash set or map.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int hashCode()
            {
                return global::java.util.Objects.hash(global::java.lang.Integer.valueOf(year), global::java.lang.Integer.valueOf(month), global::java.lang.Integer.valueOf(day));
            }

            /// <summary>
            /// This is the entry the outer factory uses, because the one-tag-less constructor is
            /// private. The DayTag argument only tells the two overloads apart, and every shown
            /// caller passes null for it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Synthetic))]
            internal DayMonthYear(int a, int b, int c, DayTag d)
                : this(a, b, c)
            {
            }
        }

        /// <summary>
        /// A day of the month that recurs in every month of every year.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("DayDef.java")]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super))]
        public sealed class Day : global::java.lang.Object, DateDef
        {
            /// <summary>
            /// Values above 28 match only in months that are long enough: 31 never matches in
            /// April, and 30 never matches in February.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("day")]
            protected internal int day;

            /// <summary>
            /// The same null-tag path as in DayMonthYear, forwarding to the private constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Synthetic))]
            internal Day(int a, DayTag b)
                : this(a)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Day(int a)
            {
                day = a;
            }

            /// <summary>
            /// Matches on getDayOfMonth alone, so of(15) passes for both 2024-01-15 and 2030-09-15.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool isOn(global::java.time.LocalDateTime a)
            {
                return day == a.getDayOfMonth();
            }

            /// <summary>
            /// Exact-type equality on the single day value, so a WeekDay holding the same number is
            /// not equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool equals(object a)
            {
                global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.Day raw = this;
                if (this == a)
                {
                    return true;
                }

                if (a == null || raw.GetType() != a.GetType())
                {
                    return false;
                }

                global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.Day a2 = (global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.Day)a;

                return day == a2.day;
            }

            /// <summary>
            /// Hashes only day, matching what equals compares.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int hashCode()
            {
                return global::java.util.Objects.hash(global::java.lang.Integer.valueOf(day));
            }
        }

        /// <summary>
        /// A month-day pair that recurs every year, for example the 25th of December in any year.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("DayDef.java")]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super))]
        public sealed class DayMonth : global::java.lang.Object, DateDef
        {
            /// <summary>
            /// Month number from 1 to 12. RangeDef.DayMonth reads this field and day directly to
            /// build its ordinal.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("month")]
            protected internal int month;

            /// <summary>
            /// Day of the month. of(Month.FEBRUARY, 29) matches only in leap years, because only
            /// then does that date exist.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("day")]
            protected internal int day;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Synthetic))]
            internal DayMonth(int a, int b, DayTag c)
                : this(a, b)
            {
            }

            /// <summary>
            /// Takes month before day, in the same order as of(Month, int).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private DayMonth(int a, int b)
            {
                month = a;
                day = b;
            }

            /// <summary>
            /// Ignores the year, so of(Month.DECEMBER, 25) passes for both 2023-12-25 and
            /// 2024-12-25.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool isOn(global::java.time.LocalDateTime a)
            {
                return (month != a.getMonthValue() || day != a.getDayOfMonth()) ? false : true;
            }

            /// <summary>
            /// Two DayMonth values are equal when month and day both match. Other types never are,
            /// even DayMonthYear.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool equals(object a)
            {
                global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonth raw = this;
                if (this == a)
                {
                    return true;
                }

                if (a == null || raw.GetType() != a.GetType())
                {
                    return false;
                }

                global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonth a2 = (global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonth)a;

                return (month != a2.month || day != a2.day) ? false : true;
            }

            /// <summary>
            /// Hashes month then day, consistent with equals.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int hashCode()
            {
                return global::java.util.Objects.hash(global::java.lang.Integer.valueOf(month), global::java.lang.Integer.valueOf(day));
            }
        }

        /// <summary>
        /// A marker type that only appears as the last parameter of the nested constructors. Each
        /// shown call passes null, and its own constructor throws, so no instance of it is created
        /// here.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("DayDef.java")]
        [SpecialName]
        [global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.EnclosingMethod(null, null, null)]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synthetic))]
        internal class DayTag : global::java.lang.Object
        {
            internal DayTag()
            {
                throw null;
            }
        }

        /// <summary>
        /// A day of the week that recurs in every week.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("DayDef.java")]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super))]
        public sealed class WeekDay : global::java.lang.Object, DateDef
        {
            /// <summary>
            /// ISO day number from DayOfWeek.getValue, 1 for Monday through 7 for Sunday.
            /// RangeDef.WeekDay reads it directly to rotate the week.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("day")]
            protected internal int day;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Synthetic))]
            internal WeekDay(int a, DayTag b)
                : this(a)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private WeekDay(int a)
            {
                day = a;
            }

            /// <summary>
            /// Compares against the ISO number of the timestamp's weekday. of(DayOfWeek.FRIDAY)
            /// stores 5 and passes on every Friday.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool isOn(global::java.time.LocalDateTime a)
            {
                return day == a.getDayOfWeek().getValue();
            }

            /// <summary>
            /// Equal only to another WeekDay with the same number. A Day holding 5 is not equal to
            /// Friday.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool equals(object a)
            {
                global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.WeekDay raw = this;
                if (this == a)
                {
                    return true;
                }

                if (a == null || raw.GetType() != a.GetType())
                {
                    return false;
                }

                global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.WeekDay a2 = (global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.WeekDay)a;

                return day == a2.day;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int hashCode()
            {
                return global::java.util.Objects.hash(global::java.lang.Integer.valueOf(day));
            }
        }

        /// <summary>
        /// Arguments come in year, Month, day order, and the Month becomes its number: of(2024,
        /// Month.MARCH, 5) stores 2024, 3 and 5. A null Month throws when getValue is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonthYear of(int i1, global::java.time.Month m, int i2)
        {
            return new DayMonthYear(i1, m.getValue(), i2, null);
        }

        /// <summary>
        /// Stores the ISO number of the day, so MONDAY becomes 1 and SUNDAY becomes 7. A null
        /// argument throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.WeekDay of(global::java.time.DayOfWeek dow)
        {
            return new WeekDay(dow.getValue(), null);
        }

        /// <summary>
        /// of(Month.JULY, 4) stores month 7 and day 4. Nothing checks that the day exists in that
        /// month.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonth of(global::java.time.Month m, int i)
        {
            return new DayMonth(m.getValue(), i, null);
        }

        /// <summary>
        /// The constructor is private, so DayDef is never instantiated. It only hosts the factories
        /// and the nested pattern types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DayDef()
        {
        }

        /// <summary>
        /// The day is not checked, so 0 or 32 is stored and then never matches any date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.Day of(int i)
        { 
            return new Day(i, null);
        }

        /// <summary>
        /// These four object-returning forms each forward to the typed of overload with the same
        /// parameters and hand back its result typed as object. NameSig lists each of them under
        /// the name of.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("of", "(I)Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$Day;")]
        public static object OfDayObject(int a)
            => of(a);

        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("of", "(Ljava.time.DayOfWeek;)Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$WeekDay;")]
        public static object OfWeekdayObject(global::java.time.DayOfWeek a)
            => of(a);

        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("of", "(Ljava.time.Month;I)Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$DayMonth;")]
        public static object OfMonthDayObject(global::java.time.Month a, int b)
            => of(a, b);

        /// <summary>
        /// Same forwarding for the full-date factory, with the arguments in the same year, Month,
        /// day order.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("of", "(ILjava.time.Month;I)Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$DayMonthYear;")]
        public static object OfFullDateObject(int a, global::java.time.Month b, int c)
            => of(a, b, c);
    }
}
