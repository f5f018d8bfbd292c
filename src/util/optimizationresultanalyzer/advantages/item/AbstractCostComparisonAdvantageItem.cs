/*
 * Abstract base for one cost-comparison advantage item: each subclass supplies an extraction mode,
 * a unit identifier, a name and four functions that turn violation, route-element or route data
 * into optional numeric values. The class holds no state. Apart from zeroKPIValueTriggerZeroCost,
 * which defaults to false, every member is abstract and must be implemented.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.item
{
	[SourceFile("AbstractCostComparisonAdvantageItem.java")]
	public abstract class AbstractCostComparisonAdvantageItem : global::java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractCostComparisonAdvantageItem() : base()
		{
		}
		
		/// <summary>
		/// Returns false unless a subclass overrides it, so an item opts in to
		/// zero-KPI-triggers-zero-cost behaviour explicitly.
		/// </summary>
		public virtual bool zeroKPIValueTriggerZeroCost() => false;
		
		/// <summary>
		/// The returned Function is raw in C#; its Signature records the Java generic type, mapping
		/// a value of type a to a Double.
		/// </summary>
		[Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/member/unit/violation/a;Ljava/lang/Double;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public abstract global::java.util.function.Function costGetterFunction();
		
		/// <summary>
		/// Generic shape: takes a route cost-and-violation controller plus a list of route element
		/// detail items and yields an Optional list of RouteElementViolationsContainer.
		/// </summary>
		[Signature("()Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteElementViolationsContainer;>;>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public abstract global::java.util.function.BiFunction optionalRouteElementsViolationExtractorFunction();
		
		/// <summary>
		/// Generic shape: maps a route cost-and-violation controller to an Optional
		/// RouteViolationsContainer.
		/// </summary>
		[Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/controller/costandviolation/ILogicRouteCostAndViolationController;Ljava/util/Optional<Lcom/draravan/jopt/util/optimizationresultanalyzer/advantages/violationextraction/RouteViolationsContainer;>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public abstract global::java.util.function.Function optionalRouteViolationExtractorFunction();
		
		/// <summary>
		/// Generic shape: maps an ILogicEntityRoute to an Optional Double.
		/// </summary>
		[Signature("()Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/Optional<Ljava/lang/Double;>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public abstract global::java.util.function.Function optionalDirectRouteValueExtractorFunction();
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public abstract global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode valueExtractionMode();
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public abstract int valueUnitIdent();
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public abstract string name();
	}
}
