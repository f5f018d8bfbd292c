/*
 * Supplies two shared comparators that order IDutyHours values by the millisecond begin or end of
 * their TimeWindow. The static constructor builds one instance of each, and the public properties
 * hand out those same instances on every call. Both concrete classes derive from an abstract base
 * that implements Java's Comparator, forwarding chaining and reversing to the interface's
 * default-method helpers. Each compare casts both arguments to IDutyHours and delegates to a
 * private static helper that compares the two long timestamps.
 */
namespace com.draravan.jopt.member.unit.hours
{
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;

	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;

	using IKVM.Attributes;
	using java.lang;
	using java.util;
	using java.util.function;

	public class DutyHoursOrderings : Object
	{

		/// <summary>
		/// Runs before any static member is read, so EndTimeComparer and BeginTimeComparer never
		/// return null.
		/// </summary>
		static DutyHoursOrderings()
		{
			EndTimeOrder = new EndTimeComparison();
			BeginTimeOrder = new BeginTimeComparison();
		}

        /// <summary>
        /// Long.compare avoids the overflow a subtraction could cause; for ends 1000 and 3000 it
        /// returns a negative value, so c sorts first, and equal ends give 0.
        /// </summary>
        private static int CompareEnd(IDutyHours c, IDutyHours d)
        {
            return Long.compare(c.getTimeWindow().getHoursEndInMillis(), d.getTimeWindow().getHoursEndInMillis());
        }

        /// <summary>
        /// Same scheme as CompareEnd but keyed on the window start, so windows starting together
        /// compare as equal even if their ends differ.
        /// </summary>
        private static int CompareBegin(IDutyHours c, IDutyHours d)
        {
            return Long.compare(c.getTimeWindow().getHoursBeginInMillis(), d.getTimeWindow().getHoursBeginInMillis());
        }

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
		internal static Comparator EndTimeOrder;

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;")]
        internal static Comparator BeginTimeOrder;

        /// <summary>
        /// The private constructor leaves only the static comparators in use.
        /// </summary>
        private DutyHoursOrderings()
        {
        }

        /// <summary>
        /// Returns the shared instance rather than a new comparator, so callers may compare it by
        /// reference.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static Comparator EndTimeComparer
        {
            [HideFromJava]
            get
            {
                return EndTimeOrder;
            }
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static Comparator BeginTimeComparer
        {
            [HideFromJava]
            get
            {
                return BeginTimeOrder;
            }
        }

        /// <summary>
        /// Gathers the Comparator plumbing in one place so each subclass only has to supply
        /// compare.
        /// </summary>
        private abstract class DutyHoursComparison : Comparator
        {
            public abstract int compare(object c, object d);

            public Comparator thenComparing(Comparator other)
            {
                return Comparator.__DefaultMethods.thenComparing(this, other);
            }

            /// <summary>
            /// Defers to Java's Object.equals, so two comparators are equal only when they are the
            /// same instance.
            /// </summary>
            public bool equals(object other)
            {
                return Object.instancehelper_equals(this, other);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
            {
                return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
            }

            public Comparator thenComparing(Function keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
            }

            public Comparator thenComparingInt(ToIntFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
            }

            public Comparator thenComparingLong(ToLongFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
            }

            public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
            }
        }

        private sealed class BeginTimeComparison : DutyHoursComparison
        {
            internal BeginTimeComparison()
            {
            }

            /// <summary>
            /// An argument that is not an IDutyHours throws InvalidCastException before any
            /// timestamp is read.
            /// </summary>
            public override int compare(object c, object d)
            {
                return CompareBegin((IDutyHours)c, (IDutyHours)d);
            }
        }

        private sealed class EndTimeComparison : DutyHoursComparison
        {
            internal EndTimeComparison()
            {
            }

            public override int compare(object c, object d)
            {
                return CompareEnd((IDutyHours)c, (IDutyHours)d);
            }
        }
    }

}
