/*
 * Orders pillar nodes by the start time of their first duty-hours entry. One comparator is built
 * in the static constructor and handed out through DefaultComparer. Its compare casts both
 * arguments and defers to CompareStartTime. Its other members pass through to the standard
 * Comparator default behaviour, so the instance can be chained or reversed.
 */
using java.util;
using java.util.function;


namespace com.draravan.jopt.member.unit.node
{

	public class PillarNodeOrdering : java.lang.Object
	{


		internal static Comparator StartTimeOrder;


		static PillarNodeOrdering()
		{
			PillarNodeOrdering.StartTimeOrder = (Comparator)(object)new StartTimeComparator();
		}


		public static Comparator DefaultComparer
		{
			get
			{
				return StartTimeOrder;
			}
		}


		/// <summary>
		/// Compares the begin time in milliseconds of the entry at index 0 of each node's duty
		/// hours, using Long.compare so no subtraction can overflow. For begins of 1000 and 2000
		/// the result is negative, so the first node sorts earlier. Each node needs at least one
		/// duty-hours entry.
		/// </summary>
		private static int CompareStartTime(IPillarNode first, IPillarNode second)
		{
			return java.lang.Long.compare(((com.draravan.jopt.member.unit.hours.IDutyHours)(object)((IOptimizationElement)first).getDutyHours().@get(0)).getTimeWindow().getHoursBeginInMillis(), ((com.draravan.jopt.member.unit.hours.IDutyHours)(object)((IOptimizationElement)second).getDutyHours().@get(0)).getTimeWindow().getHoursBeginInMillis());
		}


		private PillarNodeOrdering()
		{
		}


		/// <summary>
		/// The body is empty, but calling it runs the static constructor if it has not run yet, so
		/// StartTimeOrder is set afterwards.
		/// </summary>
		public static void Initialize()
		{
		}


		private sealed class StartTimeComparator : Comparator
		{


			internal StartTimeComparator() : base()
			{
			}


			public int compare(object first, object second)
			{
				// Arguments that are not IPillarNode fail the cast and throw instead of comparing.
				return PillarNodeOrdering.CompareStartTime((IPillarNode)first, (IPillarNode)second);
			}

			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator)this, other);
			}

			public bool equals(object other)
			{
				return java.lang.Object.instancehelper_equals((object)this, other);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed((Comparator)this);
			}

			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator)this, keyExtractor, keyComparator);
			}

			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing((Comparator)this, keyExtractor);
			}

			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt((Comparator)this, keyExtractor);
			}

			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong((Comparator)this, keyExtractor);
			}

			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble((Comparator)this, keyExtractor);
			}
		}
	}
}
