/*
 * Represents one advantage result measured on a single route, with the subclass supplying the base
 * cost, KPI value, unit id, name and route. It also provides one shared comparator that orders
 * results from highest to lowest base cost, which is created in the static constructor and exposed
 * through BASE_COST. toString builds a multi-line block from the same accessors. It reads the
 * visitor id and working hours from the route's current visiting resource and its current
 * working-hours index.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using java.lang;
using java.util;
using java.util.function;
using IKVM.Attributes;


namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute
{
	[SourceFile(null)]
	public abstract class AbstractIsolatedRouteSingleAdvantageResult : java.lang.Object
	{
		/// <summary>
		/// Shared, stateless comparator instance assigned once by the static constructor; BASE_COST
		/// returns this same object to every caller.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;")]
		internal static Comparator CostComparator;

		public abstract double baseCost();

		public abstract double baseKpiValue();

		public abstract string name();

		public abstract int unitIdent();

		public abstract ILogicEntityRoute baseRoute();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Swapping the arguments to Double.compare gives descending order. For base costs 5.0
		/// (first) and 3.0 (second), compare(3.0, 5.0) is negative, so 5.0 sorts ahead of 3.0.
		/// Double.compare treats NaN as the largest value, so a NaN cost sorts to the front.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
		private static int CompareByBaseCostDescending(IsolatedRouteSingleAdvantageResult first, IsolatedRouteSingleAdvantageResult second)
		{
			return Double.compare(second.baseCost(), first.baseCost());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractIsolatedRouteSingleAdvantageResult()
			: base()
		{
		}

		/// <summary>
		/// baseRoute() must return a route whose current visiting resource is an
		/// IOptimizationElement, and whose duty-hours list has an entry at the current
		/// working-hours index. Otherwise the casts or the list lookup fail before any text is
		/// built. The KPI line appends the unit label that EntityCostAdjuster maps from
		/// unitIdent().
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			string visitorId = ((IOptimizationElement)baseRoute().getCurrentVisitingResource()).getId();
			string workingHours = ((IDutyHours)((IOptimizationElement)baseRoute().getCurrentVisitingResource()).getDutyHours().@get(baseRoute().getCurrentVisitingResourceWorkingHoursIndex())).ToString();
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.append("\n======================================");
			stringBuilder.append(new StringBuilder().append("\nType         : ").append(name()).toString());
			stringBuilder.append(new StringBuilder().append("\nVisitor      : ").append(visitorId).toString());
			stringBuilder.append(new StringBuilder().append("\nWorkingHours : ").append(workingHours).toString());
			stringBuilder.append(new StringBuilder().append("\nCost Base    : ").append(baseCost()).toString());
			stringBuilder.append(new StringBuilder().append("\nKPI Base     : ").append(baseKpiValue()).append(" ").append(EntityCostAdjuster.getUnit(unitIdent())).toString());
			return stringBuilder.toString();
		}

		/// <summary>
		/// Runs before first use of the type, so CostComparator and BASE_COST are never null when
		/// read.
		/// </summary>
		static AbstractIsolatedRouteSingleAdvantageResult()
		{
			CostComparator = new AbstractIsolatedRouteSingleAdvantageResult.BaseCostComparator();
		}

		/// <summary>
		/// Public read-only access to the descending base-cost comparator, for sorting lists of
		/// results.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator BASE_COST
		{
			[HideFromJava]
			get
			{
				return CostComparator;
			}
		}

		[SpecialName]
		private sealed class BaseCostComparator : Comparator
		{
			internal BaseCostComparator()
				: base()
			{
			}

			/// <summary>
			/// Both arguments are cast to IsolatedRouteSingleAdvantageResult, so the cast fails if
			/// a list holds any other type.
			/// </summary>
			int Comparator.compare(object first, object second)
			{
				return AbstractIsolatedRouteSingleAdvantageResult.CompareByBaseCostDescending((IsolatedRouteSingleAdvantageResult)first, (IsolatedRouteSingleAdvantageResult)second);
			}

			/// <summary>
			/// The remaining Comparator members pass this comparator to the interface's shared
			/// default implementations, so chaining and reversing behave like any Java comparator.
			/// </summary>
			[SpecialName]
			Comparator Comparator.thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			bool Comparator.equals(object other)
			{
				return Equals(other);
			}

			[SpecialName]
			Comparator Comparator.reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			Comparator Comparator.thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			Comparator Comparator.thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			Comparator Comparator.thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			Comparator Comparator.thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[SpecialName]
			Comparator Comparator.thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
