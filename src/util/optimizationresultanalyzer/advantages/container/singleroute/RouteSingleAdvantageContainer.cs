/*
 * Gathers, for one cost comparison item and a base and compare route, the values needed for a
 * RouteSingleAdvantageResult. The constructor reads base, compare and difference costs from three
 * violation metrics through the item's cost getter. It then runs the item's extractors on both
 * routes to obtain optional violation containers. Only when the difference cost is nonzero does it
 * call createResult, which dispatches on the item's ValueExtractionMode to one of four builders.
 * Those builders derive KPI values directly from the routes, by summing parsed violation values,
 * or by reusing the costs. The nested function classes are the mapping steps used in those sums.
 */
using System;
using System.Collections.Generic;

using com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.item;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction;

using java.util;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute
{
	public class RouteSingleAdvantageContainer : global::java.lang.Object
	{
		/// <summary>
		/// Taken from diffMetrics, not computed here from the base and compare values. It alone
		/// decides whether a result is built.
		/// </summary>
		private double costDiffValue = (double)0f;

		private double costBaseValue = (double)0.0f;

		private double costCompareValue = (double)0.0f;

		/// <summary>
		/// Holds per-element violation containers of the base route as produced by the item's
		/// element extractor. It stays empty when the extractor returns an empty Optional. Element
		/// mode requires it to be present.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer" +
															  "/advantages/violationextraction/RouteElementViolationsContainer;>;>;")]
		private global::java.util.Optional baseRouteElementViolatioContainers = global::java.util.Optional.empty();

		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer" +
															  "/advantages/violationextraction/RouteElementViolationsContainer;>;>;")]
		private global::java.util.Optional compareRouteElementViolatioContainers = global::java.util.Optional.empty();

		/// <summary>
		/// Route-level violation container of the base route; route violation mode requires it to
		/// be present.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/viol" +
															  "ationextraction/RouteViolationsContainer;>;")]
		private global::java.util.Optional baseRouteViolatioContainers = global::java.util.Optional.empty();

		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/viol" +
															  "ationextraction/RouteViolationsContainer;>;")]
		private global::java.util.Optional compareRouteViolatioContainers = global::java.util.Optional.empty();

		private string itemName = "";

		/// <summary>
		/// Remains null when the difference cost is exactly zero, because createResult is then
		/// never called.
		/// </summary>
		private RouteSingleAdvantageResult result;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RouteSingleAdvantageContainer(CostComparisonAdvantageItem ccai, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, com.draravan.jopt.member.unit.violation.IViolationMetrics baseMetrics, com.draravan.jopt.member.unit.violation.IViolationMetrics compareMetrics, com.draravan.jopt.member.unit.violation.IViolationMetrics diffMetrics)
		{
			itemName = ccai.name();
			// The same cost getter is applied to each of the three metrics, and its boxed Double
			// result is unboxed. Base, compare and difference therefore all describe the same cost
			// item.
			costBaseValue = ((global::java.lang.Double) ccai.costGetterFunction().apply(baseMetrics)).doubleValue();
			costCompareValue = ((global::java.lang.Double) ccai.costGetterFunction().apply(compareMetrics)).doubleValue();
			costDiffValue = ((global::java.lang.Double) ccai.costGetterFunction().apply(diffMetrics)).doubleValue();
			// The elements are passed in arrival order together with the route's cost and
			// violation controller, so the element containers follow that order.
			global::java.util.List sortedListByArrival = iler1.getRouteElementsDetailController().getAsSortedListByArrival();
			baseRouteElementViolatioContainers = (global::java.util.Optional)ccai.optionalRouteElementsViolationExtractorFunction().apply(iler1.getRouteCostAndViolationController(), sortedListByArrival);
			// Extraction for both routes runs for every item, even when no result will be built
			// below.
			baseRouteViolatioContainers = (global::java.util.Optional)ccai.optionalRouteViolationExtractorFunction().apply(iler1.getRouteCostAndViolationController());
			global::java.util.List sortedListByArrival2 = iler2.getRouteElementsDetailController().getAsSortedListByArrival();
			compareRouteElementViolatioContainers = (global::java.util.Optional)ccai.optionalRouteElementsViolationExtractorFunction().apply(iler2.getRouteCostAndViolationController(), sortedListByArrival2);
			compareRouteViolatioContainers = (global::java.util.Optional)ccai.optionalRouteViolationExtractorFunction().apply(iler2.getRouteCostAndViolationController());
			// Exact comparison: a difference of 0.0 skips result creation, so getAdvantageResult
			// returns null for such items and callers must handle that.
			if (!costDiffValue.Equals(0.0))
			{
				result = createResult(ccai, iler1, iler2, baseMetrics, compareMetrics, diffMetrics);
			}
		}

		/// <summary>
		/// Returns null when the difference cost was zero at construction.
		/// </summary>
		public virtual RouteSingleAdvantageResult getAdvantageResult()
		{
			return this.result;
		}

		public virtual double getDiffCost()
		{
			return this.costDiffValue;
		}

		public virtual string name()
		{
			return this.itemName;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult createDirectRouteExtractionResult(CostComparisonAdvantageItem ccai, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, com.draravan.jopt.member.unit.violation.IViolationMetrics baseMetrics, com.draravan.jopt.member.unit.violation.IViolationMetrics compareMetrics, com.draravan.jopt.member.unit.violation.IViolationMetrics diffMetrics)
		{
			// The direct extractor is run on each route separately, and both Optionals must hold a
			// value.
			global::java.util.Optional optional = (global::java.util.Optional)ccai.optionalDirectRouteValueExtractorFunction().apply(iler1);
			global::java.util.Optional optional2 = (global::java.util.Optional)ccai.optionalDirectRouteValueExtractorFunction().apply(iler2);
			if (optional.isPresent() && optional2.isPresent())
			{
				// KPI values come from the extractor, while the costs are the metric-derived
				// fields. Unlike the violation-based modes, zero KPI values never zero the cost
				// here.
				return RouteSingleAdvantageResult.builder().name(ccai.name()).baseKpiValue(((global::java.lang.Double) optional.get()).doubleValue()).compareKpiValue(((global::java.lang.Double) optional2.get()).doubleValue()).baseRoute(iler1).compareRoute(iler2).baseCost(getBaseCost()).compareCost(getCompareCost()).unitIdent(ccai.valueUnitIdent()).build();
			}
			string text = "Extractor definition is not matching!!";
			// Reached when either route yields no direct value, so a mismatch between the item's
			// mode and its extractor surfaces as an IllegalStateException.
			throw new global::java.lang.IllegalStateException(text);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult createElementsViolationsResult(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem ccai, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::com.draravan.jopt.member.unit.violation.IViolationMetrics baseMetrics, global::com.draravan.jopt.member.unit.violation.IViolationMetrics compareMetrics, global::com.draravan.jopt.member.unit.violation.IViolationMetrics diffMetrics)
		{
			// Only the base container is checked. If the compare Optional is empty, the get call
			// two lines below throws NoSuchElementException rather than the IllegalStateException.
			if (getBaseRouteElementsVioContainer().isPresent())
			{
				global::java.util.List value = (global::java.util.List)getBaseRouteElementsVioContainer().get();
				// This is a two-level sum: each element container's violation values are parsed
				// and summed, then those per-element totals are summed. For example, containers
				// holding "2","3" and "5" give 5 + 5 = 10. An empty list gives 0.
				double value2 = (double)((global::java.util.Collection)value).stream().map(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.BaseElementViolationsFunction()).mapToDouble(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.UnboxDoubleFunction()).sum();
				global::java.util.List value3 = (global::java.util.List)getCompareRouteElementsVioContainer().get();
				double value4 = (double)((global::java.util.Collection)value3).stream().map(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.CompareElementViolationsFunction()).mapToDouble(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.UnboxDoubleFunction()).sum();
				// When the item sets this flag, a KPI sum of exactly 0 forces that side's reported
				// cost to 0. For example, base KPI 0 with base cost 40 and the flag set yields
				// base cost 0, while the compare cost is unchanged.
				bool flag = ccai.zeroKPIValueTriggerZeroCost();
				double num = (double)getBaseCost();
				double num2 = (double)getCompareCost();
				// This adjustment happens after the nonzero-difference test in the constructor.
				// The built result's own cost difference can therefore differ from getDiffCost,
				// and can even be zero.
				if (value2 == 0.0)
				{
					if (flag)
					{
						num = 0.0;
					}
				}
				if (value4 == 0.0)
				{
					if (flag)
					{
						num2 = 0.0;
					}
				}
				return RouteSingleAdvantageResult.builder().name(ccai.name()).baseKpiValue(value2).compareKpiValue(value4).baseRoute(iler1).compareRoute(iler2).baseCost(num).compareCost(num2).unitIdent(ccai.valueUnitIdent()).build();
			}
			string text = "Extractor definition is not matching!!";
			throw new global::java.lang.IllegalStateException(text);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult createResult(CostComparisonAdvantageItem ccai, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, com.draravan.jopt.member.unit.violation.IViolationMetrics baseMetrics, com.draravan.jopt.member.unit.violation.IViolationMetrics compareMetrics, com.draravan.jopt.member.unit.violation.IViolationMetrics diffMetrics)
		{
			// Each mode is matched with equals in turn; createResult both stores the built result
			// in the field and returns it, and the constructor assigns that return value again.
			ValueExtractionMode valueExtractionMode = ccai.valueExtractionMode();
			if (valueExtractionMode.equals((object)ValueExtractionMode.DirectRouteExtractionMode))
			{
				result = createDirectRouteExtractionResult(ccai, iler1, iler2, baseMetrics, compareMetrics, diffMetrics);
			}
			else
			{
				 if (valueExtractionMode.equals((object)ValueExtractionMode.ElementViolationExtractionMode))
				{
					result = createElementsViolationsResult(ccai, iler1, iler2, baseMetrics, compareMetrics, diffMetrics);
				}
				else
				{
					 if (valueExtractionMode.equals((object)ValueExtractionMode.RouteViolationExtractionMode))
					{
						result = createRouteViolationsResult(ccai, iler1, iler2, baseMetrics, compareMetrics, diffMetrics);
					}
					else
					{
						 if (valueExtractionMode.equals((object)ValueExtractionMode.AbstractCostEqualityMode))
						{
							result = createRouteViolationsResultWithAbstractCost(ccai, iler1, iler2, baseMetrics, compareMetrics, diffMetrics);
						}
						else
						{
							// Any mode other than the four handled ones aborts construction with
							// an IllegalStateException.
							string text = "Extractor mode not known!!";
							throw new global::java.lang.IllegalStateException(text);
						}
					}
				}
			}
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult createRouteViolationsResult(CostComparisonAdvantageItem ccai, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, com.draravan.jopt.member.unit.violation.IViolationMetrics baseMetrics, com.draravan.jopt.member.unit.violation.IViolationMetrics compareMetrics, com.draravan.jopt.member.unit.violation.IViolationMetrics diffMetrics)
		{
			// This is the route-level counterpart of the element mode. It checks only base
			// presence, so an empty compare container makes the later get call throw
			// NoSuchElementException.
			if (getBaseRouteVioContainer().isPresent())
			{
				RouteViolationsContainer routeViolationsContainer = (RouteViolationsContainer)getBaseRouteVioContainer().get();
				// Violation values arrive as strings and are parsed with Double.parseDouble, so a
				// non-numeric value throws NumberFormatException. For example, "1.5" and "2" give
				// 3.5, and no violations gives 0.
				double value = (double)((global::java.util.Collection)routeViolationsContainer.getViolations()).stream().map(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.BaseRouteViolationValueFunction()).mapToDouble(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.UnboxDoubleFunction()).sum();
				RouteViolationsContainer routeViolationsContainer2 = (RouteViolationsContainer)getCompareRouteVioContainer().get();
				double value2 = (double)((global::java.util.Collection)routeViolationsContainer2.getViolations()).stream().map(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.CompareRouteViolationValueFunction()).mapToDouble(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.UnboxDoubleFunction()).sum();
				// Applies the same zero-KPI cost rule as the element mode, evaluated separately
				// for each side.
				bool flag = ccai.zeroKPIValueTriggerZeroCost();
				double num = (double)getBaseCost();
				double num2 = (double)getCompareCost();
				if (value == 0.0)
				{
					if (flag)
					{
						num = 0.0;
					}
				}
				if (value2 == 0.0)
				{
					if (flag)
					{
						num2 = 0.0;
					}
				}
				return RouteSingleAdvantageResult.builder().name(ccai.name()).baseKpiValue(value).compareKpiValue(value2).baseRoute(iler1).compareRoute(iler2).baseCost(num).compareCost(num2).unitIdent(ccai.valueUnitIdent()).build();
			}
			string text = "Extractor definition is not matching!!";
			throw new global::java.lang.IllegalStateException(text);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private RouteSingleAdvantageResult createRouteViolationsResultWithAbstractCost(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem ccai, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::com.draravan.jopt.member.unit.violation.IViolationMetrics baseMetrics, global::com.draravan.jopt.member.unit.violation.IViolationMetrics compareMetrics, global::com.draravan.jopt.member.unit.violation.IViolationMetrics diffMetrics)
		{
			// The costs are reused as KPI values, so KPI and cost differences are always identical
			// here. No extractor output is read and no zeroing rule applies.
			return RouteSingleAdvantageResult.builder().name(ccai.name()).baseKpiValue(getBaseCost()).compareKpiValue(getCompareCost()).baseRoute(iler1).compareRoute(iler2).baseCost(getBaseCost()).compareCost(getCompareCost()).unitIdent(ccai.valueUnitIdent()).build();
		}

		public virtual double getBaseCost()
		{
			return this.costBaseValue;
		}

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer" +
														  "/advantages/violationextraction/RouteElementViolationsContainer;>;>;")]
		public virtual global::java.util.Optional getBaseRouteElementsVioContainer()
		{
			return this.baseRouteElementViolatioContainers;
		}

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/viol" +
														  "ationextraction/RouteViolationsContainer;>;")]
		public virtual global::java.util.Optional getBaseRouteVioContainer()
		{
			return this.baseRouteViolatioContainers;
		}

		public virtual double getCompareCost()
		{
			return this.costCompareValue;
		}

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer" +
														  "/advantages/violationextraction/RouteElementViolationsContainer;>;>;")]
		public virtual global::java.util.Optional getCompareRouteElementsVioContainer()
		{
			return this.compareRouteElementViolatioContainers;
		}

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/viol" +
														  "ationextraction/RouteViolationsContainer;>;")]
		public virtual global::java.util.Optional getCompareRouteVioContainer()
		{
			return this.compareRouteViolatioContainers;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.lang.Double SumBaseElementViolations(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction.RouteElementViolationsContainer value)
		{
			// Sums the parsed values of one element container's violations; the result is boxed so
			// it can flow through the outer map step before being unboxed again.
			return global::java.lang.Double.valueOf(((global::java.util.Collection)value.getViolations()).stream().map(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.BaseElementViolationValueFunction()).mapToDouble(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.UnboxDoubleFunction()).sum());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.lang.Double SumCompareElementViolations(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction.RouteElementViolationsContainer value)
		{
			return global::java.lang.Double.valueOf(((global::java.util.Collection)value.getViolations()).stream().map(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.CompareElementViolationValueFunction()).mapToDouble(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.UnboxDoubleFunction()).sum());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.lang.Double ParseBaseRouteViolationValue(global::com.draravan.jopt.member.unit.violation.IViolation value)
		{
			// All four parse helpers have identical bodies; each is used by a different function
			// class, distinguished only by whether it serves the base or compare stream and route
			// or element violations.
			return global::java.lang.Double.valueOf(global::java.lang.Double.parseDouble(value.getViolationValue()));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.lang.Double ParseCompareRouteViolationValue(global::com.draravan.jopt.member.unit.violation.IViolation value)
		{
			return global::java.lang.Double.valueOf(global::java.lang.Double.parseDouble(value.getViolationValue()));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.lang.Double ParseBaseElementViolationValue(global::com.draravan.jopt.member.unit.violation.IViolation value)
		{
			return global::java.lang.Double.valueOf(global::java.lang.Double.parseDouble(value.getViolationValue()));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.lang.Double ParseCompareElementViolationValue(global::com.draravan.jopt.member.unit.violation.IViolation value)
		{
			return global::java.lang.Double.valueOf(global::java.lang.Double.parseDouble(value.getViolationValue()));
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class BaseRouteViolationValueFunction : global::java.util.function.Function
		{
			public object apply(object value)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.ParseBaseRouteViolationValue((global::com.draravan.jopt.member.unit.violation.IViolation)value);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::java.util.function.Function andThen(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class UnboxDoubleFunction : global::java.util.function.ToDoubleFunction
		{
			public double applyAsDouble(object value)
			{
				return ((java.lang.Double)value).doubleValue();
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class CompareRouteViolationValueFunction : global::java.util.function.Function
		{
			public object apply(object value)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.ParseCompareRouteViolationValue((global::com.draravan.jopt.member.unit.violation.IViolation)value);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::java.util.function.Function andThen(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class BaseElementViolationsFunction : global::java.util.function.Function
		{
			public object apply(object value)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.SumBaseElementViolations((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction.RouteElementViolationsContainer)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::java.util.function.Function compose(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::java.util.function.Function andThen(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class CompareElementViolationsFunction : global::java.util.function.Function
		{
			public object apply(object value)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.SumCompareElementViolations((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction.RouteElementViolationsContainer)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::java.util.function.Function compose(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, value);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class CompareElementViolationValueFunction : global::java.util.function.Function
		{
			public object apply(object value)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.ParseCompareElementViolationValue((global::com.draravan.jopt.member.unit.violation.IViolation)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::java.util.function.Function compose(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, value);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class BaseElementViolationValueFunction : global::java.util.function.Function
		{
			public object apply(object value)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer.ParseBaseElementViolationValue((global::com.draravan.jopt.member.unit.violation.IViolation)value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public global::java.util.function.Function compose(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, value);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function value)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, value);
			}
		}
	}
}
