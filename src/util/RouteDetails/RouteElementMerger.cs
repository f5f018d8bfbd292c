/*
 * Folds the split visits that NodeVisitSplitter produces back into single route entries. For each
 * route, MergeRouteDetails takes the detail items in arrival order. GroupDetailItems gathers
 * back-to-back items whose nodes share one Node2NodesMultiDayRelation. MergeDetailItems collapses
 * each group into its earliest item, with the last departure and the summed duration, and the
 * route's details are then set again from those merged items. RouteMergeOperator applies this to
 * one route and ResultOperator to every route of a result's entity, changing the given objects in
 * place.
 */
#pragma warning disable 109
namespace com.draravan.jopt.util.RouteDetails
{
    [global::IKVM.Attributes.SourceFile(null)]
    public sealed partial class RouteElementMerger : global::java.lang.Object
    {
        /// <summary>
        /// Single RouteMergeFunction instance; MergeResultRoutes reads it on each call and applies
        /// it to every route.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/function/UnaryOperator<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        internal static readonly global::java.util.function.UnaryOperator RouteMergeInstance;

        /// <summary>
        /// Single ResultOperatorFunction instance, exposed as ResultOperator.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/function/UnaryOperator<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
        internal static readonly global::java.util.function.UnaryOperator ResultOperatorInstance;

        /// <summary>
        /// The body is empty; a call only makes the runtime run the static constructor, which
        /// creates both operator instances.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void EnsureLoaded()
        {
        }

        /// <summary>
        /// Rebuilds one route's details in place and returns the same route, so callers can ignore
        /// the return value. An item outside any multi-day run forms a group of one, and
        /// MergeDetailItems returns such a group's item unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute MergeRouteDetails(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute d)
        {
            // Arrival order matters here, because GroupDetailItems only merges items that sit next
            // to each other in this list.
            var e = d.getRouteElementsDetailController().getAsSortedListByArrival();
            var f = GroupDetailItems(e);
            // Produces one merged item per group, in group order. Each merged item is the group's
            // earliest item, changed in place.
            var g = (global::java.util.List)(object)((global::java.util.Collection)f).stream().map((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.DetailListCombiner()).collect((global::java.util.stream.Collector)(object)global::java.util.stream.Collectors.toList());
            // h starts as a copy of all items, and the removeAll below drops every item found in
            // any group. GroupDetailItems puts each input item into a group, so after addAll h
            // holds only the merged items.
            var h = new global::java.util.ArrayList((global::java.util.Collection)e);
            ((global::java.util.List)h).removeAll((global::java.util.Collection)(object)((global::java.util.Collection)f).stream().flatMap((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.ListStreamMapper()).collect((global::java.util.stream.Collector)(object)global::java.util.stream.Collectors.toList()));
            ((global::java.util.List)h).addAll((global::java.util.Collection)g);
            // Clears the route's detail map, then hands each item of h back to the controller
            // through setDetails, in the order of h.
            d.getRouteElementsDetailController().getRouteDetailMap().clear();
            ((global::java.lang.Iterable)h).forEach((global::java.util.function.Consumer)(object)new global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.RouteDetailSetter(d));
            return d;
        }

        /// <summary>
        /// Backs RouteDetailSetter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void SetRouteDetail(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute d, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem e)
        {
            d.getRouteElementsDetailController().setDetails(e);
        }

        /// <summary>
        /// True when the node is among the relation's related nodes or is its master. The master
        /// check compares references, while contains uses the list's equals.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsNodeInRelation(global::com.draravan.jopt.member.unit.node.INode d, global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation e)
        {
            int f = e.getRelatedNodes().contains((object)d) ? 1 : 0;
            if (f == 0)
            {
                return ((global::com.draravan.jopt.member.unit.relation.node2node.INodeRelation)e).getMasterNode() == d;
            }

            return f != 0;
        }

        /// <summary>
        /// Collapses one group. A single item is returned as is. Otherwise the earliest arrival
        /// keeps its own arrival, takes the departure of the latest arrival and the sum of all
        /// durations, and is returned. The other items are not part of the result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;Ljava/lang/String;)Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;")]
        private static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem MergeDetailItems(global::java.util.List d, string e)
        {
            if (d.size() == 1)
            {
                return (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)(object)d.get(0);
            }

            // Sorting a copy leaves the caller's group list in its own order.
            var f = new global::java.util.ArrayList((global::java.util.Collection)d);
            global::java.util.Collections.sort((global::java.util.List)f, global::com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparers.ArrivalTimeOrder);
            var g = (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)(object)((global::java.util.List)f).get(0);
            var h = (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)(object)((global::java.util.List)f).get(((global::java.util.List)f).size() - 1);
            // The earliest item must be a LogicRouteElementDetailItem, since the cast throws
            // InvalidCastException otherwise. Its setters change that object in place.
            var i = (global::com.draravan.jopt.member.bucket.route.controller.detail.LogicRouteElementDetailItem)(object)g;
            i.setDepartureTime(h.getDepartureTime());
            // Sums getDurationTime over every item in the group, the first included. For example,
            // 3600000, 3600000 and 1800000 ms give 9000000. Groups reaching this line have at
            // least two items.
            var j = ((global::java.lang.Long)(object)((global::java.util.Collection)f).stream().map((global::java.util.function.Function)(object)new global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.DurationMapper()).collect((global::java.util.stream.Collector)(object)global::java.util.stream.Collectors.summingLong((global::java.util.function.ToLongFunction)(object)new global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.LongValueExtractor()))).longValue();
            i.setDurationTime(j);
            return g;
        }

        /// <summary>
        /// Backs NonEmptyFilter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsNotEmpty(global::java.util.List d)
        {
            return (d.isEmpty() ? 0 : 1) != 0;
        }

        /// <summary>
        /// Backs DetailListCombiner and passes an empty string as the second argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem MergeDetailList(global::java.util.List d)
        {
            return MergeDetailItems(d, "");
        }

        /// <summary>
        /// Groups the detail entries, given in arrival order, into runs of back-to-back entries
        /// whose nodes are pieces of the same multi-day visit (one Node2NodesMultiDayRelation, as
        /// NodeVisitSplitter builds it). Every other entry forms a group of its own.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;)Ljava/util/List<Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;>;")]
        private static global::java.util.List GroupDetailItems(global::java.util.List d)
        {
            // current starts empty, and the first item always closes it, so the first list in
            // groups is empty. The NonEmptyFilter at the end removes it.
            var groups = new global::java.util.ArrayList();
            var current = new global::java.util.ArrayList();
            // Holds the previous item's relation, or null if it had none. A new group starts
            // whenever the next item's relation is null or a different object.
            object currentRelation = null;
            var iterator = d.iterator();
            while (iterator.hasNext())
            {
                var item = (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)iterator.next();
                object relation = null;
                // Only node elements can belong to a run; any other element keeps relation null
                // and so stands alone.
                if (item.getElement() is global::com.draravan.jopt.member.unit.node.INode node)
                {
                    // Takes the first Node2NodesMultiDayRelation on the node that names it as
                    // master or related node. Other relation types are ignored, and a node with no
                    // such relation gets null.
                    relation = node.getNode2NodeRelations().stream().filter(new global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.TypeFilter(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation>.Value)).filter(new global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.NodeRelationFilter(node)).findFirst().orElse(null);
                }
                // The comparison is by reference. Example: items A, B and D with relation R and C
                // with none give the groups [A, B], [C], [D]; D is not rejoined with A and B
                // because C breaks the run.
                if (relation == null || relation != currentRelation)
                {
                    groups.add(current);
                    current = new global::java.util.ArrayList();
                }
                current.add(item);
                currentRelation = relation;
            }
            // The last open group is stored only here, after the loop.
            groups.add(current);
            // Drops the empty lists; an empty input therefore gives an empty result.
            return (global::java.util.List)((global::java.util.Collection)groups).stream().filter(new global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.NonEmptyFilter()).collect(global::java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// Merges the split visits on every route of the result's entity; the result itself is
        /// returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult MergeResultRoutes(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult d)
        {
            ((global::java.lang.Iterable)d.getContainer().getEntity().getRoutes()).forEach(new global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.RouteOperatorConsumer(RouteMergeInstance));
            // Returning the same object keeps the UnaryOperator contract, so ResultOperator hands
            // back the result it was given.
            return d;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private RouteElementMerger()
        {
        }

        /// <summary>
        /// Runs before the first use of any static member and creates one instance of each
        /// operator.
        /// </summary>
        static RouteElementMerger()
        {
            RouteMergeInstance = (global::java.util.function.UnaryOperator)(object)new global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.RouteMergeFunction();
            ResultOperatorInstance = (global::java.util.function.UnaryOperator)(object)new global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.ResultOperatorFunction();
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        public static global::java.util.function.UnaryOperator RouteMergeOperator
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return RouteMergeInstance;
            }

        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        public static global::java.util.function.UnaryOperator ResultOperator
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return ResultOperatorInstance;
            }

        }

        /// <summary>
        /// Boxes each item's duration for the summingLong collector in MergeDetailItems;
        /// LongValueExtractor unboxes it again.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class DurationMapper : global::java.util.function.Function
        {
            internal DurationMapper()
            {
            }

            public object apply(object d)
            {
                return global::java.lang.Long.valueOf(((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)d).getDurationTime());
            }

            /// <summary>
            /// The compose, andThen, and, negate and or members of these nested classes only
            /// forward to the interface's default implementation.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, d);
            }

        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class LongValueExtractor : global::java.util.function.ToLongFunction
        {
            internal LongValueExtractor()
            {
            }

            public long applyAsLong(object d)
            {
                return ((global::java.lang.Long)d).longValue();
            }

        }

        /// <summary>
        /// Second filter in GroupDetailItems: keeps relations that contain the captured node, as
        /// master or related node.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeRelationFilter : global::java.util.function.Predicate
        {
            private readonly global::com.draravan.jopt.member.unit.node.INode node;

            internal NodeRelationFilter(global::com.draravan.jopt.member.unit.node.INode d)
            {
                this.node = d;
            }

            public bool test(object d)
            {
                return global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.IsNodeInRelation(this.node, (global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate d)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and((global::java.util.function.Predicate)this, d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate d)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or((global::java.util.function.Predicate)this, d);
            }

        }

        /// <summary>
        /// First filter in GroupDetailItems: keeps relations that are instances of the captured
        /// class, here Node2NodesMultiDayRelation. Each stream element is first cast to
        /// INode2NodeRelation.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class TypeFilter : global::java.util.function.Predicate
        {
            private readonly global::java.lang.Class relationType;

            internal TypeFilter(global::java.lang.Class d)
            {
                this.relationType = d;
            }

            public bool test(object d)
            {
                return this.relationType.isInstance((object)(global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate d)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and((global::java.util.function.Predicate)this, d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate d)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or((global::java.util.function.Predicate)this, d);
            }

        }

        /// <summary>
        /// Removes the empty lists that GroupDetailItems stores, the leading one at least.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NonEmptyFilter : global::java.util.function.Predicate
        {
            internal NonEmptyFilter()
            {
            }

            public bool test(object d)
            {
                return global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.IsNotEmpty((global::java.util.List)d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate d)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and((global::java.util.function.Predicate)this, d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate)this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate d)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or((global::java.util.function.Predicate)this, d);
            }

        }

        /// <summary>
        /// Applies the captured operator to each route and discards its return value. This works
        /// because the route merge changes the route in place.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteOperatorConsumer : global::java.util.function.Consumer
        {
            private readonly global::java.util.function.UnaryOperator routeOperator;

            internal RouteOperatorConsumer(global::java.util.function.UnaryOperator d)
            {
                this.routeOperator = d;
            }

            public void accept(object d)
            {
                ((global::java.util.function.Function)this.routeOperator).apply((object)(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer d)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, d);
            }

        }

        /// <summary>
        /// Maps each group to its merged item in MergeRouteDetails.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class DetailListCombiner : global::java.util.function.Function
        {
            internal DetailListCombiner()
            {
            }

            public object apply(object d)
            {
                return global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.MergeDetailList((global::java.util.List)d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, d);
            }

        }

        /// <summary>
        /// Flattens the groups into one stream of items, so that MergeRouteDetails can remove all
        /// of them from its copy.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ListStreamMapper : global::java.util.function.Function
        {
            internal ListStreamMapper()
            {
            }

            public object apply(object d)
            {
                return ((global::java.util.Collection)(global::java.util.List)d).stream();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, d);
            }

        }

        /// <summary>
        /// Hands each kept item back to the captured route's detail controller.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteDetailSetter : global::java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal RouteDetailSetter(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute d)
            {
                this.route = d;
            }

            public void accept(object d)
            {
                global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.SetRouteDetail(this.route, (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer d)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer)this, d);
            }

        }

        /// <summary>
        /// Function object behind RouteMergeInstance; it forwards to MergeRouteDetails.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class RouteMergeFunction : global::java.util.function.UnaryOperator
        {
            internal RouteMergeFunction()
            {
            }

            public object apply(object d)
            {
                return global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.MergeRouteDetails((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, d);
            }

        }

        /// <summary>
        /// Function object behind ResultOperatorInstance. It forwards to MergeResultRoutes, so an
        /// argument that is not an IOptimizationResult throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResultOperatorFunction : global::java.util.function.UnaryOperator
        {
            internal ResultOperatorFunction()
            {
            }

            public object apply(object d)
            {
                return global::com.draravan.jopt.util.RouteDetails.RouteElementMerger.MergeResultRoutes((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, d);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function d)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, d);
            }

        }

    }

}
