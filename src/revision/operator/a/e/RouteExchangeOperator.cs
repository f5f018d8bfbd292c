/*
 * Numbers the optimizable elements of a list of routes with consecutive global slot indices and
 * uses those slots to reverse or exchange segments between mirrored pairs of routes, or to swap
 * mirrored pairs of single elements. The constructor fills two maps: slot index to route index,
 * and route index to that route's ordered GeneLocator list. GetRouteElementsBetween turns a slot
 * range into locators. ReverseRoutePairs and SwapMirroredElements take such locators and change a
 * partial copy of the entity. Those methods leave the maps as they are; RebuildSlots renumbers the
 * slots of given routes from their current element counts. Every cross-route move is first checked
 * by the condition watchdog, and changed routes are marked unassessed.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.revision.@operator.helper.condition;
using com.draravan.jopt.util.EntityRouting2;

namespace com.draravan.jopt.revision.@operator.a.e
{
	public class RouteExchangeOperator
	{
		/// <summary>
		/// Created once per operator and shared by every exchange and swap to decide whether an
		/// element may leave one route for another.
		/// </summary>
		private IConditionWatchdog conditionWatchdog;

		/// <summary>
		/// Sum of element counts of the constructor's routes; nothing else in this class updates
		/// it.
		/// </summary>
		private int slotCount;

		/// <summary>
		/// Route index to its GeneLocator list, ordered by gene index and so also by global slot
		/// index.
		/// </summary>
		private java.util.Map routeSlots;

		/// <summary>
		/// Global slot index to the index of the route owning that slot; the inverse of routeSlots.
		/// </summary>
		private java.util.Map slotRoutes;

		/// <summary>
		/// Slots are handed out route by route in list order. Example: routes at entity indices 0
		/// and 1 with 3 and 2 elements give route 0 slots 0..2 and route 1 slots 3..4, and
		/// slotCount 5.
		/// </summary>
		public RouteExchangeOperator(IEntity ie, java.util.List l)
		{
			conditionWatchdog = new ConditionWatchdog();
			routeSlots = new java.util.HashMap();
			slotRoutes = new java.util.HashMap();
			// Each position becomes an IndexPair of the route's position in the entity's route
			// list and its element count.
			java.util.List pairs = (java.util.List)java.util.stream.IntStream.range(0, l.size()).mapToObj(new RouteSlotFunction(ie, l)).collect(java.util.stream.Collectors.toList());
			slotCount = ((java.util.Collection)pairs).stream().mapToInt(new SlotCountSelector()).sum();
			// Runs across all routes, so slot numbers never restart at a route boundary.
			int globalIndex = 0;
			java.util.Iterator iterator = pairs.iterator();
			while (iterator.hasNext())
			{
				IndexPair pair = (IndexPair)iterator.next();
				java.util.ArrayList locators = new java.util.ArrayList();
				for (int geneIndex = 0; geneIndex < pair.Second(); geneIndex++)
				{
					slotRoutes.put(java.lang.Integer.valueOf(globalIndex), java.lang.Integer.valueOf(pair.First()));
					locators.add(new GeneLocator(pair.First(), geneIndex, globalIndex));
					globalIndex++;
				}
				routeSlots.put(java.lang.Integer.valueOf(pair.First()), locators);
			}
		}

		public virtual int GetSlotCount()
		{
			return slotCount;
		}

		/// <summary>
		/// Collects locators whose global slot lies in i1..i2 inclusive, across every route whose
		/// index lies between the routes owning i1 and i2. Example with the layout above: i1=1,
		/// i2=3 yields slots 1 and 2 of route 0 and slot 3 of route 1.
		/// </summary>
		public virtual java.util.Optional GetRouteElementsBetween(int i1, int i2)
		{
			// -1 marks a slot not in the map; either end being unknown yields an empty Optional
			// rather than an empty list.
			java.lang.Integer fromRoute = (java.lang.Integer)slotRoutes.getOrDefault(java.lang.Integer.valueOf(i1), java.lang.Integer.valueOf(-1));
			java.lang.Integer toRoute = (java.lang.Integer)slotRoutes.getOrDefault(java.lang.Integer.valueOf(i2), java.lang.Integer.valueOf(-1));
			if (fromRoute.intValue() >= 0 && toRoute.intValue() >= 0)
			{
				// The route indices are compared, not slot numbers, so this relies on route
				// indices rising with slot numbers as the constructor assigns them; distinct is
				// needed because each slot contributes its route once.
				java.util.List routeIds = (java.util.List)slotRoutes.values().stream().filter(new RangeFilter(fromRoute, toRoute)).distinct().collect(java.util.stream.Collectors.toList());
				// If i1 is greater than i2 the result is a present but empty list.
				java.util.List elements = (java.util.List)((java.util.Collection)routeIds).stream().map(new ElementPairMapper(this, i1, i2)).flatMap(new ListStreamer()).collect(java.util.stream.Collectors.toList());
				return java.util.Optional.of(elements);
			}
			return java.util.Optional.empty();
		}

		/// <summary>
		/// Works on a partial copy of the given routes and returns it with the route ids taken from
		/// the locators in l.
		/// </summary>
		public virtual EntityPartition ReverseRoutePairs(IEntityCostAssessor ieca, IEntity ie, java.util.List l)
		{
			// Distinct route ids in the order their first locator appears in l; this order decides
			// which routes are mirrored.
			java.util.List routeIds = (java.util.List)((java.util.Collection)l).stream().map(new ElementIdSelector()).distinct().collect(java.util.stream.Collectors.toList());
			java.util.List routes = (java.util.List)((java.util.Collection)routeIds).stream().map(new RouteLookup(ie)).collect(java.util.stream.Collectors.toList());
			IEntity entity = ie.partialCopy(routes);
			// For each route, the locators of l that belong to it, in the route's gene order taken
			// from routeSlots.
			java.util.List routeElements = (java.util.List)((java.util.Collection)routeIds).stream().map(new RouteElementFilter(this, l)).collect(java.util.stream.Collectors.toList());
			// Route i is paired with route size-1-i. Three routes give i=0 pairing the first with
			// the third and i=1 pairing the middle route with itself; two routes give one pair.
			bool evenCount = routeElements.size() % 2 == 0;
			for (int i = 0; i < routeElements.size() / 2 + (evenCount ? 0 : 1); i++)
			{
				java.util.List first = (java.util.List)routeElements.get(i);
				java.util.List last = (java.util.List)routeElements.get(routeElements.size() - i - 1);
				// The segment runs from the first selected gene of the earlier route to the last
				// selected gene of its mirror; for a self-pair both come from the same route and
				// ExchangeSegments reverses them in place.
				GeneLocator start = (GeneLocator)first.get(0);
				GeneLocator end = (GeneLocator)last.get(last.size() - 1);
				// The route id stored in a locator is used here as a position in the copy's route
				// list.
				ExchangeSegments(ieca, conditionWatchdog, entity, (ILogicEntityRoute)entity.getRoutes().get(start.GetRouteId()), start.GetGeneIndex(), (ILogicEntityRoute)entity.getRoutes().get(end.GetRouteId()), end.GetGeneIndex());
			}
			return new EntityPartition(entity, routeIds);
		}

		/// <summary>
		/// Expects l to list route ids whose slots form one block starting at the first slot of l's
		/// first route; that first route must still have at least one locator in routeSlots.
		/// </summary>
		public virtual void RebuildSlots(IEntity ie, java.util.List l)
		{
			// Read before the routes are removed from the maps, because the removal deletes this
			// locator.
			int globalIndex = ((GeneLocator)((java.util.List)routeSlots.get(l.get(0))).get(0)).GetGlobalIndex();
			((java.util.Collection)l).stream().forEach(new KeyRemover(this));
			// Renumbers only the listed routes; if their total element count changed, slots of
			// other routes and slotCount are not shifted. Example: routes 0 and 1 grown from 3+2
			// to 2+3 elements get slots 0..1 and 2..4.
			java.util.Iterator iterator = l.iterator();
			while (iterator.hasNext())
			{
				int routeId = ((java.lang.Integer)iterator.next()).intValue();
				ILogicEntityRoute route = ie.getRoute(routeId);
				java.util.ArrayList locators = new java.util.ArrayList();
				for (int geneIndex = 0; geneIndex < route.getRouteOptimizableElements().size(); geneIndex++)
				{
					slotRoutes.put(java.lang.Integer.valueOf(globalIndex), java.lang.Integer.valueOf(routeId));
					locators.add(new GeneLocator(routeId, geneIndex, globalIndex));
					globalIndex++;
				}
				routeSlots.put(java.lang.Integer.valueOf(routeId), locators);
			}
		}

		private static bool IsSlotInRange(int from, int to, GeneLocator locator)
		{
			return locator.GetGlobalIndex() >= from && locator.GetGlobalIndex() <= to;
		}

		/// <summary>
		/// A route with no entry yields an empty list instead of failing.
		/// </summary>
		private java.util.List GetSlotsInRange(int from, int to, java.lang.Integer routeId)
		{
			java.util.List locators = (java.util.List)routeSlots.getOrDefault(routeId, new java.util.ArrayList());
			return (java.util.List)((java.util.Collection)locators).stream().filter(new SlotRangeFilter(from, to)).collect(java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Between two routes, moves the tail of fromRoute from fromIndex onward to the front of
		/// toRoute and the head of toRoute up to toIndex back into fromRoute at fromIndex, each
		/// element only if allowed.
		/// </summary>
		private static void ExchangeSegments(IEntityCostAssessor assessor, IConditionWatchdog watchdog, IEntity entity, ILogicEntityRoute fromRoute, int fromIndex, ILogicEntityRoute toRoute, int toIndex)
		{
			java.util.List fromElements;
			// Same route: the elements fromIndex..toIndex inclusive are reversed through a subList
			// view of the route's list.
			if ((object)fromRoute == (object)toRoute)
			{
				fromElements = fromRoute.getRouteOptimizableElements().subList(fromIndex, toIndex + 1);
				java.util.Collections.reverse(fromElements);
				fromRoute.setIsUnassessed(true);
				entity.setIsUnassessed(true);
				return;
			}
			fromElements = fromRoute.getRouteOptimizableElements();
			java.util.ArrayList moved = new java.util.ArrayList();
			// Each allowed element is inserted at position 0, so the moved tail arrives reversed.
			// Example: tail a,b,c all allowed gives toRoute a front of c,b,a.
			for (int p = fromIndex; p < fromElements.size(); p++)
			{
				IOptimizationElement element = (IOptimizationElement)fromElements.get(p);
				TimeWindow elementWindow = EntityRouteHelper.MergeTimeWindows(element.getDutyHours());
				TimeWindow routeWindow = toRoute.getRouteDutyHours().getTimeWindow();
				bool allowed;
				// When the property demands it, an element whose merged duty window does not
				// overlap the target route's window is refused without asking the watchdog.
				if (assessor.getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap() && !TimeWindow.hasOverlap(elementWindow, routeWindow))
				{
					allowed = false;
				}
				else
				{
					allowed = watchdog.auditRoute2Route(assessor, fromRoute, toRoute, element);
				}
				if (allowed)
				{
					toRoute.addOptimizableElement(element, 0);
					moved.add(element);
				}
			}
			if (!moved.isEmpty())
			{
				// Removal happens after the loop so the indices walked in fromElements do not
				// shift during it.
				fromRoute.removeAllFromOptimizableElements(moved);
			}
			java.util.List toElements = toRoute.getRouteOptimizableElements();
			int movedCount = moved.size();
			java.util.ArrayList returned = new java.util.ArrayList();
			// The moved elements now fill positions 0..movedCount-1, so the original head
			// 0..toIndex sits at movedCount..toIndex+movedCount. Example: moved c,b,a before p,q,r
			// with toIndex 1 visits p and q.
			for (int x = movedCount; x <= toIndex + movedCount; x++)
			{
				IOptimizationElement element = (IOptimizationElement)toElements.get(x);
				if (watchdog.auditRoute2Route(assessor, toRoute, fromRoute, element))
				{
					// Inserting each at fromIndex reverses them as well: p then q end up as q,p.
					fromRoute.addOptimizableElement(element, fromIndex);
					returned.add(element);
				}
			}
			if (!returned.isEmpty())
			{
				toRoute.removeAllFromOptimizableElements(returned);
			}
			// All three are marked unassessed whenever either list still has elements, even if no
			// element moved.
			if (!fromElements.isEmpty() || !toElements.isEmpty())
			{
				entity.setIsUnassessed(true);
				fromRoute.setIsUnassessed(true);
				toRoute.setIsUnassessed(true);
			}
		}

		private static ILogicEntityRoute ResolveRoute(IEntity entity, java.lang.Integer routeId)
		{
			return entity.getRoute(routeId.intValue());
		}

		/// <summary>
		/// The pair holds the route's position in the entity's route list and its element count,
		/// not the position within the routes argument.
		/// </summary>
		private static IndexPair CreateIndexPair(IEntity entity, java.util.List routes, int position)
		{
			int routeIndex = entity.getRoutes().indexOf(routes.get(position));
			return new IndexPair(routeIndex, ((ILogicEntityRoute)routes.get(position)).getRouteOptimizableElements().size());
		}

		private static java.lang.Integer ToRouteId(GeneLocator locator)
		{
			return java.lang.Integer.valueOf(locator.GetRouteId());
		}

		private static int GetElementCount(IndexPair pair)
		{
			return pair.Second();
		}

		/// <summary>
		/// Drops the route's locator list and every slot entry pointing to it.
		/// </summary>
		private void RemoveRoute(java.lang.Integer routeId)
		{
			routeSlots.remove(routeId);
			((java.util.Collection)slotRoutes.entrySet()).removeIf(new EntryValueMatcher(routeId));
		}

		private static bool IsRouteInRange(java.lang.Integer from, java.lang.Integer to, java.lang.Integer routeId)
		{
			return routeId.intValue() >= from.intValue() && routeId.intValue() <= to.intValue();
		}

		private static bool HasRouteValue(java.lang.Integer routeId, java.util.Map.Entry entry)
		{
			return routeId.Equals(entry.getValue());
		}

		private static bool ContainsLocator(java.util.List selected, GeneLocator locator)
		{
			return selected.contains(locator);
		}

		/// <summary>
		/// Keeps only locators that l contains, as decided by GeneLocator equality, in the order of
		/// routeSlots.
		/// </summary>
		private java.util.List GetSelectedSlots(java.util.List selected, java.lang.Integer routeId)
		{
			return (java.util.List)((java.util.Collection)(java.util.List)routeSlots.get(routeId)).stream().filter(new ElementMembershipFilter(selected)).collect(java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Within one route, swaps positions i and z; between routes, exchanges element i of rf
		/// with element z of rt, each direction done only if the watchdog allows it.
		/// </summary>
		private void SwapElements(IEntityCostAssessor g, IEntity ie, ILogicEntityRoute rf, int i, ILogicEntityRoute rt, int z)
		{
			if ((object)rf == (object)rt)
			{
				if (i == z)
				{
					return;
				}
				// A negative index on the same route skips the swap and leaves the route assessed
				// as before.
				if (i >= 0 && z >= 0)
				{
					java.util.Collections.swap(rf.getRouteOptimizableElements(), i, z);
					rf.setIsUnassessed(true);
				}
			}
			else
			{
				// Between routes, negative indices are clamped to the first element.
				if (i < 0)
				{
					i = 0;
				}
				if (z < 0)
				{
					z = 0;
				}
				IOptimizationElement optim = null;
				IOptimizationElement optim2 = null;
				bool flag = false;
				bool flag2 = false;
				if (rf.getRouteOptimizableElementCount() > 0)
				{
					optim = rf.getRouteOptimizableElement(i);
					flag = conditionWatchdog.auditRoute2Route(g, rf, rt, optim);
				}
				if (rt.getRouteOptimizableElementCount() > 0)
				{
					optim2 = rt.getRouteOptimizableElement(z);
					flag2 = conditionWatchdog.auditRoute2Route(g, rt, rf, optim2);
				}
				// The incoming element is added before the outgoing one is removed; removal by
				// element keeps this correct even though the insert shifts positions in rf.
				if (optim2 != null && flag2)
				{
					rt.removeOptimizableElement(optim2);
					rf.addOptimizableElement(optim2, i);
					rf.setIsUnassessed(true);
					rt.setIsUnassessed(true);
				}
				// If only one direction passed the audit, this becomes a one-way move and the
				// routes' lengths change.
				if (optim != null && flag)
				{
					rf.removeOptimizableElement(optim);
					rt.addOptimizableElement(optim, z);
					rt.setIsUnassessed(true);
					rf.setIsUnassessed(true);
				}
			}
		}

		private static ILogicEntityRoute LookupRoute(IEntity entity, java.lang.Integer routeId)
		{
			return entity.getRoute(routeId.intValue());
		}

		private static java.lang.Integer GetLocatorRouteId(GeneLocator locator)
		{
			return java.lang.Integer.valueOf(locator.GetRouteId());
		}

		/// <summary>
		/// Swaps the locator at position i of l with its mirror from the end, on a partial copy of
		/// the routes involved.
		/// </summary>
		public virtual IEntity SwapMirroredElements(IEntityCostAssessor ieca, IEntity ie, java.util.List l)
		{
			java.util.List routeIds = (java.util.List)((java.util.Collection)l).stream().map(new ElementRouteIdMapper()).distinct().collect(java.util.stream.Collectors.toList());
			java.util.List routes = (java.util.List)((java.util.Collection)routeIds).stream().map(new RouteResolver(ie)).collect(java.util.stream.Collectors.toList());
			IEntity entity = ie.partialCopy(routes);
			// Four locators A,B,C,D give mirrored D,C and pairs A-D, B-C. Five give mirrored E,D,C
			// and pairs A-E, B-D, C-C; the last is the same slot and SwapElements returns early.
			bool evenCount = l.size() % 2 == 0;
			java.util.ArrayList mirrored;
			if (evenCount)
			{
				mirrored = new java.util.ArrayList(l.subList(l.size() / 2, l.size()));
				java.util.Collections.reverse(mirrored);
			}
			else
			{
				mirrored = new java.util.ArrayList(l.subList((l.size() - 1) / 2, l.size()));
				java.util.Collections.reverse(mirrored);
			}
			for (int i = 0; i < mirrored.size(); i++)
			{
				GeneLocator first = (GeneLocator)l.get(i);
				GeneLocator second = (GeneLocator)mirrored.get(i);
				// Gene indices come from the locators as built, not adjusted after earlier swaps
				// in this loop.
				SwapElements(ieca, entity, entity.getRoute(first.GetRouteId()), first.GetGeneIndex(), entity.getRoute(second.GetRouteId()), second.GetGeneIndex());
			}
			return entity;
		}

		/// <summary>
		/// Lets IntStream.range map each position of the route list to its IndexPair.
		/// </summary>
		private sealed class RouteSlotFunction : java.util.function.IntFunction
		{
			private readonly IEntity entity;

			private readonly java.util.List routes;

			internal RouteSlotFunction(IEntity entity, java.util.List routes)
			{
				this.entity = entity;
				this.routes = routes;
			}

			public object apply(int position)
			{
				return CreateIndexPair(entity, routes, position);
			}
		}

		private sealed class SlotCountSelector : java.util.function.ToIntFunction
		{
			internal SlotCountSelector()
			{
			}

			public int applyAsInt(object value)
			{
				return GetElementCount((IndexPair)value);
			}
		}

		/// <summary>
		/// Clears both maps for each route id passed to it in RebuildSlots.
		/// </summary>
		private sealed class KeyRemover : java.util.function.Consumer
		{
			private readonly RouteExchangeOperator owner;

			internal KeyRemover(RouteExchangeOperator owner)
			{
				this.owner = owner;
			}

			public void accept(object value)
			{
				owner.RemoveRoute((java.lang.Integer)value);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Compares route indices inclusively; used to pick routes lying between the two routes of
		/// a slot range.
		/// </summary>
		private sealed class RangeFilter : java.util.function.Predicate
		{
			private readonly java.lang.Integer from;

			private readonly java.lang.Integer to;

			internal RangeFilter(java.lang.Integer from, java.lang.Integer to)
			{
				this.from = from;
				this.to = to;
			}

			public bool test(object value)
			{
				return IsRouteInRange(from, to, (java.lang.Integer)value);
			}

			/// <summary>
			/// The composition methods forward to the interface defaults; the same holds in the
			/// helper classes below.
			/// </summary>
			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Maps a route id to its locators whose slots fall within the captured slot range.
		/// </summary>
		private sealed class ElementPairMapper : java.util.function.Function
		{
			private readonly RouteExchangeOperator owner;

			private readonly int from;

			private readonly int to;

			internal ElementPairMapper(RouteExchangeOperator owner, int from, int to)
			{
				this.owner = owner;
				this.from = from;
				this.to = to;
			}

			public object apply(object value)
			{
				return owner.GetSlotsInRange(from, to, (java.lang.Integer)value);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Lets flatMap merge the per-route locator lists into one stream.
		/// </summary>
		private sealed class ListStreamer : java.util.function.Function
		{
			internal ListStreamer()
			{
			}

			public object apply(object value)
			{
				return ((java.util.Collection)(java.util.List)value).stream();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class ElementIdSelector : java.util.function.Function
		{
			internal ElementIdSelector()
			{
			}

			public object apply(object value)
			{
				return GetLocatorRouteId((GeneLocator)value);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class RouteLookup : java.util.function.Function
		{
			private readonly IEntity entity;

			internal RouteLookup(IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object value)
			{
				return LookupRoute(entity, (java.lang.Integer)value);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps a route id to the locators of that route that are in the selected list.
		/// </summary>
		private sealed class RouteElementFilter : java.util.function.Function
		{
			private readonly RouteExchangeOperator owner;

			private readonly java.util.List selected;

			internal RouteElementFilter(RouteExchangeOperator owner, java.util.List selected)
			{
				this.owner = owner;
				this.selected = selected;
			}

			public object apply(object value)
			{
				return owner.GetSelectedSlots(selected, (java.lang.Integer)value);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class ElementRouteIdMapper : java.util.function.Function
		{
			internal ElementRouteIdMapper()
			{
			}

			public object apply(object value)
			{
				return ToRouteId((GeneLocator)value);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class RouteResolver : java.util.function.Function
		{
			private readonly IEntity entity;

			internal RouteResolver(IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object value)
			{
				return ResolveRoute(entity, (java.lang.Integer)value);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class ElementMembershipFilter : java.util.function.Predicate
		{
			private readonly java.util.List selected;

			internal ElementMembershipFilter(java.util.List selected)
			{
				this.selected = selected;
			}

			public bool test(object value)
			{
				return ContainsLocator(selected, (GeneLocator)value);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Tests a locator's global slot index against an inclusive range.
		/// </summary>
		private sealed class SlotRangeFilter : java.util.function.Predicate
		{
			private readonly int from;

			private readonly int to;

			internal SlotRangeFilter(int from, int to)
			{
				this.from = from;
				this.to = to;
			}

			public bool test(object value)
			{
				return IsSlotInRange(from, to, (GeneLocator)value);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Matches slotRoutes entries whose route value equals the captured id, for removeIf in
		/// RemoveRoute.
		/// </summary>
		private sealed class EntryValueMatcher : java.util.function.Predicate
		{
			private readonly java.lang.Integer routeId;

			internal EntryValueMatcher(java.lang.Integer routeId)
			{
				this.routeId = routeId;
			}

			public bool test(object value)
			{
				return HasRouteValue(routeId, (java.util.Map.Entry)value);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
