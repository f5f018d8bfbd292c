/*
 * Builds a crossover move over the routes of one entity. The constructor numbers every optimizable
 * element of the given routes with a running global index and records a GeneLocator for each,
 * grouped by route. FindCrossoverPairs turns two global indices into the locators lying between
 * them. CreateOffspring takes such a list, obtains a new entity from partialCopy over the touched
 * routes, and pairs the list's front half with its reversed back half. ExchangeElements then
 * handles each pair: it swaps within one route, or moves elements between routes when hour overlap
 * and the condition watchdog allow it; the maps built in the constructor are only read afterwards.
 */
using com.draravan.jopt.revision.@operator.helper.condition;

namespace com.draravan.jopt.revision.@operator.a.e
{
    public class RouteCrossover : global::java.lang.Object
    {
        /// <summary>
        /// Route ids come from each route's position in the entity's route list, found with
        /// indexOf, not from positions in l, so later code can fetch those routes with getRoute on
        /// an entity.
        /// </summary>
        public RouteCrossover(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l)
        {
            // Each instance owns its own watchdog, consulted only when ExchangeElements moves an
            // element between two different routes.
            this.conditionWatchdog = (global::com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog)(object)new global::com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
            this.genesByRoute = (global::java.util.Map)new global::java.util.HashMap();
            this.routeByGlobalIndex = (global::java.util.Map)new global::java.util.HashMap();
            // One IndexPair per entry of l, in l's order, built by CreateIndexPair from the
            // route's position in the entity and its element count.
            global::java.util.List routeSpans = (global::java.util.List)(object)global::java.util.stream.IntStream.range(0, l.size()).mapToObj((global::java.util.function.IntFunction)(object)new EntityRouteMapper(ie, l)).collect(global::java.util.stream.Collectors.toList());
            // Sum of all element counts; it equals the number of global indices handed out by the
            // loop below.
            this.totalElementCount = ((global::java.util.Collection)routeSpans).stream().mapToInt((global::java.util.function.ToIntFunction)(object)new RouteSpanSizeMapper()).sum();
            // Running global index shared across routes. Example: routes at entity positions 3 and
            // 5 with 2 and 3 elements give globals 0 and 1 to route 3 (genes 0, 1) and globals 2
            // to 4 to route 5 (genes 0 to 2), total 5.
            int count = 0;
            global::java.util.Iterator iter = routeSpans.iterator();
            while (iter.hasNext())
            {
                // The loop reads First() as the route id and Second() as that route's element
                // count.
                global::com.draravan.jopt.revision.@operator.a.e.IndexPair p = (global::com.draravan.jopt.revision.@operator.a.e.IndexPair)(object)iter.next();
                global::java.util.ArrayList items = new global::java.util.ArrayList();
                for (int j = 0; j < p.Second(); j++)
                {
                    this.routeByGlobalIndex.put((object)global::java.lang.Integer.valueOf(count), (object)global::java.lang.Integer.valueOf(p.First()));
                    ((global::java.util.List)items).add((object)new global::com.draravan.jopt.revision.@operator.a.e.GeneLocator(p.First(), j, count));
                    count++;
                }
                // A route id seen twice keeps only the list from its last occurrence here, while
                // routeByGlobalIndex keeps the globals of both occurrences.
                this.genesByRoute.put((object)global::java.lang.Integer.valueOf(p.First()), (object)items);
            }
        }

        private global::com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog conditionWatchdog;

        /// <summary>
        /// Number of genes numbered by the constructor; global indices run from 0 to one less than
        /// this.
        /// </summary>
        public virtual int GetTotalElementCount()
        {
            return this.totalElementCount;
        }

        private int totalElementCount;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(II)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/revision/operator/a/e/a;>;>;")]
        public virtual global::java.util.Optional FindCrossoverPairs(int i1, int i2)
        {
            // These hold the route ids of i1 and i2 in that order; when the route of i1 has the
            // higher id, no id passes the filter and the Optional holds an empty list.
            global::java.lang.Integer min = (global::java.lang.Integer)(object)this.routeByGlobalIndex.getOrDefault((object)global::java.lang.Integer.valueOf(i1), (object)global::java.lang.Integer.valueOf(-1));
            global::java.lang.Integer max = (global::java.lang.Integer)(object)this.routeByGlobalIndex.getOrDefault((object)global::java.lang.Integer.valueOf(i2), (object)global::java.lang.Integer.valueOf(-1));
            // An empty Optional means an index was outside 0 to totalElementCount - 1, or it
            // belongs to a route missing from the entity, whose id is -1 from indexOf.
            if (min.intValue() >= 0 && max.intValue() >= 0)
            {
                // distinct is needed because the map holds one value per global index; the order
                // of ids, and so of genes in the result, follows the map's value iteration.
                global::java.util.List ids = (global::java.util.List)(object)this.routeByGlobalIndex.values().stream().filter((global::java.util.function.Predicate)(object)new IndexBoundsPredicate(min, max)).distinct().collect(global::java.util.stream.Collectors.toList());
                // Each id becomes its locators with global index in i1..i2, and flatMap joins the
                // per-route lists into one list.
                global::java.util.List genes = (global::java.util.List)(object)((global::java.util.Collection)ids).stream().map((global::java.util.function.Function)(object)new PairRouteMapper(this, i1, i2)).flatMap((global::java.util.function.Function)(object)new RouteStreamFlattener()).collect(global::java.util.stream.Collectors.toList());
                return global::java.util.Optional.of((object)genes);
            }

            return global::java.util.Optional.empty();
        }

        /// <summary>
        /// Route id to the list of GeneLocators for that route, in gene order.
        /// </summary>
        private global::java.util.Map genesByRoute;

        /// <summary>
        /// Global index to route id; filled only by the constructor.
        /// </summary>
        private global::java.util.Map routeByGlobalIndex;

        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class EntityRouteMapper : global::java.util.function.IntFunction
        {
            internal EntityRouteMapper(global::com.draravan.jopt.member.bucket.entity.IEntity g, global::java.util.List h)
            {
                this.entity = g;
                this.routes = h;
            }

            public object apply(int g)
            {
                return global::com.draravan.jopt.revision.@operator.a.e.RouteCrossover.CreateIndexPair(this.entity, this.routes, g);
            }

            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            private readonly global::java.util.List routes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteSpanSizeMapper : global::java.util.function.ToIntFunction
        {
            internal RouteSpanSizeMapper()
            {
            }

            public int applyAsInt(object g)
            {
                return global::com.draravan.jopt.revision.@operator.a.e.RouteCrossover.GetSize((global::com.draravan.jopt.revision.@operator.a.e.IndexPair)g);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsInRange(int g, int h, global::com.draravan.jopt.revision.@operator.a.e.GeneLocator i)
        {
            return (i.GetGlobalIndex() < g || i.GetGlobalIndex() > h ? 0 : 1) != 0;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/revision/operator/a/e/a;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
        public virtual global::com.draravan.jopt.member.bucket.entity.IEntity CreateOffspring(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l)
        {
            // Distinct route ids in order of first appearance in l; LocateElement searches the
            // routes in this order.
            global::java.util.List items_1 = (global::java.util.List)(object)((global::java.util.Collection)l).stream().map((global::java.util.function.Function)(object)new GeneRouteIdMapper()).distinct().collect(global::java.util.stream.Collectors.toList());
            global::java.util.List routes = (global::java.util.List)(object)((global::java.util.Collection)items_1).stream().map((global::java.util.function.Function)(object)new GeneRouteLookup(ie)).collect(global::java.util.stream.Collectors.toList());
            // Every later lookup and exchange goes through the entity returned here, never through
            // ie.
            global::com.draravan.jopt.member.bucket.entity.IEntity entity_swapped = ie.partialCopy(routes);
            global::java.util.ArrayList reverse_enumeration;
            // For an even size n the back part is the last n/2 locators; for an odd size it is the
            // last (n+1)/2, so the middle locator pairs with itself. With four locators a to d the
            // pairs are (a, d) and (b, c).
            if (l.size() % 2 == 0)
            {
                reverse_enumeration = new global::java.util.ArrayList((global::java.util.Collection)l.subList(l.size() / 2, l.size()));
                global::java.util.Collections.reverse((global::java.util.List)reverse_enumeration);
            }
            else
            {
                reverse_enumeration = new global::java.util.ArrayList((global::java.util.Collection)l.subList((l.size() - 1) / 2, l.size()));
                global::java.util.Collections.reverse((global::java.util.List)reverse_enumeration);
            }

            // Swaps run in list order, and each can shift positions in its routes, so the elements
            // are captured before any swap and their current route and position are looked up
            // again for each pair.
            global::java.util.ArrayList left_elements = new global::java.util.ArrayList();
            global::java.util.ArrayList right_elements = new global::java.util.ArrayList();
            // A locator whose gene index is outside its route's current element count records null
            // here.
            for (int i = 0; i < ((global::java.util.List)reverse_enumeration).size(); i++)
            {
                left_elements.add((object)RouteCrossover.CaptureElement(entity_swapped, (global::com.draravan.jopt.revision.@operator.a.e.GeneLocator)(object)l.get(i)));
                right_elements.add((object)RouteCrossover.CaptureElement(entity_swapped, (global::com.draravan.jopt.revision.@operator.a.e.GeneLocator)(object)((global::java.util.List)reverse_enumeration).get(i)));
            }

            // Pairs are processed from i = 0 upward, so the outermost pair is exchanged first.
            for (int i = 0; i < ((global::java.util.List)reverse_enumeration).size(); i++)
            {
                global::com.draravan.jopt.revision.@operator.a.e.GeneLocator left = (global::com.draravan.jopt.revision.@operator.a.e.GeneLocator)(object)l.get(i);
                global::com.draravan.jopt.revision.@operator.a.e.GeneLocator right = (global::com.draravan.jopt.revision.@operator.a.e.GeneLocator)(object)((global::java.util.List)reverse_enumeration).get(i);
                // A null capture, or an element no longer found in any touched route, falls back
                // to the locator's original route and gene index.
                int[] left_at = RouteCrossover.LocateElement(entity_swapped, items_1, (global::com.draravan.jopt.member.unit.IOptimizationElement)(object)left_elements.get(i), left);
                int[] right_at = RouteCrossover.LocateElement(entity_swapped, items_1, (global::com.draravan.jopt.member.unit.IOptimizationElement)(object)right_elements.get(i), right);
                // Both routes are fetched from the copy by the located route ids.
                this.ExchangeElements(ieca, entity_swapped, entity_swapped.getRoute(left_at[0]), left_at[1], entity_swapped.getRoute(right_at[0]), right_at[1]);
            }

            return entity_swapped;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute GetRoute(global::com.draravan.jopt.member.bucket.entity.IEntity g, global::java.lang.Integer h)
        {
            return g.getRoute(h.intValue());
        }

        /// <summary>
        /// Returns the element at the locator's gene index in the locator's route of h, or null
        /// when that index is out of range for the route's current element count.
        /// </summary>
        private static global::com.draravan.jopt.member.unit.IOptimizationElement CaptureElement(global::com.draravan.jopt.member.bucket.entity.IEntity h, global::com.draravan.jopt.revision.@operator.a.e.GeneLocator g)
        {
            global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = h.getRoute(g.GetRouteId());
            int index = g.GetGeneIndex();
            return index >= 0 && index < route.getRouteOptimizableElementCount() ? route.getRouteOptimizableElement(index) : null;
        }

        /// <summary>
        /// Searches the routes in routeIds, in order, for e and returns {routeId, index} of the
        /// first match. When e is null or absent from all of them, it returns the fallback's route
        /// id and gene index. Example: if e now sits at position 2 of route 5, the result is {5,
        /// 2}.
        /// </summary>
        private static int[] LocateElement(global::com.draravan.jopt.member.bucket.entity.IEntity h, global::java.util.List routeIds, global::com.draravan.jopt.member.unit.IOptimizationElement e, global::com.draravan.jopt.revision.@operator.a.e.GeneLocator fallback)
        {
            if ((object)e != null)
            {
                for (int r = 0; r < routeIds.size(); r++)
                {
                    int routeId = ((global::java.lang.Integer)(object)routeIds.get(r)).intValue();
                    // indexOf relies on the element's equals; -1 means the element is not in this
                    // route.
                    int index = ((global::java.util.List)h.getRoute(routeId).getRouteOptimizableElements()).indexOf((object)e);
                    if (index >= 0)
                    {
                        return new int[] { routeId, index };
                    }
                }
            }

            return new int[] { fallback.GetRouteId(), fallback.GetGeneIndex() };
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExchangeElements(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor g, global::com.draravan.jopt.member.bucket.entity.IEntity h, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute i, int j, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute k, int l)
        {
            // Same route: a plain in-place swap with no hours or watchdog check. Equal positions
            // need nothing, and a negative position skips the swap.
            if ((object)i == (object)k)
            {
                if (j == l)
                {
                    return;
                }

                if (j >= 0 && l >= 0)
                {
                    global::java.util.Collections.swap((global::java.util.List)i.getRouteOptimizableElements(), j, l);
                    i.setIsUnassessed(true);
                }
            }
            else
            {
                // Different routes: negative positions are clamped to 0, so a fallback of -1
                // targets the route's first element.
                if (j < 0)
                {
                    j = 0;
                }

                if (l < 0)
                {
                    l = 0;
                }

                global::com.draravan.jopt.member.unit.IOptimizationElement first_element = default(global::com.draravan.jopt.member.unit.IOptimizationElement);
                global::com.draravan.jopt.member.unit.IOptimizationElement second_element = default(global::com.draravan.jopt.member.unit.IOptimizationElement);
                // A flag of 1 means the element may move. Both flags are settled before any move,
                // so each audit sees the routes as they were before the exchange.
                int first_action = 0;
                int second_action = 0;
                // An empty route offers no element: first_element stays null and nothing leaves i,
                // though an element from k may still arrive.
                if (i.getRouteOptimizableElementCount() > 0)
                {
                    first_element = i.getRouteOptimizableElement(j);
                    // The element's duty hours are merged into one window and compared with k's
                    // route duty window.
                    global::com.draravan.jopt.member.unit.hours.TimeWindow first_item_hours = global::com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(first_element.getDutyHours());
                    global::com.draravan.jopt.member.unit.hours.TimeWindow second_hours = k.getRouteDutyHours().getTimeWindow();
                    // When the provider demands overlap and the windows are disjoint, the move is
                    // refused without asking the watchdog; otherwise auditRoute2Route from i to k
                    // decides.
                    if (g.getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap() && !global::com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(first_item_hours, second_hours))
                    {
                        first_action = 0;
                    }
                    else
                    {
                        first_action = (this.conditionWatchdog.auditRoute2Route(g, i, k, first_element) ? 1 : 0);
                    }
                }

                // Mirror of the block above, for the element of k moving into i.
                if (k.getRouteOptimizableElementCount() > 0)
                {
                    second_element = k.getRouteOptimizableElement(l);
                    global::com.draravan.jopt.member.unit.hours.TimeWindow first_item_hours = global::com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(second_element.getDutyHours());
                    global::com.draravan.jopt.member.unit.hours.TimeWindow second_hours = i.getRouteDutyHours().getTimeWindow();
                    if (g.getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap() && !global::com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(first_item_hours, second_hours))
                    {
                        second_action = 0;
                    }
                    else
                    {
                        second_action = (this.conditionWatchdog.auditRoute2Route(g, k, i, second_element) ? 1 : 0);
                    }
                }

                // The two moves are independent, so if only one side is approved, that element
                // moves one way and the route sizes change. Example: approving only the second
                // element takes it out of k and inserts it into i at j, while first_element stays
                // in i.
                if ((object)second_element != null && second_action != 0)
                {
                    k.removeOptimizableElement(second_element);
                    // This insert at j pushes first_element one place later in i; the removal
                    // below is handed the element, not a position, so it still targets that
                    // element.
                    i.addOptimizableElement(second_element, j);
                    i.setIsUnassessed(true);
                    k.setIsUnassessed(true);
                }

                if ((object)first_element != null && first_action != 0)
                {
                    i.removeOptimizableElement(first_element);
                    // first_element is inserted at position l of k, where the removed
                    // second_element stood.
                    k.addOptimizableElement(first_element, l);
                    k.setIsUnassessed(true);
                    i.setIsUnassessed(true);
                }
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class IndexBoundsPredicate : global::java.util.function.Predicate
        {
            internal IndexBoundsPredicate(global::java.lang.Integer g, global::java.lang.Integer h)
            {
                this.minRouteId = g;
                this.maxRouteId = h;
            }

            public bool test(object g)
            {
                return global::com.draravan.jopt.revision.@operator.a.e.RouteCrossover.IsRouteInRange(this.minRouteId, this.maxRouteId, (global::java.lang.Integer)g);
            }

            private readonly global::java.lang.Integer minRouteId;

            private readonly global::java.lang.Integer maxRouteId;

            /// <summary>
            /// The and, negate and or members forward to the interface's default implementations.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, g);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, g);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.revision.@operator.a.e.IndexPair CreateIndexPair(global::com.draravan.jopt.member.bucket.entity.IEntity g, global::java.util.List h, int i)
        {
            int route = g.getRoutes().indexOf((object)((global::java.util.List)h).get(i));
            return new global::com.draravan.jopt.revision.@operator.a.e.IndexPair(route, ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(object)((global::java.util.List)h).get(i)).getRouteOptimizableElements().size());
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PairRouteMapper : global::java.util.function.Function
        {
            internal PairRouteMapper(global::com.draravan.jopt.revision.@operator.a.e.RouteCrossover g, int h, int i)
            {
                this.owner = g;
                this.fromIndex = h;
                this.toIndex = i;
            }

            public object apply(object g)
            {
                return this.owner.GetGenesInRange(this.fromIndex, this.toIndex, (global::java.lang.Integer)g);
            }

            private readonly global::com.draravan.jopt.revision.@operator.a.e.RouteCrossover owner;

            private readonly int fromIndex;

            private readonly int toIndex;

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function g)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, g);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function g)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteStreamFlattener : global::java.util.function.Function
        {
            internal RouteStreamFlattener()
            {
            }

            public object apply(object g)
            {
                return ((global::java.util.Collection)(global::java.util.List)g).stream();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function g)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, g);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function g)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class GeneRouteIdMapper : global::java.util.function.Function
        {
            internal GeneRouteIdMapper()
            {
            }

            public object apply(object g)
            {
                return global::com.draravan.jopt.revision.@operator.a.e.RouteCrossover.GetRouteId((global::com.draravan.jopt.revision.@operator.a.e.GeneLocator)g);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function g)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, g);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function g)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class GeneRouteLookup : global::java.util.function.Function
        {
            internal GeneRouteLookup(global::com.draravan.jopt.member.bucket.entity.IEntity g)
            {
                this.entity = g;
            }

            public object apply(object g)
            {
                return global::com.draravan.jopt.revision.@operator.a.e.RouteCrossover.GetRoute(this.entity, (global::java.lang.Integer)g);
            }

            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function g)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, g);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function g)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, g);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsRouteInRange(global::java.lang.Integer g, global::java.lang.Integer h, global::java.lang.Integer i)
        {
            return (i.intValue() < g.intValue() || i.intValue() > h.intValue() ? 0 : 1) != 0;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class GeneRangePredicate : global::java.util.function.Predicate
        {
            internal GeneRangePredicate(int g, int h)
            {
                this.minIndex = g;
                this.maxIndex = h;
            }

            public bool test(object g)
            {
                return global::com.draravan.jopt.revision.@operator.a.e.RouteCrossover.IsInRange(this.minIndex, this.maxIndex, (global::com.draravan.jopt.revision.@operator.a.e.GeneLocator)g);
            }

            private readonly int minIndex;

            private readonly int maxIndex;

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate g)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, g);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate g)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, g);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private global::java.util.List GetGenesInRange(int min, int max, global::java.lang.Integer id)
        {
            global::java.util.List genes = (global::java.util.List)(object)this.genesByRoute.getOrDefault((object)id, (object)new global::java.util.ArrayList());
            return (global::java.util.List)(object)((global::java.util.Collection)genes).stream().filter((global::java.util.function.Predicate)(object)new GeneRangePredicate(min, max)).collect(global::java.util.stream.Collectors.toList());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.lang.Integer GetRouteId(global::com.draravan.jopt.revision.@operator.a.e.GeneLocator g)
        {
            return global::java.lang.Integer.valueOf(g.GetRouteId());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static int GetSize(global::com.draravan.jopt.revision.@operator.a.e.IndexPair g)
        {
            return g.Second();
        }
    }
}
