/*
 * Asks an external connection provider for node connections and registers each returned item in
 * two places: on the item's from element, and as part of a whole list on the node edge connector.
 * ConnectElement builds the provider request for one element from the elements of the given
 * routes. ConnectCluster builds it from a cluster's likely connections plus one resource-to-nodes
 * entry per cluster resource, and copies every value list before the provider sees it. Both paths
 * end the same way: the provider's list is walked once to attach each item, then handed to
 * putNodeConnections. The nested classes are the functions, consumers and predicates the stream
 * and forEach calls use.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using com.draravan.jopt.framework.analyze.clustering.cluster;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.resource;

namespace com.draravan.jopt.member.unit.nodeedge.externalprovider
{
    [SourceFile(null)]
    public partial class ExternalConnectionLinker : java.lang.Object
    {
        /// <summary>
        /// If every check passes, the provider gets a one-key map from the given element to the
        /// candidate elements found on the routes, and the returned items are attached and stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/unit/nodeedge/externalprovider/IConnectionProviderCaller;)V")]
        public static void ConnectElement(IOptimizationElement ioe, INodeEdgeConnector inec, List l, IConnectionProviderCaller c)
        {
            // Elements without a real geo location are never connected by this path.
            if(!ioe.hasRealGeoLocation())
            {
                return;
            }
            Optional optional = inec.getExternalConnectionProvider();
            // With no provider on the connector there is nothing to ask, so the element stays
            // unconnected.
            if(optional.isPresent())
            {
                IExternalConnectionProvider iecp = (IExternalConnectionProvider)optional.get();
                Optional optional2 = BuildRouteConnections(l, ioe);
                if(optional2.isPresent())
                {
                    List list = iecp.getConnections((Map)optional2.get(), c);
                    ((Iterable)list).forEach(new ConnectItemConsumer());
                    // Runs only after each item has been attached to its from element, so the
                    // connector receives items their elements already know about.
                    inec.putNodeConnections(list);
                }
            }
        }

        /// <summary>
        /// Starts from a shallow copy of the cluster's likely-connections map, or an empty map if
        /// the cluster has none. The value lists are not copied here, so the filtering step trims
        /// the lists held in the cluster's map. Each cluster resource is then put as a key mapped
        /// to the cluster's node collection, replacing any entry that resource already had.
        /// Example: likely {A: [B, X]}, with X outside the cluster and one resource R, gives {A:
        /// [B], R: nodes of the cluster}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;")]
        private static Map GetLikelyConnections(IElementsCluster c)
        {
            Optional likelyConnections = c.getLikelyConnections();
            if(!likelyConnections.isPresent())
            {
                return new HashMap();
            }
            else
            {
                HashMap hm = new HashMap((Map)likelyConnections.get());
                ((Iterable)hm.values()).forEach(new ClusterConnectionConsumer(c));
                ((Iterable)c.getResources()).forEach(new ResourceNodesConsumer(hm, c));
                return hm;
            }

        }

        /// <summary>
        /// Registers the item on its from element; ConnectElement reaches it through
        /// ConnectItemConsumer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void ConnectItem(INodeConnectorItem item)
        {
            item.getFromOptimizationElement().putNodeConnectionFromElement(item);
        }

        /// <summary>
        /// Maps each route to all its elements and flattens them. It then drops elements without a
        /// real geo location and removes duplicates by equals, keeping first-seen order. Example:
        /// routes [A, B, C] and [C, D], with D not geo-located, give {ioe: [A, B, C]}. The given
        /// element is not removed from its own candidate list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/unit/IOptimizationElement;)Ljava/util/Optional<Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;>;")]
        private static Optional BuildRouteConnections(List l, IOptimizationElement ioe)
        {
            // An empty route list yields no map, and ConnectElement then skips the provider call.
            if(l.isEmpty())
            {
                return Optional.empty();
            }
            List elements = (List)((Collection)l).stream().map(new RouteElementsMapper()).flatMap(new ElementStreamMapper()).filter(new GeoLocatedFilter()).distinct().collect(Collectors.toList());
            HashMap hm = new HashMap();
            hm.put(ioe, elements);
            return Optional.of(hm);
        }

        /// <summary>
        /// Rebuilds the map entry by entry with the same keys and a new ArrayList per value, so the
        /// provider works on lists separate from the cluster's lists and node collection. The keys
        /// come from an existing map's entry set, so toMap never meets a duplicate key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;)Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;")]
        private static Map CopyConnections(Map m)
        {
            return (Map)((Collection)m.entrySet()).stream().collect(Collectors.toMap(new EntryKeyMapper(), new EntryValueMapper()));
        }

        // The value list of an entry as a new list, so the provider gets lists of its own.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static List CopyEntryValue(java.util.Map.Entry e)
        {
            return new ArrayList((Collection)e.getValue());
        }

        // Keeps in a target list only the cluster's own elements that have a real geo location;
        // the list is changed in place.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void FilterClusterConnections(IElementsCluster c, List l)
        {
            for (Iterator iterator = l.iterator(); iterator.hasNext();)
            {
                IOptimizationElement element = (IOptimizationElement)iterator.next();
                // An element is removed when it lacks a real geo location or belongs to neither
                // the cluster's nodes nor its resources.
                if (!element.hasRealGeoLocation() || (!c.getNodes().contains(element) && !c.getResources().contains(element)))
                {
                    // Removal goes through the iterator because the list is being walked at the
                    // same time.
                    iterator.remove();
                }
            }
        }

        /// <summary>
        /// The value is the cluster's node collection itself; CopyConnections later turns it into a
        /// list of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void PutResourceNodes(Map m, IElementsCluster c, IResource r)
        {
            m.put(r, c.getNodes());
        }

        /// <summary>
        /// Same step as ConnectItem; ConnectCluster reaches it through
        /// AttachConnectionItemConsumer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AttachConnectionItem(INodeConnectorItem item)
        {
            item.getFromOptimizationElement().putNodeConnectionFromElement(item);
        }

        /// <summary>
        /// Private constructor; the class offers only static methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ExternalConnectionLinker()
        {
        }

        /// <summary>
        /// Unlike ConnectElement, it checks no geo location and gets the provider as an argument,
        /// so the provider is called even when the map is empty. The order of steps matters: likely
        /// connections are filtered and extended before they are copied, and items are attached to
        /// their from elements before the list goes to the connector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ConnectCluster(IElementsCluster iec, INodeEdgeConnector inec, IExternalConnectionProvider iecp, IConnectionProviderCaller c)
        {
            Map likelyConnections = GetLikelyConnections(iec);
            Map connections = CopyConnections(likelyConnections);
            List list = iecp.getConnections(connections, c);
            ((Iterable)list).forEach(new AttachConnectionItemConsumer());
            inec.putNodeConnections(list);
        }

        /// <summary>
        /// Consumer that passes each item to AttachConnectionItem.
        /// </summary>
        [SpecialName]
        private sealed class AttachConnectionItemConsumer : Consumer
        {
            internal AttachConnectionItemConsumer()
            {
            }

            public void accept(object o)
            {
                ExternalConnectionLinker.AttachConnectionItem((INodeConnectorItem)o);
            }

            [SpecialName]
            public Consumer andThen(Consumer f)
            {
                return Consumer.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Consumer that passes each item to ConnectItem.
        /// </summary>
        [SpecialName]
        private sealed class ConnectItemConsumer : Consumer
        {
            internal ConnectItemConsumer()
            {
            }

            public void accept(object o)
            {
                ExternalConnectionLinker.ConnectItem((INodeConnectorItem)o);
            }

            [SpecialName]
            public Consumer andThen(Consumer f)
            {
                return Consumer.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Takes the key of a map entry for CopyConnections.
        /// </summary>
        [SpecialName]
        private sealed class EntryKeyMapper : Function
        {
            internal EntryKeyMapper()
            {
            }

            public object apply(object o)
            {
                return (IOptimizationElement)((java.util.Map.Entry)o).getKey();
            }

            [SpecialName]
            public Function compose(Function f)
            {
                return Function.__DefaultMethods.compose(this, f);
            }

            [SpecialName]
            public Function andThen(Function f)
            {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Produces the copied value list of a map entry for CopyConnections.
        /// </summary>
        [SpecialName]
        private sealed class EntryValueMapper : Function
        {
            internal EntryValueMapper()
            {
            }

            public object apply(object o)
            {
                return ExternalConnectionLinker.CopyEntryValue((java.util.Map.Entry)o);
            }

            [SpecialName]
            public Function compose(Function f)
            {
                return Function.__DefaultMethods.compose(this, f);
            }

            [SpecialName]
            public Function andThen(Function f)
            {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Consumer bound to one cluster; each accepted value list is filtered in place against
        /// that cluster.
        /// </summary>
        [SpecialName]
        private sealed class ClusterConnectionConsumer : Consumer
        {
            private readonly IElementsCluster cluster;

            internal ClusterConnectionConsumer(IElementsCluster c)
            {
                cluster = c;
            }

            public void accept(object o)
            {
                ExternalConnectionLinker.FilterClusterConnections(cluster, (List)o);
            }

            [SpecialName]
            public Consumer andThen(Consumer f)
            {
                return Consumer.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Consumer that holds the target map and the cluster, so that forEach over the resources
        /// can put each resource with the cluster's nodes.
        /// </summary>
        [SpecialName]
        private sealed class ResourceNodesConsumer : Consumer
        {
            private readonly Map connections;
            private readonly IElementsCluster cluster;

            internal ResourceNodesConsumer(Map m, IElementsCluster c)
            {
                connections = m;
                cluster = c;
            }

            public void accept(object o)
            {
                ExternalConnectionLinker.PutResourceNodes(connections, cluster, (IResource)o);
            }

            [SpecialName]
            public Consumer andThen(Consumer f)
            {
                return Consumer.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Maps a route to all of its elements; this is the first stage of BuildRouteConnections.
        /// </summary>
        [SpecialName]
        private sealed class RouteElementsMapper : Function
        {
            internal RouteElementsMapper()
            {
            }

            public object apply(object o)
            {
                return ((ILogicEntityRoute)o).getAllElements();
            }

            [SpecialName]
            public Function compose(Function f)
            {
                return Function.__DefaultMethods.compose(this, f);
            }

            [SpecialName]
            public Function andThen(Function f)
            {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Turns an element list into a stream, so flatMap can merge the elements of all routes
        /// into one stream.
        /// </summary>
        [SpecialName]
        private sealed class ElementStreamMapper : Function
        {
            internal ElementStreamMapper()
            {
            }

            public object apply(object o)
            {
                return ((java.util.Collection)(List)o).stream();
            }

            [SpecialName]
            public Function compose(Function f)
            {
                return Function.__DefaultMethods.compose(this, f);
            }

            [SpecialName]
            public Function andThen(Function f)
            {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Passes only elements whose hasRealGeoLocation returns true.
        /// </summary>
        [SpecialName]
        private sealed class GeoLocatedFilter : Predicate
        {
            internal GeoLocatedFilter()
            {
            }

            public bool test(object o)
            {
                return ((IOptimizationElement)o).hasRealGeoLocation();
            }

            [SpecialName]
            public Predicate and(Predicate f)
            {
                return Predicate.__DefaultMethods.and(this, f);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public Predicate or(Predicate f)
            {
                return Predicate.__DefaultMethods.or(this, f);
            }
        }

        /// <summary>
        /// Consumer that appends each accepted object, cast to IResource, to the list given at
        /// construction.
        /// </summary>
        [SpecialName]
        private sealed class ResourceCollector : Consumer
        {
            private readonly List resources;

            internal ResourceCollector(List l)
            {
                resources = l;
            }

            public void accept(object o)
            {
                resources.add((IResource)o);
            }

            [SpecialName]
            public Consumer andThen(Consumer f)
            {
                return Consumer.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Predicate that passes an element when the set given at construction contains it.
        /// </summary>
        [SpecialName]
        private sealed class ElementSetFilter : Predicate
        {
            private readonly Set elements;

            internal ElementSetFilter(Set s)
            {
                elements = s;
            }

            public bool test(object o)
            {
                return elements.contains((IOptimizationElement)o);
            }

            [SpecialName]
            public Predicate and(Predicate f)
            {
                return Predicate.__DefaultMethods.and(this, f);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public Predicate or(Predicate f)
            {
                return Predicate.__DefaultMethods.or(this, f);
            }
        }
    }
}
