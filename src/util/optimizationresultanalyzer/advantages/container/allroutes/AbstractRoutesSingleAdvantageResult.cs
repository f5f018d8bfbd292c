/*
 * Models one named comparison of cost and KPI between a base data set and a compare data set,
 * added up over several routes. Subclasses supply the six raw values, and this class derives the
 * differences, a text report and an ordering from them. The public list join copies the first
 * single-route element into a RoutesSingleAdvantageResult. It then folds each later element into
 * that result with the private join, which checks that the names match and adds the base and
 * compare values field by field. DIFF_COST exposes one comparator, created in the static
 * constructor, that puts the largest cost difference first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;


namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes
{
	[SourceFile("AbstractRoutesSingleAdvantageResult.java")]
	public abstract class AbstractRoutesSingleAdvantageResult : global::java.lang.Object
	{
		/// <summary>
		/// Holds the single DiffCostComparator instance that the static constructor creates;
		/// callers read it through the DIFF_COST property.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allr" +
			"outes/RoutesSingleAdvantageResult;>;")]
		internal static global::java.util.Comparator CostDiffComparator;

		/// <summary>
		/// Acts as the type key of the result: every join throws unless both operands return equal
		/// names.
		/// </summary>
		public abstract string name();

		public abstract double baseCost();

		public abstract double baseKpiValue();

		public abstract double compareCost();

		public abstract double compareKpiValue();

		/// <summary>
		/// Feeds EntityCostAdjuster.getUnit in toString to label the KPI lines. The joins copy it
		/// from the first operand and never compare it.
		/// </summary>
		public abstract int unitIdent();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getDiffCost()
		{
			// A positive value means the base data costs more. For example, base 22 and compare 17
			// give 5, and toString then reports that the compare data has the lower cost.
			return baseCost() - compareCost();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getDiffKpiValue()
		{
			// Uses the same sign convention as getDiffCost: base minus compare.
			return baseKpiValue() - compareKpiValue();
		}

		/// <summary>
		/// Adds one single-route result into an accumulated all-routes result and returns a new
		/// object, leaving both inputs as they are. The name and unitIdent come from the
		/// accumulator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult join(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult routesSingleAdvantageResult, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageResult routeSingleAdvantageResult)
		{
			// A null operand raises IllegalStateException here instead of failing later on a
			// member call.
			if (routesSingleAdvantageResult == null || routeSingleAdvantageResult == null)
			{
				string str = "Only containers of same type can be joined as at least one of the is null.";
				throw new global::java.lang.IllegalStateException(str);
			}
			// Names must match exactly under case-sensitive string equality, or the join stops
			// with a message that names both types.
			if (!((string)(object)routesSingleAdvantageResult.name()).Equals((object)routeSingleAdvantageResult.name()))
			{
				string str2 = "Only containers of same type can be joined. First container type: " + routesSingleAdvantageResult.name() + ", second container type: " + routeSingleAdvantageResult.name();
				throw new global::java.lang.IllegalStateException(str2);
			}
			// Sums each of the four values. For example, an accumulator with base cost 10 and
			// compare cost 8, joined with a route of 12 and 9, yields base cost 22 and compare
			// cost 17.
			return (RoutesSingleAdvantageResult)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.builder().name(routesSingleAdvantageResult.name()).baseKpiValue(routesSingleAdvantageResult.baseKpiValue() + routeSingleAdvantageResult.baseKpiValue()).compareKpiValue(routesSingleAdvantageResult.compareKpiValue() + routeSingleAdvantageResult.compareKpiValue()).baseCost(routesSingleAdvantageResult.baseCost() + routeSingleAdvantageResult.baseCost()).compareCost(routesSingleAdvantageResult.compareCost() + routeSingleAdvantageResult.compareCost()).unitIdent(routesSingleAdvantageResult.unitIdent())
				.build();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int compareByDiffCost(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult routesSingleAdvantageResult, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult routesSingleAdvantageResult1)
		{
			// The arguments are swapped when passed to Double.compare, so the order is descending.
			// For diffs 5 and 2, compare(5, 2) evaluates Double.compare(2, 5) = -1, which puts 5
			// first. NaN, which Double.compare treats as greatest, therefore sorts first.
			return global::java.lang.Double.compare(routesSingleAdvantageResult1.getDiffCost(), routesSingleAdvantageResult.getDiffCost());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractRoutesSingleAdvantageResult()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/singl" +
			"eroute/RouteSingleAdvantageResult;>;)Ljava/util/Optional<Lcom/draravan/jopt/util/optimizat" +
			"ionresultanalyzer/advantages/container/allroutes/RoutesSingleAdvantageResult;>;")]
		public static global::java.util.Optional join(global::java.util.List list)
		{
			// A null or empty list gives Optional.empty instead of an exception.
			if (list == null || list.isEmpty())
			{
				return global::java.util.Optional.empty();
			}
			// Copies every field of element 0 unchanged, so a one-element list yields an
			// equivalent all-routes result without any name check.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult routesSingleAdvantageResult = ((RoutesSingleAdvantageResult)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.builder().name(((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageResult)list.get(0))
				.name()).baseKpiValue(((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageResult)list.get(0)).baseKpiValue()).compareKpiValue(((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageResult)list.get(0)).compareKpiValue()).baseCost(((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageResult)list.get(0)).baseCost()).compareCost(((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageResult)list.get(0)).compareCost()).unitIdent(((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageResult)list.get(0)).unitIdent())
				.build());
			// Starts at index 1 because element 0 has already seeded the accumulator.
			int num = 1;
			while (true)
			{
				if (num < list.size())
				{
					// Each later element must carry the first element's name. A mismatch or a null
					// element throws from the private join and aborts the whole fold.
					routesSingleAdvantageResult = join(routesSingleAdvantageResult, (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageResult)list.get(num));
					num++;
					continue;
				}
				break;
			}
			// Reached only when the list has at least one element, so the Optional is always
			// present.
			return global::java.util.Optional.of((object)routesSingleAdvantageResult);
		}

		/// <summary>
		/// Builds an all-routes result from two single-route results, with the same null and name
		/// checks and the same field-wise sums as the private join. unitIdent comes from the first
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult join(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageResult routeSingleAdvantageResult, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageResult routeSingleAdvantageResult1)
		{
			if (routeSingleAdvantageResult == null || routeSingleAdvantageResult1 == null)
			{
				string str = "Only containers of same type can be joined as at least one of the is null.";
				throw new global::java.lang.IllegalStateException(str);
			}
			if (!((string)(object)routeSingleAdvantageResult.name()).Equals((object)routeSingleAdvantageResult1.name()))
			{
				string str2 = "Only containers of same type can be joined. First container type: " + routeSingleAdvantageResult.name() + ", second container type: " + routeSingleAdvantageResult1.name();
				throw new global::java.lang.IllegalStateException(str2);
			}
			return (RoutesSingleAdvantageResult)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult.builder().name(routeSingleAdvantageResult.name()).baseKpiValue(routeSingleAdvantageResult.baseKpiValue() + routeSingleAdvantageResult1.baseKpiValue()).compareKpiValue(routeSingleAdvantageResult.compareKpiValue() + routeSingleAdvantageResult1.compareKpiValue()).baseCost(routeSingleAdvantageResult.baseCost() + routeSingleAdvantageResult1.baseCost()).compareCost(routeSingleAdvantageResult.compareCost() + routeSingleAdvantageResult1.compareCost()).unitIdent(routeSingleAdvantageResult.unitIdent())
				.build();
		}

		/// <summary>
		/// Produces a multi-line report: the type, then base, compare and difference for cost and
		/// for KPI. The KPI lines carry the unit label looked up from unitIdent, and a verdict line
		/// comes last.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder();
			((global::java.lang.StringBuilder)stringBuilder).append("\n======================================");
			((global::java.lang.StringBuilder)stringBuilder).append("\nType         : " + name());
			((global::java.lang.StringBuilder)stringBuilder).append("\nCost Base    : " + global::java.lang.Double.toString(baseCost()));
			((global::java.lang.StringBuilder)stringBuilder).append("\nCost Compare : " + global::java.lang.Double.toString(compareCost()));
			((global::java.lang.StringBuilder)stringBuilder).append("\nCost Diff    : " + global::java.lang.Double.toString(getDiffCost()));
			((global::java.lang.StringBuilder)stringBuilder).append("\nKPI Base     : " + global::java.lang.Double.toString(baseKpiValue()) + " " + global::com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster.getUnit(unitIdent()));
			((global::java.lang.StringBuilder)stringBuilder).append("\nKPI Compare  : " + global::java.lang.Double.toString(compareKpiValue()) + " " + global::com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster.getUnit(unitIdent()));
			((global::java.lang.StringBuilder)stringBuilder).append("\nKPI Diff     : " + global::java.lang.Double.toString(getDiffKpiValue()) + " " + global::com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster.getUnit(unitIdent()));
			((global::java.lang.StringBuilder)stringBuilder).append("\nResult       : ");
			// Picks the verdict from the sign of the cost difference. The float 0 widens to
			// double, so only an exact zero counts as equal. A positive difference means the
			// compare data is cheaper.
			if (getDiffCost() == 0f)
			{
				((global::java.lang.StringBuilder)stringBuilder).append("Base data and Compare data have equal cost.");
			}
			else if (!(getDiffCost() < 0f))
			{
				((global::java.lang.StringBuilder)stringBuilder).append("Compare data has lower cost.");
			}
			else
			{
				((global::java.lang.StringBuilder)stringBuilder).append("Base data has lower cost.");
			}
			return ((global::java.lang.StringBuilder)stringBuilder).toString();
		}

		[HideFromJava]
		static AbstractRoutesSingleAdvantageResult()
		{
			// Creates the comparator once, when the class is first used, so every DIFF_COST read
			// returns the same instance.
			CostDiffComparator = ((global::java.util.Comparator)(object)new DiffCostComparator());
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static global::java.util.Comparator DIFF_COST
		{
			[HideFromJava]
			get
			{
				return CostDiffComparator;
			}
		}

		/// <summary>
		/// Adapts the java.util.Comparator interface to compareByDiffCost, which gives descending
		/// cost-difference order.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DiffCostComparator : global::java.util.Comparator
		{
			internal DiffCostComparator()
			{
			}

			public int compare(object obj, object obj2)
			{
				// Both arguments are cast to RoutesSingleAdvantageResult, so an element of any
				// other type raises InvalidCastException during a sort.
				return AbstractRoutesSingleAdvantageResult.compareByDiffCost((RoutesSingleAdvantageResult)obj, (RoutesSingleAdvantageResult)obj2);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator comparator)
			{
				// The chaining and reversal methods hand off to Comparator's shared default
				// implementations, so derived comparators behave like their Java counterparts.
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, comparator);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object obj)
			{
				// Equality is by reference only: two DiffCostComparator instances are never equal.
				return global::java.lang.Object.instancehelper_equals((object)this, obj);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed()
			{
				// Reversing this comparator gives ascending cost-difference order, with the
				// smallest saving first.
				return global::java.util.Comparator.__DefaultMethods.reversed((global::java.util.Comparator)this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function function, global::java.util.Comparator comparator)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, function, comparator);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function function)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing((global::java.util.Comparator)this, function);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction toIntFunction)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt((global::java.util.Comparator)this, toIntFunction);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction toLongFunction)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong((global::java.util.Comparator)this, toLongFunction);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction toDoubleFunction)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble((global::java.util.Comparator)this, toDoubleFunction);
			}
		}
	}
}
