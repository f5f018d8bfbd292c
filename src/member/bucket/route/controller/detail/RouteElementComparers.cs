/*
 * Provides six shared comparators that order ILogicRouteElementDetailItem objects by a single
 * getter each. Each comparator is an instance of a private Comparator class whose compare casts
 * both arguments and calls a matching private static method. That method hands the two values to
 * java.lang.Double.compare. Arrival time sorts ascending, while transition distance, transition
 * time, idle time, early deviation and late deviation sort descending, because those methods pass
 * the second argument first. The remaining Comparator members only forward to the interface's
 * default implementations, so reversed and thenComparing behave as they do on any Java comparator.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.util;
using java.util.@function;
using ikvm.@internal;

namespace com.draravan.jopt.member.bucket.route.controller.detail
{
	[SourceFile(null)]
	public class RouteElementComparers : java.lang.Object
	{
		/// <summary>
		/// Each of these fields holds one comparer created once at type initialization. The public
		/// property of the same meaning returns that single instance and never a new one.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		internal static Comparator ArrivalTimeOrder = new ArrivalTimeComparer();

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		internal static Comparator TransitionDistanceOrder = new TransitionDistanceComparer();

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		internal static Comparator LateDeviationOrder = new LateDeviationComparer();

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		internal static Comparator IdleTimeOrder = new IdleTimeComparer();

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		internal static Comparator TransitionTimeOrder = new TransitionTimeComparer();

		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
		internal static Comparator EarlyDeviationOrder = new EarlyDeviationComparer();

		/// <summary>
		/// The property exposes ArrivalTimeOrder as a raw Comparator, so it sorts any collection
		/// whose elements are ILogicRouteElementDetailItem and throws on other element types.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator ArrivalTimeComparator
		{
			[HideFromJava]
			get
			{
				return ArrivalTimeOrder;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator TransitionDistanceComparator
		{
			[HideFromJava]
			get
			{
				return TransitionDistanceOrder;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator LateDeviationComparator
		{
			[HideFromJava]
			get
			{
				return LateDeviationOrder;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator IdleTimeComparator
		{
			[HideFromJava]
			get
			{
				return IdleTimeOrder;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator TransitionTimeComparator
		{
			[HideFromJava]
			get
			{
				return TransitionTimeOrder;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator EarlyDeviationComparator
		{
			[HideFromJava]
			get
			{
				return EarlyDeviationOrder;
			}
		}

		/// <summary>
		/// The body is empty; the comparer fields are set by their own initializers, not here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// The arguments are deliberately swapped to (h, g) so that larger values come first. For
		/// example, early deviations of 5 for g and 2 for h give Double.compare(2, 5) = -1, which
		/// sorts g ahead of h.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareEarlyDeviation(ILogicRouteElementDetailItem g, ILogicRouteElementDetailItem h)
		{
			return java.lang.Double.compare(h.getEarlyDeviation(), g.getEarlyDeviation());
		}

		/// <summary>
		/// The swapped order (h, g) sorts the longest transition time first. The long values are
		/// widened to double before being compared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareTransitionTime(ILogicRouteElementDetailItem g, ILogicRouteElementDetailItem h)
		{
			return java.lang.Double.compare(h.getTransitionTime(), g.getTransitionTime());
		}

		/// <summary>
		/// The swapped order (h, g) sorts the largest idle time first. For example, idle times of
		/// 30 for g and 10 for h give -1, so g is placed before h.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareIdleTime(ILogicRouteElementDetailItem g, ILogicRouteElementDetailItem h)
		{
			return java.lang.Double.compare(h.getIdleTime(), g.getIdleTime());
		}

		/// <summary>
		/// The swapped order (h, g) sorts the largest late deviation first, and equal values return
		/// 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareLateDeviation(ILogicRouteElementDetailItem g, ILogicRouteElementDetailItem h)
		{
			return java.lang.Double.compare(h.getLateDeviation(), g.getLateDeviation());
		}

		/// <summary>
		/// The swapped order (h, g) sorts the longest distance first. Under Double.compare, NaN
		/// counts as greater than every number, so an item with a NaN distance sorts to the front.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareTransitionDistance(ILogicRouteElementDetailItem g, ILogicRouteElementDetailItem h)
		{
			return java.lang.Double.compare(h.getTransitionDistance(), g.getTransitionDistance());
		}

		/// <summary>
		/// This is the only helper that keeps the order (g, h), which gives ascending order. For
		/// example, arrivals of 100 for g and 200 for h give -1, so the earlier arrival is placed
		/// first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareArrivalTime(ILogicRouteElementDetailItem g, ILogicRouteElementDetailItem h)
		{
			return java.lang.Double.compare(g.getArrivalTime(), h.getArrivalTime());
		}

		/// <summary>
		/// The constructor is private, so the class is used only through its static comparators and
		/// no instance is ever created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteElementComparers()
		{
		}

		/// <summary>
		/// This comparer carries no fields, so the single shared instance can be reused by any
		/// number of sorts.
		/// </summary>
		[SpecialName]
		private sealed class ArrivalTimeComparer : Comparator
		{
			internal ArrivalTimeComparer()
			{
			}

			/// <summary>
			/// Both arguments are cast to ILogicRouteElementDetailItem. An argument of another type
			/// throws an InvalidCastException, and a null argument fails once its getter is called
			/// in the helper.
			/// </summary>
			public int compare(object g, object h)
			{
				return RouteElementComparers.CompareArrivalTime((ILogicRouteElementDetailItem)g, (ILogicRouteElementDetailItem)h);
			}

			/// <summary>
			/// The call forwards to the default method, so ties on arrival time are broken by g.
			/// </summary>
			[SpecialName]
			public Comparator thenComparing(Comparator g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			/// <summary>
			/// Equality is delegated to java.lang.Object, so equality between two comparers comes
			/// from that class, not from which field they sort on.
			/// </summary>
			[SpecialName]
			public bool equals(object g)
			{
				return java.lang.Object.instancehelper_equals(this, g);
			}

			/// <summary>
			/// The reversed comparer puts the latest arrival first; for arrivals of 100 and 200,
			/// the item at 200 now sorts ahead.
			/// </summary>
			[SpecialName]
			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			/// <summary>
			/// This overload and the ones that follow all forward to Comparator's default methods,
			/// so a secondary key is consulted only when this comparer returns 0.
			/// </summary>
			[SpecialName]
			public Comparator thenComparing(Function g, Comparator h)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g, h);
			}

			[SpecialName]
			public Comparator thenComparing(Function g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, g);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, g);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, g);
			}
		}

		/// <summary>
		/// Its sort is descending, and its helper sees doubles directly rather than widened longs.
		/// </summary>
		[SpecialName]
		private sealed class TransitionDistanceComparer : Comparator
		{
			internal TransitionDistanceComparer()
			{
			}

			public int compare(object g, object h)
			{
				// A non-item argument fails on the cast, as in ArrivalTimeComparer.
				return RouteElementComparers.CompareTransitionDistance((ILogicRouteElementDetailItem)g, (ILogicRouteElementDetailItem)h);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			[SpecialName]
			public bool equals(object g)
			{
				return java.lang.Object.instancehelper_equals(this, g);
			}

			[SpecialName]
			public Comparator reversed()
			{
				// Because the base order is descending, the reversed comparer puts the shortest
				// distance first.
				return Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function g, Comparator h)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g, h);
			}

			[SpecialName]
			public Comparator thenComparing(Function g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, g);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, g);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, g);
			}
		}

		/// <summary>
		/// Its sort is descending, so the most late items lead a sorted list.
		/// </summary>
		[SpecialName]
		private sealed class LateDeviationComparer : Comparator
		{
			internal LateDeviationComparer()
			{
			}

			public int compare(object g, object h)
			{
				return RouteElementComparers.CompareLateDeviation((ILogicRouteElementDetailItem)g, (ILogicRouteElementDetailItem)h);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			[SpecialName]
			public bool equals(object g)
			{
				return java.lang.Object.instancehelper_equals(this, g);
			}

			[SpecialName]
			public Comparator reversed()
			{
				// The reversed comparer puts the smallest late deviation first.
				return Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function g, Comparator h)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g, h);
			}

			[SpecialName]
			public Comparator thenComparing(Function g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, g);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, g);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, g);
			}
		}

		/// <summary>
		/// Its sort is descending, so the items with the most idle time come first.
		/// </summary>
		[SpecialName]
		private sealed class IdleTimeComparer : Comparator
		{
			internal IdleTimeComparer()
			{
			}

			public int compare(object g, object h)
			{
				return RouteElementComparers.CompareIdleTime((ILogicRouteElementDetailItem)g, (ILogicRouteElementDetailItem)h);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			[SpecialName]
			public bool equals(object g)
			{
				return java.lang.Object.instancehelper_equals(this, g);
			}

			[SpecialName]
			public Comparator reversed()
			{
				// The reversed comparer puts the least idle time first; for idle times of 30 and
				// 10, the item with 10 now sorts ahead.
				return Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function g, Comparator h)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g, h);
			}

			[SpecialName]
			public Comparator thenComparing(Function g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, g);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, g);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, g);
			}
		}

		/// <summary>
		/// Its sort is descending on transition time; the rest of its members only forward calls,
		/// as in the other comparers.
		/// </summary>
		[SpecialName]
		private sealed class TransitionTimeComparer : Comparator
		{
			internal TransitionTimeComparer()
			{
			}

			public int compare(object g, object h)
			{
				return RouteElementComparers.CompareTransitionTime((ILogicRouteElementDetailItem)g, (ILogicRouteElementDetailItem)h);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			[SpecialName]
			public bool equals(object g)
			{
				return java.lang.Object.instancehelper_equals(this, g);
			}

			[SpecialName]
			public Comparator reversed()
			{
				// The reversed comparer puts the shortest transition time first.
				return Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function g, Comparator h)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g, h);
			}

			[SpecialName]
			public Comparator thenComparing(Function g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, g);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, g);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, g);
			}
		}

		/// <summary>
		/// Its sort is descending on early deviation, with the same cast and null behaviour as the
		/// other comparers.
		/// </summary>
		[SpecialName]
		private sealed class EarlyDeviationComparer : Comparator
		{
			internal EarlyDeviationComparer()
			{
			}

			public int compare(object g, object h)
			{
				return RouteElementComparers.CompareEarlyDeviation((ILogicRouteElementDetailItem)g, (ILogicRouteElementDetailItem)h);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			[SpecialName]
			public bool equals(object g)
			{
				return java.lang.Object.instancehelper_equals(this, g);
			}

			[SpecialName]
			public Comparator reversed()
			{
				// The reversed comparer puts the smallest early deviation first.
				return Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function g, Comparator h)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g, h);
			}

			[SpecialName]
			public Comparator thenComparing(Function g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, g);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, g);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, g);
			}

			/// <summary>
			/// The call forwards to the default method, so the double key it adds decides only ties
			/// left by the early deviation comparison.
			/// </summary>
			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction g)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, g);
			}
		}
	}
}
