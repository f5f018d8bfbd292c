/*
 * Totals one kind of single advantage across several isolated routes by folding per-route
 * IsolatedRouteSingleAdvantageResult entries into one IsolatedRoutesSingleAdvantageResult, summing
 * base cost and base KPI value. The list join seeds the total from the first entry, then passes
 * each later entry through the private two-argument join, which rejects nulls and entries whose
 * name differs. A comparator created in the static constructor and exposed as BASE_COST orders
 * results from highest to lowest base cost, and toString prints one result as a text block.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes
{
	public abstract class AbstractIsolatedRoutesSingleAdvantageResult : Object
	{
		/// <summary>
		/// One comparator instance shared by every caller of BASE_COST. It is assigned in the
		/// static constructor, so it is set before any static member is reached.
		/// </summary>
		[Signature("Ljava/util/Comparator<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;")]
		internal static Comparator BaseCostOrder;

		public abstract string name();

		public abstract double baseCost();

		public abstract double baseKpiValue();

		public abstract int unitIdent();

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Comparator BASE_COST
		{
			[HideFromJava]
			get
			{
				return BaseCostOrder;
			}
		}

		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Builds a new total from the accumulator and one per-route entry instead of updating the
		/// accumulator.
		/// </summary>
		private static IsolatedRoutesSingleAdvantageResult join(IsolatedRoutesSingleAdvantageResult isolatedRoutesSingleAdvantageResult, IsolatedRouteSingleAdvantageResult isolatedRouteSingleAdvantageResult)
		{
			if (isolatedRoutesSingleAdvantageResult == null || isolatedRouteSingleAdvantageResult == null)
			{
				string message = "Only containers of same type can be joined as at least one of the is null.";
				throw new IllegalStateException(message);
			}
			// Names must match exactly (ordinal string equality), so entries of different kinds
			// cannot be summed. A mismatch aborts the whole list join with IllegalStateException.
			if (!isolatedRoutesSingleAdvantageResult.name().Equals(isolatedRouteSingleAdvantageResult.name()))
			{
				string message2 = "Only containers of same type can be joined. First container type: " + isolatedRoutesSingleAdvantageResult.name() + ", second container type: " + isolatedRouteSingleAdvantageResult.name();
				throw new IllegalStateException(message2);
			}
			// Cost and KPI add up, while name and unitIdent come from the accumulator, so the
			// total keeps the first entry's unit even if a later entry has another. For example,
			// costs 2, 3 and 5 with KPI 1 each give cost 10 and KPI 3.
			return IsolatedRoutesSingleAdvantageResult.builder().name(isolatedRoutesSingleAdvantageResult.name()).baseKpiValue(isolatedRoutesSingleAdvantageResult.baseKpiValue() + isolatedRouteSingleAdvantageResult.baseKpiValue()).baseCost(isolatedRoutesSingleAdvantageResult.baseCost() + isolatedRouteSingleAdvantageResult.baseCost()).unitIdent(isolatedRoutesSingleAdvantageResult.unitIdent()).build();
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static int CompareByBaseCostDescending(IsolatedRoutesSingleAdvantageResult first, IsolatedRoutesSingleAdvantageResult second)
		{
			// The arguments are swapped so that larger costs come first: compare(10-cost item,
			// 30-cost item) is Double.compare(30, 10) = 1, which places the 30 item ahead.
			return Double.compare(second.baseCost(), first.baseCost());
		}

		static AbstractIsolatedRoutesSingleAdvantageResult()
		{
			BaseCostOrder = new BaseCostComparer();
		}

		public AbstractIsolatedRoutesSingleAdvantageResult()
		{
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/isolatedroute/IsolatedRouteSingleAdvantageResult;>;)Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/container/allroutes/IsolatedRoutesSingleAdvantageResult;>;")]
		public static Optional join(List l)
		{
			if (l == null || l.isEmpty())
			{
				return Optional.empty();
			}
			IsolatedRoutesSingleAdvantageResult isolatedRoutesSingleAdvantageResult = IsolatedRoutesSingleAdvantageResult.builder().name(((IsolatedRouteSingleAdvantageResult)l.get(0)).name()).baseKpiValue(((IsolatedRouteSingleAdvantageResult)l.get(0)).baseKpiValue()).baseCost(((IsolatedRouteSingleAdvantageResult)l.get(0)).baseCost()).unitIdent(((IsolatedRouteSingleAdvantageResult)l.get(0)).unitIdent()).build();
			for (int i = 1; i < l.size(); i++)
			{
				isolatedRoutesSingleAdvantageResult = join(isolatedRoutesSingleAdvantageResult, (IsolatedRouteSingleAdvantageResult)l.get(i));
			}
			return Optional.of(isolatedRoutesSingleAdvantageResult);
		}

		/// <summary>
		/// Sums two per-route entries with the same checks as the private overload. Unlike the list
		/// join, a null argument throws instead of giving an empty result.
		/// </summary>
		public static IsolatedRoutesSingleAdvantageResult join(IsolatedRouteSingleAdvantageResult irsar1, IsolatedRouteSingleAdvantageResult irsar2)
		{
			if (irsar1 == null || irsar2 == null)
			{
				string message = "Only containers of same type can be joined as at least one of the is null.";
				throw new IllegalStateException(message);
			}
			if (!irsar1.name().Equals(irsar2.name()))
			{
				string message2 = "Only containers of same type can be joined. First container type: " + irsar1.name() + ", second container type: " + irsar2.name();
				throw new IllegalStateException(message2);
			}
			return IsolatedRoutesSingleAdvantageResult.builder().name(irsar1.name()).baseKpiValue(irsar1.baseKpiValue() + irsar2.baseKpiValue()).baseCost(irsar1.baseCost() + irsar2.baseCost()).unitIdent(irsar1.unitIdent()).build();
		}

		/// <summary>
		/// Prints name, base cost and base KPI value, with the unit label looked up from unitIdent
		/// through EntityCostAdjuster.
		/// </summary>
		public override string toString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.append("\n======================================");
			stringBuilder.append("\nType         : " + name());
			stringBuilder.append("\nCost Base    : " + Double.toString(baseCost()));
			stringBuilder.append("\nKPI Base     : " + Double.toString(baseKpiValue()) + " " + EntityCostAdjuster.getUnit(unitIdent()));
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Casts both arguments to IsolatedRoutesSingleAdvantageResult, so any other element type
		/// fails the cast. The remaining members forward to Comparator's default implementations.
		/// </summary>
		private sealed class BaseCostComparer : Comparator
		{
			internal BaseCostComparer()
			{
			}

			public int compare(object first, object second)
			{
				return CompareByBaseCostDescending((IsolatedRoutesSingleAdvantageResult)first, (IsolatedRoutesSingleAdvantageResult)second);
			}

			public bool equals(object other)
			{
				return Object.instancehelper_equals(this, other);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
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
	}
}
