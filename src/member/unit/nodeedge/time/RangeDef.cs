/*
 * Builds ranges over the DayDef patterns and tests whether a LocalDateTime's date falls inside
 * one, with both bounds inclusive. Each factory wraps two DayDef values of one kind into the
 * matching nested range type, and the shortcuts weekDays, weekEnd, month and year build fixed
 * bounds through DayDef.of. The month-day and full-date ranges fold each date into one ordinal
 * number and compare ordinals, and the day range compares day-of-month numbers directly. The
 * week-day range rotates the week so that its start sits at zero, which lets it run from late in
 * the week into Monday. Range types compare and hash by their bounds, so two ranges built from
 * equal DayDef values are equal.
 */
using com.fasterxml.jackson.annotation;
using System.Runtime.CompilerServices;

#pragma warning disable 109

namespace com.draravan.jopt.member.unit.nodeedge.time
{
    [global::IKVM.Attributes.SourceFile("RangeDef.java")]
    public class RangeDef : global::java.lang.Object
    {
        /// <summary>
        /// The constructor is private, so RangeDef only hosts the factories and the nested range
        /// types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private RangeDef()
        {
        }

        /// <summary>
        /// A day-of-month range: of(DayDef.of(10), DayDef.of(20)) passes from the 10th through the
        /// 20th of any month.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.Day of(global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.Day ddd1, global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.Day ddd2)
        {
            return new global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.Day(ddd1, ddd2, null);
        }

        /// <summary>
        /// The bounds may wrap past Sunday: of(FRIDAY, MONDAY) covers Friday, Saturday, Sunday and
        /// Monday.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.WeekDay of(global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.WeekDay ddwd1, global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.WeekDay ddwd2)
        {
            return new global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.WeekDay(ddwd1, ddwd2, null);
        }

        /// <summary>
        /// Monday (1) through Friday (5), both included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.WeekDay weekDays()
        {
            return new global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.WeekDay(global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.of(global::java.time.DayOfWeek.MONDAY), global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.of(global::java.time.DayOfWeek.FRIDAY), null);
        }

        /// <summary>
        /// Saturday (6) through Sunday (7). After the rotation in isOn, this pair becomes positions
        /// 0 and 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.WeekDay weekEnd()
        {
            return new global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.WeekDay(global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.of(global::java.time.DayOfWeek.SATURDAY), global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.of(global::java.time.DayOfWeek.SUNDAY), null);
        }

        /// <summary>
        /// Bounds are month/day pairs with no year. The check compares the month and the day
        /// together, month first, against each bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonth of(global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonth dddm1, global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonth dddm2)
        {
            return new global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonth(dddm1, dddm2, null);
        }

        /// <summary>
        /// Uses day 31 as the end for every month. A shorter month still passes in full, because no
        /// real date in month m reaches ordinal m*32+31, and the next month starts above it at
        /// (m+1)*32+1. For April that is 4*32+31 = 159, against 5*32+1 = 161 for 1 May.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonth month(global::java.time.Month m)
        {
            return new global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonth(global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.of(m, 1), global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.of(m, 31), null);
        }

        /// <summary>
        /// A full-date range on year, month and day, inclusive at both ends, with the start bound
        /// stored as from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonthYear of(global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonthYear dddmy1, global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonthYear dddmy2)
        {
            return new global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonthYear(dddmy1, dddmy2, null);
        }

        /// <summary>
        /// 1 January through 31 December of year i, so a timestamp from any other year fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonthYear year(int i)
        {
            return new global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonthYear(global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.of(i, global::java.time.Month.JANUARY, 1), global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.of(i, global::java.time.Month.DECEMBER, 31), null);
        }

        /// <summary>
        /// Takes plain objects and casts them to DayDef.Day. An argument of any other type throws
        /// InvalidCastException, while null passes the cast and only fails later in isOn. Because
        /// the parameters are typed object, a call whose arguments are typed as object binds to
        /// this overload rather than to the WeekDay, DayMonth or DayMonthYear ones.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("of", "(Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$Day;Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$Day;)Lcom.draravan.jopt.member.unit.nodeedge.time.RangeDef$Day;")]
        public static object of(object a, object b)
            => of((global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.Day) a, (global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.Day) b);

        /// <summary>
        /// The same cast-and-forward for week-day bounds. It returns the RangeDef.WeekDay typed as
        /// object.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("of", "(Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$WeekDay;Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$WeekDay;)Lcom.draravan.jopt.member.unit.nodeedge.time.RangeDef$WeekDay;")]
        public static object OfWeekDaysObject(object a, object b)
            => of((global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.WeekDay) a, (global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.WeekDay) b);

        /// <summary>
        /// Object-typed forms of weekDays and weekEnd, each returning the same bounds as the typed
        /// method.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("weekDays", "()Lcom.draravan.jopt.member.unit.nodeedge.time.RangeDef$WeekDay;")]
        public static object WeekDaysObject()
            => weekDays();

        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("weekEnd", "()Lcom.draravan.jopt.member.unit.nodeedge.time.RangeDef$WeekDay;")]
        public static object WeekEndObject()
            => weekEnd();

        /// <summary>
        /// Casts both arguments to DayDef.DayMonth before forwarding, so any other type throws
        /// InvalidCastException.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("of", "(Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$DayMonth;Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$DayMonth;)Lcom.draravan.jopt.member.unit.nodeedge.time.RangeDef$DayMonth;")]
        public static object OfMonthDayRangeObject(object a, object b)
            => of((global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonth) a, (global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonth) b);

        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("month", "(Ljava.time.Month;)Lcom.draravan.jopt.member.unit.nodeedge.time.RangeDef$DayMonth;")]
        public static object MonthObject(global::java.time.Month a)
            => month(a);

        /// <summary>
        /// Casts both arguments to DayDef.DayMonthYear before forwarding, in from-then-to order.
        /// </summary>
        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("of", "(Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$DayMonthYear;Lcom.draravan.jopt.member.unit.nodeedge.time.DayDef$DayMonthYear;)Lcom.draravan.jopt.member.unit.nodeedge.time.RangeDef$DayMonthYear;")]
        public static object OfFullDateRangeObject(object a, object b)
            => of((global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonthYear) a, (global::com.draravan.jopt.member.unit.nodeedge.time.DayDef.DayMonthYear) b);

        [global::IKVM.Attributes.HideFromJava]
        [global::IKVM.Attributes.NameSig("year", "(I)Lcom.draravan.jopt.member.unit.nodeedge.time.RangeDef$DayMonthYear;")]
        public static object YearObject(int a)
            => year(a);

        /// <summary>
        /// A marker type that only tells the nested range constructors apart from their private
        /// forms. The factories here always pass null for it, and its own constructor throws.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("RangeDef.java")]
        [SpecialName]
        [global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.EnclosingMethod(null, null, null)]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Synthetic))]
        internal class RangeTag : global::java.lang.Object
        {
            internal RangeTag()
            {
                throw null;
            }
        }

        /// <summary>
        /// A range of month-day pairs with no year, for example 15 March to 10 June, which is
        /// checked the same way in every year.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("RangeDef.java")]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super))]
        public sealed class DayMonth : global::java.lang.Object, DateDef
        {
            /// <summary>
            /// Inclusive upper bound, read through its month and day fields in isOn.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("to")]
            private DayDef.DayMonth to;

            /// <summary>
            /// Inclusive lower bound. Both bounds are serialized under the JSON names from and to.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("from")]
            private DayDef.DayMonth from;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Synthetic))]
            internal DayMonth(DayDef.DayMonth a, DayDef.DayMonth b, RangeTag c)
                : this(a, b)
            {
            }

            /// <summary>
            /// Stores a as from and b as to, without checking that from is not later than to.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private DayMonth(DayDef.DayMonth a, DayDef.DayMonth b)
            {
                from = a;
                to = b;
            }

            /// <summary>
            /// True only when the month/day pair lies within [from, to], ordered by month and then
            /// by day. The two fields are combined into one ordinal. A null bound throws
            /// NullReferenceException here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool isOn(global::java.time.LocalDateTime a)
            {
                // The multiplier 32 exceeds the largest day of a month, so ordinals sort by month
                // and then by day. 15 March gives 3*32+15 = 111, 10 June gives 202, and 1 April
                // gives 129, which lies between them.
                int value = a.getMonthValue() * 32 + a.getDayOfMonth();
                // The bounds are not swapped: with from 1 December (385) and to 31 January (63),
                // no date passes both tests.
                return (from.month * 32 + from.day > value || to.month * 32 + to.day < value) ? false : true;
            }

            /// <summary>
            /// Each bound is compared through Objects.equals, which uses DayDef.DayMonth.equals and
            /// treats two null bounds as equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool equals(object a)
            {
                global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonth raw = this;
                if (this == a)
                {
                    return true;
                }

                if (a == null || raw.GetType() != a.GetType())
                {
                    return false;
                }

                global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonth a2 = (global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonth)a;

                return (!global::java.util.Objects.equals(to, a2.to) || !global::java.util.Objects.equals(from, a2.from)) ? false : true;
            }

            /// <summary>
            /// Hashes the bounds through their own hashCode, in to-then-from order. The value stays
            /// consistent with equals because both use the same two fields.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int hashCode()
            {
                return global::java.util.Objects.hash(to, from);
            }
        }

        /// <summary>
        /// A range between two full dates, inclusive at both ends.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("RangeDef.java")]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super))]
        public sealed class DayMonthYear : global::java.lang.Object, DateDef
        {
            /// <summary>
            /// The earliest date that passes.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("from")]
            private DayDef.DayMonthYear from;

            /// <summary>
            /// The latest date that passes.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("to")]
            private DayDef.DayMonthYear to;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Synthetic))]
            internal DayMonthYear(DayDef.DayMonthYear a, DayDef.DayMonthYear b, RangeTag c)
                : this(a, b)
            {
            }

            /// <summary>
            /// Stores a as from and b as to, without reordering them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private DayMonthYear(DayDef.DayMonthYear a, DayDef.DayMonthYear b)
            {
                from = a;
                to = b;
            }

            /// <summary>
            /// The date, ordered by year, then month, then day, has to lie within [from, to]. For
            /// year(2024), every timestamp in 2024 passes, and any other year fails.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool isOn(global::java.time.LocalDateTime a)
            {
                // 512 exceeds the largest month-day part, 12*32+31 = 415, so the year dominates
                // the ordinal. 2024-07-04 gives 2024*512+7*32+4 = 1,036,516, which lies between 1
                // January (1,036,321) and 31 December (1,036,703) of 2024. The long arithmetic
                // keeps year*512 from overflowing int for years past about four million, which
                // LocalDateTime can hold.
                long value = (long) a.getYear() * 512 + a.getMonthValue() * 32 + a.getDayOfMonth();
                // Each bound is folded the same way. A null bound throws here, and a from later
                // than to gives a range that nothing passes.
                return ((long) from.year * 512 + from.month * 32 + from.day > value || (long) to.year * 512 + to.month * 32 + to.day < value) ? false : true;
            }

            /// <summary>
            /// Equal when both bounds are equal under DayDef.DayMonthYear.equals, with null bounds
            /// handled by Objects.equals.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool equals(object a)
            {
                global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonthYear raw = this;
                if (this == a)
                {
                    return true;
                }

                if (a == null || raw.GetType() != a.GetType())
                {
                    return false;
                }

                global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonthYear a2 = (global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.DayMonthYear)a;

                return (!global::java.util.Objects.equals(from, a2.from) || !global::java.util.Objects.equals(to, a2.to)) ? false : true;
            }

            /// <summary>
            /// Hashes from then to, matching the fields equals compares.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int hashCode()
            {
                return global::java.util.Objects.hash(from, to);
            }
        }

        /// <summary>
        /// A day-of-month range that repeats in every month.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("RangeDef.java")]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super))]
        public sealed class Day : global::java.lang.Object, DateDef
        {
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("from")]
            private DayDef.Day from;

            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("to")]
            private DayDef.Day to;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Synthetic))]
            internal Day(DayDef.Day a, DayDef.Day b, RangeTag c)
                : this(a, b)
            {
            }

            /// <summary>
            /// Stores a as from and b as to.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Day(DayDef.Day a, DayDef.Day b)
            {
                from = a;
                to = b;
            }

            /// <summary>
            /// Passes when from.day ≤ day of month ≤ to.day. With from 25 and to 5 nothing passes,
            /// because these bounds do not wrap the way the week-day range does. A null bound
            /// throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool isOn(global::java.time.LocalDateTime a)
            {
                return (from.day > a.getDayOfMonth() || to.day < a.getDayOfMonth()) ? false : true;
            }

            /// <summary>
            /// Equal when both DayDef.Day bounds are equal, compared null-safely.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool equals(object a)
            {
                global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.Day raw = this;
                if (this == a)
                {
                    return true;
                }

                if (a == null || raw.GetType() != a.GetType())
                {
                    return false;
                }

                global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.Day a2 = (global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.Day)a;

                return (!global::java.util.Objects.equals(from, a2.from) || !global::java.util.Objects.equals(to, a2.to)) ? false : true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int hashCode()
            {
                return global::java.util.Objects.hash(from, to);
            }
        }

        /// <summary>
        /// A range of weekdays that may run past Sunday into the start of the next week.
        /// </summary>
        [global::IKVM.Attributes.SourceFile("RangeDef.java")]
        [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super))]
        public sealed class WeekDay : global::java.lang.Object, DateDef
        {
            /// <summary>
            /// The first weekday in the range, at position 0 after the rotation in isOn.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("from")]
            private DayDef.WeekDay from;

            /// <summary>
            /// The last weekday in the range, and the largest position that passes.
            /// </summary>
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final))]
            [JsonProperty("to")]
            private DayDef.WeekDay to;

            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.Modifiers((global::IKVM.Attributes.Modifiers) (global::IKVM.Attributes.Modifiers.Synthetic))]
            internal WeekDay(DayDef.WeekDay a, DayDef.WeekDay b, RangeTag c)
                : this(a, b)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private WeekDay(DayDef.WeekDay a, DayDef.WeekDay b)
            {
                from = a;
                to = b;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool isOn(global::java.time.LocalDateTime a)
            {
                // This shift moves from to position 0. from.day values 1 to 7 give shifts of 6
                // down to 0, so every sum below stays positive and % 7 yields 0 to 6.
                int num = 7 - from.day;
                int num2 = 0;
                int value = a.getDayOfWeek().getValue() + num;
                // The timestamp's position, counted in days after from.
                int num4 = value % 7;
                int value2 = to.day + num;
                // The position of to: the last position that still passes.
                int num6 = value2 % 7;
                // For Friday (5) to Monday (1), the shift is 2. Friday, Saturday, Sunday and
                // Monday map to 0, 1, 2 and 3, to maps to 3, and Tuesday maps to 4 and fails. For
                // weekDays the shift is 6: Friday maps to 4, and Saturday maps to 5 and fails.
                // When from equals to, only position 0 passes.
                return (num2 <= num4 && num6 >= num4) ? true : false;
            }

            /// <summary>
            /// Equal when both DayDef.WeekDay bounds are equal, so of(FRIDAY, MONDAY) equals any
            /// other range built from Friday and Monday.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool equals(object a)
            {
                global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.WeekDay raw = this;
                if (this == a)
                {
                    return true;
                }

                if (a == null || raw.GetType() != a.GetType())
                {
                    return false;
                }

                global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.WeekDay a2 = (global::com.draravan.jopt.member.unit.nodeedge.time.RangeDef.WeekDay)a;

                return (!global::java.util.Objects.equals(from, a2.from) || !global::java.util.Objects.equals(to, a2.to)) ? false : true;
            }

            /// <summary>
            /// Hashes from then to, matching equals.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int hashCode()
            {
                return global::java.util.Objects.hash(from, to);
            }
        }
    }
}
