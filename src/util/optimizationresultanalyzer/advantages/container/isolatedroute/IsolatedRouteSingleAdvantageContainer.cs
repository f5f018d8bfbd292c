/*
 * Turns one cost-comparison advantage item, one route and its violation metrics into a single
 * IsolatedRouteSingleAdvantageResult. The constructor first pulls the base cost and the optional
 * violation containers through the item's functions. Only then does it call createResult, which
 * chooses a builder by the item's value-extraction mode. The builders read those fields back
 * through getBaseCost and the Optional getters, so that order must be kept. The element and route
 * modes sum violation values parsed from strings, and can force the cost to zero when the sum is
 * zero. The direct mode takes the KPI from the route. The abstract-cost mode reuses the cost as
 * the KPI.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.violation;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.item;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction;
using java.lang;
using java.util;
using java.util.function;
using IKVM.Attributes;


namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute
{
	[SourceFile(null)]
	public class IsolatedRouteSingleAdvantageContainer : java.lang.Object
	{
		/// <summary>
		/// Base cost read from the metrics through the item's cost getter; every result mode starts
		/// from this value.
		/// </summary>
		private double costBaseValue;

		/// <summary>
		/// Per-element violation containers, present only when the item's element extractor yields
		/// them; the element mode requires them.
		/// </summary>
		[Signature("Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;")]
		private Optional baseRouteElementViolatioContainers;

		/// <summary>
		/// Route-level violation container, present only when the item's route extractor yields
		/// one; the route mode requires it.
		/// </summary>
		[Signature("Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;")]
		private Optional baseRouteViolatioContainers;

		private string advantageName;

		private IsolatedRouteSingleAdvantageResult result;

		/// <summary>
		/// Steps run in a fixed order: name, cost, element containers, route container, then the
		/// result. Moving createResult earlier would make the builders see the default empty
		/// Optionals and a zero cost.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IsolatedRouteSingleAdvantageContainer(CostComparisonAdvantageItem ccai, ILogicEntityRoute iler, IViolationMetrics metrics)
			: base()
		{
			costBaseValue = 0f;
			baseRouteElementViolatioContainers = Optional.empty();
			baseRouteViolatioContainers = Optional.empty();
			advantageName = "";
			advantageName = ccai.name();
			// The cost getter returns a boxed Double that is unboxed here; a null return fails at
			// this point.
			costBaseValue = (double)((Double)ccai.costGetterFunction().apply(metrics)).doubleValue();
			// Route elements are handed to the element extractor sorted by arrival, together with
			// the route's cost-and-violation controller.
			List asSortedListByArrival = iler.getRouteElementsDetailController().getAsSortedListByArrival();
			baseRouteElementViolatioContainers = (Optional)ccai.optionalRouteElementsViolationExtractorFunction().apply(iler.getRouteCostAndViolationController(), asSortedListByArrival);
			baseRouteViolatioContainers = (Optional)ccai.optionalRouteViolationExtractorFunction().apply(iler.getRouteCostAndViolationController());
			result = createResult(ccai, iler, metrics);
		}

		public virtual IsolatedRouteSingleAdvantageResult getAdvantageResult()
		{
			return result;
		}

		public virtual string name()
		{
			return advantageName;
		}

		/// <summary>
		/// The KPI comes straight from the route through the item's direct extractor. Optional.get
		/// throws if the extractor returns an empty Optional. The cost is the unmodified base cost.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IsolatedRouteSingleAdvantageResult createDirectRouteExtractionResult(CostComparisonAdvantageItem item, ILogicEntityRoute route, IViolationMetrics metrics)
		{
			Optional directValue = (Optional)item.optionalDirectRouteValueExtractorFunction().apply(route);
			return IsolatedRouteSingleAdvantageResult.builder().name(item.name()).baseKpiValue(((Double)directValue.get()).doubleValue()).baseRoute(route).baseCost(getBaseCost()).unitIdent(item.valueUnitIdent()).build();
		}

		/// <summary>
		/// The KPI is the sum, over all element containers, of each container's parsed violation
		/// values. For example, containers with values "2.5", "1" and "0.5" give 3.5 + 0.5 = 4.0.
		/// An empty list sums to 0.0. If the element containers are absent, this mode throws
		/// IllegalStateException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IsolatedRouteSingleAdvantageResult createElementsViolationsResult(CostComparisonAdvantageItem item, ILogicEntityRoute route, IViolationMetrics metrics)
		{
			if (getBaseRouteElementsVioContainer().isPresent())
			{
				List elementContainers = (List)getBaseRouteElementsVioContainer().get();
				double kpiValue = (double)elementContainers.stream().map(new IsolatedRouteSingleAdvantageContainer.ElementViolationSumMapper()).mapToDouble(new IsolatedRouteSingleAdvantageContainer.DoubleValueExtractor()).sum();
				bool zeroCostOnZeroKpi = item.zeroKPIValueTriggerZeroCost();
				double cost = (double)getBaseCost();
				// When the item asks for it, a KPI of exactly 0.0 sets the cost to 0.0. With a
				// base cost of 12.0 and no violations, the result carries cost 0.0 instead of
				// 12.0.
				if (zeroCostOnZeroKpi && kpiValue == 0.0)
				{
					cost = 0.0;
				}
				return IsolatedRouteSingleAdvantageResult.builder().name(item.name()).baseKpiValue(kpiValue).baseRoute(route).baseCost(cost).unitIdent(item.valueUnitIdent()).build();
			}
			string message = "Extractor definition is not matching!!";
			throw new IllegalStateException(message);
		}

		/// <summary>
		/// Dispatches on the item's mode, compared with equals against the four known
		/// ValueExtractionMode values. Any other mode throws IllegalStateException. The chosen
		/// result is stored in the field and returned, and the constructor stores it again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IsolatedRouteSingleAdvantageResult createResult(CostComparisonAdvantageItem item, ILogicEntityRoute route, IViolationMetrics metrics)
		{
			ValueExtractionMode value = item.valueExtractionMode();
			if (value.equals(ValueExtractionMode.DirectRouteExtractionMode))
			{
				result = createDirectRouteExtractionResult(item, route, metrics);
			}
			else if (value.equals(ValueExtractionMode.ElementViolationExtractionMode))
			{
				result = createElementsViolationsResult(item, route, metrics);
			}
			else if (value.equals(ValueExtractionMode.RouteViolationExtractionMode))
			{
				result = createRouteViolationsResult(item, route, metrics);
			}
			else if (value.equals(ValueExtractionMode.AbstractCostEqualityMode))
			{
				result = createRouteViolationsResultWithAbstractCost(item, route, metrics);
			}
			else
			{
				string message = "Extractor mode not known!!";
				throw new IllegalStateException(message);
			}
			return result;
		}

		/// <summary>
		/// Sums the parsed values of the single route container's violations, with the same
		/// zero-KPI cost rule as the element mode. An absent container throws
		/// IllegalStateException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IsolatedRouteSingleAdvantageResult createRouteViolationsResult(CostComparisonAdvantageItem item, ILogicEntityRoute route, IViolationMetrics metrics)
		{
			if (getBaseRouteVioContainer().isPresent())
			{
				RouteViolationsContainer routeViolationsContainer = (RouteViolationsContainer)getBaseRouteVioContainer().get();
				double kpiValue = (double)routeViolationsContainer.getViolations().stream().map(new IsolatedRouteSingleAdvantageContainer.RouteViolationValueMapper()).mapToDouble(new IsolatedRouteSingleAdvantageContainer.DoubleValueExtractor()).sum();
				bool zeroCostOnZeroKpi = item.zeroKPIValueTriggerZeroCost();
				double cost = (double)getBaseCost();
				if (zeroCostOnZeroKpi && kpiValue == 0.0)
				{
					cost = 0.0;
				}
				return IsolatedRouteSingleAdvantageResult.builder().name(item.name()).baseKpiValue(kpiValue).baseRoute(route).baseCost(cost).unitIdent(item.valueUnitIdent()).build();
			}
			string message = "Extractor definition is not matching!!";
			throw new IllegalStateException(message);
		}

		/// <summary>
		/// Uses the base cost as both the KPI value and the cost, so results built in this mode
		/// compare KPI and cost as equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IsolatedRouteSingleAdvantageResult createRouteViolationsResultWithAbstractCost(CostComparisonAdvantageItem item, ILogicEntityRoute route, IViolationMetrics metrics)
		{
			return IsolatedRouteSingleAdvantageResult.builder().name(item.name()).baseKpiValue(getBaseCost()).baseRoute(route).baseCost(getBaseCost()).unitIdent(item.valueUnitIdent()).build();
		}

		public virtual double getBaseCost()
		{
			return costBaseValue;
		}

		[Signature("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;")]
		public virtual Optional getBaseRouteElementsVioContainer()
		{
			return baseRouteElementViolatioContainers;
		}

		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;")]
		public virtual Optional getBaseRouteVioContainer()
		{
			return baseRouteViolatioContainers;
		}

		/// <summary>
		/// Parses and adds the violation values of one element container. The result is boxed so it
		/// can flow through the stream map before being unboxed again by DoubleValueExtractor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
		private static Double SumElementViolations(RouteElementViolationsContainer container)
		{
			return Double.valueOf(container.getViolations().stream().map(new IsolatedRouteSingleAdvantageContainer.ElementViolationValueMapper()).mapToDouble(new IsolatedRouteSingleAdvantageContainer.DoubleValueExtractor()).sum());
		}

		/// <summary>
		/// Violation values are stored as strings; Double.parseDouble throws NumberFormatException
		/// for text that is not a number, which aborts the whole sum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
		private static Double ParseRouteViolationValue(IViolation violation)
		{
			return Double.valueOf(Double.parseDouble(violation.getViolationValue()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Synthetic)]
		private static Double ParseElementViolationValue(IViolation violation)
		{
			return Double.valueOf(Double.parseDouble(violation.getViolationValue()));
		}

		[SpecialName]
		private sealed class RouteViolationValueMapper : Function
		{
			internal RouteViolationValueMapper()
				: base()
			{
			}

			object Function.apply(object value)
			{
				return IsolatedRouteSingleAdvantageContainer.ParseRouteViolationValue((IViolation)value);
			}

			[SpecialName]
			Function Function.compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			Function Function.andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Unboxes the Double produced by the mappers so mapToDouble can sum the values as plain
		/// doubles.
		/// </summary>
		[SpecialName]
		private sealed class DoubleValueExtractor : ToDoubleFunction
		{
			internal DoubleValueExtractor()
				: base()
			{
			}

			double ToDoubleFunction.applyAsDouble(object value)
			{
				return ((Double)value).doubleValue();
			}
		}

		/// <summary>
		/// Maps each element container to its own boxed sum, so the outer stream adds per-container
		/// totals.
		/// </summary>
		[SpecialName]
		private sealed class ElementViolationSumMapper : Function
		{
			internal ElementViolationSumMapper()
				: base()
			{
			}

			object Function.apply(object value)
			{
				return IsolatedRouteSingleAdvantageContainer.SumElementViolations((RouteElementViolationsContainer)value);
			}

			[SpecialName]
			Function Function.compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			Function Function.andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		[SpecialName]
		private sealed class ElementViolationValueMapper : Function
		{
			internal ElementViolationValueMapper()
				: base()
			{
			}

			object Function.apply(object value)
			{
				return IsolatedRouteSingleAdvantageContainer.ParseElementViolationValue((IViolation)value);
			}

			[SpecialName]
			Function Function.compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			Function Function.andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
