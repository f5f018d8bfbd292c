/*
 * Exchanges a window of optimizable elements between two entities, working on partial copies of
 * them. SwapEntities draws a random start and length and calls FetchSwapCandidate on both
 * entities. Each call collects the element groups cut from consecutive routes, the copied routes
 * they came from, and a map from watchdog-selected elements to copied routes. Elements found in
 * both windows are left out of the exchange. Other routes in each copy that already hold incoming
 * elements are cloned and cleared of them. The paired groups are then merged and written back into
 * the copied routes, with the SwapCandidate objects carrying this state between steps and the
 * small Function, Consumer and Predicate classes adapting private static helpers for
 * java.util.stream.
 */
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.revision.@operator.helper.condition;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;


namespace com.draravan.jopt.revision.@operator.c.a
{
	public partial class RouteSwapOperator : AlternateOperatorBase
	{
		/// <summary>
		/// Shared by every call on this instance: filterHardNode results are recorded in the
		/// element-to-route maps, and auditRoute2Route results are put back into those mapped
		/// routes.
		/// </summary>
		private IConditionWatchdog conditionWatchdog;

		/// <summary>
		/// Read and written by the probability score accessors; starts at 10000.
		/// </summary>
		private int maxAssignableProbabilityScore;

		/// <summary>
		/// When true, SwapEntities ignores the random draw and always uses start 1 and length 10.
		/// </summary>
		private bool test;

		/// <summary>
		/// Percentage of the smaller entity's element count used to cap the swap length; with 2 and
		/// 1500 elements the cap is 30.
		/// </summary>
		private int tryRemovePerem;

		/// <summary>
		/// Floor for that cap, since the larger of the two values wins; with 500 elements, 2
		/// percent gives 10, so 20 is used.
		/// </summary>
		private int tryRemoveAmountMax;

		/// <summary>
		/// Largest number of routes FetchSwapCandidate collects per entity, passed as its
		/// maxFetchCount.
		/// </summary>
		private int rLERoutMaxFetchCnt;

		/// <summary>
		/// The assessor goes to the base class; getAssessor() later hands it to the watchdog calls.
		/// </summary>
		public RouteSwapOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca) : base(ieca) {
            this.conditionWatchdog = (IConditionWatchdog) new ConditionWatchdog();
            this.maxAssignableProbabilityScore = 10000;
            this.test = false;
            this.tryRemovePerem = 2;
            this.tryRemoveAmountMax = 20;
            this.rLERoutMaxFetchCnt = 10;
        }

		/// <summary>
		/// Walks the routes in order and counts the optimizable elements of non-finalized routes
		/// cumulatively. It takes elements from position startRemoval onward and stops once
		/// endRemoval elements are collected, the window end is passed, or maxFetchCount routes are
		/// used. Returns null when no route reached the window; otherwise the candidate refers to a
		/// partial copy of the entity.
		/// </summary>
		private SwapCandidate FetchSwapCandidate(IEntity entity, int startRemoval, int endRemoval, int maxFetchCount) 
        {
			HashMap hashMap = new HashMap();
			ArrayList arrayList = new ArrayList();
			ArrayList arrayList2 = new ArrayList();
			ArrayList arrayList3 = new ArrayList();
			// num is the route index in getRoutes order, finalized routes included, so it can be
			// passed to getRoute on the copy; num2 is the running element total, num3 the routes
			// taken, val the elements still to take.
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			int val = endRemoval;
			Iterator iterator = entity.getRoutes().iterator();
			while (iterator.hasNext())
			{
				ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)iterator.next();
				if (num3 >= maxFetchCount)
				{
					break;
				}
				// Finalized routes contribute no elements but still advance the index.
				if (logicEntityRoute.isFinalized())
				{
					num++;
				}
				else
				{
					int routeOptimizableElementCount = logicEntityRoute.getRouteOptimizableElementCount();
					num2 += routeOptimizableElementCount;
					// Example: startRemoval 3, endRemoval 4, route counts 2 then 5. The first
					// route ends at total 2 and is skipped. The second starts at 2, so its offset
					// is 1 and its end is 1 + 4 = 5; four elements are taken, val drops to 0, and
					// the loop stops because 7 >= 7.
					if (num2 >= startRemoval)
					{
						int num4 = 0;
						// Only the first route crossing startRemoval starts mid-route, because
						// every later route begins at or beyond it and gets offset 0.
						if (num2 - routeOptimizableElementCount < startRemoval)
						{
							num4 = startRemoval - (num2 - routeOptimizableElementCount);
						}
						int num5 = num4 + val;
						// Clamp so the sublist never runs past the route's end; the rest comes
						// from following routes.
						if (num5 > routeOptimizableElementCount)
						{
							num5 = routeOptimizableElementCount;
						}
						// Copied into a new ArrayList so later edits to the group do not write
						// through to the route.
						ArrayList arrayList4 = new ArrayList(logicEntityRoute.getOptimizableElementsSubList(num4, num5));
						// Watchdog-selected elements are mapped to the original route here; after
						// the loop the entries are remapped to the copied routes.
						List list2 = conditionWatchdog.filterHardNode(getAssessor(), logicEntityRoute, arrayList4, false, true);
						if (!list2.isEmpty())
						{
							Iterator iterator2 = list2.iterator();
							while (iterator2.hasNext())
							{
								IOptimizationElement optimizationElement = (IOptimizationElement)iterator2.next();
								hashMap.put(optimizationElement, logicEntityRoute);
							}
						}

						// The three lists stay parallel: a group, its source route and that
						// route's index share one position.
						arrayList.add(arrayList4);
						arrayList2.add(logicEntityRoute);
						arrayList3.add(Integer.valueOf(num));
						num3++;
						val -= num5 - num4;
					}
					if (num2 >= startRemoval + endRemoval)
					{
						break;
					}
					num++;
				}
			}

			if (arrayList2.isEmpty())
			{
				return null;
			}
			// Only the collected routes are copied; the stored indices locate their copies, which
			// LookupRoute marks unassessed.
			IEntity copiedEntity = entity.partialCopy(arrayList2);
			List list = (List)((Collection)arrayList3).stream().map(new RouteLookup(copiedEntity)).collect(Collectors.toList());
			// Rebuilt on a new map whose values are replaced by the copied route at the same
			// position as the original.
			HashMap hashMap2 = new HashMap(hashMap);
			hashMap2.entrySet().forEach(new EntryRemapper(arrayList2, list));

			return new SwapCandidate(this, copiedEntity, arrayList, list, hashMap2);
		}

		private static ILogicEntityRoute LookupRoute(IEntity entity, Integer num)
		{
			var route = entity.getRoute(num.intValue());
			route.setIsUnassessed(true);
			return route;
		}

		/// <summary>
		/// Removes each incoming group from every given route. When a route lost anything, the
		/// watchdog-selected elements of that group are mapped to that route in the candidate's map
		/// and the route is flagged unassessed; these entries later decide where audited elements
		/// go back.
		/// </summary>
		private void RemoveFromRoutes(
            IEntity      entity, 
            List         nodeAssessmentAllowedLE, 
            SwapCandidate lroundResult, 
            List         rLogicEntityRouteList)
        {
            Iterator iterator = rLogicEntityRouteList.iterator();
            while (iterator.hasNext())
            {
				ILogicEntityRoute rLogicEntityRoute = (ILogicEntityRoute)iterator.next();

                Iterator iterator2 = nodeAssessmentAllowedLE.iterator();
                while (iterator2.hasNext())
				{
					List list = (List)iterator2.next();

                    bool flag = rLogicEntityRoute.removeAllFromOptimizableElements(list);
					if (flag)
					{
						List list2 = conditionWatchdog.filterHardNode(getAssessor(), rLogicEntityRoute, list, false, true);
						if (!list2.isEmpty())
						{
							Iterator iterator3 = list2.iterator();
							while (iterator3.hasNext())
							{
								IOptimizationElement optimizationElement = (IOptimizationElement)iterator3.next();
								SwapCandidate.GetElementRouteMap(lroundResult).put(optimizationElement, rLogicEntityRoute);
							}
						}
						rLogicEntityRoute.setIsUnassessed(true);
					}
				}
			}
		}

		private static bool HasRouteElements(ILogicEntityRoute g)
		{
			return !g.getRouteOptimizableElements().isEmpty();
		}

		/// <summary>
		/// Uses the first two entities and returns either the input list unchanged or a new list
		/// holding the two modified copies.
		/// </summary>
		private List SwapEntities(List entities)
        {
			IEntity entity = (IEntity)entities.get(0);
			IEntity entity2 = (IEntity)entities.get(1);
			// Swapping an entity with itself changes nothing.
			if ((object)entity == (object)entity2)
			{
				return entities;
			}
			int totalRoutesOptimizableElementsCount = entity.getTotalRoutesOptimizableElementsCount();
			int totalRoutesOptimizableElementsCount2 = entity2.getTotalRoutesOptimizableElementsCount();
			if (totalRoutesOptimizableElementsCount == 0 && totalRoutesOptimizableElementsCount2 == 0)
			{
				return entities;
			}
			// The window must fit in both entities, so it is bounded by the smaller element count.
			int num = ((totalRoutesOptimizableElementsCount <= totalRoutesOptimizableElementsCount2) ? totalRoutesOptimizableElementsCount : totalRoutesOptimizableElementsCount2);
			int num2 = 0;
			int num3 = 0;
			// With num zero both values stay 0, and the early return below applies.
			if (num > 0)
			{
				num2 = nextInt(num).intValue();
				num3 = nextInt(num - num2).intValue();
			}
			if (num3 == 0)
			{
				return entities;
			}
			// The length is capped at the larger of tryRemovePerem percent of num and
			// tryRemoveAmountMax, and never exceeds num.
			double num4 = (double)num * (double)tryRemovePerem / 100.0;
			double num5 = tryRemoveAmountMax;
			int num7 = (int)((num4 > num5) ? num4 : num5);
			if (num3 > num7)
			{
				num3 = num7;
			}
			if (num3 > num)
			{
				num3 = num;
			}
			if (test)
			{
				num2 = 1;
				num3 = 10;
			}
			// Both sides use the same start and length, each counted over its own routes.
			SwapCandidate lroundResult = FetchSwapCandidate(entity, num2, num3, rLERoutMaxFetchCnt);
			SwapCandidate rroundResult = FetchSwapCandidate(entity2, num2, num3, rLERoutMaxFetchCnt);
			// If either side has no route in the window, the swap is cancelled.
			if ((object)lroundResult == null || (object)rroundResult == null)
			{
				return entities;
			}
			IEntity lentity = SwapCandidate.GetEntity(lroundResult);
			IEntity rentity = SwapCandidate.GetEntity(rroundResult);
			List list = SwapCandidate.GetElementGroups(lroundResult);
			List list2 = SwapCandidate.GetElementGroups(rroundResult);
			List list3 = SwapCandidate.GetAffectedRoutes(lroundResult);
			List list4 = SwapCandidate.GetAffectedRoutes(rroundResult);
			int size = list.size();
			int size2 = list2.size();
			// Groups are paired by position up to the shorter list; leftover groups are handled
			// after the pairwise exchange.
			int num6 = ((size <= size2) ? size : size2);
			Iterator iterator = list.iterator();
			// Removes every element that occurs in both windows from both sides, so it is not
			// moved. The left group is copied first because it changes before the right group is
			// filtered by it.
			while (iterator.hasNext())
			{
				List list5 = (List)iterator.next();
				Iterator iterator2 = list2.iterator();
				while (iterator2.hasNext())
				{
					List list6 = (List)iterator2.next();
					ArrayList arrayList4 = new ArrayList(list5);
					list5.removeAll(list6);
					list6.removeAll(arrayList4);
				}
			}
			List list7 = (List)((Collection)list).stream().flatMap(new ListToStreamMapper()).collect(Collectors.toList());
			List list8 = (List)((Collection)list2).stream().flatMap(new ListToStreamMapper()).collect(Collectors.toList());
			// Finds left-copy routes holding right-side elements, and the reverse; because
			// setContains consumes the set, each element counts only for the first route holding
			// it.
			List nodeAssessmentAllowedLL = FilterSwappableRoutes(lentity.getRoutes(), list8);
			List nodeAssessmentAllowedRL2 = FilterSwappableRoutes(rentity.getRoutes(), list7);
			List arrayList = new ArrayList();
			List arrayList2 = new ArrayList();
			if (!nodeAssessmentAllowedLL.isEmpty() || !nodeAssessmentAllowedRL2.isEmpty())
			{
				// Affected routes are already copies, so they are kept out of cloning and added
				// back afterwards if they were matched.
				bool flag = nodeAssessmentAllowedLL.removeAll(list3);
				bool flag2 = nodeAssessmentAllowedRL2.removeAll(list4);
				// The other matched routes are replaced in the entity by clones, and the clones
				// are what gets modified below.
				arrayList = lentity.exchangeExistingRoutesWithClones(nodeAssessmentAllowedLL);
				arrayList2 = rentity.exchangeExistingRoutesWithClones(nodeAssessmentAllowedRL2);
				if (flag)
				{
					arrayList.addAll(list3);
				}
				if (flag2)
				{
					arrayList2.addAll(list4);
				}
			}
			// Incoming elements are cleared from the receiving side's routes before the merge, so
			// they do not sit in two routes.
			RemoveFromRoutes(lentity, list2, lroundResult, arrayList);
			RemoveFromRoutes(rentity, list, rroundResult, arrayList2);
			int i;
			ArrayList arrayList3;
			// Each paired group ends up holding its own elements followed by its partner's;
			// arrayList3 keeps the left elements because list.get(i) is extended first.
			for (i = 0; i < num6; i++)
			{
				arrayList3 = new ArrayList((List)list.get(i));
				((List)list.get(i)).addAll((List)list2.get(i));
				((List)list2.get(i)).addAll(arrayList3);
			}
			// Unpaired groups of the longer side are appended to the last group of the shorter
			// side; sizes 3 and 1 add left groups 2 and 1 into right group 0.
			if (size > size2)
			{
				for (i = 0; i < size - size2; i++)
				{
					((List)list2.get(size2 - 1)).addAll((List)list.get(size - i - 1));
				}
			}
			else if (size < size2)
			{
				for (i = 0; i < size2 - size; i++)
				{
					((List)list.get(size - 1)).addAll((List)list2.get(size2 - i - 1));
				}
			}
			// Rewrites each affected left route with its merged group; list3 and list share
			// positions because FetchSwapCandidate filled them together.
			i = 0;
			Iterator iterator3 = list3.iterator();
			while (iterator3.hasNext())
			{
				ILogicEntityRoute rLogicEntityRoute = (ILogicEntityRoute)iterator3.next();
				rLogicEntityRoute.removeAllFromOptimizableElements((List)list.get(i));
				// Audited elements are also added to the route the candidate map holds for them,
				// if any, and that route is flagged for reassessment.
				List list9 = conditionWatchdog.auditRoute2Route(getAssessor(), (ILogicEntityRoute)null, rLogicEntityRoute, (List)list.get(i));
				if (!list9.isEmpty())
				{
					Iterator iterator4 = list9.iterator();
					while (iterator4.hasNext())
					{
						IOptimizationElement optimizationElement = (IOptimizationElement)iterator4.next();
						ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)SwapCandidate.GetElementRouteMap(lroundResult).get(optimizationElement);
						if ((object)logicEntityRoute != null)
						{
							logicEntityRoute.addOptimizableElement(optimizationElement);
							logicEntityRoute.setIsUnassessed(true);
						}
					}
				}
				rLogicEntityRoute.addAllToOptimizableElements((List)list.get(i));
				i++;
			}
			// The same rewrite for the right copy, using its own map.
			i = 0;
			iterator3 = list4.iterator();
			while (iterator3.hasNext())
			{
				ILogicEntityRoute rLogicEntityRoute = (ILogicEntityRoute)iterator3.next();
				rLogicEntityRoute.removeAllFromOptimizableElements((List)list2.get(i));
				List list10 = conditionWatchdog.auditRoute2Route(getAssessor(), (ILogicEntityRoute)null, rLogicEntityRoute, (List)list2.get(i));
				if (!list10.isEmpty())
				{
					Iterator iterator5 = list10.iterator();
					while (iterator5.hasNext())
					{
						IOptimizationElement optimizationElement2 = (IOptimizationElement)iterator5.next();
						ILogicEntityRoute logicEntityRoute2 = (ILogicEntityRoute)SwapCandidate.GetElementRouteMap(rroundResult).get(optimizationElement2);
						if ((object)logicEntityRoute2 != null)
						{
							logicEntityRoute2.addOptimizableElement(optimizationElement2);
							logicEntityRoute2.setIsUnassessed(true);
						}
					}
				}
				rLogicEntityRoute.addAllToOptimizableElements((List)list2.get(i));
				i++;
			}
			// The result holds the copies, not the input entities.
			arrayList = new ArrayList();
			arrayList.add(lentity);
			arrayList.add(rentity);
			return arrayList;
		}

		/// <summary>
		/// Returns the non-empty routes holding at least one of the given elements; an empty
		/// element list gives an empty result without streaming.
		/// </summary>
		private List FilterSwappableRoutes(List entityRouteComplements, List nodeAssessmentAllowed)
		{
			if (nodeAssessmentAllowed.isEmpty()) 
			{
				return new ArrayList();
			}
            // Nodes, over which a swap at route level shall take place
			HashSet set = new HashSet(nodeAssessmentAllowed);
			return (List)((Collection)entityRouteComplements).stream().filter(new NonEmptyRoutePredicate()).filter(new RemainingElementsPredicate(set)).collect(Collectors.toList());
		}

		/// <summary>
		/// The entry's route must be in the original list, since its index selects the copy.
		/// </summary>
		private static void RemapEntry(List list, List list2, Map.Entry entry)
		{
			int num = list.indexOf(entry.getValue());
			ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)list2.get(num);
			entry.setValue(logicEntityRoute);
		}
				
		/// <summary>
		/// True when the route still holds an element left in the set; matched elements are removed
		/// from the set, so a later route cannot match them again, and an empty set always gives
		/// false.
		/// </summary>
		private static bool setContains(Set a, ILogicEntityRoute b)
		{
			return !a.isEmpty() && a.removeAll(b.getRouteOptimizableElements());
		}

		/// <summary>
		/// True when the route holds one of the given elements, so it is affected when they are
		/// taken out.
		/// </summary>
		private static bool IsExcludedRoute(List elements, ILogicEntityRoute route)
		{
			return !Collections.disjoint(route.getRouteOptimizableElements(), elements);
		}

		private static bool IsRouteNonEmpty(ILogicEntityRoute entity)
		{
			return !entity.getRouteOptimizableElements().isEmpty();
		}

		/// <summary>
		/// The operator always works on a pair of entities.
		/// </summary>
		public override int getNumRequiredEntites()
		{
			return 2;
		}

		/// <summary>
		/// Returns the entity's non-empty routes that share an element with the given list; only
		/// entity and elements are read.
		/// </summary>
		private List FilterExcludedRoutes(IEntity entity, List routes, List elements, SwapCandidate candidate)
		{
			return (List)((Collection)entity.getRoutes()).stream().filter(new HasElementsPredicate()).filter(new ExcludedRoutePredicate(elements)).collect(Collectors.toList());
		}

		/// <summary>
		/// Validates the input before the swap; SwapEntities ignores entities beyond the first two.
		/// </summary>
		public override List invoke(List entities)
		{
			if (entities == null || entities.isEmpty())
			{
				throw new IllegalArgumentException("Entities can't be empty or null!");
			}
			if (entities.size() < getNumRequiredEntites())
			{
				throw new IllegalArgumentException(new StringBuilder().append("At least ").append(getNumRequiredEntites()).append(" are required.").toString());
			}
			return SwapEntities(entities);
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			maxAssignableProbabilityScore = i;
		}

		/// <summary>
		/// Result of FetchSwapCandidate for one entity, holding its partial copy. elementGroups and
		/// affectedRoutes match by position, and elementRouteMap maps watchdog-selected elements to
		/// routes of the copy; SwapEntities reads and changes these collections in place.
		/// </summary>
		internal class SwapCandidate
		{
			private List elementGroups;

			private List affectedRoutes;
			
			private Map elementRouteMap;
			
			private IEntity entity;

			internal RouteSwapOperator owner;
			
			public SwapCandidate(
				RouteSwapOperator owner, 
				IEntity			entity,
				List 			resnodelist, 
				List 			lerList, 
				Map 			lerMap)
			{
				this.owner = owner;
				this.entity = entity;
				this.elementGroups = resnodelist;
				this.affectedRoutes = lerList;
				this.elementRouteMap = lerMap;
			}

			/// <summary>
			/// For each affected route, prints the visiting resource id and its working hours at
			/// the route's index, followed by the group at the same position.
			/// </summary>
			public override string ToString()
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.append(new StringBuilder().append("\nNum affected routes: ").append(affectedRoutes.size()).toString());
				int num = 0;
				Iterator iterator = affectedRoutes.iterator();
				while (iterator.hasNext())
				{
					ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)iterator.next();
					stringBuilder.append(new StringBuilder().append("\nVisitor: ").append(((IOptimizationElement)logicEntityRoute.getCurrentVisitingResource()).getId()).toString());
					stringBuilder.append(new StringBuilder().append("\nWorkingHour: ").append((object)((IOptimizationElement)logicEntityRoute.getCurrentVisitingResource()).getDutyHours().get(logicEntityRoute.getCurrentVisitingResourceWorkingHoursIndex())).toString());
					int num2 = num;
					num = num2 + 1;
					stringBuilder.append(new StringBuilder().append("\n").append((object)elementGroups.get(num2)).toString());
				}
				stringBuilder.append("\n");
				return stringBuilder.toString();
			}

			/// <summary>
			/// The static accessors return the live collections, so changes made through them alter
			/// the candidate.
			/// </summary>
			internal static Map GetElementRouteMap(SwapCandidate g) 
			{
				return g.elementRouteMap;
			}

			internal static IEntity GetEntity(SwapCandidate g)
			{
				return g.entity;
			}

			internal static List GetElementGroups(SwapCandidate g) {
				return g.elementGroups;
			}

			internal static List GetAffectedRoutes(SwapCandidate g) {
				return g.affectedRoutes;
			}
		}

		/// <summary>
		/// Function adapter for the stream in FetchSwapCandidate that turns a stored route index
		/// into the copied route.
		/// </summary>
		private sealed class RouteLookup : Function
		{
			private readonly IEntity entity;

			internal RouteLookup(IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object obj)
			{
				return RouteSwapOperator.LookupRoute(entity, (Integer)obj);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Consumer adapter applied to each map entry to replace an original route with its copy.
		/// </summary>
		private sealed class EntryRemapper : Consumer
		{
			private readonly List originalRoutes;
			private readonly List copiedRoutes;

			internal EntryRemapper(List list, List list2)
			{
				this.originalRoutes = list;
				this.copiedRoutes = list2;
			}

			public void accept(object obj)
			{
				RouteSwapOperator.RemapEntry(originalRoutes, copiedRoutes, (Map.Entry)obj);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Drops routes without optimizable elements in FilterSwappableRoutes.
		/// </summary>
		private sealed class NonEmptyRoutePredicate : Predicate
		{
			internal NonEmptyRoutePredicate()
			{
			}

			public bool test(object obj)
			{
				return RouteSwapOperator.IsRouteNonEmpty((ILogicEntityRoute)obj);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Stateful filter: its set shrinks while the stream runs, so route order decides which
		/// route matches an element.
		/// </summary>
		private sealed class RemainingElementsPredicate : Predicate
		{
			private readonly Set remainingElements;

			internal RemainingElementsPredicate(Set set)
			{
				this.remainingElements = set;
			}

			public bool test(object obj)
			{
				return RouteSwapOperator.setContains(remainingElements, (ILogicEntityRoute)obj);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Non-empty filter used by FilterExcludedRoutes.
		/// </summary>
		private sealed class HasElementsPredicate : Predicate
		{
			internal HasElementsPredicate()
			{
			}

			public bool test(object obj)
			{
				return RouteSwapOperator.HasRouteElements((ILogicEntityRoute)obj);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Keeps routes sharing an element with the list, through IsExcludedRoute.
		/// </summary>
		private sealed class ExcludedRoutePredicate : Predicate
		{
			private readonly List excludedElements;

			internal ExcludedRoutePredicate(List list)
			{
				this.excludedElements = list;
			}

			public bool test(object obj)
			{
				return RouteSwapOperator.IsExcludedRoute(excludedElements, (ILogicEntityRoute)obj);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Used with flatMap to merge element groups into one list.
		/// </summary>
		private sealed class ListToStreamMapper : Function
		{
			internal ListToStreamMapper()
			{
			}

			public object apply(object obj)
			{
				return ((Collection)(List)obj).stream();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Tests whether an element is in the given list.
		/// </summary>
		private sealed class ElementMembershipPredicate : Predicate
		{
			private readonly List elements;

			internal ElementMembershipPredicate(List list)
			{
				this.elements = list;
			}

			public bool test(object obj)
			{
				return elements.contains((IOptimizationElement)obj);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
