/*
 * Moves work out of routes that break the route-time limit and into routes that can absorb it,
 * separately for each entity. invoke sends every entity through reducer, which assesses the entity
 * and picks two groups of non-finalized routes. The sources are violating routes, taken highest
 * max-route-time cost first. The targets are violation-free routes, taken cheapest route-time cost
 * first. The first exchRouteUnits overload chooses which nodes to pull out of a source route, and
 * route2optl2 tests whether one target can take a node. The second overload applies each accepted
 * move to a partial copy of the entity and to the shared target list.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.revision.@operator.helper.condition;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a.a
{
	public class RouteSplitter : OperatorBase
	{
		/// <summary>
		/// Used only in route2optl2; a non-null constraint from its audit rejects the insertion.
		/// </summary>
		private IConditionWatchdog watchdog;

		/// <summary>
		/// Holds the input of the last setCorrelationInput call, which mergeDutyHours reads back
		/// straight away, so its set and get must stay paired.
		/// </summary>
		private IDutyHourCorrelator correlator;

		/// <summary>
		/// Starts at 10000; in this class it is only stored by the setter and returned by the
		/// getter.
		/// </summary>
		private int maxAssignableProbabilityScore;

		public RouteSplitter(IEntityCostAssessor ieca)
			: base(ieca)
		{
			watchdog = new ConditionWatchdog();
			correlator = new DutyHoursCorrelator();
			maxAssignableProbabilityScore = 10000;
		}

		/// <summary>
		/// Returns a new list with one result per input entity, in input order. Each result is
		/// either the same entity instance or a partial copy holding the moved nodes.
		/// </summary>
		public override List invoke(List l)
		{
			if (l == null || l.isEmpty())
			{
				string message = "Entities can't be empty or null!";
				throw new IllegalArgumentException(message);
			}
			return (List)((Collection)l).stream().map(new EntityMapper(this)).collect(Collectors.toList());
		}

		/// <summary>
		/// Each entity is handled on its own, so one entity is enough.
		/// </summary>
		public override int getNumRequiredEntites()
		{
			return 1;
		}

		/// <summary>
		/// Returns the input when it is null, has fewer than two routes, has no violating
		/// non-finalized route, or no node could be moved. Otherwise it returns the partial copy
		/// holding the exchanges.
		/// </summary>
		private IEntity reducer(IEntity entity)
		{
			if (entity == null)
			{
				return entity;
			}
			if (entity.getRoutes().size() < 2)
			{
				return entity;
			}
			// At most one source route per ten routes, and never fewer than one: 25 routes gives
			// 2, and 7 routes gives 0, which becomes 1.
			int num = entity.getRoutes().size() / 10;
			if (num == 0)
			{
				num = 1;
			}
			// Forces a fresh assessment, so the violation counts and costs that the filters and
			// comparers read are current.
			entity.setIsUnassessed(true);
			getAssessor().assess(entity, false);
			List list = (List)((Collection)entity.getRoutes()).stream()
				.filter(new PendingRouteFilter())
				.filter(new ViolatingRouteFilter())
				.sorted(new MaxCostDescendingComparer())
				.collect(Collectors.toList());
			if (list.isEmpty())
			{
				return entity;
			}
			// Target routes, cheapest route-time cost first; receivers are tried in this order.
			List list2 = (List)((Collection)entity.getRoutes()).stream()
				.filter(new OpenRouteFilter())
				.filter(new ViolationFreeRouteFilter())
				.sorted(new RouteCostComparer())
				.collect(Collectors.toList());
			// This list is edited in place as targets grow, so later source routes see the
			// enlarged targets.
			List closestFinalizedRoutes = list2;
			IEntity entityClone = entity.partialCopy(new ArrayList());
			// The stream is lazy, so limit stops calling the side-effecting filter once num source
			// routes have moved nodes. A route that fails the filter has changed nothing, because
			// false is returned only when no move happened.
			List list3 = (List)((Collection)list).stream()
				.filter(new CandidateRouteFilter(this, closestFinalizedRoutes, entityClone))
				.limit((long)num).collect(Collectors.toList());
			// No source moved anything, so the unchanged original is returned and the copy is
			// dropped.
			if (list3.isEmpty())
			{
				return entity;
			}
			return entityClone;
		}

		/// <summary>
		/// Chooses the nodes whose removal would relieve the route. The result is either empty, a
		/// chain of steadily cheaper removals, or ends at the first removal that clears the limit
		/// or leaves less than an hour over.
		/// </summary>
		private List exchRouteUnits(ILogicEntityRoute workEntityRoute)
		{
			ArrayList arrayList = new ArrayList();
			if (workEntityRoute.getRouteOptimizableElements().isEmpty())
			{
				return arrayList;
			}
			getAssessor().assessRouteIgnoreEntity(workEntityRoute);
			double num = workEntityRoute.getRouteCostAndViolationController().getCostMaxRouteTime();
			// Running best cost, starting at the cost of the full route.
			double num2 = num;
			ArrayList arrayList2 = new ArrayList((Collection)workEntityRoute.getRouteOptimizableElements());
			// Reversed, so the last element of the route is tried first.
			Collections.reverse((List)arrayList2);
			Iterator enumerator = ((List)arrayList2).iterator();
			while (enumerator.hasNext())
			{
				IOptimizationElement opEl = (IOptimizationElement)enumerator.next();
				// Each trial starts from the untouched route, so every removal is judged on its
				// own, not on top of earlier ones.
				ILogicEntityRoute logicEntityRoute = workEntityRoute.copy();
				logicEntityRoute.removeOptimizableElement(opEl);
				logicEntityRoute.setIsUnassessed(true);
				getAssessor().assessRouteIgnoreEntity(logicEntityRoute);
				double costMaxRouteTime = logicEntityRoute.getRouteCostAndViolationController().getCostMaxRouteTime();
				// Milliseconds to hours: 41,400,000 ms gives 11.5 h.
				double num3 = (double)(logicEntityRoute.getRouteTimeMillis() / 1000.0 / 3600.0);
				// Hours above the working limit: 11.5 h against a 10 h limit gives 1.5.
				double num4 = num3 - logicEntityRoute.getMaxWorkingHours();
				// With a 10 h limit, a trial route of 10.5 h leaves 0.5 h over, so this element is
				// taken and the search stops.
				if (costMaxRouteTime == 0f || num4 < 1f)
				{
					((List)arrayList).add((object)(INode)opEl);
					break;
				}
				// Otherwise an element is kept only if its removal beats every earlier kept one. A
				// removal that costs as much as the best so far is skipped.
				if (costMaxRouteTime < num2)
				{
					num2 = costMaxRouteTime;
					((List)arrayList).add((object)(INode)opEl);
				}
			}
			return arrayList;
		}

		/// <summary>
		/// Returns true only when at least one node moved. Each moved node goes into the first
		/// target that accepts it, and the source route is then replaced in the copy by a copy
		/// without those nodes.
		/// </summary>
		private bool exchRouteUnits(ILogicEntityRoute workEntityRoute, List closestFinalizedRoutes, IEntity entityClone)
		{
			List list = exchRouteUnits(workEntityRoute);
			if (list.isEmpty())
			{
				return false;
			}
			ArrayList arrayList = new ArrayList();
			Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				INode opEl = (INode)iterator.next();
				ILogicEntityRoute logicEntityRoute = null;
				ILogicEntityRoute logicEntityRoute2 = null;
				// Targets are scanned in their current order, cheapest first, and the scan stops
				// at the first that accepts the node.
				Iterator iterator2 = closestFinalizedRoutes.iterator();
				while (iterator2.hasNext())
				{
					ILogicEntityRoute logicEntityRoute3 = (ILogicEntityRoute)iterator2.next();
					java.util.Optional optional = route2optl2(opEl, logicEntityRoute3);
					if (optional.isPresent())
					{
						arrayList.add(opEl);
						logicEntityRoute = logicEntityRoute3;
						logicEntityRoute2 = (ILogicEntityRoute)optional.get();
						// Only the copy is changed here. The same swap is then mirrored in the
						// shared list below.
						entityClone.exchangeExistingRouteWithExistingRoute(logicEntityRoute3, logicEntityRoute2);
						entityClone.setIsUnassessed(true);
						break;
					}
				}
				if (logicEntityRoute != null && logicEntityRoute2 != null)
				{
					// Keeps the enlarged route at the old position, so the next nodes see it.
					// Adding at the index pushes the old route to index+1, and remove then drops
					// its first matching occurrence.
					int index = closestFinalizedRoutes.indexOf((object)logicEntityRoute);
					closestFinalizedRoutes.add(index, (object)logicEntityRoute2);
					closestFinalizedRoutes.remove((object)logicEntityRoute);
				}
			}
			// Nothing moved, so neither the copy nor the shared list was changed.
			if (arrayList.isEmpty())
			{
				return false;
			}
			// The moved nodes are removed from a copy, so the route passed in keeps its full
			// element list.
			ILogicEntityRoute logicEntityRoute4 = workEntityRoute.copy();
			((Iterable)arrayList).forEach(new RouteNodeRemover(logicEntityRoute4));
			entityClone.exchangeExistingRouteWithExistingRoute(workEntityRoute, logicEntityRoute4);
			logicEntityRoute4.setIsUnassessed(true);
			return true;
		}

		/// <summary>
		/// True only for a positive overlap; an overlap of zero gives false.
		/// </summary>
		private bool mergeDutyHours(IDutyHours first, IDutyHours second)
		{
			// The inputs are passed in reverse order: second, then first.
			correlator.setCorrelationInput(second, first);
			if (correlator.getOverlap() > 0L)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns a copy of the target route with the node added, or empty. The target itself is
		/// never changed here; the caller does the swap.
		/// </summary>
		private java.util.Optional route2optl2(INode item, ILogicEntityRoute optimizedEntityRoute)
		{
			List dutyHours = ((IOptimizationElement)item).getDutyHours();
			IDutyHours routeDutyHours = optimizedEntityRoute.getRouteDutyHours();
			// anyMatch stops at the first overlapping duty-hours entry. A node with an empty
			// duty-hours list never matches, so it returns empty.
			int num = ((Collection)dutyHours).stream().anyMatch(new DutyOverlapFilter(this, routeDutyHours)) ? 1 : 0;
			if (num == 0)
			{
				return java.util.Optional.empty();
			}
			IConstraint iConstraint = watchdog.auditNode2Route(getAssessor(), optimizedEntityRoute, item, true);
			if (iConstraint != null)
			{
				return java.util.Optional.empty();
			}
			// The node is added to a copy, so a rejected trial leaves the target as it was.
			ILogicEntityRoute logicEntityRoute = optimizedEntityRoute.copy();
			logicEntityRoute.addOptimizableElement((IOptimizationElement)item);
			logicEntityRoute.setIsUnassessed(true);
			getAssessor().assessRouteIgnoreEntity(logicEntityRoute);
			// The enlarged route is accepted only if its max-route-time cost is exactly zero.
			if (logicEntityRoute.getRouteCostAndViolationController().getCostMaxRouteTime() == 0f)
			{
				return java.util.Optional.of((object)logicEntityRoute);
			}
			return java.util.Optional.empty();
		}

		/// <summary>
		/// Entry point used by CandidateRouteFilter for each source route.
		/// </summary>
		private bool reduceRoute(List finalizedRoutes, IEntity entityClone, ILogicEntityRoute optimizedEntityRoute)
		{
			return exchRouteUnits(optimizedEntityRoute, finalizedRoutes, entityClone);
		}

		private IEntity invokeone(IEntity entity)
		{
			IEntity entity2 = reducer(entity);
			return entity2;
		}

		public override void setMaxAssignableProbabilityScore(int probabilityScore)
		{
			maxAssignableProbabilityScore = probabilityScore;
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		/// <summary>
		/// True when the route has no route-time violations; the target filter uses it.
		/// </summary>
		private static bool isViolationFree(ILogicEntityRoute entityRoute)
		{
			return entityRoute.getRouteCostAndViolationController().getNumViolationsRouteTime() == 0;
		}

		/// <summary>
		/// The arguments are swapped, so higher max cost sorts first.
		/// </summary>
		private static int compareMaxCostDescending(ILogicEntityRoute l, ILogicEntityRoute r)
		{
			return Double.compare(r.getRouteCostAndViolationController().getCostMaxRouteTime(), l.getRouteCostAndViolationController().getCostMaxRouteTime());
		}

		/// <summary>
		/// Same test as isPending; used on the target side.
		/// </summary>
		private static bool isOpen(ILogicEntityRoute f)
		{
			return !f.isFinalized();
		}

		/// <summary>
		/// True for any positive route-time violation count; the source filter uses it.
		/// </summary>
		private static bool violated(ILogicEntityRoute f)
		{
			return f.getRouteCostAndViolationController().getNumViolationsRouteTime() > 0;
		}

		private static bool isPending(ILogicEntityRoute f)
		{
			return !f.isFinalized();
		}

		/// <summary>
		/// Ascending, by route-time cost rather than max route-time cost.
		/// </summary>
		private static int compareRouteCost(ILogicEntityRoute l, ILogicEntityRoute r)
		{
			return Double.compare(l.getRouteCostAndViolationController().getCostRouteTime(), r.getRouteCostAndViolationController().getCostRouteTime());
		}

		/// <summary>
		/// Casts the node to an optimization element and removes it from the given route.
		/// </summary>
		private static void removeNode(ILogicEntityRoute optimizedEntityRoute, INode item)
		{
			optimizedEntityRoute.removeOptimizableElement((IOptimizationElement)item);
		}

		/// <summary>
		/// Keeps source routes that are not finalized.
		/// </summary>
		private sealed class PendingRouteFilter : Predicate
		{
			internal PendingRouteFilter()
			{
			}

			public bool test(object f)
			{
				return isPending((ILogicEntityRoute)f);
			}

			public Predicate and(Predicate f)
			{
				return Predicate.__DefaultMethods.and(this, f);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate f)
			{
				return Predicate.__DefaultMethods.or(this, f);
			}
		}

		/// <summary>
		/// Keeps source routes with at least one route-time violation.
		/// </summary>
		private sealed class ViolatingRouteFilter : Predicate
		{
			internal ViolatingRouteFilter()
			{
			}

			public bool test(object f)
			{
				return violated((ILogicEntityRoute)f);
			}

			public Predicate and(Predicate f)
			{
				return Predicate.__DefaultMethods.and(this, f);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate f)
			{
				return Predicate.__DefaultMethods.or(this, f);
			}
		}

		/// <summary>
		/// Puts source routes in order, most expensive max route time first.
		/// </summary>
		private sealed class MaxCostDescendingComparer : Comparator
		{
			internal MaxCostDescendingComparer()
			{
			}

			public int compare(object f, object g)
			{
				return compareMaxCostDescending((ILogicEntityRoute)f, (ILogicEntityRoute)g);
			}

			public Comparator thenComparing(Comparator f)
			{
				return Comparator.__DefaultMethods.thenComparing(this, f);
			}

			public bool equals(object f)
			{
				return java.lang.Object.instancehelper_equals(this, f);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Function f, Comparator g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, f, g);
			}

			public Comparator thenComparing(Function f)
			{
				return Comparator.__DefaultMethods.thenComparing(this, f);
			}

			public Comparator thenComparingInt(ToIntFunction f)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, f);
			}

			public Comparator thenComparingLong(ToLongFunction f)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, f);
			}

			public Comparator thenComparingDouble(ToDoubleFunction f)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, f);
			}
		}

		/// <summary>
		/// Keeps target routes that are not finalized.
		/// </summary>
		private sealed class OpenRouteFilter : Predicate
		{
			internal OpenRouteFilter()
			{
			}

			public bool test(object f)
			{
				return isOpen((ILogicEntityRoute)f);
			}

			public Predicate and(Predicate f)
			{
				return Predicate.__DefaultMethods.and(this, f);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate f)
			{
				return Predicate.__DefaultMethods.or(this, f);
			}
		}

		/// <summary>
		/// Keeps target routes without route-time violations.
		/// </summary>
		private sealed class ViolationFreeRouteFilter : Predicate
		{
			internal ViolationFreeRouteFilter()
			{
			}

			public bool test(object f)
			{
				return isViolationFree((ILogicEntityRoute)f);
			}

			public Predicate and(Predicate f)
			{
				return Predicate.__DefaultMethods.and(this, f);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate f)
			{
				return Predicate.__DefaultMethods.or(this, f);
			}
		}

		/// <summary>
		/// Puts target routes in order, cheapest route time first.
		/// </summary>
		private sealed class RouteCostComparer : Comparator
		{
			internal RouteCostComparer()
			{
			}

			public int compare(object f, object g)
			{
				return compareRouteCost((ILogicEntityRoute)f, (ILogicEntityRoute)g);
			}

			public Comparator thenComparing(Comparator f)
			{
				return Comparator.__DefaultMethods.thenComparing(this, f);
			}

			public bool equals(object f)
			{
				return java.lang.Object.instancehelper_equals(this, f);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Function f, Comparator g)
			{
				return Comparator.__DefaultMethods.thenComparing(this, f, g);
			}

			public Comparator thenComparing(Function f)
			{
				return Comparator.__DefaultMethods.thenComparing(this, f);
			}

			public Comparator thenComparingInt(ToIntFunction f)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, f);
			}

			public Comparator thenComparingLong(ToLongFunction f)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, f);
			}

			public Comparator thenComparingDouble(ToDoubleFunction f)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, f);
			}
		}

		/// <summary>
		/// Not a pure predicate: each test may change the shared target list and the entity copy it
		/// holds.
		/// </summary>
		private sealed class CandidateRouteFilter : Predicate
		{
			private readonly RouteSplitter owner;

			private readonly List closestFinalizedRoutes;

			private readonly IEntity entityClone;

			internal CandidateRouteFilter(RouteSplitter owner, List closestFinalizedRoutes, IEntity entityClone)
			{
				this.owner = owner;
				this.closestFinalizedRoutes = closestFinalizedRoutes;
				this.entityClone = entityClone;
			}

			public bool test(object f)
			{
				return owner.reduceRoute(closestFinalizedRoutes, entityClone, (ILogicEntityRoute)f);
			}

			public Predicate and(Predicate f)
			{
				return Predicate.__DefaultMethods.and(this, f);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate f)
			{
				return Predicate.__DefaultMethods.or(this, f);
			}
		}

		/// <summary>
		/// Removes each node it is given from the one route fixed at construction.
		/// </summary>
		private sealed class RouteNodeRemover : Consumer
		{
			private readonly ILogicEntityRoute route;

			internal RouteNodeRemover(ILogicEntityRoute route)
			{
				this.route = route;
			}

			public void accept(object f)
			{
				removeNode(route, (INode)f);
			}

			public Consumer andThen(Consumer f)
			{
				return Consumer.__DefaultMethods.andThen(this, f);
			}
		}

		/// <summary>
		/// Tests one of a node's duty-hours entries against the fixed duty hours of a target route.
		/// </summary>
		private sealed class DutyOverlapFilter : Predicate
		{
			private readonly RouteSplitter owner;

			private readonly IDutyHours routeDutyHours;

			internal DutyOverlapFilter(RouteSplitter owner, IDutyHours routeDutyHours)
			{
				this.owner = owner;
				this.routeDutyHours = routeDutyHours;
			}

			public bool test(object f)
			{
				return owner.mergeDutyHours(routeDutyHours, (IDutyHours)f);
			}

			public Predicate and(Predicate f)
			{
				return Predicate.__DefaultMethods.and(this, f);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate f)
			{
				return Predicate.__DefaultMethods.or(this, f);
			}
		}

		/// <summary>
		/// Maps each entity in invoke's stream through invokeone.
		/// </summary>
		private sealed class EntityMapper : Function
		{
			private readonly RouteSplitter owner;

			internal EntityMapper(RouteSplitter owner)
			{
				this.owner = owner;
			}

			public object apply(object f)
			{
				return owner.invokeone((IEntity)f);
			}

			public Function compose(Function f)
			{
				return Function.__DefaultMethods.compose(this, f);
			}

			public Function andThen(Function f)
			{
				return Function.__DefaultMethods.andThen(this, f);
			}
		}
	}
}
