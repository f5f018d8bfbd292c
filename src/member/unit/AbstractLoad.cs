/*
 * Supplies three shared comparators over optimization elements: ids in ascending order, ids in
 * descending order, and a test of whether two elements sit at the same geographic point. The
 * static constructor builds each comparer once, and the public static properties hand out those
 * single instances. Each comparer's compare casts both arguments to IOptimizationElement and
 * passes them to one of the private static comparison methods. The chaining methods on each
 * comparer forward to the Comparator default implementations, so reversed or thenComparing wrap
 * the same logic. The private constructor leaves the class usable only through its static members.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.member.unit
{
	[SourceFile((string) null)]
	public class AbstractLoad : Object
	{
		/// <summary>
		/// Backs ById and is set once in the static constructor.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		internal static Comparator IdAscendingInstance;

		/// <summary>
		/// Backs CompareReverseId and is set once in the static constructor.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		internal static Comparator IdDescendingInstance;

		/// <summary>
		/// Backs CompareId and holds the location comparer, not an id ordering.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		internal static Comparator LocationInstance;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Returns 0 when either element lacks a real geo location, or when both latitude and
		/// longitude differ by less than 1E-05. In every other case it returns 1, so it never
		/// returns a negative value. For example, differences of 0.000004 and 0.000009 give 0,
		/// while a latitude difference of 0.00002 gives 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareLocation(IOptimizationElement first, IOptimizationElement second)
		{
			if (!first.hasRealGeoLocation() || !second.hasRealGeoLocation())
			{
				return 0;
			}
			// Both elements are known to have real locations here, because the first branch has
			// already returned otherwise.
			if (first.hasRealGeoLocation() && second.hasRealGeoLocation())
			{
				double num = Math.abs(first.getLatitude() - second.getLatitude());
				double num2 = Math.abs(first.getLongitude() - second.getLongitude());
				// Both axes must fall inside the tolerance: a point close in latitude but 0.001
				// away in longitude still yields 1.
				if (num < 1E-05 && num2 < 1E-05)
				{
					return 0;
				}
			}
			return 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareIdDescending(IOptimizationElement first, IOptimizationElement second)
		{
			// Swaps the operands of the ascending comparison, so the larger id sorts first: "b"
			// comes before "a".
			return String.instancehelper_compareTo(second.getId(), first.getId());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareIdAscending(IOptimizationElement first, IOptimizationElement second)
		{
			// String compareTo orders by UTF-16 code units, so ids are compared as text, not as
			// numbers: "A10" sorts before "A9".
			return String.instancehelper_compareTo(first.getId(), second.getId());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private AbstractLoad()
		{
		}

		/// <summary>
		/// Runs once before the class is first used, so each property always returns the same
		/// comparer instance.
		/// </summary>
		static AbstractLoad()
		{
			IdAscendingInstance = new IdComparer();
			IdDescendingInstance = new ReverseIdComparer();
			LocationInstance = new LocationComparer();
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator ById
		{
			[HideFromJava]
			get
			{
				return IdAscendingInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator CompareReverseId
		{
			[HideFromJava]
			get
			{
				return IdDescendingInstance;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator CompareId
		{
			[HideFromJava]
			get
			{
				// Returns the location comparer held in LocationInstance.
				return LocationInstance;
			}
		}

		[SpecialName]
		private sealed class IdComparer : Comparator
		{
			internal IdComparer()
			{
			}

			public int compare(object first, object second)
			{
				return AbstractLoad.CompareIdAscending((IOptimizationElement)first, (IOptimizationElement)second);
			}

			/// <summary>
			/// Chains through the Comparator default method, so pairs with equal ids are then
			/// ordered by other.
			/// </summary>
			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object obj)
			{
				return Object.instancehelper_equals(this, obj);
			}

			/// <summary>
			/// The default reversed wrapper swaps the arguments, which orders ids descending just
			/// as ReverseIdComparer does.
			/// </summary>
			[SpecialName]
			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		[SpecialName]
		private sealed class ReverseIdComparer : Comparator
		{
			internal ReverseIdComparer()
			{
			}

			public int compare(object first, object second)
			{
				return AbstractLoad.CompareIdDescending((IOptimizationElement)first, (IOptimizationElement)second);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object obj)
			{
				return Object.instancehelper_equals(this, obj);
			}

			[SpecialName]
			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		[SpecialName]
		private sealed class LocationComparer : Comparator
		{
			internal LocationComparer()
			{
			}

			public int compare(object first, object second)
			{
				return AbstractLoad.CompareLocation((IOptimizationElement)first, (IOptimizationElement)second);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object obj)
			{
				return Object.instancehelper_equals(this, obj);
			}

			[SpecialName]
			public Comparator reversed()
			{
				// The default reversed wrapper swaps the arguments, and because CompareLocation
				// gives the same result for either order, the outcome does not change.
				return Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
