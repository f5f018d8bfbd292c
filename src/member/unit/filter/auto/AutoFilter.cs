#pragma warning disable 1591

namespace com.draravan.jopt.member.unit.filter.auto
{
	using global::System;
	
	
	[global::IKVM.Attributes.SourceFile(null)]
	public partial class AutoFilter : global::java.lang.Object
	{
		/// <summary>
		/// Comparator that orders lists by size, smallest first. It is assigned once in the static
		/// constructor and holds no other state.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/Comparator<Ljava/util/List<*>;>;")]
		private static global::java.util.Comparator ListSizeOrder;
		
		#pragma warning disable 0109
		
		/// <summary>
		/// Empty static method: its body has no statements, so a call returns at once and changes
		/// nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void NoOp() {
		}
		
		#pragma warning restore
		
		/// <summary>
		/// Keeps a stop for the end-pillar pass when it is reached strictly after the end anchor's
		/// departure. With a departure of 1000, an arrival of 1000 is left out and an arrival of
		/// 1001 is kept. Elements that are not INode skip both protection checks below and are
		/// judged by arrival time alone.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsArrivalAfter(
			long departure, 
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item) 
		{
			// A node marked auto-filter protected is never reported, however late it arrives.
			if (item.getElement() is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode) item.getElement()).isAutoFilterProtected()) {
				return false;
			}
			// Nodes that are not optimizable cannot be removed by the filter, so they are left out
			// as well.
			if (item.getElement() is global::com.draravan.jopt.member.unit.node.INode && !((global::com.draravan.jopt.member.unit.node.INode) item.getElement()).isOptimizable()) {
				return false;
			}
			return item.getArrivalTime() > departure;
		}
		
		/// <summary>
		/// Reports a stop whose early deviation is above the force-filter early margin multiplied
		/// by 1000. With a margin of 300 the threshold is 300000, and a deviation of exactly 300000
		/// is not reported because the comparison is strict. Protection is not checked here; the
		/// DelegatingItemPredicate wrapper refuses protected and non-optimizable nodes before this
		/// runs.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsTooEarly(
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider g, 
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem h) 
		{
			return h.getEarlyDeviation() > 
				g.getPropertyProviderHelper().getJoptAutoForceFilterEarlyMargin()
				 * 1000L;
		}
		
		/// <summary>
		/// Lists the elements that arrive after the route's end-anchor departure, in arrival order.
		/// It returns an empty list when the filter does not apply or when no departure is known.
		/// The entity is reassessed with element details before the detail list is read, so the
		/// arrival times tested come from that assessment.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public static global::java.util.List GetAfterEndPillarElements(
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec) 
		{
			// Gate on the after-end-anchor cost. The pass ends here if the route is finalized, if
			// it has no optimizable elements, if that cost is zero or less, or if no unprotected
			// node carries an AfterEndPillarAutoFilterConstraint.
			if (!IsFilterApplicable(iler, 
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.AfterEndAnchorFunction(), 
				global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.AfterEndPillarAutoFilterConstraint>.Value))
			{
				// Each early exit builds its own new empty ArrayList rather than returning a
				// shared instance.
				return new global::java.util.ArrayList();
			}
			// Flags route and entity as unassessed and asks for element details, then assesses the
			// entity. The joined and detail controllers are read only after this assessment. The
			// second argument to assess is false here, as in every call in this file.
			iler.setIsUnassessed(true);
			ie.setIsUnassessed(true);
			iler.setRequestElementDetails(true);
			ieca.assess(ie, false);
			// The end-anchor departure comes wrapped in an Optional from the joined detail
			// controller and is unwrapped only after the presence check below.
			global::java.util.Optional endAnchorDeparture = iler.getJoinedDetailController().getEndAnchorDepature();
			// Without an end-anchor departure there is no time to compare against, so nothing is
			// reported.
			if(!endAnchorDeparture.isPresent())
			{
				return new global::java.util.ArrayList();
			}
			// Unboxes the java.lang.Long to a primitive long, which ArrivalLimitPredicate then
			// captures.
			long departure = ((global::java.lang.Long) endAnchorDeparture.get()).longValue();
			// The route's detail items in arrival order. The passes in this file read each item's
			// arrival and departure time, its early and late deviation and its transition
			// distance.
			global::java.util.List list = iler.getRouteElementsDetailController().getAsSortedListByArrival();
			// Keeps the items that arrive after the departure, orders them by
			// RouteElementComparers.ArrivalTimeOrder and maps each one to its element. The result
			// is a new list of IOptimizationElement, not of detail items.
			return (global::java.util.List) ((global::java.util.Collection) list).stream().filter(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ArrivalLimitPredicate(departure)).sorted(
					global::com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparers.ArrivalTimeOrder).map(
						new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ItemElementFunction()).collect(
							global::java.util.stream.Collectors.toList());
		}
		
		/// <summary>
		/// Lists the elements of a route that overruns its maximal working hours: those whose
		/// departure leaves too little time to reach the route termination by the allowed end. Flag
		/// b selects strict mode. In strict mode the margin comes from the force-filter property or
		/// from the resource's strict overtime limit. Otherwise it comes from the normal property
		/// or from the acceptable overtime.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public static global::java.util.List GetWorkingHoursExceededElements(
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, 
			bool b) 
		{
			// Gate on the max-route-time cost and on an unprotected node carrying
			// WorkingHoursExceededAutoFilterConstraint; see IsFilterApplicable for the four
			// checks.
			if (!IsFilterApplicable(iler, 
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.MaxRouteTimeFunction(), 
				global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.WorkingHoursExceededAutoFilterConstraint>.Value)) 
			{
				return new global::java.util.ArrayList();
			}
			// Margin in seconds allowed on top of the maximal working hours before anything counts
			// as exceeded. It is combined with route seconds below and multiplied by 1000 for the
			// millisecond limit.
			double margin;
			// Strict mode: the force-filter margin applies unless the visiting resource's strict
			// overtime limit is above -1, in which case that limit wins. A limit of 0 therefore
			// overrides the property and allows no overtime. A limit of -1 leaves the property
			// margin in place.
			if (b) {
				margin = ipp.getPropertyProviderHelper().getJoptAutoForceFilterWorkingHoursExceedMargin();
				if (((global::com.draravan.jopt.member.unit.resource.IBasicResource) iler.getCurrentVisitingResource()).getStrictOvertimeLimitSeconds() > -1d) {
					margin = (double) ((global::com.draravan.jopt.member.unit.resource.IBasicResource) iler.getCurrentVisitingResource()).getStrictOvertimeLimitSeconds();
				}
			} else {
				// Normal mode follows the same rule, using the non-force property margin and the
				// resource's acceptable overtime.
				margin = ipp.getPropertyProviderHelper().getJoptAutoFilterWorkingHoursExceedMargin();
				if (((global::com.draravan.jopt.member.unit.resource.IBasicResource) iler.getCurrentVisitingResource()).getAcceptableOvertimeSeconds() > -1d) {
					margin = (double) ((global::com.draravan.jopt.member.unit.resource.IBasicResource) iler.getCurrentVisitingResource()).getAcceptableOvertimeSeconds();
				}
			}
			// Route time in milliseconds converted to seconds; for example, 36000000 ms gives
			// 36000 s.
			double routeSeconds = (double) (iler.getRouteTimeMillis() / 1000d);
			// Seconds by which the route exceeds the maximal working hours plus the margin.
			// Example: 36000 s of route time, 9 hours allowed (32400 s) and a 600 s margin give
			// 36000 - 600 - 32400 = 3000 s.
			double h = (double) (routeSeconds - margin - iler.getMaxWorkingHours() * 3600d);
			// One second of tolerance. The float literals widen to double, so the test below reads
			// h <= 1.0.
			double l = 1F;
			
			// An excess of one second or less counts as none, and nothing is filtered. The 3000 s
			// from the example goes on.
			if (h <= 0F + l) {
				return new global::java.util.ArrayList();
			}
			// The entity is reassessed with element details only once a real excess exists, so
			// routes within their limits skip that work.
			iler.setIsUnassessed(true);
			iler.setRequestElementDetails(true);
			ie.setIsUnassessed(true);
			ieca.assess(ie, false);
			// Detail items in arrival order. The location map below carries positions forward in
			// this order.
			global::java.util.List m = iler.getRouteElementsDetailController().getAsSortedListByArrival();
			// Maps each element id to the nearest located element at or before it, starting from
			// the route start. DepartsTooLate measures the drive to the termination from that
			// point.
			global::java.util.Map n = MapElementIdsToLocations(iler.getRouteStart(), m);
			// Latest allowed arrival at the termination, in epoch milliseconds: route start time,
			// plus max working hours in ms, plus the margin in ms. d2l truncates doubles toward
			// zero as a Java cast would. The margin is truncated to whole seconds before scaling,
			// so 600.9 s adds 600000 ms. With 9 hours and 600 s this is start + 32400000 + 600000.
			long o = iler.getRouteStartTime() + global::IKVM.Runtime.ByteCodeHelper.d2l(iler.getMaxWorkingHours() * 3600d * 1000d) + global::IKVM.Runtime.ByteCodeHelper.d2l(margin) * 1000L;
			// Keeps the items whose departure plus travel time to the termination would pass that
			// limit, then sorts them by arrival and returns their elements.
			return (global::java.util.List) ((global::java.util.Collection) m).stream().filter(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.DepartureFeasiblePredicate(inec, n, iler, o)).sorted(
					global::com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparers.ArrivalTimeOrder).map(
						new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ItemElementFunction()).collect(
							global::java.util.stream.Collectors.toList());
		}
		
		/// <summary>
		/// Early cost of the route, given to IsFilterApplicable through EarlyCostFunction; a value
		/// of zero or less switches the early pass off.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static double GetEarlyCost(
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute g) 
		{
			return g.getRouteCostAndViolationController().getCostEarly();
		}
		
		/// <summary>
		/// Tests the node violations recorded for an item's element id with predicate h; the
		/// capacity pass supplies a check for any violation with code 7. Protected and
		/// non-optimizable nodes are refused before the lookup, so their violations are never read.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool HasMatchingViolations(
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute g, 
			global::java.util.function.Predicate h, 
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem i) 
		{
			if (i.getElement() is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode) i.getElement()).isAutoFilterProtected()) {
				return false;
			}
			if (i.getElement() is global::com.draravan.jopt.member.unit.node.INode
			&& !((global::com.draravan.jopt.member.unit.node.INode) i.getElement()).isOptimizable())
			{
				return false;
			}
			// Violations are looked up by element id on the route's cost and violation controller.
			// This runs inside DetailsMatching's stream, after that method has assessed the
			// entity.
			global::java.util.List violations = g.getRouteCostAndViolationController().getNodeViolations(i.getElement().getId());
			return h.test((object) violations);
		}
		
		/// <summary>
		/// Decides whether a filter pass runs at all for a route. The checks run in order, and the
		/// first failing one returns false: the route is finalized, it has no optimizable elements,
		/// cost h for the route is zero or less, or no unprotected node carries a constraint of
		/// class i. Example: a late cost of 12.5 with one unprotected node carrying
		/// LateAutoFilterConstraint gives true.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/function/ToDoubleFunction<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;)Z")]
		private static bool IsFilterApplicable(
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute g, 
			global::java.util.function.ToDoubleFunction h, 
			global::java.lang.Class i) 
		{
			// A finalized route is never filtered.
			if (g.isFinalized()) {
				return false;
			}
			// An empty optimizable list means there is nothing the filter could remove.
			if (g.getRouteOptimizableElements().isEmpty()) {
				return false;
			}
			// h maps the route to the cost of one violation kind; 0.0 and negative values both
			// mean there is nothing to filter.
			if (h.applyAsDouble((object) g) <= 0F) {
				return false;
			}
			// Optimizable elements are searched first. Pillars are searched only when none of the
			// optimizable elements matches, because || stops at the first true.
			return HasNodeWithConstraint(g.getRouteOptimizableElements(), i) || 
					HasNodeWithConstraint(g.getRoutePillars(), i);
		}
		
		/// <summary>
		/// True when any node among the elements carries an auto-filter constraint of class h, so
		/// the filter for that constraint is switched on for them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool HasNodeWithConstraint(
			global::java.util.List g, 
			global::java.lang.Class h) 
		{
			// Elements that are not INode are dropped. Protected nodes are mapped to null by
			// FindUnprotectedNodeConstraint and then dropped as well, so only an unprotected node
			// carrying the constraint makes this true. findFirst stops at the first match, and an
			// empty list gives false.
			global::java.lang.Class nodeType = global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value;
			return ((global::java.util.Collection) g).stream().filter(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ElementTypePredicate(nodeType)).map(
					new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ElementToNodeFunction(nodeType)).map(
						new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.NodeConstraintFunction(h)).filter(
							new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.NonNullPairPredicate()).filter(
								new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.PairValuePredicate()).map(
									new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.PairCopyFunction()).findFirst().isPresent();
		}
		
		/// <summary>
		/// The node paired with its first auto-filter constraint of class g, if any. Protected
		/// nodes give null, because they can never be filtered.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::org.apache.commons.math3.util.Pair FindUnprotectedNodeConstraint(
			global::java.lang.Class g, 
			global::com.draravan.jopt.member.unit.node.INode h) 
		{
			// Protected nodes give null rather than a pair holding an empty Optional;
			// NonNullPairPredicate removes that null in HasNodeWithConstraint.
			if (h.isAutoFilterProtected()) {
				return null;
			}
			return FindNodeConstraint(g, h);
		}
		
		/// <summary>
		/// The node paired with its first auto-filter constraint of class g; the Optional is empty
		/// when the node carries none.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::org.apache.commons.math3.util.Pair FindNodeConstraint(
			global::java.lang.Class g, 
			global::com.draravan.jopt.member.unit.node.INode h) 
		{
			// Takes the first constraint in the node's auto-filter collector that is an instance
			// of class g, so subclasses of g match too; later matches are ignored.
			global::java.util.Optional constraint = ((global::java.util.Collection) h.getAutoFilterViolationCollector().getAutoFilterNodeConstraints()).stream().filter(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ConstraintTypePredicate(g)).findFirst();
			// The Optional itself, present or empty, becomes the pair's second value. Callers test
			// it with HasSecond or HasSecondValue before unwrapping.
			return global::org.apache.commons.math3.util.Pair.create(h, constraint);
		}
		
		/// <summary>
		/// The filter reasons for the nodes among the elements that carry a constraint of class h,
		/// one per node, in list order.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::java.util.List CollectFilterReasons(
			global::java.util.List g, 
			global::java.lang.Class h) 
		{
			// Unlike HasNodeWithConstraint, this path uses FindNodeConstraint, so a protected node
			// with a constraint still yields a reason. Non-node elements and nodes without such a
			// constraint yield none. The reason list can therefore be shorter than g, and its
			// positions need not line up with g's.
			global::java.lang.Class nodeType = global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value;
			return (global::java.util.List) ((global::java.util.Collection) g).stream().filter(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ElementTypePredicate(nodeType)).map(
					new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ElementToNodeFunction(nodeType)).map(
						new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.NodeCastFunction(h)).filter(
							new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.PairSecondPredicate()).map(
								new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.PairReasonFunction()).collect(
									global::java.util.stream.Collectors.toList());
		}
		
		/// <summary>
		/// The stops of the route that item check l reports, in arrival order. The route is
		/// assessed with element details first; it is skipped when the filter does not apply.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::java.util.List DetailsMatchingItemCheck(
			global::com.draravan.jopt.member.bucket.entity.IEntity g, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute h, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor i, 
			global::java.util.function.ToDoubleFunction j, 
			global::java.lang.Class k, 
			global::java.util.function.Predicate l) 
		{
			// Wraps the item check so that protected and non-optimizable nodes are refused before
			// l ever sees the item.
			return DetailsMatching(g, h, i, j, k, new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.DelegatingItemPredicate(l));
		}
		
		/// <summary>
		/// The stops of the route whose recorded node violations check l accepts, in arrival
		/// order. The route is assessed with element details first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::java.util.List DetailsMatchingViolations(
			global::com.draravan.jopt.member.bucket.entity.IEntity g, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute h, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor i, 
			global::java.util.function.ToDoubleFunction j, 
			global::java.lang.Class k, 
			global::java.util.function.Predicate l) 
		{
			// Wraps the violation check so that each item's element is looked up in route h's
			// violation records before l is applied.
			return DetailsMatching(g, h, i, j, k, new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ViolationMatchPredicate(h, l));
		}
		
		/// <summary>
		/// Shared body of the late, early and capacity passes. It gates the pass with
		/// IsFilterApplicable using the given cost function and constraint class, then reassesses
		/// the entity with element details. It returns the elements of the items that itemCheck
		/// accepts, ordered by arrival. An empty list comes back when the gate fails or when no
		/// item matches.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::java.util.List DetailsMatching(
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::java.util.function.ToDoubleFunction cost, 
			global::java.lang.Class constraintClass, 
			global::java.util.function.Predicate itemCheck) 
		{
			// The cost function is wrapped in DelegatingRouteCostFunction, which casts the
			// argument to a route and forwards to the wrapped function.
			if (!IsFilterApplicable(iler, new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.DelegatingRouteCostFunction(cost), constraintClass)) {
				return new global::java.util.ArrayList();
			}
			// Same order as the other passes: the route is marked unassessed and asked for details
			// before the entity is assessed, and the detail list is read only afterwards.
			iler.setIsUnassessed(true);
			iler.setRequestElementDetails(true);
			ie.setIsUnassessed(true);
			ieca.assess(ie, false);
			global::java.util.List list = iler.getRouteElementsDetailController().getAsSortedListByArrival();
			// itemCheck sees each detail item, but the result holds the items' elements, not the
			// items themselves.
			return (global::java.util.List) ((global::java.util.Collection) list).stream().filter(itemCheck).sorted(
				global::com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparers.ArrivalTimeOrder).map(
					new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ItemElementFunction()).collect(
						global::java.util.stream.Collectors.toList());
		}
		
		/// <summary>
		/// Second pass for working hours and distance: only nodes may be taken out, protected ones
		/// only in strict mode (m) when protection may be overridden. When joined clusters should
		/// not be split, the nodes are widened to whole joint-visit groups or their substitutes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static global::java.util.List SelectRemovableNodes(
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor g, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider h, 
			global::com.draravan.jopt.member.bucket.entity.IEntity i, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute j, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector k, 
			global::java.util.List l, 
			global::java.lang.Class c, 
			bool m) 
		{
			// Elements that are not INode are dropped here. The first passes let them through,
			// because their protection checks apply to nodes only.
			global::java.util.stream.Stream nodes = ((global::java.util.Collection) l).stream().filter(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.NodeTypePredicate()).map(
					new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ElementAsNodeFunction());
			// Protected nodes stay only when strict mode m is on and the property allows the auto
			// filter to disable node protection; in every other case they are removed.
			if (!m || !h.getPropertyProviderHelper().isAutoFilterCanDisableNodeProtection()) {
				nodes = nodes.filter(new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.UnprotectedNodePredicate());
			}
			global::java.util.List list = (global::java.util.List) nodes.collect(global::java.util.stream.Collectors.toList());
			// An empty selection, or a setting that does not ask to avoid splitting joined
			// clusters, returns the node list unchanged.
			if (list.isEmpty() || !h.getPropertyProviderHelper().isAutoFilterTryAvoidSplittingJoinedClusters()) {
				return list;
			}
			// CollectClusterGroups takes a map from each route to its selected nodes; here the map
			// has the single entry j.
			global::java.util.HashMap routeNodes = new global::java.util.HashMap();
			routeNodes.put(j, list);
			return AutoFilterSupport.CollectClusterGroups(g, h, i, routeNodes, list);
		}
		
		/// <summary>
		/// Wraps one item's element in an immutable single-element list, so each candidate in
		/// TrimToFeasibleElements is a group of one element.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.List ToSingletonList(
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem g) 
		{
			return global::java.util.Collections.singletonList((object) g.getElement());
		}
		
		/// <summary>
		/// True when list h holds the item's element, compared by equals.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsElementInList(
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem g, 
			global::java.util.List h) 
		{
			return h.contains((object) g.getElement());
		}
		
		/// <summary>
		/// Returns its argument unchanged; ElementIdentityFunction wraps it.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] 
		private static global::com.draravan.jopt.member.unit.IOptimizationElement Identity(
			global::com.draravan.jopt.member.unit.IOptimizationElement g) 
		{
			return g;
		}
		
		/// <summary>
		/// True when any item in the statistics' Items maps to an element equal to g. The items'
		/// elements are first collected into a new list on every call, so the cost grows with the
		/// number of items.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool StatisticsContainElement(
			global::com.draravan.jopt.member.unit.IOptimizationElement g, 
			global::com.draravan.jopt.member.unit.filter.auto.RouteStatistics h) 
		{
			return ((global::java.util.List) 
				((global::java.util.Collection) h.Items()).stream()
				.map(new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ItemElementFunction()).collect(
					global::java.util.stream.Collectors.toList())).contains((object) g);
		}
		
		/// <summary>
		/// Builds a map from element id to the element whose geo position stands for it. An element
		/// with a real geo location stands for itself; one without takes the last located element
		/// before it, or ioe when none came before. Example with start S and items A (located), B
		/// (not located), C (located): A maps to A, B to A and C to C; if B came first it would map
		/// to S. Callers pass the arrival-ordered detail list, and a repeated id keeps the value
		/// from its last occurrence.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public static global::java.util.Map MapElementIdsToLocations(
			global::com.draravan.jopt.member.unit.IOptimizationElement ioe, 
			global::java.util.List l) 
		{
			global::java.util.HashMap locations = new global::java.util.HashMap();
			// ioe is used as given, whether or not it has a real geo location.
			global::com.draravan.jopt.member.unit.IOptimizationElement lastLocated = ioe;
			global::java.util.Iterator iterator = l.iterator();
			while (iterator.hasNext())
			{
				global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item = (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem) 
					iterator.next();
				global::com.draravan.jopt.member.unit.IOptimizationElement located;
				if (item.getElement().hasRealGeoLocation()) {
					located = item.getElement();
				} else {
					located = lastLocated;
				}
				((global::java.util.Map) locations).put((object) item.getElement().getId(), (object) located);
				// The carried location moves forward only on elements with a real geo location, so
				// a run of unlocated elements all share the same one.
				lastLocated = located;
			}
			return locations;
		}
		
		/// <summary>
		/// Wraps one node in a new, mutable ArrayList of size one.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.ArrayList ToNodeList(
			global::com.draravan.jopt.member.unit.node.INode g) 
		{
			return new global::java.util.ArrayList((global::java.util.Collection) global::java.util.Arrays.asList((object[]) new global::com.draravan.jopt.member.unit.node.INode[] { g }));
		}
		
		/// <summary>
		/// True when an item departs too late to reach the route termination by limit j. Travel
		/// time comes from the node connection between the item's mapped location in h and the
		/// termination, for the route's visiting resource at the item's departure instant. Example:
		/// a 17:00 limit and 30 minutes of travel give a latest departure of 16:30. Leaving at
		/// 16:45 is reported; leaving at 16:30 is not.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool DepartsTooLate(
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector g, 
			global::java.util.Map h, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute i, 
			long j, 
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem k) 
		{
			// Protected and non-optimizable nodes are never reported, while non-node elements go
			// on to the time test.
			if (k.getElement() is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode) k.getElement()).isAutoFilterProtected()) {
				return false;
			}
			if (k.getElement() is global::com.draravan.jopt.member.unit.node.INode
			&& !((global::com.draravan.jopt.member.unit.node.INode) k.getElement()).isOptimizable())
			{
				return false;
			}
			// The start point is the located element that MapElementIdsToLocations chose for this
			// id, so an unlocated stop measures from the last located stop before it.
			global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem nodeConnection = 
				g.getNodeConnection(
					(global::com.draravan.jopt.member.unit.IOptimizationElement) 
					h.get((object) k.getElement().getId()), 
							i.getRouteTermination(), 
							i);
			
			// The connection is asked for its travel time at the item's departure instant, given
			// in epoch milliseconds.
			global::java.time.Instant instant = 
				global::java.time.Instant.ofEpochMilli(k.getDepartureTime());
			// Latest departure that still reaches the termination by j, in epoch milliseconds.
			long latestDeparture = j - nodeConnection.getTimeMillis(i.getCurrentVisitingResource(), instant);
			return k.getDepartureTime() > latestDeparture;
		}
		
		/// <summary>
		/// True when the distance driven so far, plus the distance from the item's located position
		/// to the route termination, would pass limit k. The driven distance comes from map j,
		/// which is keyed by the detail item itself. Example: a limit of 105000 and 20000 remaining
		/// give a threshold of 85000. 90000 driven is reported; 85000 is not.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool ExceedsDistanceLimit(
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector g, 
			global::java.util.Map h, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute i, 
			global::java.util.Map j, 
			double k, 
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem l) 
		{
			// Same refusal as in the other passes: protected and non-optimizable nodes are never
			// reported.
			if (l.getElement() is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode) l.getElement()).isAutoFilterProtected()) {
				return false;
			}
			if (l.getElement() is global::com.draravan.jopt.member.unit.node.INode
			&& !((global::com.draravan.jopt.member.unit.node.INode) l.getElement()).isOptimizable())
			{
				return false;
			}
			// As in DepartsTooLate, the connection runs from the mapped located element to the
			// route termination, and its distance is asked for at the departure instant.
			global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem nodeConnection = 
				g.getNodeConnection(
					(global::com.draravan.jopt.member.unit.IOptimizationElement)
					h.get((object) l.getElement().getId()),
						i.getRouteTermination(), 
						i);
					
			global::java.time.Instant instant = 
				global::java.time.Instant.ofEpochMilli(l.getDepartureTime());
			// j.get(l) looks the item up by its own equals and hashCode, so l must be one of the
			// items the map was built from.
			return ((global::java.lang.Double) j.get((object) l)).doubleValue() > 
					k - nodeConnection.getDistanceMeter(instant);
		}
		
		/// <summary>
		/// True only when the violation's code equals 7. HasCodeSevenViolation applies it across a
		/// list.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsCodeSeven(
			global::com.draravan.jopt.member.unit.violation.IViolation g) 
		{
			return g.getCode() == 7;
		}
		
		/// <summary>
		/// Concatenates the inner lists in order into one new list, keeping duplicates across
		/// lists; [[A, B], [C, A]] gives [A, B, C, A].
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;)" +
			"Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private static global::java.util.List Flatten(
			global::java.util.List g) 
		{
			return (global::java.util.List) ((global::java.util.Collection) g).stream().flatMap(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ListStreamFunction()).collect(
					global::java.util.stream.Collectors.toList());
		}
		
		/// <summary>
		/// True when any list in g holds the item's element; TrimToFeasibleElements builds its
		/// candidate filter on this.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool AnyListContains(
			global::java.util.List g, 
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem h) 
		{
			return ((global::java.util.Collection) g).stream().anyMatch(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ListsContainItemPredicate(h));
		}
		
		/// <summary>
		/// True when no list in g contains element h. It runs noneMatch over
		/// ListNotContainsPredicate, whose test is true when a list does contain h. An empty g
		/// gives true.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool NoListContains(
			global::java.util.List g, 
			global::com.draravan.jopt.member.unit.IOptimizationElement h) 
		{
			return ((global::java.util.Collection) g).stream().noneMatch(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ListNotContainsPredicate(h));
		}
		
		/// <summary>
		/// Compares two lists by size using Double.compare on the sizes widened to double, which
		/// gives the same sign as comparing the ints. Sizes 3 and 1 give a positive result; equal
		/// sizes give 0.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] 
		private static int CompareBySize(
			global::java.util.List g, 
			global::java.util.List h) 
		{
			return global::java.lang.Double.compare(
				(double) g.size(), (double) h.size());
		}
		
		/// <summary>
		/// True when the entry's value is null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool HasNullValue(
			global::java.util.Map.Entry g) 
		{
			return g.getValue() != null ? false : true;
		}
		
		/// <summary>
		/// Check behind DelegatingItemPredicate: protected and non-optimizable nodes give false,
		/// and everything else is decided by g.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] 
		private static bool IsFilterableAndMatches(
			global::java.util.function.Predicate g, 
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem h) 
		{
			if (h.getElement() is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode) h.getElement()).isAutoFilterProtected()) {
				return false;
			}
			if (h.getElement() is global::com.draravan.jopt.member.unit.node.INode
			&& !((global::com.draravan.jopt.member.unit.node.INode) h.getElement()).isOptimizable())
			{
				return false;
			}
			return g.test((object) h);
		}
		
		/// <summary>
		/// Asks the node's constraint for the filter reason about that node. The Optional in the
		/// pair's second slot must be present, because Optional.get on an empty Optional throws
		/// NoSuchElementException. CollectFilterReasons filters with PairSecondPredicate before
		/// calling this.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] 
		private static global::com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason GetReason(
			global::org.apache.commons.math3.util.Pair g) 
		{
			return ((global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.IAutoFilterNodeConstraint) ((global::java.util.Optional) g.getSecond()).get()).getFilterReason((global::com.draravan.jopt.member.unit.node.INode) g.getFirst());
		}
		
		/// <summary>
		/// Lateness counterpart of IsTooEarly: a late deviation strictly above the force-filter
		/// late margin multiplied by 1000 is reported. For example, a margin of 60 gives a
		/// threshold of 60000.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsTooLate(
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider g, 
			global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem h) 
		{
			return h.getLateDeviation() > 
				g.getPropertyProviderHelper().getJoptAutoForceFilterLateMargin() * 1000L;
		}
		
		/// <summary>
		/// Elements whose recorded node violations include one with code 7, in arrival order. The
		/// pass is gated on the capacity-overload cost and CapacityOverloadAutoFilterConstraint;
		/// DetailsMatching carries the flow.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public static global::java.util.List GetCapacityOverloadElements(
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec) 
		{
			global::java.lang.Class constraintClass = global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.CapacityOverloadAutoFilterConstraint>.Value;
			global::java.util.function.ToDoubleFunction costFunction = new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.CapacityOverloadFunction();
			global::java.util.function.Predicate violationCheck = new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ViolationListPredicate();
			return DetailsMatchingViolations(ie, iler, ieca, costFunction, constraintClass, violationCheck);
		}
		
		/// <summary>
		/// Lists the elements of a route that overruns its maximal distance: those for which the
		/// distance already driven, plus the distance to the termination, would pass the allowed
		/// total. Flag b selects strict mode. In strict mode the force-filter margin or the
		/// resource's strict overdistance limit applies. Otherwise the normal margin or the
		/// acceptable overdistance applies.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public static global::java.util.List GetMaximalDistanceExceededElements(
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, 
			bool b) 
		{
			// Gate on the max-route-distance cost and on an unprotected node carrying
			// MaximalDistanceExceededAutoFilterConstraint.
			if (
				!IsFilterApplicable(iler, 
					new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.MaxRouteDistanceFunction(), 
						global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.MaximalDistanceExceededAutoFilterConstraint>.Value))
			{
				return new global::java.util.ArrayList();
			}
			// Margin in metres, subtracted below alongside the kilometre limit multiplied by 1000.
			double margin;
			// In strict mode, a strict overdistance limit above -1 replaces the force-filter
			// margin; 0 counts as a valid override.
			if (b) {
				margin = ipp.getPropertyProviderHelper().getJoptAutoForceFilterRouteDistanceExceedMargin();
				if (((global::com.draravan.jopt.member.unit.resource.IBasicResource) iler.getCurrentVisitingResource()).getStrictOverdistanceLimitMeter() > -1d) {
					margin = (double) ((global::com.draravan.jopt.member.unit.resource.IBasicResource) iler.getCurrentVisitingResource()).getStrictOverdistanceLimitMeter();
				}
			} else {
				// In normal mode, an acceptable overdistance above -1 replaces the non-force
				// margin.
				margin = ipp.getPropertyProviderHelper().getJoptAutoFilterRouteDistanceExceedMargin();
				if (((global::com.draravan.jopt.member.unit.resource.IBasicResource) iler.getCurrentVisitingResource()).getAcceptableOverdistanceMeter() > -1d) {
					margin = (double) ((global::com.draravan.jopt.member.unit.resource.IBasicResource) iler.getCurrentVisitingResource()).getAcceptableOverdistanceMeter();
				}
			}
			// In strict mode with a strict limit above -1, the margin ends up as that limit, the
			// same value the branch above gives.
			if (b && ((global::com.draravan.jopt.member.unit.resource.IBasicResource) iler.getCurrentVisitingResource()).getStrictOverdistanceLimitMeter() > -1d) {
				margin = (double) ((global::com.draravan.jopt.member.unit.resource.IBasicResource) iler.getCurrentVisitingResource()).getStrictOverdistanceLimitMeter();
			}
			// Excess of the current distance over the kilometre limit and the margin. Example: a
			// current distance of 108000 with a 100 km limit and a 5000 margin gives 108000 -
			// 100000 - 5000 = 3000.
			double h = (double) (((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController) 
				iler.getJoinedDetailController()).getCurDistance() - 
					iler.getMaxDistanceKilometer() * 1000d - margin);
			// Unlike the working-hours pass, there is no one-unit tolerance here: any positive
			// excess goes on.
			if (h <= 0F) {
				return new global::java.util.ArrayList();
			}
			iler.setIsUnassessed(true);
			iler.setRequestElementDetails(true);
			ie.setIsUnassessed(true);
			ieca.assess(ie, 
				false);
			global::java.util.List list = 
				iler.getRouteElementsDetailController().getAsSortedListByArrival();
			global::java.util.Map locations = 
				MapElementIdsToLocations(iler.getRouteStart(), 
				list);
			// Running sum of transition distances along the arrival-ordered list, starting from 0.
			double f = 0F;
			// Keyed by detail item rather than by id, so ExceedsDistanceLimit must look up with
			// the same item objects. Transition distances of 10000, 25000 and 40000 give entries
			// of 10000, 35000 and 75000.
			global::java.util.HashMap cumulativeDistances = new global::java.util.HashMap();
			global::java.util.Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item = 
					(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem) iterator.next();
				f = (double) (f + item.getTransitionDistance());
				((global::java.util.Map) cumulativeDistances).put((object) item, (object) global::java.lang.Double.valueOf(f));
			}
			// Allowed total distance: the kilometre limit in metres plus the margin, for example
			// 100000 + 5000 = 105000.
			double distanceLimit = (double) (iler.getMaxDistanceKilometer() * 1000d + margin);
			// Keeps the items past the distance limit, sorts them by arrival and returns their
			// elements.
			return (global::java.util.List) 
				((global::java.util.Collection) list).stream().filter(
					new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.WithinDistancePredicate(inec, locations, iler, cumulativeDistances, distanceLimit)).sorted(
						global::com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparers.ArrivalTimeOrder).map(
							new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ItemElementFunction()).collect(
								global::java.util.stream.Collectors.toList());
		}
		
		/// <summary>
		/// Late cost of the route, used as the gate value of the late pass; zero or less switches
		/// the pass off.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static double GetLateCost(
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute g) 
		{
			return g.getRouteCostAndViolationController().getCostLate();
		}
		
		/// <summary>
		/// Plain cast to INode. In SelectRemovableNodes, NodeTypePredicate runs first, so every
		/// element reaching this cast is a node.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] 
		private static global::com.draravan.jopt.member.unit.node.INode AsNode(
			global::com.draravan.jopt.member.unit.IOptimizationElement g) 
		{
			return (global::com.draravan.jopt.member.unit.node.INode) g;
		}
		
		/// <summary>
		/// True when list h contains g, compared by equals.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] 
		private static bool ListContains(
			global::com.draravan.jopt.member.unit.IOptimizationElement g, 
			global::java.util.List h) 
		{
			return h.contains((object) g);
		}
		
		/// <summary>
		/// True when the node is not auto-filter protected.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsUnprotected(
			global::com.draravan.jopt.member.unit.node.INode g) 
		{
			return g.isAutoFilterProtected() ? false : true;
		}
		
		/// <summary>
		/// True when the list has at least one element.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsNotEmpty(
			global::java.util.List g) 
		{
			return g.isEmpty() ? false : true;
		}
		
		/// <summary>
		/// First RouteStatistics in g whose items include element h, or null when none does.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::com.draravan.jopt.member.unit.filter.auto.RouteStatistics FindStatistics(
			global::java.util.List g, 
			global::com.draravan.jopt.member.unit.IOptimizationElement h) 
		{
			global::java.util.Optional optional = ((global::java.util.Collection) g).stream().filter(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.EntryMatchesPredicate(h)).findFirst();
			return optional.isPresent() ? (global::com.draravan.jopt.member.unit.filter.auto.RouteStatistics) optional.get() : null;
		}
		
		/// <summary>
		/// True when the Optional stored as the pair's second value is present.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool HasSecond(
			global::org.apache.commons.math3.util.Pair g) 
		{
			return ((global::java.util.Optional) g.getSecond()).isPresent();
		}
		
		/// <summary>
		/// Elements whose late deviation is above the force-filter late margin, gated on the late
		/// cost and LateAutoFilterConstraint. TrimToFeasibleElements calls this before and after
		/// every removal to measure what is still late.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public static global::java.util.List GetLateElements(
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec) 
		{
			global::java.lang.Class constraintClass = global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.LateAutoFilterConstraint>.Value;
			global::java.util.function.ToDoubleFunction costFunction = new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.LateCostFunction();
			global::java.util.function.Predicate deviationCheck = new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.LateDeviationPredicate(ipp);
			return DetailsMatchingItemCheck(ie, iler, ieca, costFunction, constraintClass, deviationCheck);
		}
		
		/// <summary>
		/// Capacity-overload cost of the route; it is the gate value of the capacity pass.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static double GetCapacityOverloadCost(
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute g) 
		{
			return g.getRouteCostAndViolationController().getCostCapacityOverload();
		}
		
		/// <summary>
		/// True when the element is an INode; it is the test behind NodeTypePredicate.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsNode(
			global::com.draravan.jopt.member.unit.IOptimizationElement g) 
		{
			return g is global::com.draravan.jopt.member.unit.node.INode;
		}
		
		/// <summary>
		/// True for nodes without auto-filter protection; UnprotectedNodePredicate calls it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool IsUnprotectedNode(
			global::com.draravan.jopt.member.unit.node.INode g) 
		{
			return g.isAutoFilterProtected() ? false : true;
		}
		
		/// <summary>
		/// True when the list is not empty; NonEmptyListPredicate calls it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool HasElements(
			global::java.util.List g) 
		{
			return g.isEmpty() ? false : true;
		}
		
		/// <summary>
		/// Turns (node, Optional of constraint) into (node, constraint). The Optional must be
		/// present, which PairValuePredicate ensures in HasNodeWithConstraint.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] 
		private static global::org.apache.commons.math3.util.Pair UnwrapSecond(
			global::org.apache.commons.math3.util.Pair g) 
		{
			return global::org.apache.commons.math3.util.Pair.create(
				g.getFirst(), ((global::java.util.Optional) g.getSecond()).get());
		}
		
		/// <summary>
		/// Elements whose early deviation is above the force-filter early margin, in arrival order.
		/// The pass is gated on the early cost and EarlyAutoFilterConstraint.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public static global::java.util.List GetEarlyElements(
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec) 
		{
			global::java.lang.Class constraintClass = global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.EarlyAutoFilterConstraint>.Value;
			global::java.util.function.ToDoubleFunction costFunction = new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.EarlyCostFunction();
			global::java.util.function.Predicate deviationCheck = new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.EarlyDeviationPredicate(ipp);
			return DetailsMatchingItemCheck(ie, iler, ieca, costFunction, constraintClass, deviationCheck);
		}
		
		/// <summary>
		/// Cost of the route for stops after its end anchor; it is the gate value of the end-pillar
		/// pass.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static double GetAfterEndAnchorCost(
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute g) 
		{
			return g.getRouteCostAndViolationController().getCostAfterEndAnchor();
		}
		
		/// <summary>
		/// Keys of the entries, in list order, copied into a new ArrayList.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static global::java.util.ArrayList CollectKeys(
			global::java.util.List g) 
		{
			return new global::java.util.ArrayList(
				(global::java.util.Collection) ((global::java.util.Collection) g).stream().map(
					new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.EntryKeyFunction()).collect(
						global::java.util.stream.Collectors.toList()));
		}
		
		/// <summary>
		/// Same test as HasSecond: true when the pair's Optional second value is present.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] 
		private static bool HasSecondValue(
			global::org.apache.commons.math3.util.Pair g) 
		{
			return ((global::java.util.Optional) g.getSecond()).isPresent();
		}
		
		/// <summary>
		/// Max-route-distance cost of the route; it is the gate value of the distance pass.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static double GetMaxRouteDistanceCost(
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute g) 
		{
			return g.getRouteCostAndViolationController().getCostMaxRouteDistance();
		}
		
		/// <summary>
		/// Value of the first entry, cast to RouteStatistics. g must not be empty, because
		/// List.get(0) on an empty list throws IndexOutOfBoundsException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] 
		private static global::com.draravan.jopt.member.unit.filter.auto.RouteStatistics FirstEntryStatistics(
			global::java.util.List g) 
		{
			return (global::com.draravan.jopt.member.unit.filter.auto.RouteStatistics) ((global::java.util.Map.Entry) g.get(0)).getValue();
		}
		
		/// <summary>
		/// Max-route-time cost of the route; it is the gate value of the working-hours pass.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static double GetMaxRouteTimeCost(
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute g) 
		{
			return g.getRouteCostAndViolationController().getCostMaxRouteTime();
		}
		
		/// <summary>
		/// True when at least one violation in the list has code 7; an empty list gives false.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] 
		private static bool HasCodeSevenViolation(
			global::java.util.List g) 
		{
			return ((global::java.util.Collection) g).stream().anyMatch(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.CodeSevenViolationPredicate());
		}
		
		#pragma warning disable 0109
		
		/// <summary>
		/// AutoFilter is used through its static members; the private constructor keeps other
		/// classes from creating instances.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private AutoFilter() {
		}
		
		#pragma warning restore
		
		/// <summary>
		/// Dispatches on the exact constraint class and returns the elements to filter, paired with
		/// their filter reasons. Class equality is exact, so a subclass of one of the six classes
		/// falls through to Optional.empty(). Working hours and maximal distance run in strict mode
		/// and then through SelectRemovableNodes. The other four use their finder's list as it is,
		/// which may hold non-node elements that get no reason. A present Optional can still hold
		/// two empty lists.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;)Ljava/util/Optional<Lorg/apache/commons/math3/util/Pair<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;>;>;")]
		public static global::java.util.Optional FindConstraintViolations(
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, 
			global::java.lang.Class c) 
		{
			// Working hours: strict mode (true) is used for both the finder and the node
			// selection, and the selection may widen the list to whole joined-cluster groups.
			if (global::java.lang.Object.instancehelper_equals((object) c, 
				(object) global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.WorkingHoursExceededAutoFilterConstraint>.Value)) 
			{
				global::java.util.List list = GetWorkingHoursExceededElements(ie, iler, ipp, ieca, inec, true);
				list = SelectRemovableNodes(ieca, ipp, ie, iler, inec, list, c, true);
				// Reasons are collected from the narrowed node list, not from the finder's raw
				// list.
				global::java.util.List reasons = CollectFilterReasons(list, 
						global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.WorkingHoursExceededAutoFilterConstraint>.Value);
				return global::java.util.Optional.of((object) global::org.apache.commons.math3.util.Pair.create(list, reasons));
			} 
			// Maximal distance follows the same strict two-step path as working hours.
			if (global::java.lang.Object.instancehelper_equals((object) c, 
				(object) global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.MaximalDistanceExceededAutoFilterConstraint>.Value)) 
			{
				global::java.util.List list = GetMaximalDistanceExceededElements(ie, iler, ipp, ieca, inec, true);
				list = SelectRemovableNodes(ieca, ipp, ie, iler, inec, list, c, true);
				global::java.util.List reasons = CollectFilterReasons(list, 
						global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.MaximalDistanceExceededAutoFilterConstraint>.Value);
				return global::java.util.Optional.of((object) global::org.apache.commons.math3.util.Pair.create(list, reasons));
			} 
			// After end pillar, late, early and capacity overload skip SelectRemovableNodes, so
			// their lists keep whatever the finder returned.
			if (global::java.lang.Object.instancehelper_equals((object) c, 
				(object) global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.AfterEndPillarAutoFilterConstraint>.Value))
			{
				global::java.util.List list = GetAfterEndPillarElements(ie, iler, ipp, ieca, inec);
				global::java.util.List reasons = CollectFilterReasons(list, 
						global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.AfterEndPillarAutoFilterConstraint>.Value);
				return global::java.util.Optional.of((object) global::org.apache.commons.math3.util.Pair.create(list, reasons));
			} 
			if (global::java.lang.Object.instancehelper_equals((object) c, 
				(object) global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.LateAutoFilterConstraint>.Value))
			{
				global::java.util.List list = GetLateElements(ie, iler, ipp, ieca, inec);
				global::java.util.List reasons = CollectFilterReasons(list, 
						global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.LateAutoFilterConstraint>.Value);
				return global::java.util.Optional.of((object) global::org.apache.commons.math3.util.Pair.create(list, reasons));
			} 
			if (global::java.lang.Object.instancehelper_equals((object) c, 
				(object) global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.EarlyAutoFilterConstraint>.Value)) 
			{
				global::java.util.List list = GetEarlyElements(ie, iler, ipp, ieca, inec);
				global::java.util.List reasons = CollectFilterReasons(list, 
						global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.EarlyAutoFilterConstraint>.Value);
				return global::java.util.Optional.of((object) global::org.apache.commons.math3.util.Pair.create(list, reasons));
			} 
			if (global::java.lang.Object.instancehelper_equals((object) c, 
				(object) global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.CapacityOverloadAutoFilterConstraint>.Value)) 
			{
				global::java.util.List list = GetCapacityOverloadElements(ie, iler, ipp, ieca, inec);
				global::java.util.List reasons = CollectFilterReasons(list, 
						global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.CapacityOverloadAutoFilterConstraint>.Value);
				return global::java.util.Optional.of((object) global::org.apache.commons.math3.util.Pair.create(list, reasons));
			}
			// Any other class, subclasses of the six included, gets an empty Optional.
			return global::java.util.Optional.empty();
		}
		
		/// <summary>
		/// Finds a set of elements whose removal leaves the route with no late stops, trying groups
		/// one after another on successive entity copies. Groups are tried in this order: an empty
		/// group; then l2 as one group when it is not empty; then each route element found in any
		/// list of l1 as its own group, in arrival order. The first pass, with the empty group,
		/// only measures the current state: if nothing is late, it returns an empty list. Otherwise
		/// the result holds every removed element, plus whatever is still late when the groups run
		/// out.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public static global::java.util.List TrimToFeasibleElements(
			global::java.util.List l1, 
			global::java.util.List l2, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, 
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, 
			global::java.lang.Class c, 
			bool b) 
		{
			global::com.draravan.jopt.revision.@operator.a.SegmentReversal reversal = 
				new global::com.draravan.jopt.revision.@operator.a.SegmentReversal(ieca);
			// Position of iler among the entity's routes. Each copy is asked for its route at this
			// position, so iler is expected to be one of ie's routes.
			int routeIndex = ie.getRoutes().indexOf((object) iler);
			bool resolved = false;
			// Elements removed so far, in the order their groups succeeded.
			global::java.util.ArrayList removed = new global::java.util.ArrayList();
			// currentRoute and currentEntity move to the latest copy after each successful
			// removal, so removals accumulate from copy to copy.
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute currentRoute = iler;
			global::com.draravan.jopt.member.bucket.entity.IEntity currentEntity = ie;
			// Arrival-ordered detail items of the starting route; the order of the candidate
			// groups follows this list, not the order of l1.
			global::java.util.List list = 
				iler.getRouteElementsDetailController().getAsSortedListByArrival();
			// Each route item whose element appears in some list of l1 becomes a one-element
			// group. Elements of l1 that are not on this route are never tried, and an element
			// listed in several lists of l1 is tried only once.
			global::java.util.List candidates = (global::java.util.List) ((global::java.util.Collection) list).stream().filter(
				new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ElementInListsPredicate(l1)).map(
					new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ToElementFunction()).collect(
						global::java.util.stream.Collectors.toList());
			// Late elements left after the most recent successful removal.
			global::java.util.List remaining = new global::java.util.ArrayList();
			// l2 is tried as one group before any of the single-element groups.
			if (!l2.isEmpty()) {
				candidates.add(0, (object) l2);
			}
			// The empty group goes first of all. containsAll on an empty list is always true, so
			// the first pass always succeeds and always sets remaining.
			candidates.add(0, (object) new global::java.util.ArrayList());
			global::java.util.Iterator iterator = candidates.iterator();
			while (iterator.hasNext())
			{
				global::java.util.List group = (global::java.util.List) iterator.next();
				global::java.util.ArrayList routes = new global::java.util.ArrayList(1);
				routes.add((object) currentRoute);
				// Each pass works on a partial copy built from the current entity with only the
				// current route passed in; the copied route is then fetched back by position.
				global::com.draravan.jopt.member.bucket.entity.IEntity copy = currentEntity.partialCopy(routes);
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedRoute = copy.getRoute(routeIndex);
				// The copy is flagged, asked for details and assessed, and its late elements are
				// read before anything is removed.
				copiedRoute.setIsUnassessed(true);
				copiedRoute.setRequestElementDetails(true);
				copy.setIsUnassessed(true);
				ieca.assess(copy, false);
				global::java.util.List lateElements = GetLateElements(copy, copiedRoute, ipp, ieca, inec);
				// A group is removed only when all of its elements are currently late. Otherwise
				// the copy is discarded and the next group is tried from the same state, so a
				// one-element group whose element is not late is skipped.
				if (!lateElements.containsAll((global::java.util.Collection) group))
				{
					continue;
				}
				// Removes the group from the copied route, then flags and reassesses the copy so
				// the lateness check below sees the route without the group.
				copiedRoute.removeAllFromOptimizableElements(group);
				copiedRoute.setIsUnassessed(true);
				copiedRoute.setRequestElementDetails(true);
				copy.setIsUnassessed(true);
				// The group counts as removed as soon as it is taken out, whether or not the route
				// becomes free of late stops.
				removed.addAll((global::java.util.Collection) group);
				ieca.assess(copy, false);
				// Late elements after this removal; they become remaining, for the next pass or
				// for the result.
				global::java.util.List stillLate = 
					GetLateElements(copy, copiedRoute, ipp, ieca, inec);
				reversal.IsAllowed(copy, routeIndex, 30);
				// The copy becomes the new base, so the next group is tried on a route that
				// already lacks every earlier removal.
				currentEntity = copy;
				currentRoute = copiedRoute;
				remaining = stillLate;
				// With nothing late left, the search stops, and the removed groups alone are the
				// answer.
				if (stillLate.isEmpty()) {
					resolved = true;
					break;
				}
			}
			// If no removal cleared the lateness, the elements still late after the last
			// successful removal are added as well. Example: groups [] and [B] succeed, C is still
			// late and no group is left, so the result is [B, C].
			if (!resolved)
			{
				removed.addAll((global::java.util.Collection) remaining);
			}
			// The result is built from group elements and late elements only, so it can be empty
			// when the first pass already finds nothing late.
			return removed;
		}
		
		/// <summary>
		/// Returns the inner lists of l joined in order into one new list through Flatten;
		/// duplicates are kept and l itself is only read.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public static global::java.util.List FlattenListsWithContext(
			global::java.util.List l, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, 
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, 
			global::java.lang.Class c, 
			bool b) 
		{
			global::java.util.List collection = Flatten(l);
			return collection;
		}
		
		/// <summary>
		/// Same result as FlattenListsWithContext: the inner lists of l concatenated in order, with
		/// duplicates kept.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public static global::java.util.List FlattenListsWithRoute(
			global::java.util.List l, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, 
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, 
			global::java.lang.Class c, 
			bool b) 
		{
			global::java.util.List collection = Flatten(l);
			return collection;
		}
		
		/// <summary>
		/// Concatenates the inner lists of l in order through Flatten; for example, [[A], [B, C]]
		/// gives [A, B, C].
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public static global::java.util.List FlattenListsByLate(
			global::java.util.List l, 
			global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
			global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, 
			global::com.draravan.jopt.member.bucket.entity.IEntity ie, 
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, 
			global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, 
			global::java.lang.Class c, 
			bool b) 
		{
			global::java.util.List collection = Flatten(l);
			return collection;
		}
		
		/// <summary>
		/// Runs once, before first use of the class, and sets ListSizeOrder to a ListSizeComparer.
		/// </summary>
		static AutoFilter() {
			ListSizeOrder = new global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ListSizeComparer();
		}
		
		/// <summary>
		/// Predicate that is true when an element is an instance of the stored class.
		/// HasNodeWithConstraint and CollectFilterReasons pass INode, so non-node elements are
		/// dropped.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ElementTypePredicate : java.util.function.Predicate
		{
			/// <summary>
			/// Class tested with isInstance; it is fixed when the predicate is built.
			/// </summary>
			private readonly global::java.lang.Class elementType;
			
			internal ElementTypePredicate(global::java.lang.Class g) {
				elementType = g;
			}
			
			public bool test(object g) {
				// Class.isInstance returns false for null, so a null element is dropped rather
				// than causing an error.
				return elementType.isInstance(
					(object)(global::com.draravan.jopt.member.unit.IOptimizationElement)g);
			}
			
			#pragma warning disable 0109
			
			/// <summary>
			/// Bridge for Predicate's default and(): it forwards to the shared default
			/// implementation, with this predicate as the left side.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			/// <summary>
			/// Bridge for negate(): it returns the shared default negation of this predicate.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			/// <summary>
			/// Bridge for or(): it forwards to the shared default, with this predicate tested
			/// first.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Casts an element to INode through the stored Class object. It runs after
		/// ElementTypePredicate, so every element it receives is already a node.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ElementToNodeFunction : java.util.function.Function
		{
			private readonly global::java.lang.Class nodeType;
			
			internal ElementToNodeFunction(global::java.lang.Class g) {
				nodeType = g;
			}
			
			public object apply(object g) {
				return 
					(global::com.draravan.jopt.member.unit.node.INode)nodeType.cast(
						(object)(global::com.draravan.jopt.member.unit.IOptimizationElement)g);
			}
			
			#pragma warning disable 0109
			
			/// <summary>
			/// compose() and andThen() below forward to Function's shared default methods, with
			/// this function as one side of the chain.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Maps a node to FindUnprotectedNodeConstraint's result for the stored constraint class;
		/// protected nodes come out as null.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeConstraintFunction : java.util.function.Function
		{
			/// <summary>
			/// Constraint class searched for on every node this function maps.
			/// </summary>
			private readonly global::java.lang.Class constraintType;
			
			internal NodeConstraintFunction(global::java.lang.Class g) {
				constraintType = g;
			}
			
			public object apply(object g) {
				return 
					global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.FindUnprotectedNodeConstraint(
						constraintType, (global::com.draravan.jopt.member.unit.node.INode)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Keeps pairs whose second value, an Optional constraint, is present.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PairValuePredicate : java.util.function.Predicate
		{
			internal PairValuePredicate() {
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.HasSecondValue(
					(global::org.apache.commons.math3.util.Pair)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Unwraps the pair's Optional second value through UnwrapSecond, giving a (node,
		/// constraint) pair.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PairCopyFunction : java.util.function.Function
		{
			internal PairCopyFunction() {
			}
			
			public object apply(object g) {
				return 
					global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.UnwrapSecond((global::org.apache.commons.math3.util.Pair)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Maps a node to the (node, Optional constraint) pair from FindNodeConstraint; protection
		/// is not checked at this step.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeCastFunction : java.util.function.Function
		{
			/// <summary>
			/// Constraint class searched for on every node this function maps.
			/// </summary>
			private readonly global::java.lang.Class constraintType;
			
			internal NodeCastFunction(global::java.lang.Class g) {
				constraintType = g;
			}
			
			public object apply(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.FindNodeConstraint(
					constraintType, (global::com.draravan.jopt.member.unit.node.INode)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Drops the null that FindUnprotectedNodeConstraint gives for protected nodes.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NonNullPairPredicate : java.util.function.Predicate
		{
			internal NonNullPairPredicate() {
			}
			
			public bool test(object g) {
				return java.util.Objects.nonNull(
					(object)(global::org.apache.commons.math3.util.Pair)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Keeps pairs whose Optional second value is present, so that GetReason can unwrap it.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PairSecondPredicate : java.util.function.Predicate
		{
			internal PairSecondPredicate() {
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.HasSecond(
					(global::org.apache.commons.math3.util.Pair)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Turns a (node, Optional constraint) pair into that constraint's filter reason for the
		/// node.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PairReasonFunction : java.util.function.Function
		{
			internal PairReasonFunction() {
			}
			
			public object apply(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.GetReason(
					(global::org.apache.commons.math3.util.Pair)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Gate value for the working-hours pass: the route's max-route-time cost.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class MaxRouteTimeFunction : java.util.function.ToDoubleFunction
		{
			internal MaxRouteTimeFunction() {
			}
			
			public double applyAsDouble(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.GetMaxRouteTimeCost(
					(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)g);
			}
		}
		
		/// <summary>
		/// Holds the connector, location map, route and limit for DepartsTooLate. It is true for
		/// items that depart too late, so the working-hours pass keeps exactly those.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DepartureFeasiblePredicate : java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector;
			/// <summary>
			/// Map from element id to located element, built by MapElementIdsToLocations.
			/// </summary>
			private readonly global::java.util.Map locations;
			private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
			/// <summary>
			/// Latest allowed arrival at the route termination, in epoch milliseconds.
			/// </summary>
			private readonly long limit;
			
			internal DepartureFeasiblePredicate(
				global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector g, 
				global::java.util.Map h, 
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute i, 
				long j) 
			{
				connector = g;
				locations = h;
				route = i;
				limit = j;
			}
			
			/// <summary>
			/// Casts the stream item to a detail item and hands all stored values to
			/// DepartsTooLate.
			/// </summary>
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.DepartsTooLate(
					connector, 
					locations, 
					route, 
					limit, 
					(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Maps a detail item to its element; every pass uses it as the last step before
		/// collecting.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ItemElementFunction : java.util.function.Function
		{
			internal ItemElementFunction() {
			}
			
			public object apply(object g) {
				return ((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)g).getElement();
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Gate value for the distance pass: the route's max-route-distance cost.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class MaxRouteDistanceFunction : java.util.function.ToDoubleFunction
		{
			internal MaxRouteDistanceFunction() {
			}
			
			public double applyAsDouble(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.GetMaxRouteDistanceCost(
					(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)g);
			}
		}
		
		/// <summary>
		/// Holds the inputs for ExceedsDistanceLimit; it is true for items beyond the distance
		/// limit, and those are the items kept.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class WithinDistancePredicate : java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector;
			private readonly global::java.util.Map locations;
			private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
			/// <summary>
			/// Running driven distances keyed by detail item, built in
			/// GetMaximalDistanceExceededElements.
			/// </summary>
			private readonly global::java.util.Map cumulativeDistances;
			/// <summary>
			/// Allowed total: the kilometre limit multiplied by 1000, plus the margin.
			/// </summary>
			private readonly double distanceLimit;
			
			internal WithinDistancePredicate(
				global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector g, 
				global::java.util.Map h, 
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute i, 
				global::java.util.Map j, 
				double k) 
			{
				connector = g;
				locations = h;
				route = i;
				cumulativeDistances = j;
				distanceLimit = k;
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ExceedsDistanceLimit(
					connector, 
					locations, 
					route, 
					cumulativeDistances, 
					distanceLimit, 
					(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Gate value for the end-pillar pass: the route's cost for stops after the end anchor.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class AfterEndAnchorFunction : java.util.function.ToDoubleFunction
		{
			internal AfterEndAnchorFunction() {
			}
			
			public double applyAsDouble(object g) {
				return 
					global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.GetAfterEndAnchorCost(
						(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)g);
			}
		}
		
		/// <summary>
		/// Carries the end-anchor departure, in the same unit as arrival times, for IsArrivalAfter.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ArrivalLimitPredicate : java.util.function.Predicate
		{
			private readonly long departure;
			
			internal ArrivalLimitPredicate(long g) {
				departure = g;
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.IsArrivalAfter(
					departure, 
					(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Gate value for the capacity pass: the route's capacity-overload cost.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class CapacityOverloadFunction : java.util.function.ToDoubleFunction
		{
			internal CapacityOverloadFunction() {
			}
			
			public double applyAsDouble(object g) {
				return 
					global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.GetCapacityOverloadCost(
						(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)g);
			}
		}
		
		/// <summary>
		/// Tests a node's violation list for any violation with code 7.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ViolationListPredicate : java.util.function.Predicate
		{
			internal ViolationListPredicate() {
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.HasCodeSevenViolation((global::java.util.List)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Gate value for the late pass: the route's late cost.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class LateCostFunction : java.util.function.ToDoubleFunction
		{
			internal LateCostFunction() {
			}
			
			public double applyAsDouble(object g) {
				return 
					global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.GetLateCost(
						(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)g);
			}
		}
		
		/// <summary>
		/// Holds the property provider so that IsTooLate reads the late margin on every test.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class LateDeviationPredicate : java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider;
			
			internal LateDeviationPredicate(
				global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider g) 
			{
				propertyProvider = g;
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.IsTooLate(
					propertyProvider, 
					(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Gate value for the early pass: the route's early cost.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EarlyCostFunction : java.util.function.ToDoubleFunction
		{
			internal EarlyCostFunction() {
			}
			
			public double applyAsDouble(object g) {
				return 
					global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.GetEarlyCost(
						(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)g);
			}
		}
		
		/// <summary>
		/// Holds the property provider so that IsTooEarly reads the early margin on every test.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EarlyDeviationPredicate : java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider;
			
			internal EarlyDeviationPredicate(
				global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider g) 
			{
				propertyProvider = g;
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.IsTooEarly(
					propertyProvider, 
					(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Forwards to the wrapped cost function after casting the argument to ILogicEntityRoute; a
		/// non-route argument throws InvalidCastException before the wrapped function runs.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DelegatingRouteCostFunction : java.util.function.ToDoubleFunction
		{
			private readonly global::java.util.function.ToDoubleFunction costFunction;
			
			internal DelegatingRouteCostFunction(global::java.util.function.ToDoubleFunction g) {
				costFunction = g;
			}
			
			public double applyAsDouble(object g) {
				return costFunction.applyAsDouble(
					(object)(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)g);
			}
		}
		
		/// <summary>
		/// Adds the protection and optimizability refusal of IsFilterableAndMatches in front of the
		/// stored item check.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DelegatingItemPredicate : java.util.function.Predicate
		{
			private readonly global::java.util.function.Predicate itemCheck;
			
			internal DelegatingItemPredicate(global::java.util.function.Predicate g) {
				itemCheck = g;
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.IsFilterableAndMatches(
					itemCheck, 
					(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Binds a route and a violation check, so that HasMatchingViolations can look up each
		/// item's element in that route's records.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ViolationMatchPredicate : java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
			private readonly global::java.util.function.Predicate violationCheck;
			
			internal ViolationMatchPredicate(
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute g, 
				global::java.util.function.Predicate h) 
			{
				route = g;
				violationCheck = h;
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.HasMatchingViolations(
					route, 
					violationCheck, 
					(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// True for nodes whose isUseJointVisitDuration is set; the argument is cast to INode, so a
		/// non-node throws InvalidCastException.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class JointVisitNodePredicate : java.util.function.Predicate
		{
			internal JointVisitNodePredicate() {
			}
			
			public bool test(object g) {
				return ((global::com.draravan.jopt.member.unit.node.INode)g).isUseJointVisitDuration();
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// True for elements that are INode; SelectRemovableNodes uses it before
		/// ElementAsNodeFunction casts.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeTypePredicate : java.util.function.Predicate
		{
			internal NodeTypePredicate() {
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.IsNode(
					(global::com.draravan.jopt.member.unit.IOptimizationElement)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Casts an element to INode through AsNode.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ElementAsNodeFunction : java.util.function.Function
		{
			internal ElementAsNodeFunction() {
			}
			
			public object apply(object g) {
				return 
					global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.AsNode(
						(global::com.draravan.jopt.member.unit.IOptimizationElement)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Keeps nodes without auto-filter protection. SelectRemovableNodes adds it unless both
		/// strict mode and the property allow protected nodes.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class UnprotectedNodePredicate : java.util.function.Predicate
		{
			internal UnprotectedNodePredicate() {
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.IsUnprotectedNode(
					(global::com.draravan.jopt.member.unit.node.INode)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Returns each element unchanged through Identity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ElementIdentityFunction : java.util.function.Function
		{
			internal ElementIdentityFunction() {
			}
			
			public object apply(object g) {
				return 
					global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.Identity(
						(global::com.draravan.jopt.member.unit.IOptimizationElement)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Maps an element to the first RouteStatistics in the stored list whose items include it,
		/// or to null when none does.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ElementInListFunction : java.util.function.Function
		{
			private readonly global::java.util.List statistics;
			
			internal ElementInListFunction(global::java.util.List g) {
				statistics = g;
			}
			
			public object apply(object g) {
				return 
					global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.FindStatistics(
						statistics, 
						(global::com.draravan.jopt.member.unit.IOptimizationElement)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// True for map entries whose value is null.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NullValueEntryPredicate : java.util.function.Predicate
		{
			internal NullValueEntryPredicate() {
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.HasNullValue(
					(global::java.util.Map.Entry)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Reads an entry's value cast to RouteStatistics; a value of another type throws
		/// InvalidCastException.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntryValueFunction : java.util.function.Function
		{
			internal EntryValueFunction() {
			}
			
			public object apply(object g) {
				return (global::com.draravan.jopt.member.unit.filter.auto.RouteStatistics)((global::java.util.Map.Entry)g).getValue();
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Maps a non-empty list of map entries to the RouteStatistics value of its first entry.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class FirstEntryFunction : java.util.function.Function
		{
			internal FirstEntryFunction() {
			}
			
			public object apply(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.FirstEntryStatistics(
					(global::java.util.List)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Maps a list of entries to a new ArrayList of their keys through CollectKeys.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ToArrayListFunction : java.util.function.Function
		{
			internal ToArrayListFunction() {
			}
			
			public object apply(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.CollectKeys(
					(global::java.util.List)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Turns each inner list into a stream for flatMap in Flatten, so the elements of each
		/// inner list keep their order.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ListStreamFunction : java.util.function.Function
		{
			internal ListStreamFunction() {
			}
			
			public object apply(object g) {
				return ((global::java.util.Collection)(global::java.util.List)g).stream();
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// True when none of the stored lists contains the element; the test goes through
		/// NoListContains.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ListContainsElementPredicate : java.util.function.Predicate
		{
			private readonly global::java.util.List lists;
			
			internal ListContainsElementPredicate(global::java.util.List g) {
				lists = g;
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.NoListContains(
					lists, 
					(global::com.draravan.jopt.member.unit.IOptimizationElement)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// True for nodes that are not auto-filter protected, through IsUnprotected.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ProtectionCheckPredicate : java.util.function.Predicate
		{
			internal ProtectionCheckPredicate() {
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.IsUnprotected(
					(global::com.draravan.jopt.member.unit.node.INode)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Wraps a node into a one-node mutable list through ToNodeList.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SingleNodeListFunction : java.util.function.Function
		{
			internal SingleNodeListFunction() {
			}
			
			public object apply(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ToNodeList(
					(global::com.draravan.jopt.member.unit.node.INode)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Keeps lists that have at least one element.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NonEmptyListPredicate : java.util.function.Predicate
		{
			internal NonEmptyListPredicate() {
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.HasElements((global::java.util.List)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Same test as NonEmptyListPredicate, through IsNotEmpty.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ListHasItemsPredicate : java.util.function.Predicate
		{
			internal ListHasItemsPredicate() {
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.IsNotEmpty((global::java.util.List)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Keeps detail items whose element appears in any stored list; TrimToFeasibleElements
		/// builds its candidate groups with it.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ElementInListsPredicate : java.util.function.Predicate
		{
			private readonly global::java.util.List lists;
			
			internal ElementInListsPredicate(global::java.util.List g) {
				lists = g;
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.AnyListContains(
					lists, 
					(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Maps a detail item to a singleton list of its element, so each candidate group holds one
		/// element.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ToElementFunction : java.util.function.Function
		{
			internal ToElementFunction() {
			}
			
			public object apply(object g) {
				return 
					global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ToSingletonList(
						(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Bound to one detail item; true for any list that contains that item's element.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ListsContainItemPredicate : java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item;
			
			internal ListsContainItemPredicate(
				global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem g) 
			{
				item = g;
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.IsElementInList(
					item, (global::java.util.List)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Bound to one element; its test is true when the list does contain the element, and
		/// NoListContains negates it through noneMatch.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ListNotContainsPredicate : java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;
			
			internal ListNotContainsPredicate(global::com.draravan.jopt.member.unit.IOptimizationElement g) {
				element = g;
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.ListContains(
					element, (global::java.util.List)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Reads an entry's key as IOptimizationElement.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntryKeyFunction : java.util.function.Function
		{
			internal EntryKeyFunction() {
			}
			
			public object apply(object g) {
				return
					(global::com.draravan.jopt.member.unit.IOptimizationElement)
					((global::java.util.Map.Entry)g).getKey();
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.compose(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(
				global::java.util.function.Function g) {
				return java.util.function.Function.__DefaultMethods.andThen(
					(global::java.util.function.Function)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// True for a RouteStatistics whose items include the stored element.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class EntryMatchesPredicate : java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;
			
			internal EntryMatchesPredicate(global::com.draravan.jopt.member.unit.IOptimizationElement g) {
				element = g;
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.StatisticsContainElement(
					element, (global::com.draravan.jopt.member.unit.filter.auto.RouteStatistics)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Per-violation test behind HasCodeSevenViolation: true when the code is 7.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class CodeSevenViolationPredicate : java.util.function.Predicate
		{
			internal CodeSevenViolationPredicate() {
			}
			
			public bool test(object g) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.IsCodeSeven(
					(global::com.draravan.jopt.member.unit.violation.IViolation)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// True for constraints that are instances of the stored class, subclasses included.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ConstraintTypePredicate : java.util.function.Predicate
		{
			private readonly global::java.lang.Class constraintType;
			
			internal ConstraintTypePredicate(global::java.lang.Class g) {
				constraintType = g;
			}
			
			public bool test(object g) {
				return constraintType.isInstance(
					(object)(global::com.draravan.jopt.member.unit.filter.auto.filternodeconstraint.IAutoFilterNodeConstraint)g);
			}
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.and(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate() {
				return java.util.function.Predicate.__DefaultMethods.negate(
					(global::java.util.function.Predicate)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate g) {
				return java.util.function.Predicate.__DefaultMethods.or(
					(global::java.util.function.Predicate)this,g);
			}
			
			#pragma warning restore
			
		}
		
		/// <summary>
		/// Orders lists by size, ascending. Lists of equal size compare as 0, so a stable sort
		/// keeps their relative order.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ListSizeComparer : java.util.Comparator
		{
			internal ListSizeComparer() {
			}
			
			/// <summary>
			/// Casts both arguments to List, so comparing a non-list throws InvalidCastException.
			/// </summary>
			public int compare(object g, object h) {
				return global::com.draravan.jopt.member.unit.filter.auto.AutoFilter.CompareBySize(
					(global::java.util.List)g, 
					(global::java.util.List)h);
			}
			
			#pragma warning disable 0109
			
			/// <summary>
			/// Bridge for thenComparing with a comparator: it forwards to Comparator's shared
			/// default, which uses the given comparator only for lists of equal size.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator g) {
				return java.util.Comparator.__DefaultMethods.thenComparing(
					(global::java.util.Comparator)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			/// <summary>
			/// equals compares by object identity through instancehelper_equals.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object g) {
				return java.lang.Object.instancehelper_equals(this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			/// <summary>
			/// reversed() gives the size order with the largest list first.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed() {
				return java.util.Comparator.__DefaultMethods.reversed(
					(global::java.util.Comparator)this);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			/// <summary>
			/// thenComparing with a key extractor and a comparator forwards to the shared default.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(
				global::java.util.function.Function g, 
				global::java.util.Comparator h) 
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(
					(global::java.util.Comparator)this,g,h);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			/// <summary>
			/// thenComparing with a key extractor alone forwards to the shared default.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(
				global::java.util.function.Function g) {
				return java.util.Comparator.__DefaultMethods.thenComparing(
					(global::java.util.Comparator)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			/// <summary>
			/// thenComparingInt forwards to the shared default as a tie-breaker on an int key.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(
				global::java.util.function.ToIntFunction g) 
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt(
					(global::java.util.Comparator)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			/// <summary>
			/// thenComparingLong forwards to the shared default as a tie-breaker on a long key.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(
				global::java.util.function.ToLongFunction g) 
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong(
					(global::java.util.Comparator)this,g);
			}
			
			#pragma warning restore
			
			#pragma warning disable 0109
			
			/// <summary>
			/// thenComparingDouble forwards to the shared default as a tie-breaker on a double key.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(
				global::java.util.function.ToDoubleFunction g) 
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble(
					(global::java.util.Comparator)this,g);
			}
			
			#pragma warning restore
			
		}
		
	}
}

#pragma warning restore 1591
