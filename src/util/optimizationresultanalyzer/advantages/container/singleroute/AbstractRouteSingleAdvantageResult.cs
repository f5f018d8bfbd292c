/*
 * Models one comparison of a single cost item between a base route and a compare route. Subclasses
 * supply the raw numbers: base and compare cost, base and compare KPI value, the item name, a unit
 * identifier and the two routes. This class derives both differences as base minus compare and
 * renders them as a multi-line text report. A comparator is created once in the static
 * constructor, is exposed through DIFF_COST and orders RouteSingleAdvantageResult instances by
 * cost difference, largest first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute
{
	public abstract class AbstractRouteSingleAdvantageResult : java.lang.Object
	{
		/// <summary>
		/// Single shared comparator instance, assigned once by the static constructor and handed
		/// out unchanged by every DIFF_COST read.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container" +
														  "/singleroute/RouteSingleAdvantageResult;>;")]
		internal static java.util.Comparator SharedDiffCostComparator;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static java.util.Comparator DIFF_COST
		{
			[HideFromJava]
			get
			{
				return SharedDiffCostComparator;
			}
		}

		static AbstractRouteSingleAdvantageResult()
		{
			SharedDiffCostComparator = new AbstractRouteSingleAdvantageResult.DiffCostComparator();
		}

		public abstract double baseCost();

		public abstract double baseKpiValue();

		public abstract double compareCost();

		public abstract double compareKpiValue();

		public abstract string name();

		public abstract int unitIdent();

		public abstract com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute();

		public abstract com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractRouteSingleAdvantageResult()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double getDiffCost()
		{
			// A positive value means the base route is more expensive. For example, base 120 and
			// compare 100 give 20, which toString reports as the compare data having lower cost.
			return this.baseCost() - this.compareCost();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double getDiffKpiValue()
		{
			// Uses the same sign convention as getDiffCost, in KPI units rather than cost. For
			// example, base 8 and compare 10 give -2.
			return this.baseKpiValue() - this.compareKpiValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic | Modifiers.Private)]
		private static int CompareByDiffCostDescending(RouteSingleAdvantageResult a, RouteSingleAdvantageResult b)
		{
			// The arguments are swapped to get descending order. With a.diff 5 and b.diff 20 this
			// evaluates compare(20, 5), which is positive, so b sorts before a. Double.compare
			// also places NaN above every number, so NaN differences sort first.
			return java.lang.Double.compare(b.getDiffCost(), a.getDiffCost());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// The visitor id and working hours come only from the base route's current visiting
			// resource; the compare route's resource never appears in the report.
			string text = ((com.draravan.jopt.member.unit.IOptimizationElement)baseRoute().getCurrentVisitingResource()).getId();
			// The working-hours entry is picked from the resource's duty hours by the base route's
			// current working-hours index, so that index must be valid for that list.
			string text2 = java.lang.Object.instancehelper_toString((object)((com.draravan.jopt.member.unit.IOptimizationElement)baseRoute().getCurrentVisitingResource()).getDutyHours().get(baseRoute().getCurrentVisitingResourceWorkingHoursIndex()));
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
			stringBuilder.append("\n======================================");
			stringBuilder.append("\nType         : ").append(name());
			stringBuilder.append("\nVisitor      : ").append(text);
			stringBuilder.append("\nWorkingHours : ").append(text2);
			stringBuilder.append("\nCost Base    : ").append(baseCost());
			stringBuilder.append("\nCost Compare : ").append(compareCost());
			stringBuilder.append("\nCost Diff    : ").append(getDiffCost());
			// Each of the three KPI lines looks up the unit label from unitIdent separately.
			stringBuilder.append("\nKPI Base     : ").append(baseKpiValue()).append(" ").append(com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster.getUnit(unitIdent()));
			stringBuilder.append("\nKPI Compare  : ").append(compareKpiValue()).append(" ").append(com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster.getUnit(unitIdent()));
			stringBuilder.append("\nKPI Diff     : ").append(getDiffKpiValue()).append(" ").append(com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster.getUnit(unitIdent()));
			stringBuilder.append("\nResult       : ");
			// Exact equality is required: any nonzero difference, however tiny, falls through to
			// the lower-cost wording.
			if (getDiffCost().Equals(0.0))
			{
				stringBuilder.append("Base data and Compare data have equal cost.");
			}
			else
			{
				// Negative difference means base cost is below compare cost; positive means
				// compare is cheaper.
				stringBuilder.append(!(getDiffCost() < 0.0) ? "Compare data has lower cost." : "Base data has lower cost.");
			}
			return stringBuilder.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DiffCostComparator : java.util.Comparator
		{
			public int compare(object a, object b)
			{
				return AbstractRouteSingleAdvantageResult.CompareByDiffCostDescending((RouteSingleAdvantageResult)a, (RouteSingleAdvantageResult)b);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator a)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object a)
			{
				return java.lang.Object.instancehelper_equals(this, a);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function a, global::java.util.Comparator b)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a, b);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function a)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, a);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction a)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, a);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction a)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, a);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction a)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, a);
			}
		}
	}
}
