/*
 * Recombines two route-based entities. invoke checks that at least two are given and passes them
 * to applyRevision, which reads each entity's routes in index order as one sequence of optimizable
 * elements and cuts a slice with the same random offset and length out of both. createSlice turns
 * each cut into a SliceResult: a partial copy of the entity, the copied slice routes, one element
 * group per route, and a map from hard-condition elements to the route they came from. The groups
 * are then cleared of shared elements, removed from the copy's other routes, merged pairwise and
 * written back into the slice routes. Elements the condition watchdog refuses go back to their
 * mapped route.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.revision.@operator.helper.condition;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.c.a
{
	public partial class RouteSliceOperator : AlternateOperatorBase
	{
		/// <summary>
		/// Created once per operator in the constructor. It is used both to pick hard-condition
		/// elements (filterHardNode) and to audit the final slice routes (auditRoute2Route).
		/// </summary>
		private IConditionWatchdog conditionWatchdog;

		/// <summary>
		/// Starts at 10000 and is only read and written through the getter and setter below.
		/// </summary>
		private int maxAssignableProbabilityScore;

		/// <summary>
		/// Lower and upper bound for the slice length drawn in applyRevision; the length is further
		/// capped at the smaller entity's element total.
		/// </summary>
		private const int MinSliceLength = 10;

		private const int MaxSliceLength = 20;

		/// <summary>
		/// The cost assessor goes to the base class and is read back through getAssessor() wherever
		/// the watchdog needs it.
		/// </summary>
		public RouteSliceOperator(IEntityCostAssessor ieca) : base(ieca)
		{
			conditionWatchdog = new ConditionWatchdog();
			maxAssignableProbabilityScore = 10000;
		}

		/// <summary>
		/// Walks the routes in routeIndices order with a running element count and takes from each
		/// route the part of [startOffset, startOffset + sliceLength) that falls inside it.
		/// Example: routes of 6, 8 and 9 elements, startOffset 4, sliceLength 12: route 0 gives
		/// indices 4 to 5 (2 elements), route 1 gives 0 to 7 (8), route 2 gives 0 to 1 (2), and the
		/// loop stops since 23 &gt;= 16. Each group is a new ArrayList, so editing it does not edit
		/// the route. Returns null when no route was reached; otherwise the groups, routes and
		/// indices lists stay parallel.
		/// </summary>
		private static SliceResult createSlice(IEntity entity, IConditionWatchdog watchdog, IEntityCostAssessor assessor, List routeIndices, int startOffset, int sliceLength)
		{
			HashMap elementRouteMap = new HashMap();
			ArrayList elementGroups = new ArrayList();
			ArrayList affectedRoutes = new ArrayList();
			ArrayList affectedRouteIndices = new ArrayList();
			int elementCount = 0;
			int remainingLength = sliceLength;
			Iterator routeIterator = routeIndices.iterator();
			while (true)
			{
				if (!routeIterator.hasNext())
				{
					break;
				}
				int routeIndex = ((Integer)routeIterator.next()).intValue();
				ILogicEntityRoute route = entity.getRoute(routeIndex);
				int routeElementCount = route.getRouteOptimizableElementCount();
				elementCount += routeElementCount;
				if (elementCount >= startOffset)
				{
					int fromIndex = 0;
					// Only the first route reached can start before startOffset, and its part
					// begins at the offset inside it. A route that ends exactly at startOffset
					// gets fromIndex equal to its size and so adds an empty group.
					if (elementCount - routeElementCount < startOffset)
					{
						fromIndex = startOffset - (elementCount - routeElementCount);
					}
					// toIndex is exclusive, so the route gives remainingLength elements. Example:
					// a route of 30 elements, startOffset 5, sliceLength 12 gives fromIndex 5 and
					// toIndex 17, which is 12 elements.
					int toIndex = fromIndex + remainingLength;
					// Clamped to the route's end; whatever is left of remainingLength carries over
					// to the next route.
					if (toIndex > routeElementCount)
					{
						toIndex = routeElementCount;
					}
					ArrayList elements = new ArrayList((Collection)route.getOptimizableElementsSubList(fromIndex, toIndex));
					// Hard-condition elements of this part are recorded with their source route,
					// so applyRevision can return them there when the watchdog reports them.
					List hardNodes = watchdog.filterHardNode(assessor, route, elements, false, true);
					if (!hardNodes.isEmpty())
					{
						Iterator hardNodeIterator = hardNodes.iterator();
						while (true)
						{
							if (!hardNodeIterator.hasNext())
							{
								break;
							}
							IOptimizationElement element = (IOptimizationElement)hardNodeIterator.next();
							elementRouteMap.put(element, route);
						}
					}
					elementGroups.add(elements);
					affectedRoutes.add(route);
					affectedRouteIndices.add(Integer.valueOf(routeIndex));
					remainingLength -= toIndex - fromIndex;
				}
				// Stops once the running count covers the slice end; the route that reaches it has
				// already been added.
				if (elementCount >= startOffset + sliceLength)
				{
					break;
				}
			}
			SliceResult result = null;
			if (!affectedRoutes.isEmpty())
			{
				// The copies are fetched back from the partial copy by index and flagged
				// unassessed, in affectedRouteIndices order, so copiedRoutes stays parallel to
				// affectedRoutes.
				IEntity entityCopy = entity.partialCopy(affectedRoutes);
				List copiedRoutes = (List)((Collection)affectedRouteIndices).stream().map(new UnassessedRouteMapper(entityCopy)).collect(Collectors.toList());
				// The map's values still point to original routes. EntryRouteReplacer swaps each
				// one for the copied route at the same list position, so returning refused
				// elements later changes only the copy.
				HashMap copiedElementRouteMap = new HashMap(elementRouteMap);
				((Iterable)copiedElementRouteMap.entrySet()).forEach(new EntryRouteReplacer(affectedRoutes, copiedRoutes));
				result = new SliceResult(entityCopy, elementGroups, copiedRoutes, copiedElementRouteMap);
			}
			return result;
		}

		private static ILogicEntityRoute getUnassessedRoute(IEntity entity, Integer routeIndex)
		{
			ILogicEntityRoute route = entity.getRoute(routeIndex.intValue());
			route.setIsUnassessed(true);
			return route;
		}

		/// <summary>
		/// Removes every group from every given route. For each route that actually lost elements,
		/// the group's hard-condition elements, as filterHardNode reports them for that route, are
		/// mapped to this route in the slice's map, replacing any earlier entry, and the route is
		/// flagged unassessed.
		/// </summary>
		private void removeElementGroupsFromRoutes(IEntity entity, List elementGroups, SliceResult result, List routes)
		{
			Iterator routeIterator = routes.iterator();
			while (true)
			{
				if (!routeIterator.hasNext())
				{
					break;
				}
				ILogicEntityRoute route = (ILogicEntityRoute)routeIterator.next();
				Iterator groupIterator = elementGroups.iterator();
				while (true)
				{
					if (!groupIterator.hasNext())
					{
						break;
					}
					List elements = (List)groupIterator.next();
					bool removed = route.removeAllFromOptimizableElements(elements);
					if (removed)
					{
						List hardNodes = conditionWatchdog.filterHardNode(getAssessor(), route, elements, false, true);
						if (!hardNodes.isEmpty())
						{
							Iterator hardNodeIterator = hardNodes.iterator();
							while (true)
							{
								if (!hardNodeIterator.hasNext())
								{
									break;
								}
								IOptimizationElement element = (IOptimizationElement)hardNodeIterator.next();
								SliceResult.GetElementRouteMap(result).put(element, route);
							}
						}
						route.setIsUnassessed(true);
					}
				}
			}
		}

		private static bool hasOptimizableElements(ILogicEntityRoute route)
		{
			return !route.getRouteOptimizableElements().isEmpty();
		}

		/// <summary>
		/// Returns, in route order, the non-empty routes that hold at least one element not already
		/// claimed by an earlier returned route. The set shrinks as the stream tests routes, so an
		/// element held twice counts only for its first holder. Example: elements {a,b} and routes
		/// R1 {a}, R2 {a,b}, R3 {b} give R1 (removes a) and R2 (removes b); R3 fails because the
		/// set is empty.
		/// </summary>
		private static List getRoutesSharingElements(List routes, List elements)
		{
			if (elements.isEmpty())
			{
				return new ArrayList();
			}
			HashSet remainingElements = new HashSet((Collection)elements);
			return (List)((Collection)routes).stream().filter(new NonEmptyRoutePredicate()).filter(new SharedElementRoutePredicate(remainingElements)).collect(Collectors.toList());
		}

		/// <summary>
		/// Relies on originalRoutes and copiedRoutes being parallel. setValue writes through to the
		/// map the entry came from.
		/// </summary>
		private static void replaceEntryRoute(List originalRoutes, List copiedRoutes, Map.Entry entry)
		{
			int routeIndex = originalRoutes.indexOf(entry.getValue());
			ILogicEntityRoute copiedRoute = (ILogicEntityRoute)copiedRoutes.get(routeIndex);
			entry.setValue(copiedRoute);
		}

		/// <summary>
		/// True only when the set was not yet empty and lost at least one of the route's elements;
		/// the removal stays in effect whatever the result.
		/// </summary>
		private static bool removeSharedElements(java.util.Set remainingElements, ILogicEntityRoute route)
		{
			return !remainingElements.isEmpty() && remainingElements.removeAll((Collection)route.getRouteOptimizableElements());
		}

		/// <summary>
		/// Crosses the first two entities: a slice of MinSliceLength to MaxSliceLength elements is
		/// cut at the same offset out of each entity's routes, read as one sequence, on partial
		/// copies. Elements in both slices stay; the others change sides, group by group (a longer
		/// side's spare groups go to the other side's last group). Other routes still holding an
		/// arriving element are cloned and lose it first. Elements a route refuses on its hard
		/// conditions go back to the route they were mapped to. Returns the two copies, or the input
		/// when there is nothing to cross.
		/// </summary>
		private java.util.List applyRevision(java.util.List entities)
		{
			// Only the first two entries are used; any further ones are ignored.
			IEntity first = (IEntity)entities.get(0);
			IEntity second = (IEntity)entities.get(1);
			if ((object)first == second)
			{
				return entities;
			}
			List firstIndices = (List)IntStream.range(0, first.getRouteCount()).boxed().collect(Collectors.toList());
			List secondIndices = (List)IntStream.range(0, second.getRouteCount()).boxed().collect(Collectors.toList());
			// The smaller element total bounds the slice so the same offset fits in both
			// sequences.
			int total = java.lang.Math.min(((Collection)firstIndices).stream().map(new EntityRouteGetter(first)).mapToInt(new RouteElementCounter()).sum(), ((Collection)secondIndices).stream().map(new EntityRouteGetter(second)).mapToInt(new RouteElementCounter()).sum());
			if (total == 0)
			{
				return entities;
			}
			// Example: if nextInt returns 4 the length is 14; with a total of 8 it becomes 8
			// instead. startOffset is drawn from total - sliceLength + 1 values, so offset plus
			// length never exceeds total: total 50 with length 14 draws from nextInt(37).
			int sliceLength = java.lang.Math.min(total, MinSliceLength + nextInt(MaxSliceLength - MinSliceLength + 1).intValue());
			int startOffset = nextInt(total - sliceLength + 1).intValue();
			SliceResult[] sides = { createSlice(first, conditionWatchdog, getAssessor(), firstIndices, startOffset, sliceLength), createSlice(second, conditionWatchdog, getAssessor(), secondIndices, startOffset, sliceLength) };
			// A null side means createSlice reached no route, and the input is returned unchanged.
			// Past this point both group lists are non-empty, which the spare-group step relies
			// on.
			if (sides[0] == null || sides[1] == null)
			{
				return entities;
			}
			List[] groups = { SliceResult.GetElementGroups(sides[0]), SliceResult.GetElementGroups(sides[1]) };
			// Drops every element present in both slices from both sides' groups, so those
			// elements keep their places. leftBefore is needed because left has already lost the
			// shared elements when right is filtered; without it right would keep them. Example:
			// left [a,b] and right [b,c] become [a] and [c].
			Iterator leftGroups = groups[0].iterator();
			while (leftGroups.hasNext())
			{
				List left = (List)leftGroups.next();
				Iterator rightGroups = groups[1].iterator();
				while (rightGroups.hasNext())
				{
					List right = (List)rightGroups.next();
					ArrayList leftBefore = new ArrayList(left);
					left.removeAll(right);
					right.removeAll(leftBefore);
				}
			}
			for (int side = 0; side < 2; side++)
			{
				// Routes of this side that hold elements arriving from the other side are cloned
				// (unless they are slice routes, already copies) and lose those elements.
				IEntity entity = SliceResult.GetEntity(sides[side]);
				List affected = SliceResult.GetAffectedRoutes(sides[side]);
				List holders = getRoutesSharingElements(entity.getRoutes(), (List)((Collection)groups[1 - side]).stream().flatMap(new ListToStreamMapper()).collect(Collectors.toList()));
				// removeAll reports whether any slice route was a holder. If so, all slice routes
				// of this side, not only the holding ones, are added back for removal.
				bool holdsSliceRoutes = holders.removeAll(affected);
				List cleaned = entity.exchangeExistingRoutesWithClones(holders);
				if (holdsSliceRoutes)
				{
					cleaned.addAll(affected);
				}
				// Passing this side's SliceResult maps newly found hard-condition elements to
				// routes of this side's copy.
				removeElementGroupsFromRoutes(entity, groups[1 - side], sides[side], cleaned);
			}
			// Group i of each side takes the other side's group i. leftCopy keeps group 0's
			// original content, since that group already holds group 1's elements when group 1 is
			// extended. Example: [a] and [c] become [a,c] and [c,a].
			int pairs = java.lang.Math.min(groups[0].size(), groups[1].size());
			for (int i = 0; i < pairs; i++)
			{
				ArrayList leftCopy = new ArrayList((List)groups[0].get(i));
				((List)groups[0].get(i)).addAll((List)groups[1].get(i));
				((List)groups[1].get(i)).addAll(leftCopy);
			}
			// When one side has more groups, each extra group is appended to the other side's last
			// group; with equal counts both inner loops run zero times. Example: 3 groups against
			// 1 adds groups 1 and 2 of the longer side to group 0 of the shorter.
			for (int side = 0; side < 2; side++)
			{
				List longer = groups[side];
				List shorter = groups[1 - side];
				for (int i = shorter.size(); i < longer.size(); i++)
				{
					((List)shorter.get(shorter.size() - 1)).addAll((List)longer.get(i));
				}
			}
			ArrayList result = new ArrayList(2);
			// Group i belongs to slice route i, since both lists were built together in
			// createSlice.
			for (int side = 0; side < 2; side++)
			{
				List affected = SliceResult.GetAffectedRoutes(sides[side]);
				for (int i = 0; i < affected.size(); i++)
				{
					ILogicEntityRoute route = (ILogicEntityRoute)affected.get(i);
					List group = (List)groups[side].get(i);
					// The group also holds this route's own slice elements, so they are removed
					// before the addAll below adds the group back.
					route.removeAllFromOptimizableElements(group);
					// Each element the watchdog reports for this route and group is added back to
					// the route the slice map holds for it, and that route is flagged unassessed;
					// elements with no mapped route are skipped.
					Iterator refused = conditionWatchdog.auditRoute2Route(getAssessor(), (ILogicEntityRoute)null, route, group).iterator();
					while (refused.hasNext())
					{
						IOptimizationElement element = (IOptimizationElement)refused.next();
						ILogicEntityRoute origin = (ILogicEntityRoute)SliceResult.GetElementRouteMap(sides[side]).get(element);
						if (origin != null)
						{
							origin.addOptimizableElement(element);
							origin.setIsUnassessed(true);
						}
					}
					route.addAllToOptimizableElements(group);
				}
				result.add(SliceResult.GetEntity(sides[side]));
			}
			return result;
		}

		public override int getNumRequiredEntites()
		{
			return 2;
		}

		/// <summary>
		/// Rejects null, empty or too-short lists with IllegalArgumentException before anything is
		/// copied.
		/// </summary>
		public override java.util.List invoke(java.util.List entities)
		{
			if (entities == null || entities.isEmpty())
			{
				string message = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(message);
			}
			if (entities.size() < getNumRequiredEntites())
			{
				string message = new StringBuilder().append("At least ").append(getNumRequiredEntites()).append(" are required.").toString();
				throw new java.lang.IllegalArgumentException(message);
			}
			return this.applyRevision(entities);
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int score)
		{
			maxAssignableProbabilityScore = score;
		}

		/// <summary>
		/// Holds one createSlice result: the partial copy, the element groups parallel to the
		/// copied slice routes, and the map from hard-condition element to route. applyRevision
		/// reads and changes these lists and the map in place through the static getters.
		/// </summary>
		internal class SliceResult : Object
		{
			private List elementGroups;

			private List affectedRoutes;

			private Map elementRouteMap;

			private IEntity entity;

			public SliceResult(IEntity entity, List elementGroups, List affectedRoutes, Map elementRouteMap)
			{
				this.entity = entity;
				this.elementGroups = elementGroups;
				this.affectedRoutes = affectedRoutes;
				this.elementRouteMap = elementRouteMap;
			}

			/// <summary>
			/// For each slice route, prints its visiting resource id, the duty hours entry at the
			/// route's working-hours index, and the group at the same position.
			/// </summary>
			public override string toString()
			{
				StringBuilder builder = new StringBuilder();
				builder.append(new StringBuilder().append("\nNum affected routes: ").append(affectedRoutes.size()).toString());
				int groupIndex = 0;
				Iterator routeIterator = affectedRoutes.iterator();
				while (true)
				{
					if (!routeIterator.hasNext())
					{
						break;
					}
					ILogicEntityRoute route = (ILogicEntityRoute)routeIterator.next();
					builder.append(new StringBuilder().append("\nVisitor: ").append(((IOptimizationElement)route.getCurrentVisitingResource()).getId()).toString());
					builder.append(new StringBuilder().append("\nWorkingHour: ").append((object)((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex())).toString());
					builder.append(new StringBuilder().append("\n").append(elementGroups.get(groupIndex++)).toString());
				}
				builder.append("\n");
				return builder.toString();
			}

			internal static IEntity GetEntity(SliceResult result)
			{
				return result.entity;
			}

			internal static List GetElementGroups(SliceResult result)
			{
				return result.elementGroups;
			}

			internal static List GetAffectedRoutes(SliceResult result)
			{
				return result.affectedRoutes;
			}

			internal static Map GetElementRouteMap(SliceResult result)
			{
				return result.elementRouteMap;
			}
		}

		/// <summary>
		/// Maps a boxed route index to that entity's route; together with RouteElementCounter it
		/// sums an entity's elements in applyRevision.
		/// </summary>
		private sealed class EntityRouteGetter : Function
		{
			private readonly IEntity entity;

			internal EntityRouteGetter(IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object routeIndex)
			{
				return entity.getRoute(((Integer)routeIndex).intValue());
			}

			/// <summary>
			/// compose and andThen here and in the classes below delegate to the interface default
			/// implementations.
			/// </summary>
			public Function compose(Function before)
			{
				Function composed = Function.__DefaultMethods.compose(this, before);
				return composed;
			}

			public Function andThen(Function after)
			{
				Function composed = Function.__DefaultMethods.andThen(this, after);
				return composed;
			}
		}

		private sealed class RouteElementCounter : ToIntFunction
		{
			public int applyAsInt(object route)
			{
				return ((ILogicEntityRoute)route).getRouteOptimizableElementCount();
			}
		}

		/// <summary>
		/// Used with flatMap to join a side's groups into one element list.
		/// </summary>
		private sealed class ListToStreamMapper : Function
		{
			public object apply(object list)
			{
				return ((Collection)(java.util.List)list).stream();
			}

			public Function compose(Function before)
			{
				Function composed = Function.__DefaultMethods.compose(this, before);
				return composed;
			}

			public Function andThen(Function after)
			{
				Function composed = Function.__DefaultMethods.andThen(this, after);
				return composed;
			}
		}

		/// <summary>
		/// Fetches the route at an index of the copied entity and flags it unassessed; it builds
		/// copiedRoutes in createSlice.
		/// </summary>
		private sealed class UnassessedRouteMapper : Function
		{
			private readonly IEntity entity;

			internal UnassessedRouteMapper(IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object routeIndex)
			{
				return RouteSliceOperator.getUnassessedRoute(entity, (Integer)routeIndex);
			}

			public Function compose(Function before)
			{
				Function composed = Function.__DefaultMethods.compose(this, before);
				return composed;
			}

			public Function andThen(Function after)
			{
				Function composed = Function.__DefaultMethods.andThen(this, after);
				return composed;
			}
		}

		/// <summary>
		/// Rewrites each map entry from an original route to its copy through replaceEntryRoute.
		/// </summary>
		private sealed class EntryRouteReplacer : Consumer
		{
			private readonly List originalRoutes;

			private readonly List copiedRoutes;

			internal EntryRouteReplacer(List originalRoutes, List copiedRoutes)
			{
				this.originalRoutes = originalRoutes;
				this.copiedRoutes = copiedRoutes;
			}

			public void accept(object entry)
			{
				RouteSliceOperator.replaceEntryRoute(originalRoutes, copiedRoutes, (Map.Entry)entry);
			}

			public Consumer andThen(Consumer after)
			{
				Consumer composed = Consumer.__DefaultMethods.andThen(this, after);
				return composed;
			}
		}

		/// <summary>
		/// Runs before SharedElementRoutePredicate, so routes without elements are never tested
		/// against the shrinking set.
		/// </summary>
		private sealed class NonEmptyRoutePredicate : Predicate
		{
			public bool test(object route)
			{
				return RouteSliceOperator.hasOptimizableElements((ILogicEntityRoute)route);
			}

			public Predicate and(Predicate other)
			{
				Predicate combined = Predicate.__DefaultMethods.and(this, other);
				return combined;
			}

			public Predicate negate()
			{
				Predicate negated = Predicate.__DefaultMethods.negate(this);
				return negated;
			}

			public Predicate or(Predicate other)
			{
				Predicate combined = Predicate.__DefaultMethods.or(this, other);
				return combined;
			}
		}

		/// <summary>
		/// Stateful: each test shrinks the shared set, so one instance serves a single sequential
		/// stream pass.
		/// </summary>
		private sealed class SharedElementRoutePredicate : Predicate
		{
			private readonly java.util.Set remainingElements;

			internal SharedElementRoutePredicate(java.util.Set remainingElements)
			{
				this.remainingElements = remainingElements;
			}

			public bool test(object route)
			{
				return RouteSliceOperator.removeSharedElements(remainingElements, (ILogicEntityRoute)route);
			}

			public Predicate and(Predicate other)
			{
				Predicate combined = Predicate.__DefaultMethods.and(this, other);
				return combined;
			}

			public Predicate negate()
			{
				Predicate negated = Predicate.__DefaultMethods.negate(this);
				return negated;
			}

			public Predicate or(Predicate other)
			{
				Predicate combined = Predicate.__DefaultMethods.or(this, other);
				return combined;
			}
		}
	}
}
