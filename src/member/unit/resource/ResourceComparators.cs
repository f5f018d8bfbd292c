/*
 * Supplies three shared comparators that order resources in ascending order. Each one is created
 * once in the static constructor and handed out through a read-only property. Two of them compare
 * a single number: the overall visit duration efficiency factor, or the fix cost. The third picks
 * one of those two for each pair it compares. The nested comparator classes only cast their
 * arguments to IResource and pass them to the private static compare methods. Their chaining
 * methods hand off to the default Comparator methods.
 */
using System;

namespace com.draravan.jopt.member.unit.resource
{
	public class ResourceComparators : java.lang.Object
	{
		/// <summary>
		/// Each of these fields holds the one instance its property returns, so every caller gets
		/// the same comparator object.
		/// </summary>
		internal static global::java.util.Comparator EfficiencyComparatorInstance;

		internal static global::java.util.Comparator FixCostComparatorInstance;

		internal static global::java.util.Comparator ConditionalComparatorInstance;

		/// <summary>
		/// Runs once, before any static member of the class is first used, so the three fields are
		/// set before any property can read them.
		/// </summary>
		static ResourceComparators()
		{
			EfficiencyComparatorInstance = new EfficiencyComparator2();
			FixCostComparatorInstance = new FixCostComparator2();
			ConditionalComparatorInstance = new ConditionalComparator2();
		}

		/// <summary>
		/// It has no body, but calling it still runs the static constructor if that has not run
		/// yet.
		/// </summary>
		public static void NoOp()
		{
		}

		/// <summary>
		/// If either factor is anything but exactly 1.0, both resources are compared by efficiency.
		/// Only when both are exactly 1.0 does fix cost decide. Factors 1.0 and 0.8 give
		/// Double.compare(1.0, 0.8), a positive result, so d sorts after e. With both at 1.0 and
		/// fix costs 30 and 50, the result is negative and d sorts first. A NaN factor fails the
		/// equality test, so it takes the efficiency path.
		/// </summary>
		private static int CompareConditional(IResource d, IResource e)
		{
			double f = d.getOverallVisitDurationEfficiencyFactor();
			double g = e.getOverallVisitDurationEfficiencyFactor();
			if (!(f == 1.0) || !(g == 1.0))
			{
				return EfficiencyComparatorInstance.compare(d, e);
			}
			return FixCostComparatorInstance.compare(d, e);
		}

		/// <summary>
		/// Both arguments are cast to IBasicResource, so a resource that does not implement it
		/// throws InvalidCastException. Double.compare puts lower costs first, puts -0.0 before 0.0
		/// and puts NaN after every number.
		/// </summary>
		private static int CompareFixCost(IResource d, IResource e)
		{
			double f = ((IBasicResource)d).getFixCost();
			double g = ((IBasicResource)e).getFixCost();
			return global::java.lang.Double.compare(f, g);
		}

		/// <summary>
		/// Sorts lower factors first, with the same Double.compare handling of NaN and signed zero
		/// as the fix cost comparison.
		/// </summary>
		private static int CompareEfficiency(IResource d, IResource e)
		{
			double f = d.getOverallVisitDurationEfficiencyFactor();
			double g = e.getOverallVisitDurationEfficiencyFactor();
			return global::java.lang.Double.compare(f, g);
		}

		/// <summary>
		/// The private constructor stops outside code from creating instances; only static members
		/// are meant to be used.
		/// </summary>
		private ResourceComparators()
		{
		}

		public static global::java.util.Comparator EfficiencyComparator
		{
			get
			{
				return EfficiencyComparatorInstance;
			}
		}

		public static global::java.util.Comparator FixCostComparator
		{
			get
			{
				return FixCostComparatorInstance;
			}
		}

		public static global::java.util.Comparator ConditionalComparator
		{
			get
			{
				return ConditionalComparatorInstance;
			}
		}

		/// <summary>
		/// The compare method casts both objects to IResource, so a different type throws
		/// InvalidCastException. The remaining methods build chained or reversed comparators with
		/// this one as the first key.
		/// </summary>
		private sealed class EfficiencyComparator2 : global::java.util.Comparator
		{
			internal EfficiencyComparator2()
			{
			}

			public int compare(object obj, object obj2)
			{
				return CompareEfficiency((IResource)obj, (IResource)obj2);
			}

			public global::java.util.Comparator thenComparing(global::java.util.Comparator obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, obj);
			}

			/// <summary>
			/// Uses reference equality as java.lang.Object defines it, so only the same instance
			/// counts as equal.
			/// </summary>
			public bool equals(object obj)
			{
				return global::java.lang.Object.instancehelper_equals(this, obj);
			}

			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed(this);
			}

			public global::java.util.Comparator thenComparing(global::java.util.function.Function obj, global::java.util.Comparator obj2)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, obj, obj2);
			}

			public global::java.util.Comparator thenComparing(global::java.util.function.Function obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, obj);
			}

			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, obj);
			}

			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, obj);
			}

			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, obj);
			}
		}

		/// <summary>
		/// Same wrapper shape as the efficiency one, but it sends each pair to the fix cost
		/// comparison.
		/// </summary>
		private sealed class FixCostComparator2 : global::java.util.Comparator
		{
			internal FixCostComparator2()
			{
			}

			public int compare(object obj, object obj2)
			{
				return CompareFixCost((IResource)obj, (IResource)obj2);
			}

			public global::java.util.Comparator thenComparing(global::java.util.Comparator obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, obj);
			}

			public bool equals(object obj)
			{
				return global::java.lang.Object.instancehelper_equals(this, obj);
			}

			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed(this);
			}

			public global::java.util.Comparator thenComparing(global::java.util.function.Function obj, global::java.util.Comparator obj2)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, obj, obj2);
			}

			public global::java.util.Comparator thenComparing(global::java.util.function.Function obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, obj);
			}

			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, obj);
			}

			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, obj);
			}

			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, obj);
			}
		}

		/// <summary>
		/// Sends each pair to the conditional comparison, so the key it orders by can differ from
		/// one pair to the next.
		/// </summary>
		private sealed class ConditionalComparator2 : global::java.util.Comparator
		{
			internal ConditionalComparator2()
			{
			}

			public int compare(object obj, object obj2)
			{
				return CompareConditional((IResource)obj, (IResource)obj2);
			}

			public global::java.util.Comparator thenComparing(global::java.util.Comparator obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, obj);
			}

			public bool equals(object obj)
			{
				return global::java.lang.Object.instancehelper_equals(this, obj);
			}

			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed(this);
			}

			public global::java.util.Comparator thenComparing(global::java.util.function.Function obj, global::java.util.Comparator obj2)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, obj, obj2);
			}

			public global::java.util.Comparator thenComparing(global::java.util.function.Function obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, obj);
			}

			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, obj);
			}

			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, obj);
			}

			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction obj)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, obj);
			}
		}
	}
}
