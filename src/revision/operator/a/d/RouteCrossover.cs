/*
 * Two revision operators that each take a list of entities and return one result entity per input,
 * in order, by mapping each entity through a nested function object onto a per-entity method.
 * RouteCrossover picks a node in a random route and follows its multi-day relations to the related
 * visits. It builds an ElementPlacement for each visit, holding the route the visit sits in and a
 * target route of the same resource, and then swaps the element sets of each such pair of routes.
 * Placements are deduplicated by a key of route index and score, and unscored ones get a second
 * search that skips routes already targeted. RouteMutation instead moves one optional element from
 * a route's optional list into the route, or back out again. Both operators change only routes
 * taken from a partial copy of the entity, flag those routes unassessed, and return the input
 * entity itself whenever a step finds nothing to do or meets a finalized route.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.entity.controller.relationship;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2node;
using com.draravan.jopt.member.unit.relation.node2nodes.multiday;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.revision.@operator.e;
using com.draravan.jopt.revision.@operator.helper.condition;

namespace com.draravan.jopt.revision.@operator.a.d
{

	public partial class RouteCrossover : com.draravan.jopt.revision.@operator.OperatorBase {
		/// <summary>
		/// Upper probability score reported through the getter; the constructor sets it to 10000
		/// and the setter replaces it with any int, with no range check.
		/// </summary>
		private int maxAssignableProbabilityScore;

		/// <summary>
		/// Key function for DistinctByKey, built once in the static constructor and shared by every
		/// call; this works because it keeps no state of its own.
		/// </summary>
		private static global::java.util.function.Function placementDescriber;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static RouteCrossover() {
			placementDescriber = new RouteCrossover.PlacementDescriber();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized() {
		}

		/// <summary>
		/// Hands the cost assessor to OperatorBase; ApplyToEntity later reads it back through
		/// getAssessor and passes it on to the condition watchdog during swaps.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteCrossover(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca) : base(ieca) {
			maxAssignableProbabilityScore = 10000;
		}

		/// <summary>
		/// Per-entity step that RouteSwapMapper calls from invoke; it fetches the assessor on each
		/// call rather than keeping a copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity ApplyToEntity(com.draravan.jopt.member.bucket.entity.IEntity entity) {
			return CrossoverRoutes(
					   entity,
					   getAssessor());
		}

		/// <summary>
		/// Picks a random route with elements and one of its elements; when that is a node with
		/// multi-day relations, the related visits are placed by their detail items. Each placement
		/// holds the route the visit sits in and, as score, the nearest route of this route's
		/// resource whose hours overlap the visit, searched around this route; visits without one
		/// are scored again with the routes already taken excluded. For every visit sitting in
		/// another route than its score, the elements of the two routes are swapped on a partial
		/// copy, so related visits move onto their resource's days. Without any, the entity comes
		/// back unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity CrossoverRoutes(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor) {
			// A result of -1 means no route could be picked, and the entity is returned as it came
			// in.
			int routeIndex = RouteSelection.PickRandomOptimizableRouteIndex(entity, 10);
			if (routeIndex == -1) {
				return entity;
			}
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(routeIndex);
			java.util.List elements = route.getRouteOptimizableElements();
			// The index comes from the operator's nextInt, bounded by the element count of the
			// picked route.
			object picked = elements.get(nextInt(elements.size()).intValue());
			// Only a node that reports relations goes on; any other element, or a node without
			// relations, ends the crossover with the entity unchanged.
			if (!(picked is com.draravan.jopt.member.unit.node.INode node) || !node.hasRelations()) {
				return entity;
			}
			// Class object of the multi-day relation type, used by the filter for isInstance and
			// by the caster for cast, so only relations of that type reach the next step.
			java.lang.Class multiDay = ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation>.Value;
			java.util.ArrayList related = new java.util.ArrayList();
			// Keeps the node-to-node relations of the multi-day type and gathers the related nodes
			// of all of them into one list; a node linked by two such relations appears twice
			// here, and the duplicate placement is dropped later by its key.
			java.util.Iterator relations = ((java.util.List)((java.util.Collection)node.getNode2NodeRelations()).stream().filter(new RouteCrossover.Node2NodeRelationFilter(multiDay)).map(new RouteCrossover.MultiDayRelationCaster(multiDay)).collect(java.util.stream.Collectors.toList())).iterator();
			while (relations.hasNext()) {
				related.addAll(((com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation)relations.next()).getRelatedNodes());
			}
			// The route count and the picked route index are passed, in that order, as the
			// lowerBound and upperBound arguments of both route searches below.
			int range = entity.getRouteCount();
			// Each related node becomes its relationship detail item, with nodes whose Optional is
			// empty dropped, and then a placement. DistinctByKey keeps only the first placement
			// for each pair of route index and score, so two visits in one route aiming at the
			// same target cause a single swap. Example: placements (2,5), (2,5) and (3,-1) leave
			// (2,5) and (3,-1).
			java.util.List placements = (java.util.List)((java.util.Collection)related).stream().map(new RouteCrossover.RelationshipDetailsProvider(entity.getRelationshipController())).filter(new RouteCrossover.PresentOptionalFilter()).map(new RouteCrossover.OptionalUnwrapper()).map(new RouteCrossover.ElementPlacementMapper(entity, route, range, routeIndex)).filter(DistinctByKey(placementDescriber)).collect(java.util.stream.Collectors.toList());
			// Scores of placements that already found a route become the exclusion list for the
			// second search, which runs next on placements still at -1. The list is built before
			// that pass, so a route chosen during it is not added, and two unplaced visits can
			// receive the same route.
			java.util.List taken = (java.util.List)((java.util.Collection)placements).stream().filter(new RouteCrossover.ScoredFilter()).map(new RouteCrossover.PlacementScoreMapper()).collect(java.util.stream.Collectors.toList());
			((java.util.Collection)placements).stream().filter(new RouteCrossover.UnplacedFilter()).forEach(new RouteCrossover.PlacementScoreAssigner(entity, route, range, routeIndex, taken));
			// One watchdog serves every swap of this call, so it sees each route-to-route move in
			// turn.
			com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog watchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
			// result starts as the input entity and is replaced by each swap's return value, so
			// later swaps work on the copy produced by earlier ones rather than on the input.
			com.draravan.jopt.member.bucket.entity.IEntity result = entity;
			java.util.Iterator iterator = placements.iterator();
			while (iterator.hasNext()) {
				RouteCrossover.ElementPlacement placement = (RouteCrossover.ElementPlacement)iterator.next();
				// A swap needs both the current route and the target route to exist and to differ.
				// Example: RouteIndex 2 with Score 5 swaps routes 2 and 5; RouteIndex 3 with Score
				// 3, a visit in no route (-1), or a visit with no target (-1) is skipped.
				if (placement.RouteIndex >= 0 && placement.Score >= 0 && placement.RouteIndex != placement.Score) {
					result = SwapRouteElements(watchdog, assessor, result, placement.RouteIndex, placement.Score);
				}
			}
			return result;
		}

		/// <summary>
		/// Position of the route in the entity's route list, or -1 when List.indexOf finds it
		/// nowhere; RouteIndexMapper uses it to turn a route into an index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static java.lang.Integer GetRouteIndex(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
			global::java.lang.Integer result = java.lang.Integer.valueOf(
												   entity.getRoutes().indexOf((object)route));
			return result;
		}

		/// <summary>
		/// Builds the first placement for a detail item. Score comes from RouteSelection's
		/// same-resource overlapping search, run for the picked route's current visiting resource
		/// with the two bounds. RouteIndex is the route that holds the item now, or -1 when none
		/// does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static RouteCrossover.ElementPlacement CreatePlacement(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, int lowerBound, int upperBound, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item) {
			int score = RouteSelection.FindNearbySameResourceOverlappingRouteIndex(entity, item, route.getCurrentVisitingResource(), lowerBound, upperBound);
			int routeIndex = FindRouteIndexOfElement(
							entity, item);
			RouteCrossover.ElementPlacement result = new RouteCrossover.ElementPlacement(item, routeIndex, score);
			return result;
		}

		/// <summary>
		/// Second search for a placement left at -1. It overwrites Score in place with
		/// RouteSelection's unexcluded search, passing the scores already taken as
		/// excludedRouteIndices, and leaves RouteIndex as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AssignPlacementScore(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, int lowerBound, int upperBound, java.util.List excludedRouteIndices, RouteCrossover.ElementPlacement placement) {
			placement.Score = RouteSelection.FindNearbyUnexcludedRouteIndex(entity, placement.Element.getElement(),
								route.getCurrentVisitingResource(),
								lowerBound, upperBound, excludedRouteIndices);
		}

		/// <summary>
		/// Looks up the route holding the item's element id for the item's visitor id and maps it
		/// to its index through RouteIndexMapper; an empty Optional gives -1, which CrossoverRoutes
		/// treats as no current route.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int FindRouteIndexOfElement(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item) {
			string visitorId = item.getVisitorId();
			global::java.util.Optional optional = entity.getRoutesContainingElementId(
													   item.getElement().getId(),
													   visitorId,
													   false);
			return ((java.lang.Integer)(object)optional.map(new RouteCrossover.RouteIndexMapper(entity)).orElse((object)java.lang.Integer.valueOf(-1))).intValue();
		}

		/// <summary>
		/// Boxes the score so the stream can collect the taken route indices as a list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static java.lang.Integer GetScore(RouteCrossover.ElementPlacement placement) {
			return java.lang.Integer.valueOf(placement.Score);
		}

		/// <summary>
		/// Exchanges all optimizable elements, apart from each route's termination, between two
		/// routes of a partial copy of the entity and returns that copy; if either route is
		/// finalized, the entity it received comes back unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static com.draravan.jopt.member.bucket.entity.IEntity SwapRouteElements(com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog watchdog, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, com.draravan.jopt.member.bucket.entity.IEntity entity, int firstRouteIndex, int secondRouteIndex) {
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(firstRouteIndex);
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute route2 = entity.getRoute(secondRouteIndex);
			if (
				route.isFinalized()
					||
				route2.isFinalized())
			{
				return entity;
			}
			// Names the two routes that partialCopy must cover.
			java.util.ArrayList routesFilter = new java.util.ArrayList(2);
			((java.util.List)routesFilter).add((object)route);
			((java.util.List)routesFilter).add((object)route2);
			// The routes are fetched again by index from the copy, so every change below lands on
			// the copy's routes and not on those of the entity passed in.
			com.draravan.jopt.member.bucket.entity.IEntity iEntity = entity.partialCopy(
																	routesFilter);
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicEntityRoute = iEntity.getRoute(firstRouteIndex);
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicEntityRoute2 = iEntity.getRoute(secondRouteIndex);
			// The element lists are copied into new ArrayLists before the routes change, so the
			// later remove and add calls on the routes do not alter the sets being moved.
			java.util.List first = new global::java.util.ArrayList((java.util.Collection)logicEntityRoute.getRouteOptimizableElements());
			java.util.List second = new global::java.util.ArrayList((java.util.Collection)logicEntityRoute2.getRouteOptimizableElements());
			// Both directions are audited before anything moves, each with the elements about to
			// leave: first from route one to route two, then back.
			watchdog.auditRoute2Route(assessor,
								logicEntityRoute, logicEntityRoute2,
								first);
			watchdog.auditRoute2Route(assessor,
								logicEntityRoute2, logicEntityRoute,
								second);
			// Taking the termination out of the moving lists keeps each route's own termination in
			// place while every other element changes route.
			first.remove((object)logicEntityRoute.getRouteTermination());
			second.remove((object)logicEntityRoute2.getRouteTermination());
			// Each route drops its own elements and then takes the other's. Example: route one
			// holding a, b and T1 and route two holding c and T2 end with route one holding c and
			// T1, and route two holding a, b and T2.
			logicEntityRoute.removeAllFromOptimizableElements(first);
			logicEntityRoute.addAllToOptimizableElements(second);
			logicEntityRoute.setIsUnassessed(true);
			logicEntityRoute2.removeAllFromOptimizableElements(
								second);
			logicEntityRoute2.addAllToOptimizableElements(first);
			logicEntityRoute2.setIsUnassessed(true);
			return iEntity;
		}

		/// <summary>
		/// Set.add returns true only the first time a key is seen, so as a filter this lets the
		/// first placement with each key pass and rejects later ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool AddKey(java.util.Set seenKeys, global::java.util.function.Function keyExtractor, RouteCrossover.ElementPlacement placement) {
			return seenKeys.add((object)keyExtractor.apply((object)placement));
		}

		/// <summary>
		/// Each call creates a fresh concurrent key set held by the returned predicate. The
		/// predicate carries state, so it serves one stream only and must be made anew for each
		/// run, as CrossoverRoutes does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::java.util.function.Predicate DistinctByKey(global::java.util.function.Function keyExtractor) {
			global::java.util.Set keySetView = global::java.util.concurrent.ConcurrentHashMap.newKeySet();
			return new RouteCrossover.DistinctKeyFilter(keySetView, keyExtractor);
		}

		/// <summary>
		/// A placement counts as scored once it holds a route index of zero or above.
		/// </summary>
		private static bool IsScored(RouteCrossover.ElementPlacement placement) {
			return placement.Score >= 0;
		}

		/// <summary>
		/// Marks placements whose first search returned -1; these get the exclusion search.
		/// </summary>
		private static bool IsUnplaced(RouteCrossover.ElementPlacement placement) {
			return placement.Score == -1;
		}

		/// <summary>
		/// Key for distinct placements, built from RouteIndex followed by Score; placements with
		/// the same pair always give the same key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string DescribePlacement(RouteCrossover.ElementPlacement placement) {
			return new java.lang.StringBuilder().append(placement.RouteIndex).append(
										  "").append(placement.Score).toString();
		}

		/// <summary>
		/// Rejects a null or empty list with IllegalArgumentException, then maps each entity on its
		/// own through ApplyToEntity. The result has one entity per input, in input order, each
		/// either the input itself or a changed copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.List invoke(java.util.List entities) {
			if (
				(object)entities == null
					||
				entities.isEmpty())
			{
				string message = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(message);
			}
			return (java.util.List)(object)((java.util.Collection)entities).stream().map(new RouteCrossover.RouteSwapMapper(this)).collect(java.util.stream.Collectors.toList());
		}

		public override int getMaxAssignableProbabilityScore() {
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int score) {
			maxAssignableProbabilityScore = score;
		}

		/// <summary>
		/// The operator works on one entity at a time.
		/// </summary>
		public override int getNumRequiredEntites() {
			return 1;
		}

		/// <summary>
		/// One related visit's detail item, the index of the route that holds it now (-1 for none),
		/// and Score, the target route index. Only Score is mutable, because the second search
		/// rewrites it.
		/// </summary>
		internal class ElementPlacement : java.lang.Object {
			internal readonly com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem Element;

			internal readonly int RouteIndex;

			internal int Score;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ElementPlacement(com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem element, int routeIndex, int score) {
				this.Element = element;
				this.RouteIndex = routeIndex;
				this.Score = score;
			}
		}

		/// <summary>
		/// Function adapter for invoke's stream that calls the owner's ApplyToEntity; compose and
		/// andThen forward to the interface's default methods, as in every adapter below.
		/// </summary>
		[SpecialName]
		private sealed class RouteSwapMapper : global::java.util.function.Function {
			private readonly RouteCrossover owner;

			internal RouteSwapMapper(RouteCrossover owner) {
				this.owner = owner;
			}

			public object apply(object g) {
				return owner.ApplyToEntity((com.draravan.jopt.member.bucket.entity.IEntity)g);
			}

			[SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, obj0);
			}
		}

		[SpecialName]
		private sealed class Node2NodeRelationFilter : global::java.util.function.Predicate {
			private readonly java.lang.Class relationClass;

			internal Node2NodeRelationFilter(java.lang.Class relationClass) {
				this.relationClass = relationClass;
			}

			public bool test(object g) {
				return relationClass.isInstance((object)(com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)g);
			}

			[SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate obj0) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate obj0) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, obj0);
			}
		}

		[SpecialName]
		private sealed class MultiDayRelationCaster : global::java.util.function.Function {
			private readonly java.lang.Class relationClass;

			internal MultiDayRelationCaster(java.lang.Class relationClass) {
				this.relationClass = relationClass;
			}

			public object apply(object g) {
				return (object)(com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation)relationClass.cast((object)(com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)g);
			}

			[SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, obj0);
			}
		}

		[SpecialName]
		private sealed class RelationshipDetailsProvider : global::java.util.function.Function {
			private readonly com.draravan.jopt.member.bucket.entity.controller.relationship.IRelationshipController controller;

			internal RelationshipDetailsProvider(com.draravan.jopt.member.bucket.entity.controller.relationship.IRelationshipController controller) {
				this.controller = controller;
			}

			public object apply(object g) {
				return controller.getRelationShipDetails((com.draravan.jopt.member.unit.node.INode)g);
			}

			[SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, obj0);
			}
		}

		[SpecialName]
		private sealed class PresentOptionalFilter : global::java.util.function.Predicate {
			public bool test(object g) {
				return ((global::java.util.Optional)g).isPresent();
			}

			[SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate obj0) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate obj0) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, obj0);
			}
		}

		[SpecialName]
		private sealed class OptionalUnwrapper : global::java.util.function.Function {
			public object apply(object g) {
				return (com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)((global::java.util.Optional)g).get();
			}

			[SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, obj0);
			}
		}

		/// <summary>
		/// Carries the entity, the picked route and both bounds into the stream, so each detail
		/// item becomes a placement through CreatePlacement.
		/// </summary>
		[SpecialName]
		private sealed class ElementPlacementMapper : global::java.util.function.Function {
			private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

			private readonly int lowerBound;

			private readonly int upperBound;

			internal ElementPlacementMapper(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, int lowerBound, int upperBound) {
				this.entity = entity;
				this.route = route;
				this.lowerBound = lowerBound;
				this.upperBound = upperBound;
			}

			public object apply(object g) {
				return RouteCrossover.CreatePlacement(entity, route, lowerBound, upperBound, (com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)g);
			}

			[SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, obj0);
			}
		}

		/// <summary>
		/// Selects placements still at -1 for the second search.
		/// </summary>
		[SpecialName]
		private sealed class UnplacedFilter : global::java.util.function.Predicate {
			public bool test(object g) {
				return RouteCrossover.IsUnplaced((RouteCrossover.ElementPlacement)g);
			}

			[SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate obj0) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate obj0) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, obj0);
			}
		}

		/// <summary>
		/// Selects placements with a score of zero or above; their scores form the exclusion list.
		/// </summary>
		[SpecialName]
		private sealed class ScoredFilter : global::java.util.function.Predicate {
			public bool test(object g) {
				return RouteCrossover.IsScored((RouteCrossover.ElementPlacement)g);
			}

			[SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate obj0) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate obj0) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, obj0);
			}
		}

		/// <summary>
		/// Turns a placement into its boxed Score.
		/// </summary>
		[SpecialName]
		private sealed class PlacementScoreMapper : global::java.util.function.Function {
			public object apply(object g) {
				return RouteCrossover.GetScore((RouteCrossover.ElementPlacement)g);
			}

			[SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, obj0);
			}
		}

		/// <summary>
		/// Consumer that rescores each unplaced placement in place; it holds the exclusion list by
		/// reference, and nothing adds to that list during the pass.
		/// </summary>
		[SpecialName]
		private sealed class PlacementScoreAssigner : global::java.util.function.Consumer {
			private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

			private readonly int lowerBound;

			private readonly int upperBound;

			private readonly java.util.List excludedRouteIndices;

			internal PlacementScoreAssigner(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, int lowerBound, int upperBound, java.util.List excludedRouteIndices) {
				this.entity = entity;
				this.route = route;
				this.lowerBound = lowerBound;
				this.upperBound = upperBound;
				this.excludedRouteIndices = excludedRouteIndices;
			}

			public void accept(object g) {
				RouteCrossover.AssignPlacementScore(entity, route, lowerBound, upperBound, excludedRouteIndices,
														(RouteCrossover.ElementPlacement)g);
			}

			[SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer obj0) {
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, obj0);
			}
		}

		/// <summary>
		/// Stateful predicate wrapping the key set and the extractor; each test records the key, so
		/// the first placement for each key passes.
		/// </summary>
		[SpecialName]
		private sealed class DistinctKeyFilter : global::java.util.function.Predicate {
			private readonly java.util.Set seenKeys;

			private readonly global::java.util.function.Function keyExtractor;

			internal DistinctKeyFilter(java.util.Set seenKeys, global::java.util.function.Function keyExtractor) {
				this.seenKeys = seenKeys;
				this.keyExtractor = keyExtractor;
			}

			public bool test(object g) {
				return RouteCrossover.AddKey(seenKeys, keyExtractor, (RouteCrossover.ElementPlacement)g);
			}

			[SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate obj0) {
				return global::java.util.function.Predicate.__DefaultMethods.and(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Predicate negate() {
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate obj0) {
				return global::java.util.function.Predicate.__DefaultMethods.or(this, obj0);
			}
		}

		/// <summary>
		/// Maps the route found by getRoutesContainingElementId to its index in the entity.
		/// </summary>
		[SpecialName]
		private sealed class RouteIndexMapper : global::java.util.function.Function {
			private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

			internal RouteIndexMapper(com.draravan.jopt.member.bucket.entity.IEntity entity) {
				this.entity = entity;
			}

			public object apply(object g) {
				return RouteCrossover.GetRouteIndex(entity,
															   (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)g);
			}

			[SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, obj0);
			}
		}

		/// <summary>
		/// Stateless key function behind placementDescriber.
		/// </summary>
		[SpecialName]
		private sealed class PlacementDescriber : global::java.util.function.Function {
			public object apply(object g) {
				return RouteCrossover.DescribePlacement((RouteCrossover.ElementPlacement)g);
			}

			[SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, obj0);
			}
		}
	}

	/// <summary>
	/// Revision operator that moves one optional element between a route's optimizable elements and
	/// its optional list, in either direction.
	/// </summary>
	public class RouteMutation : com.draravan.jopt.revision.@operator.OperatorBase {
		internal bool isEnabled;

		/// <summary>
		/// Same role as in RouteCrossover: it defaults to 10000 and is set with no range check.
		/// </summary>
		private int maxAssignableProbabilityScore;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteMutation(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca) : base(ieca) {
			isEnabled = false;
			maxAssignableProbabilityScore = 10000;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity Mutate(com.draravan.jopt.member.bucket.entity.IEntity entity) {
			// A choice of 0 tries an insertion and 1 tries a removal; any other value returns the
			// entity unchanged.
			int choice = nextInt(2).intValue();
			if (choice == 0) {
				return InsertOptionalElement(entity);
			}
			if (choice == 1) {
				return RemoveOptionalElement(entity);
			}
			return entity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity InsertOptionalElement(com.draravan.jopt.member.bucket.entity.IEntity entity) {
			// The insertion goes ahead only when Math.random returns 0.6 or less, about 60 percent
			// of calls; otherwise the entity comes back unchanged.
			int shouldInsert = ((java.lang.Math.random() <= 0.6) ? 1 : 0);
			if (shouldInsert == 0) {
				return entity;
			}
			// Having no routes, picking a finalized route, or finding an empty optional list each
			// end the step with the input entity.
			int routeCount = entity.getRouteCount();
			if (routeCount == 0) {
				return entity;
			}
			int routeIndex = nextInt(routeCount).intValue();
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(routeIndex);
			if (route.isFinalized()) {
				return entity;
			}
			int optionalCount = route.getRouteOptionalOptimizableElements().size();
			if (optionalCount == 0) {
				return entity;
			}
			int randomIndex = 0;
			if (optionalCount > 0) {
				randomIndex = nextInt(optionalCount).intValue();
			}
			// Only the chosen route is copied, and the element is then read from the copy's
			// optional list, so the copy's lists are the ones changed.
			java.util.ArrayList routesFilter = new java.util.ArrayList(1);
			((java.util.List)routesFilter).add((object)route);
			com.draravan.jopt.member.bucket.entity.IEntity iEntity = entity.partialCopy(
																	routesFilter);
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicEntityRoute = iEntity.getRoute(routeIndex);
			IOptimizationElement element = (IOptimizationElement)(object)logicEntityRoute.getRouteOptionalOptimizableElements().get(randomIndex);
			// The bound is one more than the element count so that the end of the route is a
			// possible position. Example: 3 elements give nextInt(4), so, if nextInt stays below
			// its bound, positions 0 to 3, where 3 means after the last element; an empty route
			// uses 0.
			int toIndex = logicEntityRoute.getRouteOptimizableElementCount();
			int insertIndex = 0;
			if (toIndex > 0) {
				insertIndex = nextInt(toIndex + 1).intValue();
			}
			logicEntityRoute.addOptimizableElement(element,
													insertIndex);
			// The element leaves the optional list after it is added, so it sits in only one of
			// the two lists.
			logicEntityRoute.getRouteOptionalOptimizableElements().remove((object)element);
			logicEntityRoute.setIsUnassessed(true);
			return iEntity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity RemoveOptionalElement(com.draravan.jopt.member.bucket.entity.IEntity entity) {
			// The removal goes ahead when Math.random returns 0.8 or less, about 80 percent of
			// calls.
			int shouldRemove = ((java.lang.Math.random() <= 0.8) ? 1 : 0);
			if (shouldRemove == 0) {
				return entity;
			}
			int routeCount = entity.getRouteCount();
			if (routeCount == 0) {
				return entity;
			}
			int routeIndex = nextInt(routeCount).intValue();
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(routeIndex);
			if (route.isFinalized()) {
				return entity;
			}
			int elementCount = route.getRouteOptimizableElementCount();
			if (elementCount == 0) {
				return entity;
			}
			int randomIndex = 0;
			if (elementCount > 0) {
				randomIndex = nextInt(elementCount).intValue();
			}
			// The element is chosen from the original route; only a node marked optional may be
			// removed, and anything else returns the entity unchanged.
			IOptimizationElement optimizableElement = route.getRouteOptimizableElement(randomIndex);
			if (!((object)optimizableElement is INode)) {
				return entity;
			}
			int isOptional = (((INode)(object)optimizableElement).isOptional() ? 1 : 0);
			if (isOptional == 0) {
				return entity;
			}
			// The change is made on a partial copy covering this one route: the element goes back
			// onto the copy's optional list and off its optimizable elements, so
			// InsertOptionalElement can pick it again later.
			java.util.ArrayList routesFilter = new java.util.ArrayList(1);
			((java.util.List)routesFilter).add((object)route);
			com.draravan.jopt.member.bucket.entity.IEntity iEntity = entity.partialCopy(
																	routesFilter);
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicEntityRoute = iEntity.getRoute(routeIndex);
			logicEntityRoute.getRouteOptionalOptimizableElements().add((object)optimizableElement);
			logicEntityRoute.removeOptimizableElement(optimizableElement);
			logicEntityRoute.setIsUnassessed(true);
			return iEntity;
		}

		/// <summary>
		/// Per-entity step that MutationMapper calls from invoke.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private com.draravan.jopt.member.bucket.entity.IEntity ApplyToEntity(com.draravan.jopt.member.bucket.entity.IEntity entity) {
			return this.Mutate(entity);
		}

		public override int getMaxAssignableProbabilityScore() {
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int score) {
			maxAssignableProbabilityScore = score;
		}

		public override int getNumRequiredEntites() {
			return 1;
		}

		/// <summary>
		/// Same contract as RouteCrossover.invoke: null or empty input throws, and otherwise each
		/// entity is mutated on its own and returned in input order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override java.util.List invoke(java.util.List entities) {
			if (
				(object)entities == null
					||
				entities.isEmpty())
			{
				string message = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(message);
			}
			return (java.util.List)(object)((java.util.Collection)entities).stream().map(new RouteMutation.MutationMapper(this)).collect(java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Function adapter that routes each stream item to the owner's ApplyToEntity.
		/// </summary>
		[SpecialName]
		private sealed class MutationMapper : global::java.util.function.Function {
			private readonly RouteMutation owner;

			internal MutationMapper(RouteMutation owner) {
				this.owner = owner;
			}

			public object apply(object g) {
				return owner.ApplyToEntity((com.draravan.jopt.member.bucket.entity.IEntity)g);
			}

			[SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.compose(this, obj0);
			}

			[SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function obj0) {
				return global::java.util.function.Function.__DefaultMethods.andThen(this, obj0);
			}
		}
	}
}
