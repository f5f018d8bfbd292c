/*
 * Builds a fixed catalogue of twenty-four cost comparison items. Each item pairs a name constant
 * with a cost getter that reads one IViolationMetrics metric, plus three extractor slots for route
 * values, route-level violations and per-element violations. The static constructor assembles each
 * item through the CostComparisonAdvantageItem builder and picks one ValueExtractionMode for it.
 * It fills at most the matching slot with a working extractor and the rest with functions
 * returning Optional.empty(). It then gathers the items into AllItemsList and the eleven-item
 * AutoFilterItemList, which the public properties hand out. Private nested classes adapt the
 * static helpers to Java functional interfaces for the builder and for stream pipelines.
 */
using System;

#pragma warning disable 1591

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.item
{
	/// <summary>
	/// Works as a static registry: the constructor is private and every member is static. The class
	/// declares an explicit static constructor, so the runtime runs it before the first access to
	/// any static field, property or method. Reading late or allCostComparisonAdvantageItem
	/// therefore always finds the items already built. The const strings are the exception: they
	/// are inlined into callers, and reading them does not trigger the static constructor.
	/// </summary>
	public class CostComparisonAdvantageItems : java.lang.Object
	{
		/// <summary>
		/// Private and empty, so no instance can be created from outside the class; the class holds
		/// no instance state, and callers reach everything through the static members.
		/// </summary>
		private CostComparisonAdvantageItems()
		{
		}

		/// <summary>
		/// Name strings handed to the builder's name(...) call, one per item; the twenty-four
		/// constants map one to one onto the twenty-four items built in the static constructor. As
		/// const values they are copied into any assembly that reads them, so a changed string only
		/// reaches such callers after they are recompiled.
		/// </summary>
		public const string LATE_IDENT = "late";

		public const string EARLY_IDENT = "early";

		public const string SERVICE_HOUR_IDENT = "ServiceHour";

		public const string ROUTETIME_IDENT = "routeTime";

		public const string MAXROUTETIME_IDENT = "maxRouteTime";

		/// <summary>
		/// Names MaxRouteTimeEndAnchorItem. That item is built like MaxRouteTimeItem:
		/// RouteViolationExtractionMode, value unit 6, zeroKPIValueTriggerZeroCost set and cost
		/// from MetricW. It differs only in its name, its own cost getter class and filtering route
		/// violations by code 11101 instead of code 1.
		/// </summary>
		public const string MAXROUTETIME_END_ANCHOR_IDENT = "maxRouteTimeDueEndAnchor";

		public const string ROUTEDISTANCE_IDENT = "routeDistance";

		/// <summary>
		/// Names RoutePatternDistanceItem. That item reads its cost from MetricP but takes its
		/// direct value from the same route-distance extractor as RouteDistanceItem. For a given
		/// route both items therefore compare the identical getTotalRouteDistanceMeter value and
		/// differ only in the cost they report.
		/// </summary>
		public const string ROUTEPATTERNDISTANCE_IDENT = "routePatternDistance";

		public const string MAXROUTEDISTANCE_IDENT = "maxRouteDistance";

		/// <summary>
		/// Names TimeCompactnessItem, the first of twelve items built in AbstractCostEqualityMode
		/// with value unit 5 and all three extractor slots set to empty functions. For these twelve
		/// items the cost getter is the only data source the item supplies.
		/// </summary>
		public const string TIMECOMPACTNESS_IDENT = "timeCompactness";

		public const string NODETYPE_IDENT = "nodeType";

		public const string PREFERREDRESOURCE_IDENT = "preferredResource";

		public const string UNPREFERREDRESOURCE_IDENT = "unPreferredResource";

		public const string MANDATROYRESOURCE_IDENT = "mandatoryResource";

		public const string BANNEDRESOURCE_IDENT = "bannedResource";

		public const string RELATIONSHIP_IDENT = "relationship";

		public const string RESOURCEFIXCOST_IDENT = "resourceFixCost";

		public const string STAYOUTFIXCOST_IDENT = "stayOutFixCost";

		public const string NODEFIXCOST_IDENT = "nodeFixCost";

		public const string RESOURCECAPACITY_IDENT = "resourceCapacity";

		public const string INJECTEDRESTRICTION_IDENT = "injectedRestriction";

		public const string COLORNODECAPACITY_IDENT = "colorCapacity";

		/// <summary>
		/// The two radius constants are declared last but name items built early in the static
		/// constructor. MAXROUTETIME_RADIUS_IDENT names RadiusTimeItem and
		/// MAXROUTEDISTANCE_RADIUS_IDENT names RadiusDistanceItem, so field names and constant
		/// names do not match word for word.
		/// </summary>
		public const string MAXROUTETIME_RADIUS_IDENT = "maxRouteTimeRadius";

		public const string MAXROUTEDISTANCE_RADIUS_IDENT = "maxRouteDistanceRadius";

		/// <summary>
		/// Backing fields for the lowercase properties. They start as null and are assigned in the
		/// static constructor in an order different from this declaration order. That causes no
		/// harm, because no builder call reads another item field; each call reads only the
		/// constants and the extractor factories.
		/// </summary>
		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem LateItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem EarlyItem;

		/// <summary>
		/// ServiceHoursItem is declared third here but is the twenty-third entry of AllItemsList
		/// and the tenth of AutoFilterItemList, so list position does not follow field order.
		/// </summary>
		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem ServiceHoursItem;

		/// <summary>
		/// RadiusDistanceItem and the next field, RadiusTimeItem, are the twenty-second and
		/// twenty-first entries of AllItemsList but are absent from AutoFilterItemList. The other
		/// three element-violation items, Late, Early and ServiceHours, are all in it.
		/// </summary>
		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem RadiusDistanceItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem RadiusTimeItem;

		/// <summary>
		/// RouteTimeItem is one of three direct-extraction items, with RouteDistanceItem and
		/// RoutePatternDistanceItem; none of the three is placed in AutoFilterItemList.
		/// </summary>
		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem RouteTimeItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem MaxRouteTimeItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem MaxRouteTimeEndAnchorItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem RouteDistanceItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem RoutePatternDistanceItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem MaxRouteDistanceItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem TimeCompactnessItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem NodeTypeItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem PreferredResourceItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem UnPreferredResourceItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem MandatoryResourceItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem BannedResourceItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem RelationshipItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem ResourceFixCostItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem StayOutFixCostItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem NodeFixCostItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem ResourceCapacityItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem InjectedRestrictionItem;

		internal static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem ColorNodeCapacityItem;

		/// <summary>
		/// Every item in a fixed order, assigned at the end of the static constructor. It is a
		/// Guava ImmutableList, so callers can iterate and index it, but any add, set or remove
		/// throws UnsupportedOperationException.
		/// </summary>
		internal static global::com.google.common.collect.ImmutableList AllItemsList;

		/// <summary>
		/// Eleven-item subset of AllItemsList, also immutable. It holds every element-violation
		/// item except the two radius items, every route-violation item, no direct-extraction item
		/// and four of the twelve abstract-cost items.
		/// </summary>
		internal static global::com.google.common.collect.ImmutableList AutoFilterItemList;

		/// <summary>
		/// Has an empty body, but calling it still counts as access to a static member. The runtime
		/// therefore runs the static constructor first if it has not run yet, so a call here builds
		/// all items at a moment the caller chooses.
		/// </summary>
		public static void ClassInitHook()
		{
		}

		/// <summary>
		/// Hands out a new stateless EmptyRouteElementsViolationExtractor on each call; separate
		/// instances behave identically. Every item outside ElementViolationExtractionMode gets one
		/// in its optionalRouteElementsViolationExtractorFunction slot, so that slot always holds a
		/// callable function.
		/// </summary>
		public static global::java.util.function.BiFunction getEmptyRouteElementsViolationExtractorFunction()
		{
			return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.EmptyRouteElementsViolationExtractor();
		}

		/// <summary>
		/// Ignores both arguments and returns Optional.empty(), even for a null controller or list;
		/// the element slot of non-element items never reads any violation data.
		/// </summary>
		private static global::java.util.Optional EmptyRouteElementsViolations(global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller, global::java.util.List elementDetails)
		{
			return global::java.util.Optional.empty();
		}

		/// <summary>
		/// Same pattern for the route-violation slot: a new stateless EmptyRouteViolationExtractor
		/// per call, given to every item whose mode is not RouteViolationExtractionMode.
		/// </summary>
		public static global::java.util.function.Function getEmptyRouteViolationExtractorFunction()
		{
			return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.EmptyRouteViolationExtractor();
		}

		/// <summary>
		/// Returns Optional.empty() without touching the controller. A route-violation lookup on an
		/// item of another mode therefore yields an absent value, whereas ExtractRouteViolations
		/// always yields a present container, possibly with an empty list.
		/// </summary>
		private static global::java.util.Optional EmptyRouteViolations(global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller)
		{
			return global::java.util.Optional.empty();
		}

		/// <summary>
		/// Backs EmptyValueExtractor; the route is never read, so even a null route gives
		/// Optional.empty(). Every item outside DirectRouteExtractionMode has this behaviour in its
		/// direct value slot.
		/// </summary>
		private static global::java.util.Optional EmptyValue(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return global::java.util.Optional.empty();
		}

		/// <summary>
		/// Returns getTotalRouteDistanceMeter boxed as a java.lang.Double, with no conversion or
		/// scaling. RouteDistanceItem and RoutePatternDistanceItem reach it through
		/// RouteDistanceValueExtractor. Unlike the empty extractors it dereferences the route, so a
		/// null route throws NullReferenceException.
		/// </summary>
		private static global::java.util.Optional ExtractRouteDistance(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return global::java.util.Optional.of(global::java.lang.Double.valueOf(route.getTotalRouteDistanceMeter()));
		}

		/// <summary>
		/// Builds one RouteElementViolationsContainer per element detail, keeping only violations
		/// with the given code, then drops containers left with no violation. Example with code 5
		/// and three elements whose node violations carry codes {5, 6}, {6} and {5, 5}: the
		/// containers hold [5], [] and [5, 5]. The filter removes the middle one, and the Optional
		/// wraps a two-entry list. The Optional is always present; with no match it wraps an empty
		/// list.
		/// </summary>
		private static global::java.util.Optional ExtractRouteElementViolations(int code, global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller, global::java.util.List elementDetails)
		{
			// The stream comes from a List, and map, filter and Collectors.toList keep encounter
			// order, so violating elements appear in the same sequence as in elementDetails. Each
			// element triggers its own controller.getNodeViolations call inside
			// CollectElementViolations.
			global::java.util.List violatingElements = (global::java.util.List)((global::java.util.Collection)elementDetails).stream().map(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteElementViolationsExtractor(controller, code)).filter(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.NonEmptyContainerFilter()).collect(global::java.util.stream.Collectors.toList());
			return global::java.util.Optional.of(violatingElements);
		}

		/// <summary>
		/// Gives RouteTimeItem its direct value, the route's duration converted from milliseconds
		/// into minutes; reached through RouteTimeValueExtractor.
		/// </summary>
		private static global::java.util.Optional ExtractRouteTimeMinutes(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			// The 1000d literal makes the arithmetic floating-point, so fractions survive.
			// 5,400,000 ms gives 5,400 s and then 90.0 minutes, and 90,000 ms gives 1.5 minutes
			// rather than a whole-number result.
			double minutes = route.getRouteTimeMillis() / 1000d / 60d;
			return global::java.util.Optional.of(global::java.lang.Double.valueOf(minutes));
		}

		/// <summary>
		/// Filters controller.getRouteViolations() down to entries whose getCode equals code and
		/// wraps them in a RouteViolationsContainer. The Optional is present even when nothing
		/// matches. For route violations with codes 1, 2 and 1, code 1 gives a container with two
		/// violations, while code 102 gives a container with an empty list.
		/// </summary>
		private static global::java.util.Optional ExtractRouteViolations(int code, global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller)
		{
			// Filter and Collectors.toList keep the controller's order. Several violations with
			// the same code are all kept, not merged or deduplicated.
			global::java.util.List matchingViolations = (global::java.util.List)((global::java.util.Collection)controller.getRouteViolations()).stream().filter(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteViolationCodeFilter(code)).collect(global::java.util.stream.Collectors.toList());
			// Holds only the filtered list; unlike RouteElementViolationsContainer it carries no
			// route element.
			return global::java.util.Optional.of(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction.RouteViolationsContainer(matchingViolations));
		}

		/// <summary>
		/// Has the same body as HasRouteViolationCode; this copy serves the element-level pipeline
		/// through ElementViolationCodeFilter, so a match requires exact int equality of getCode()
		/// and code.
		/// </summary>
		private static bool HasElementViolationCode(int code, global::com.draravan.jopt.member.unit.violation.IViolation violation)
		{
			return violation.getCode() == code;
		}

		/// <summary>
		/// Maps one element detail to a container. It looks up the element's node violations by
		/// getElement().getId(), keeps those whose code matches, and pairs the element with the
		/// result. An element with no matching violation still yields a container with an empty
		/// list. ExtractRouteElementViolations removes such containers afterwards through
		/// NonEmptyContainerFilter.
		/// </summary>
		private static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction.RouteElementViolationsContainer CollectElementViolations(global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller, int code, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem detailItem)
		{
			// getElement() is read twice, once here for the id lookup and once on the next line
			// for the container. The container's element is whatever the second call returns.
			global::java.util.List matchingViolations = (global::java.util.List)((global::java.util.Collection)controller.getNodeViolations(detailItem.getElement().getId())).stream().filter(new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ElementViolationCodeFilter(code)).collect(global::java.util.stream.Collectors.toList());
			return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction.RouteElementViolationsContainer(detailItem.getElement(), matchingViolations);
		}

		/// <summary>
		/// True when the container's violation list has at least one entry; the ternary to 0 or 1
		/// compared with != 0 is the negation of isEmpty(). NonEmptyContainerFilter uses it to drop
		/// elements without a matching violation.
		/// </summary>
		private static bool HasViolations(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction.RouteElementViolationsContainer container)
		{
			return (((global::java.util.Collection)container.getViolations()).isEmpty() ? 0 : 1) != 0;
		}

		/// <summary>
		/// Route-level counterpart of HasElementViolationCode, used by RouteViolationCodeFilter. A
		/// violation matches only when getCode() equals the requested code exactly, so a code that
		/// no violation carries yields an empty result.
		/// </summary>
		private static bool HasRouteViolationCode(int code, global::com.draravan.jopt.member.unit.violation.IViolation violation)
		{
			return violation.getCode() == code;
		}

		/// <summary>
		/// Each cost helper from here on reads one IViolationMetrics method and boxes the result
		/// with Double.valueOf, because the java.util.function.Function wrapping it returns an
		/// object. GetLateCost reads MetricR; when MetricR returns 12.5, LateCostGetter.apply
		/// returns a java.lang.Double holding 12.5.
		/// </summary>
		private static global::java.lang.Double GetLateCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricR());
		}

		/// <summary>
		/// Supplies EarlyItem's cost from MetricQ. Apart from this metric, its name and violation
		/// code 6, EarlyItem is built exactly like LateItem.
		/// </summary>
		private static global::java.lang.Double GetEarlyCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricQ());
		}

		/// <summary>
		/// Reads MetricV, the same metric as GetRadiusDistanceCost, so MaxRouteDistanceItem and
		/// RadiusDistanceItem report equal costs for the same metrics object. They differ in how
		/// values are extracted: route-level code 2 versus element-level code 2111.
		/// </summary>
		private static global::java.lang.Double GetMaxRouteDistanceCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricV());
		}

		/// <summary>
		/// Reads MetricD for TimeCompactnessItem, an AbstractCostEqualityMode item whose three
		/// extractors are all empty, so this cost is the only figure it supplies.
		/// </summary>
		private static global::java.lang.Double GetTimeCompactnessCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricD());
		}

		/// <summary>
		/// NodeTypeItem's cost, from MetricX; NodeTypeItem is the first of the four abstract-cost
		/// items placed in AutoFilterItemList.
		/// </summary>
		private static global::java.lang.Double GetNodeTypeCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricX());
		}

		/// <summary>
		/// PreferredResourceItem's cost, from MetricY; the item appears in both AllItemsList and
		/// AutoFilterItemList.
		/// </summary>
		private static global::java.lang.Double GetPreferredResourceCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricY());
		}

		/// <summary>
		/// UnPreferredResourceItem's cost, from MetricA; like PreferredResourceItem, the item is
		/// included in AutoFilterItemList.
		/// </summary>
		private static global::java.lang.Double GetUnPreferredResourceCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricA());
		}

		/// <summary>
		/// MandatoryResourceItem's cost, from MetricB; the item is in AllItemsList but not in
		/// AutoFilterItemList.
		/// </summary>
		private static global::java.lang.Double GetMandatoryResourceCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricB());
		}

		/// <summary>
		/// BannedResourceItem's cost, from MetricC; like MandatoryResourceItem it is left out of
		/// AutoFilterItemList.
		/// </summary>
		private static global::java.lang.Double GetBannedResourceCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricC());
		}

		/// <summary>
		/// RelationshipItem's cost, from MetricT; RelationshipItem is the last abstract-cost item
		/// taken into AutoFilterItemList.
		/// </summary>
		private static global::java.lang.Double GetRelationshipCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricT());
		}

		/// <summary>
		/// ResourceFixCostItem's cost, from MetricE; an abstract-cost item absent from
		/// AutoFilterItemList.
		/// </summary>
		private static global::java.lang.Double GetResourceFixCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricE());
		}

		/// <summary>
		/// StayOutFixCostItem's cost, from MetricH; another abstract-cost item found only in
		/// AllItemsList.
		/// </summary>
		private static global::java.lang.Double GetStayOutFixCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricH());
		}

		/// <summary>
		/// ServiceHoursItem's cost, from MetricN2. This is a separate metric from MetricN, which
		/// GetColorNodeCapacityCost reads, so these two items do not share a cost.
		/// </summary>
		private static global::java.lang.Double GetServiceHourCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricN2());
		}

		/// <summary>
		/// NodeFixCostItem's cost, from MetricI; an abstract-cost item found only in AllItemsList.
		/// </summary>
		private static global::java.lang.Double GetNodeFixCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricI());
		}

		/// <summary>
		/// ResourceCapacityItem's cost, from MetricS; an abstract-cost item found only in
		/// AllItemsList.
		/// </summary>
		private static global::java.lang.Double GetResourceCapacityCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricS());
		}

		/// <summary>
		/// InjectedRestrictionItem's cost, from MetricL; InjectedRestrictionItem is the last of the
		/// twelve abstract-cost items built in the static constructor.
		/// </summary>
		private static global::java.lang.Double GetInjectedRestrictionCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricL());
		}

		/// <summary>
		/// ColorNodeCapacityItem's cost, from MetricN. ColorNodeCapacityItem is the only
		/// route-violation item whose builder call leaves zeroKPIValueTriggerZeroCost unset.
		/// </summary>
		private static global::java.lang.Double GetColorNodeCapacityCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricN());
		}

		/// <summary>
		/// Has the same body as GetMaxRouteDistanceCost. RadiusDistanceItem reaches it through its
		/// own RadiusDistanceCostGetter, so editing one helper leaves the other item's cost
		/// unchanged.
		/// </summary>
		private static global::java.lang.Double GetRadiusDistanceCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricV());
		}

		/// <summary>
		/// Reads MetricW, like GetMaxRouteTimeCost and GetMaxRouteTimeEndAnchorCost.
		/// RadiusTimeItem, MaxRouteTimeItem and MaxRouteTimeEndAnchorItem therefore report the same
		/// cost for one metrics object and differ in how their values are extracted.
		/// </summary>
		private static global::java.lang.Double GetRadiusTimeCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricW());
		}

		/// <summary>
		/// RouteTimeItem's cost, from MetricZ; the item's compared value comes separately, from the
		/// route's duration in minutes.
		/// </summary>
		private static global::java.lang.Double GetRouteTimeCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricZ());
		}

		/// <summary>
		/// MetricW again, for MaxRouteTimeItem, whose route slot keeps route violations with code
		/// 1.
		/// </summary>
		private static global::java.lang.Double GetMaxRouteTimeCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricW());
		}

		/// <summary>
		/// MetricW again, for MaxRouteTimeEndAnchorItem, whose route slot keeps route violations
		/// with code 11101.
		/// </summary>
		private static global::java.lang.Double GetMaxRouteTimeEndAnchorCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricW());
		}

		/// <summary>
		/// RouteDistanceItem's cost, from MetricU, while the item's compared value is the route's
		/// getTotalRouteDistanceMeter figure.
		/// </summary>
		private static global::java.lang.Double GetRouteDistanceCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricU());
		}

		/// <summary>
		/// RoutePatternDistanceItem's cost, from MetricP. Apart from the name, this getter is what
		/// sets the item apart from RouteDistanceItem.
		/// </summary>
		private static global::java.lang.Double GetRoutePatternDistanceCost(global::com.draravan.jopt.member.unit.violation.IViolationMetrics metrics)
		{
			return global::java.lang.Double.valueOf(metrics.MetricP());
		}

		/// <summary>
		/// Public factory for the empty direct-value slot. Like the other factories it returns a
		/// fresh instance on every call, though the instances carry no state.
		/// </summary>
		public static global::java.util.function.Function getEmptyValueExtractorFunction()
		{
			return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.EmptyValueExtractor();
		}

		/// <summary>
		/// Returns a new RouteDistanceValueExtractor. RouteDistanceItem and
		/// RoutePatternDistanceItem each call this, so they hold separate but equivalent extractor
		/// objects.
		/// </summary>
		public static global::java.util.function.Function getRouteDistanceValueExtractorFunction()
		{
			return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteDistanceValueExtractor();
		}

		/// <summary>
		/// Creates an element-violation extractor bound to violation code i; the code is fixed at
		/// construction, so each element-mode item gets its own instance. The codes are 5 for
		/// LateItem, 6 for EarlyItem, 200 for ServiceHoursItem, 2111 for RadiusDistanceItem and
		/// 1111 for RadiusTimeItem. Any int is accepted; a code that no violation carries yields an
		/// Optional holding an empty list.
		/// </summary>
		public static global::java.util.function.BiFunction getRouteElementsViolationExtractorFunction(int i)
		{
			return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteElementsViolationExtractor(i);
		}

		/// <summary>
		/// Returns a new RouteTimeValueExtractor; the static constructor gives it to RouteTimeItem
		/// alone.
		/// </summary>
		public static global::java.util.function.Function getRouteTimeValueExtractorFunction()
		{
			return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteTimeValueExtractor();
		}

		/// <summary>
		/// Creates a route-violation extractor bound to code i. The static constructor passes 1 for
		/// MaxRouteTimeItem, 11101 for MaxRouteTimeEndAnchorItem, 2 for MaxRouteDistanceItem and
		/// 102 for ColorNodeCapacityItem. An unmatched code gives a present Optional with an empty
		/// container.
		/// </summary>
		public static global::java.util.function.Function getRouteViolationExtractorFunction(int i)
		{
			return new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteViolationExtractor(i);
		}

		/// <summary>
		/// Each lowercase property returns its backing field with no copy and no lazy creation, so
		/// all callers share one item object per kind. The static constructor has filled the field
		/// by the time the getter body runs.
		/// </summary>
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem late
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.LateItem;
			}
		}

		/// <summary>
		/// Shares LateItem's shape; only the name, the cost metric and violation code 6 differ.
		/// </summary>
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem early
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.EarlyItem;
			}
		}

		/// <summary>
		/// Lowercase throughout, unlike the camel-cased properties around it; it returns
		/// ServiceHoursItem, the item named by SERVICE_HOUR_IDENT.
		/// </summary>
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem servicehours
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ServiceHoursItem;
			}
		}

		/// <summary>
		/// Backed by RadiusDistanceItem, the element-level item named by
		/// MAXROUTEDISTANCE_RADIUS_IDENT. Compare maxRouteDistance, which works from route-level
		/// violations instead.
		/// </summary>
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem radiusDistance
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RadiusDistanceItem;
			}
		}

		/// <summary>
		/// Backed by RadiusTimeItem, named by MAXROUTETIME_RADIUS_IDENT and extracted per element
		/// with code 1111.
		/// </summary>
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem radiusTime
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RadiusTimeItem;
			}
		}

		/// <summary>
		/// This item's compared value is in minutes, derived from milliseconds, not the raw
		/// getRouteTimeMillis figure.
		/// </summary>
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem routeTime
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteTimeItem;
			}
		}

		/// <summary>
		/// maxRouteTime and maxRouteTimeEndAnchor return items that share mode, value unit and cost
		/// metric and differ in name and route-violation code.
		/// </summary>
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem maxRouteTime
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteTimeItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem maxRouteTimeEndAnchor
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteTimeEndAnchorItem;
			}
		}

		/// <summary>
		/// routeDistance and routePatternDistance return items that extract the same distance value
		/// and differ in cost metric.
		/// </summary>
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem routeDistance
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteDistanceItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem routePatternDistance
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RoutePatternDistanceItem;
			}
		}

		/// <summary>
		/// Backed by MaxRouteDistanceItem, which filters route violations by code 2 and uses value
		/// unit 7, as RadiusDistanceItem does.
		/// </summary>
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem maxRouteDistance
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteDistanceItem;
			}
		}

		/// <summary>
		/// Returns the first of the twelve abstract-cost items; those items carry no working
		/// extractor, only a cost getter.
		/// </summary>
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem timeCompactness
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.TimeCompactnessItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem nodeType
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.NodeTypeItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem preferredResource
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.PreferredResourceItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem unPreferredResource
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.UnPreferredResourceItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem mandatoryResource
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MandatoryResourceItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem bannedResource
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.BannedResourceItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem relationship
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RelationshipItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem resourceFixCost
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ResourceFixCostItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem stayOutFixCost
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.StayOutFixCostItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem nodeFixCost
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.NodeFixCostItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem resourceCapacity
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ResourceCapacityItem;
			}
		}

		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem injectedRestriction
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.InjectedRestrictionItem;
			}
		}

		/// <summary>
		/// Last of the per-item properties. The two list properties follow after the static
		/// constructor and return the lists it builds.
		/// </summary>
		public static global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem colorNodeCapacity
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ColorNodeCapacityItem;
			}
		}

		/// <summary>
		/// Runs once, before the first use of any non-const static member. All twenty-four item
		/// assignments must come before the two list assignments, because Guava's ImmutableList.of
		/// rejects null elements with NullPointerException. A still-unassigned field there would
		/// fail type initialization, and every later access to the class would then throw
		/// TypeInitializationException.
		/// </summary>
		static CostComparisonAdvantageItems()
		{
			// Every item follows one builder chain: name, cost getter, the three extractor slots,
			// a ValueExtractionMode, a valueUnitIdent, optionally zeroKPIValueTriggerZeroCost,
			// then build(). LateItem uses ElementViolationExtractionMode, so only its element slot
			// is live, filtering node violations by code 5. Its route and direct slots are empty,
			// its cost comes from MetricR and its value unit is 1.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.LateItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(LATE_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.LateCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteElementsViolationExtractorFunction(5)).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.ElementViolationExtractionMode).valueUnitIdent(1).build();
			// EarlyItem mirrors LateItem with code 6 and EarlyCostGetter. Both leave
			// zeroKPIValueTriggerZeroCost at the builder's default.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.EarlyItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(EARLY_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.EarlyCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteElementsViolationExtractorFunction(6)).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.ElementViolationExtractionMode).valueUnitIdent(1).build();
			// ServiceHoursItem is an element-violation item on code 200, with cost MetricN2 and
			// unit 1. It is the first item here to call zeroKPIValueTriggerZeroCost(true). Six
			// items set that flag: this one, the two radius items, both max-route-time items and
			// MaxRouteDistanceItem.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ServiceHoursItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(SERVICE_HOUR_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ServiceHourCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteElementsViolationExtractorFunction(200)).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.ElementViolationExtractionMode).valueUnitIdent(1).zeroKPIValueTriggerZeroCost(true).build();
			// RadiusDistanceItem uses element-violation mode on code 2111, cost MetricV and value
			// unit 7, the unit MaxRouteDistanceItem also uses, and sets the zero-KPI flag.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RadiusDistanceItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(MAXROUTEDISTANCE_RADIUS_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RadiusDistanceCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteElementsViolationExtractorFunction(2111)).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.ElementViolationExtractionMode).valueUnitIdent(7).zeroKPIValueTriggerZeroCost(true).build();
			// RadiusTimeItem uses element-violation mode on code 1111, cost MetricW and value unit
			// 1, and sets the zero-KPI flag. Its unit differs from the 6 of the two max-route-time
			// items that share its metric.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RadiusTimeItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(MAXROUTETIME_RADIUS_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RadiusTimeCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteElementsViolationExtractorFunction(1111)).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.ElementViolationExtractionMode).valueUnitIdent(1).zeroKPIValueTriggerZeroCost(true).build();
			// RouteTimeItem is the first direct-extraction item: both violation slots are empty,
			// and the direct slot turns a route into its duration in minutes. It uses cost MetricZ
			// and unit 1 and does not set the flag.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteTimeItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(ROUTETIME_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteTimeCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteTimeValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.DirectRouteExtractionMode).valueUnitIdent(1).build();
			// MaxRouteTimeItem switches to RouteViolationExtractionMode: the element and direct
			// slots are empty, and the route slot keeps route violations with code 1. It uses cost
			// MetricW and unit 6 and sets the zero-KPI flag.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteTimeItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(MAXROUTETIME_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteTimeCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteViolationExtractorFunction(1)).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.RouteViolationExtractionMode).valueUnitIdent(6).zeroKPIValueTriggerZeroCost(true).build();
			// Same as MaxRouteTimeItem except for the name, its own cost getter class reading the
			// same MetricW, and route-violation code 11101.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteTimeEndAnchorItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(MAXROUTETIME_END_ANCHOR_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteTimeEndAnchorCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteViolationExtractorFunction(11101)).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.RouteViolationExtractionMode).valueUnitIdent(6).zeroKPIValueTriggerZeroCost(true).build();
			// RouteDistanceItem extracts the route's getTotalRouteDistanceMeter value directly,
			// with cost MetricU and unit 2, and does not set the flag.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteDistanceItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(ROUTEDISTANCE_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteDistanceCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteDistanceValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.DirectRouteExtractionMode).valueUnitIdent(2).build();
			// RoutePatternDistanceItem reuses the route-distance extractor and unit 2; only the
			// name and the MetricP cost differ from RouteDistanceItem.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RoutePatternDistanceItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(ROUTEPATTERNDISTANCE_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RoutePatternDistanceCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteDistanceValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.DirectRouteExtractionMode).valueUnitIdent(2).build();
			// MaxRouteDistanceItem uses route-violation mode on code 2, cost MetricV and unit 7,
			// and sets the zero-KPI flag.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteDistanceItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(MAXROUTEDISTANCE_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteDistanceCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteViolationExtractorFunction(2)).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.RouteViolationExtractionMode).valueUnitIdent(7).zeroKPIValueTriggerZeroCost(true).build();
			// From here through InjectedRestrictionItem, twelve items use AbstractCostEqualityMode
			// with all three slots empty and unit 5. They differ only in name and in the metric
			// their cost getter reads, here MetricD.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.TimeCompactnessItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(TIMECOMPACTNESS_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.TimeCompactnessCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			// NodeTypeItem, cost MetricX; one of four abstract-cost items that AutoFilterItemList
			// includes.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.NodeTypeItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(NODETYPE_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.NodeTypeCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.PreferredResourceItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(PREFERREDRESOURCE_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.PreferredResourceCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.UnPreferredResourceItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(UNPREFERREDRESOURCE_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.UnPreferredResourceCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			// MandatoryResourceItem, cost MetricB, named by MANDATROYRESOURCE_IDENT, whose string
			// value is mandatoryResource.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MandatoryResourceItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(MANDATROYRESOURCE_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MandatoryResourceCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.BannedResourceItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(BANNEDRESOURCE_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.BannedResourceCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			// RelationshipItem, cost MetricT; the fourth and last abstract-cost item in
			// AutoFilterItemList.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RelationshipItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(RELATIONSHIP_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RelationshipCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ResourceFixCostItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(RESOURCEFIXCOST_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ResourceFixCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.StayOutFixCostItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(STAYOUTFIXCOST_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.StayOutFixCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			// NodeFixCostItem, cost MetricI, built with the same empty slots and unit 5 as its
			// abstract-cost neighbours.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.NodeFixCostItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(NODEFIXCOST_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.NodeFixCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ResourceCapacityItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(RESOURCECAPACITY_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ResourceCapacityCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			// InjectedRestrictionItem, cost MetricL, closes the abstract-cost group.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.InjectedRestrictionItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(INJECTEDRESTRICTION_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.InjectedRestrictionCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteViolationExtractorFunction()).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.AbstractCostEqualityMode).valueUnitIdent(5).build();
			// ColorNodeCapacityItem uses route-violation mode on code 102, cost MetricN and unit
			// 1. Unlike the other three route-violation items, it does not set the zero-KPI flag.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ColorNodeCapacityItem = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem.builder().name(COLORNODECAPACITY_IDENT).costGetterFunction((global::java.util.function.Function)((object)new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ColorNodeCapacityCostGetter())).optionalRouteElementsViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyRouteElementsViolationExtractorFunction()).optionalRouteViolationExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getRouteViolationExtractorFunction(102)).optionalDirectRouteValueExtractorFunction(global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.getEmptyValueExtractorFunction()).valueExtractionMode(com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.ValueExtractionMode.RouteViolationExtractionMode).valueUnitIdent(1).build();
			// Gathers all twenty-four items. Guava's fixed-arity of overloads stop at eleven
			// elements, so this call uses the overload with twelve separate elements plus a
			// trailing array for the other twelve. The order runs Late, Early, the direct and
			// route-level time and distance items, the twelve abstract-cost items, then
			// RadiusTime, RadiusDistance, ServiceHours and ColorNodeCapacity. That order differs
			// from both field order and construction order.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.AllItemsList = global::com.google.common.collect.ImmutableList.of((object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.LateItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.EarlyItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteTimeItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteTimeItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteTimeEndAnchorItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RouteDistanceItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RoutePatternDistanceItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteDistanceItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.TimeCompactnessItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.NodeTypeItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.PreferredResourceItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.UnPreferredResourceItem, new object[] { global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MandatoryResourceItem, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.BannedResourceItem, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RelationshipItem, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ResourceFixCostItem, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.StayOutFixCostItem, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.NodeFixCostItem, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ResourceCapacityItem, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.InjectedRestrictionItem, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RadiusTimeItem, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RadiusDistanceItem, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ServiceHoursItem, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ColorNodeCapacityItem });
			// Eleven items fit Guava's largest fixed-arity of overload, so no array is needed. It
			// takes Late, Early and ServiceHours from element mode, all four route-violation
			// items, and NodeType, PreferredResource, UnPreferredResource and Relationship. No
			// direct-extraction item and neither radius item is included.
			global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.AutoFilterItemList = global::com.google.common.collect.ImmutableList.of((object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.LateItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.EarlyItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteTimeItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteTimeEndAnchorItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.MaxRouteDistanceItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.NodeTypeItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.PreferredResourceItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.UnPreferredResourceItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.RelationshipItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ServiceHoursItem, (object)global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ColorNodeCapacityItem);
		}

		/// <summary>
		/// Returns the shared immutable list of all items. Callers get the same instance every
		/// time, and any attempt to modify it throws UnsupportedOperationException.
		/// </summary>
		public static global::com.google.common.collect.ImmutableList allCostComparisonAdvantageItem
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.AllItemsList;
			}
		}

		/// <summary>
		/// Returns the eleven-item subset. Each entry is the same object the matching item property
		/// returns, so reference comparison between list entries and properties holds.
		/// </summary>
		public static global::com.google.common.collect.ImmutableList autoFilterItems
		{
			get
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.AutoFilterItemList;
			}
		}

		/// <summary>
		/// Adapts EmptyRouteElementsViolations to BiFunction. The casts in apply still run, so a
		/// non-null argument of the wrong type throws InvalidCastException even though the result
		/// is always Optional.empty().
		/// </summary>
		private sealed class EmptyRouteElementsViolationExtractor : global::java.util.function.BiFunction
		{
			public object apply(object controller, object elementDetails)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.EmptyRouteElementsViolations((global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController)controller, (global::java.util.List)elementDetails);
			}

			/// <summary>
			/// Delegates to the BiFunction default, which yields a function applying this one and
			/// then after to its result; after therefore always receives an empty Optional.
			/// </summary>
			public global::java.util.function.BiFunction andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.BiFunction.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Function adapter for EmptyRouteViolations. It takes the controller as its only input,
		/// matching the one-argument route-violation slot; the element slot is a BiFunction that
		/// also takes the element-detail list.
		/// </summary>
		private sealed class EmptyRouteViolationExtractor : global::java.util.function.Function
		{
			public object apply(object controller)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.EmptyRouteViolations((global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController)controller);
			}

			/// <summary>
			/// compose and andThen forward to the Function defaults. compose(before) runs before
			/// first and feeds its output here; andThen(after) runs after on this function's
			/// result.
			/// </summary>
			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Binds a violation code to ExtractRouteElementViolations. The builder receives it as a
		/// BiFunction of controller and element-detail list, and each apply call runs the whole
		/// per-element pipeline afresh.
		/// </summary>
		private sealed class RouteElementsViolationExtractor : global::java.util.function.BiFunction
		{
			/// <summary>
			/// Fixed at construction and never reassigned, so one instance always filters by the
			/// same code, for example 5 in LateItem's instance.
			/// </summary>
			private readonly int violationCode;

			/// <summary>
			/// Stores the code without validation, so any int, including 0 or a negative value, is
			/// accepted and simply matches violations that carry it.
			/// </summary>
			internal RouteElementsViolationExtractor(int code)
			{
				violationCode = code;
			}

			/// <summary>
			/// Casts both arguments before forwarding. The element details must be a
			/// java.util.List, since ExtractRouteElementViolations streams them as a Collection.
			/// </summary>
			public object apply(object controller, object elementDetails)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ExtractRouteElementViolations(violationCode, (global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController)controller, (global::java.util.List)elementDetails);
			}

			public global::java.util.function.BiFunction andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.BiFunction.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Route-level counterpart that binds a code to ExtractRouteViolations and takes only the
		/// controller; route violations come from getRouteViolations() without per-element lookups.
		/// </summary>
		private sealed class RouteViolationExtractor : global::java.util.function.Function
		{
			/// <summary>
			/// Readonly bound code, for example 102 in ColorNodeCapacityItem's instance and 11101
			/// in MaxRouteTimeEndAnchorItem's.
			/// </summary>
			private readonly int violationCode;

			internal RouteViolationExtractor(int code)
			{
				violationCode = code;
			}

			/// <summary>
			/// Casts to ILogicRouteCostAndViolationController and runs ExtractRouteViolations. Each
			/// call reads getRouteViolations() again, so the result reflects the controller's state
			/// at call time.
			/// </summary>
			public object apply(object controller)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ExtractRouteViolations(violationCode, (global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController)controller);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Fills the direct-value slot of every item outside DirectRouteExtractionMode. apply casts
		/// the route, but EmptyValue never reads it.
		/// </summary>
		private sealed class EmptyValueExtractor : global::java.util.function.Function
		{
			public object apply(object route)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.EmptyValue((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Direct-value adapter given to RouteTimeItem. It casts the argument to ILogicEntityRoute
		/// and returns the route's time in minutes wrapped in an Optional.
		/// </summary>
		private sealed class RouteTimeValueExtractor : global::java.util.function.Function
		{
			public object apply(object route)
			{
				// A route whose getRouteTimeMillis is 0 gives a present Optional holding 0.0, so a
				// present value does not imply a non-zero route time.
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ExtractRouteTimeMinutes((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Direct-value adapter behind both RouteDistanceItem and RoutePatternDistanceItem; each
		/// item gets its own instance from getRouteDistanceValueExtractorFunction.
		/// </summary>
		private sealed class RouteDistanceValueExtractor : global::java.util.function.Function
		{
			public object apply(object route)
			{
				// A zero-distance route yields Optional.of(0.0), not Optional.empty(); only the
				// empty extractors return an absent value.
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.ExtractRouteDistance((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Predicate that ExtractRouteViolations uses to keep route violations whose code equals
		/// the bound one. A fresh filter is created on every ExtractRouteViolations call.
		/// </summary>
		private sealed class RouteViolationCodeFilter : global::java.util.function.Predicate
		{
			private readonly int violationCode;

			internal RouteViolationCodeFilter(int code)
			{
				violationCode = code;
			}

			/// <summary>
			/// Casts each stream element to IViolation, so the list from getRouteViolations() must
			/// hold IViolation objects or the cast throws InvalidCastException. A null element
			/// passes the cast but fails when getCode() is called.
			/// </summary>
			public bool test(object violation)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.HasRouteViolationCode(violationCode, (global::com.draravan.jopt.member.unit.violation.IViolation)violation);
			}

			/// <summary>
			/// and, negate and or forward to the Predicate defaults. They combine this test with
			/// other by logical AND, invert it, or combine by logical OR.
			/// </summary>
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Per-element mapper, created once per ExtractRouteElementViolations call. It captures the
		/// controller so each element detail can be looked up without threading the controller
		/// through the stream.
		/// </summary>
		private sealed class RouteElementViolationsExtractor : global::java.util.function.Function
		{
			/// <summary>
			/// Captured controller; every element of one call is looked up against this same
			/// instance.
			/// </summary>
			private readonly global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller;

			private readonly int violationCode;

			/// <summary>
			/// Stores the controller without a check; a null controller only fails once apply
			/// reaches getNodeViolations.
			/// </summary>
			internal RouteElementViolationsExtractor(global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController controller, int code)
			{
				this.controller = controller;
				violationCode = code;
			}

			/// <summary>
			/// Turns one ILogicRouteElementDetailItem into a RouteElementViolationsContainer,
			/// possibly with an empty list, which NonEmptyContainerFilter removes afterwards.
			/// </summary>
			public object apply(object detailItem)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.CollectElementViolations(controller, violationCode, (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)detailItem);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Second stage of the element pipeline. It keeps containers whose violation list is
		/// non-empty, so elements without a matching violation never appear in the result.
		/// </summary>
		private sealed class NonEmptyContainerFilter : global::java.util.function.Predicate
		{
			/// <summary>
			/// Casts to RouteElementViolationsContainer; the upstream map stage produces only that
			/// type, via CollectElementViolations.
			/// </summary>
			public bool test(object container)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.HasViolations((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.violationextraction.RouteElementViolationsContainer)container);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Element-level twin of RouteViolationCodeFilter, applied to the node violations of a
		/// single element inside CollectElementViolations.
		/// </summary>
		private sealed class ElementViolationCodeFilter : global::java.util.function.Predicate
		{
			private readonly int violationCode;

			internal ElementViolationCodeFilter(int code)
			{
				violationCode = code;
			}

			/// <summary>
			/// Same test as RouteViolationCodeFilter.test but routed through
			/// HasElementViolationCode, so changing the element-level match rule leaves route-level
			/// matching untouched.
			/// </summary>
			public bool test(object violation)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.HasElementViolationCode(violationCode, (global::com.draravan.jopt.member.unit.violation.IViolation)violation);
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Cost getter adapters start here; each wraps one Get...Cost helper in a Function that
		/// takes an IViolationMetrics typed as object. LateCostGetter forwards to GetLateCost and
		/// is LateItem's costGetterFunction.
		/// </summary>
		private sealed class LateCostGetter : global::java.util.function.Function
		{
			/// <summary>
			/// A null metrics argument passes the cast but fails on the metric call with
			/// NullReferenceException; an argument of another type throws InvalidCastException.
			/// </summary>
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetLateCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// EarlyItem's cost getter, forwarding to GetEarlyCost, which reads MetricQ.
		/// </summary>
		private sealed class EarlyCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetEarlyCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// ServiceHoursItem's cost getter, forwarding to GetServiceHourCost, which reads MetricN2.
		/// </summary>
		private sealed class ServiceHourCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetServiceHourCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// RadiusDistanceItem's cost getter; its helper reads MetricV, as
		/// MaxRouteDistanceCostGetter's helper does.
		/// </summary>
		private sealed class RadiusDistanceCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetRadiusDistanceCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// RadiusTimeItem's cost getter; its helper reads MetricW, shared with both max-route-time
		/// getters.
		/// </summary>
		private sealed class RadiusTimeCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetRadiusTimeCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// RouteTimeItem's cost getter, forwarding to GetRouteTimeCost, which reads MetricZ.
		/// </summary>
		private sealed class RouteTimeCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetRouteTimeCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// MaxRouteTimeItem's cost getter; its helper reads MetricW.
		/// </summary>
		private sealed class MaxRouteTimeCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetMaxRouteTimeCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// MaxRouteTimeEndAnchorItem's cost getter. It is a separate class from
		/// MaxRouteTimeCostGetter, though both helpers read MetricW.
		/// </summary>
		private sealed class MaxRouteTimeEndAnchorCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetMaxRouteTimeEndAnchorCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// RouteDistanceItem's cost getter, forwarding to GetRouteDistanceCost, which reads
		/// MetricU.
		/// </summary>
		private sealed class RouteDistanceCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetRouteDistanceCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// RoutePatternDistanceItem's cost getter, forwarding to GetRoutePatternDistanceCost, which
		/// reads MetricP.
		/// </summary>
		private sealed class RoutePatternDistanceCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetRoutePatternDistanceCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// MaxRouteDistanceItem's cost getter, forwarding to GetMaxRouteDistanceCost, which reads
		/// MetricV.
		/// </summary>
		private sealed class MaxRouteDistanceCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetMaxRouteDistanceCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// TimeCompactnessItem's cost getter, the first of the twelve abstract-cost getters; its
		/// helper reads MetricD.
		/// </summary>
		private sealed class TimeCompactnessCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetTimeCompactnessCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// NodeTypeItem's cost getter, forwarding to GetNodeTypeCost, which reads MetricX.
		/// </summary>
		private sealed class NodeTypeCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetNodeTypeCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// PreferredResourceItem's cost getter, forwarding to GetPreferredResourceCost, which reads
		/// MetricY.
		/// </summary>
		private sealed class PreferredResourceCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetPreferredResourceCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// UnPreferredResourceItem's cost getter, forwarding to GetUnPreferredResourceCost, which
		/// reads MetricA.
		/// </summary>
		private sealed class UnPreferredResourceCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetUnPreferredResourceCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// MandatoryResourceItem's cost getter, forwarding to GetMandatoryResourceCost, which reads
		/// MetricB.
		/// </summary>
		private sealed class MandatoryResourceCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetMandatoryResourceCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// BannedResourceItem's cost getter, forwarding to GetBannedResourceCost, which reads
		/// MetricC.
		/// </summary>
		private sealed class BannedResourceCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetBannedResourceCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// RelationshipItem's cost getter, forwarding to GetRelationshipCost, which reads MetricT.
		/// </summary>
		private sealed class RelationshipCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetRelationshipCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// ResourceFixCostItem's cost getter, forwarding to GetResourceFixCost, which reads
		/// MetricE.
		/// </summary>
		private sealed class ResourceFixCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetResourceFixCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// StayOutFixCostItem's cost getter, forwarding to GetStayOutFixCost, which reads MetricH.
		/// </summary>
		private sealed class StayOutFixCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetStayOutFixCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// NodeFixCostItem's cost getter, forwarding to GetNodeFixCost, which reads MetricI.
		/// </summary>
		private sealed class NodeFixCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetNodeFixCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// ResourceCapacityItem's cost getter, forwarding to GetResourceCapacityCost, which reads
		/// MetricS.
		/// </summary>
		private sealed class ResourceCapacityCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetResourceCapacityCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// InjectedRestrictionItem's cost getter, the last abstract-cost getter; its helper reads
		/// MetricL.
		/// </summary>
		private sealed class InjectedRestrictionCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetInjectedRestrictionCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// ColorNodeCapacityItem's cost getter. Its helper reads MetricN, which is separate from
		/// the MetricN2 that ServiceHourCostGetter's helper reads.
		/// </summary>
		private sealed class ColorNodeCapacityCostGetter : global::java.util.function.Function
		{
			public object apply(object metrics)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.GetColorNodeCapacityCost((global::com.draravan.jopt.member.unit.violation.IViolationMetrics)metrics);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
