/*
 * Turns the output of a clustering step into one cost-assessed entity made of routes. BuildEntity
 * puts every cluster and the noise group into one list and passes it to BuildEntityFromRoutes.
 * There, each group is resolved by ResolveCluster into a pair of one resource and that group's
 * nodes, and the pairs are collected into a map keyed by resource. A group with nodes but no
 * resource gets a generated placeholder capacity resource placed at its first node; a group with
 * neither is dropped. Each mapped resource then gives one route per duty-hours entry, and the
 * nested function and predicate classes let the stream pipelines call the private static helpers.
 */
using System;

namespace com.draravan.jopt.util.cluster.c
{
    /// <summary>
    /// Holds no state. All work happens in static methods, and each pipeline creates its own
    /// instances of the nested adapter classes.
    /// </summary>
    [global::IKVM.Attributes.SourceFileAttribute(null)]
    public class ClusterEntityFactory : global::java.lang.Object
    {
        /// <summary>
        /// Entry point for a whole clustering result. The signature attribute records the generic
        /// types that the raw parameters hide: the result holds ICluster elements over
        /// IOptimizationElement, o is an optional IEntityCostAssessor, and the return value is an
        /// optional IEntity.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute(@"<R:Ljava/lang/Object;>(Lcom/draravan/jopt/util/cluster/clustering/ClusteringResult<Lcom/draravan/jopt/util/cluster/Clusters/ICluster<Lcom/draravan/jopt/member/unit/IOptimizationElement;TR;>;>;Ljava/util/Optional<Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;>;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public static global::java.util.Optional BuildEntity(global::com.draravan.jopt.util.cluster.clustering.ClusteringResult e, global::java.util.Optional o)
        {
            // The clusters are copied into a new ArrayList, so appending the noise group leaves
            // the result's own collection unchanged. Noise goes last and is then handled like any
            // other group, so its resources and nodes can still reach a route. The Optional from
            // BuildEntityFromRoutes is returned as it is.
            global::java.util.ArrayList l = new global::java.util.ArrayList(((global::java.util.Collection)e.Clusters())); ((global::java.util.List)l).add(e.Noise()); return BuildEntityFromRoutes(((global::java.util.List)l), o);
        }

        /// <summary>
        /// Called only through NodeMapper after NodeFilter has accepted the element, so the cast
        /// runs only on values already known to be INode.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
        private static global::com.draravan.jopt.member.unit.node.INode ToNode(global::com.draravan.jopt.util.cluster.Clusters.ICluster e)
        {
            return (global::com.draravan.jopt.member.unit.node.INode)e.GetElement();
        }

        /// <summary>
        /// Splits one group into its resources and its nodes and returns a Pair of a single
        /// resource and the node list, or an empty Optional. An element whose wrapped value is
        /// neither a resource nor a node is ignored. This includes a null value, because the type
        /// tests are false for null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
        private static global::java.util.Optional ResolveCluster(global::com.draravan.jopt.util.cluster.clustering.Cluster e)
        {
            // The element collection is streamed twice, once for each kind. An element whose value
            // implements both IResource and INode therefore appears in both lists.
            global::java.util.List list = ((global::java.util.List)((global::java.util.Collection)e.Elements()).stream().filter(((global::java.util.@function.Predicate)(global::java.util.@function.Predicate)new global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.ResourceFilter())).map(((global::java.util.@function.Function)(global::java.util.@function.Function)new global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.ResourceMapper())).collect(global::java.util.stream.Collectors.toList()));
            global::java.util.List list2 = ((global::java.util.List)((global::java.util.Collection)e.Elements()).stream().filter(((global::java.util.@function.Predicate)(global::java.util.@function.Predicate)new global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.NodeFilter())).map(((global::java.util.@function.Function)(global::java.util.@function.Function)new global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.NodeMapper())).collect(global::java.util.stream.Collectors.toList()));
            // The group has nothing usable. Its empty result is later removed by
            // PresentOptionalFilter, so the group gives no route.
            if (list.isEmpty() && list2.isEmpty())
            {
                return global::java.util.Optional.empty();
            }

            // The group has nodes but no resource, so a placeholder capacity resource is built
            // from the first node and the nodes can still be paired. Example: a noise group with
            // three nodes and no resource yields the new placeholder paired with those three
            // nodes.
            if (list.isEmpty() && !list2.isEmpty())
            {
                // The 13-hour duration and the 1200 km quantity are fixed values passed unchanged
                // to the placeholder's constructor.
                global::java.time.Duration duration = global::java.time.Duration.ofHours(((long)(13)));
                global::javax.measure.Quantity quantity = global::tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)global::java.lang.Double.valueOf(1200d)), global::tec.units.ri.unit.MetricPrefix.KILO(global::tec.units.ri.unit.Units.METRE));
                // The placeholder's single working-hours entry reuses the time window of the first
                // node's first duty-hours entry. This path therefore needs that node to have at
                // least one duty-hours entry.
                global::com.draravan.jopt.member.unit.hours.TimeWindow timeWindow = ((global::com.draravan.jopt.member.unit.hours.IDutyHours)((global::com.draravan.jopt.member.unit.IOptimizationElement)(global::com.draravan.jopt.member.unit.node.INode)list2.get(0)).getDutyHours().get(((int)(0)))).getTimeWindow();
                global::java.util.ArrayList l = new global::java.util.ArrayList(); ((global::java.util.List)l).add(new global::com.draravan.jopt.member.unit.hours.WorkingHours(timeWindow));
                // Latitude and longitude also come only from the first node, so the placeholder
                // sits at that node's position and the other nodes in the group have no effect on
                // it.
                double num = (double)((global::com.draravan.jopt.member.unit.IOptimizationElement)(global::com.draravan.jopt.member.unit.node.INode)list2.get(0)).getLatitude();
                double num2 = (double)((global::com.draravan.jopt.member.unit.IOptimizationElement)(global::com.draravan.jopt.member.unit.node.INode)list2.get(0)).getLongitude();
                // The two-millisecond pause runs before the current time is read for the
                // placeholder's id.
                try
                {
                    global::java.util.concurrent.TimeUnit.MILLISECONDS.sleep(((long)(2)));
                }
                catch (global::java.lang.InterruptedException ex)
                {
                    // An interruption during the pause is printed, and building the placeholder
                    // continues.
                    ex.printStackTrace();
                }
                // The type data initializer runs before each placeholder is constructed.
                global::com.draravan.jopt.member.unit.resource.CapacityResource.InitializeTypeData();
                // The id is the literal prefix followed by System.currentTimeMillis(); for
                // example, a reading of 1000 gives DummyRes1000.
                global::com.draravan.jopt.member.unit.resource.CapacityResource capacityResource = new global::com.draravan.jopt.member.unit.resource.CapacityResource(new global::java.lang.StringBuilder().append("DummyRes").append(global::java.lang.System.currentTimeMillis()).toString(), num, num2, duration, ((global::javax.measure.Quantity)quantity), ((global::java.util.List)l));
                ((global::com.draravan.jopt.member.unit.resource.IBasicResource)capacityResource).setCost(0f, 1f, 1f);
                // Adding the placeholder makes the resource list non-empty, so the shared code
                // below can read element 0 on both paths.
                list.add(capacityResource);
            }

            // Only the first resource is kept. If a group holds several resources, the others are
            // dropped and all of the group's nodes are paired with the first one. A group with
            // resources but no nodes produces a pair with an empty node list.
            global::com.draravan.jopt.member.unit.resource.IResource iResource = (global::com.draravan.jopt.member.unit.resource.IResource)list.get(((int)(0)));
            // The left side is the resource and the right side is the node list. PairLeftSelector
            // and PairRightSelector read them back as the map key and value.
            global::org.apache.commons.lang3.tuple.Pair pair = global::org.apache.commons.lang3.tuple.Pair.of(((global::com.draravan.jopt.member.unit.resource.IResource)iResource), ((global::java.util.List)list2));
            return global::java.util.Optional.of(((global::org.apache.commons.lang3.tuple.Pair)pair));
        }

        /// <summary>
        /// Used after OptionalValueMapper has unwrapped the Optional. It changes no value, only the
        /// static type seen by the pair selectors.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
        private static org.apache.commons.lang3.tuple.Pair ToPair(object e)
        {
            return (org.apache.commons.lang3.tuple.Pair)e;
        }

        /// <summary>
        /// Builds one entity from a list of groups. Each group resolves to a resource-and-nodes
        /// pair, the pairs become a map from resource to node list, and each resource then produces
        /// routes before the entity is assessed. The result is always a present Optional; when no
        /// group resolves, it holds an entity with no routes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute(@"<R:Ljava/lang/Object;>(Ljava/util/List<Lcom/draravan/jopt/util/cluster/clustering/a<Lcom/draravan/jopt/util/cluster/Clusters/ICluster<Lcom/draravan/jopt/member/unit/IOptimizationElement;TR;>;>;>;Ljava/util/Optional<Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;>;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public static global::java.util.Optional BuildEntityFromRoutes(global::java.util.List l, global::java.util.Optional o)
        {
            global::java.util.Optional optional = o;
            // The assessor's class setup runs before a default assessor is constructed. Because
            // orElse evaluates its argument first, a default assessor with a new property
            // provider, edge connector and unassigner is built even when o already holds an
            // assessor, and that default is then discarded.
            global::com.draravan.jopt.assessment.costassessor.EntityCostAssessor.InitializeClassState();
            global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor = (global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor)optional.orElse(new global::com.draravan.jopt.assessment.costassessor.EntityCostAssessor(((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)new global::com.draravan.jopt.framework.inputplausibility.properties.DefaultPropertyProvider()), ((global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector)new global::com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector()), ((global::com.draravan.jopt.member.unit.unassign.INodeUnassigner)new global::com.draravan.jopt.member.unit.unassign.NodeUnassigner())));
            // The pipeline resolves each group, drops empty results, unwraps, casts to Pair and
            // keys the result by resource. Collectors.toMap throws IllegalStateException on a
            // duplicate key, so two groups that resolve to the same resource stop the whole build.
            global::java.util.Map map = ((global::java.util.Map)((global::java.util.Collection)l).stream().map(((global::java.util.@function.Function)(global::java.util.@function.Function)new global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.ClusterResolver())).filter(((global::java.util.@function.Predicate)(global::java.util.@function.Predicate)new global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.PresentOptionalFilter())).map(((global::java.util.@function.Function)(global::java.util.@function.Function)new global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.OptionalValueMapper())).map(((global::java.util.@function.Function)(global::java.util.@function.Function)new global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.PairCastMapper())).collect(global::java.util.stream.Collectors.toMap(((global::java.util.@function.Function)(global::java.util.@function.Function)new global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.PairLeftSelector()), ((global::java.util.@function.Function)(global::java.util.@function.Function)new global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.PairRightSelector()))));
            global::com.draravan.jopt.member.bucket.entity.Entity entity = new global::com.draravan.jopt.member.bucket.entity.Entity();
            // Route ids count from 0 across all resources and duty-hours entries in map iteration
            // order. Collectors.toMap does not tie that order to the order of the groups in l.
            int num = ((int)(0));
            global::java.util.Iterator enumerator = map.keySet().iterator();
            while (true)
            {
                if (!enumerator.hasNext())
                {
                    break;
                }

                com.draravan.jopt.member.unit.resource.IResource iResource = (com.draravan.jopt.member.unit.resource.IResource)(global::com.draravan.jopt.member.unit.resource.IResource)enumerator.next();
                // Creates one route per duty-hours entry of the resource. A resource with no
                // entries gets no route, and its nodes are then not placed on any route.
                for (int i = ((int)(0)); i < ((com.draravan.jopt.member.unit.IOptimizationElement)iResource).getDutyHours().size(); i++)
                {
                    // Example: resources with two and three duty-hours entries give five routes
                    // with ids 0 to 4, and the first resource visited takes ids 0 and 1.
                    global::com.draravan.jopt.member.bucket.route.LogicEntityRoute logicEntityRoute = new global::com.draravan.jopt.member.bucket.route.LogicEntityRoute();
                    logicEntityRoute.setRouteId(num++);
                    // Each route starts and ends at the same resource. The call below also passes
                    // i, the index of the duty-hours entry that this iteration covers.
                    logicEntityRoute.setRouteStart(((com.draravan.jopt.member.unit.resource.IResource)iResource));
                    logicEntityRoute.setRouteTermination(((com.draravan.jopt.member.unit.resource.IResource)iResource));
                    logicEntityRoute.setCurrentVisitingResource(((com.draravan.jopt.member.unit.resource.IResource)iResource), i);
                    // Only the route for entry 0 receives the resource's nodes, and routes for
                    // later entries start empty. In the five-route example, ids 0 and 2 carry
                    // nodes.
                    if (i == (int)(0))
                    {
                        logicEntityRoute.addAllToOptimizableElements(((global::java.util.List)map.get(((global::com.draravan.jopt.member.unit.resource.IResource)iResource))));
                    }

                    entity.addRoute(((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)logicEntityRoute));
                }
            }

            // The entity is flagged as unassessed before the assessor runs on it with true as the
            // second argument. Nothing from the assess call is used; the entity itself is
            // returned.
            entity.setIsUnassessed(true);
            costAssessor.assess(((com.draravan.jopt.member.bucket.entity.IEntity)entity), true);
            return global::java.util.Optional.of(((global::com.draravan.jopt.member.bucket.entity.IEntity)entity));
        }

        /// <summary>
        /// Type test on the wrapped value, used by NodeFilter; a null value gives false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
        private static bool IsNode(global::com.draravan.jopt.util.cluster.Clusters.ICluster e)
        {
            return e.GetElement() is global::com.draravan.jopt.member.unit.node.INode;
        }

        /// <summary>
        /// Called only through ResourceMapper after ResourceFilter has accepted the element, so the
        /// cast meets only values that are IResource.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
        private static global::com.draravan.jopt.member.unit.resource.IResource ToResource(global::com.draravan.jopt.util.cluster.Clusters.ICluster e)
        {
            return (global::com.draravan.jopt.member.unit.resource.IResource)e.GetElement();
        }

        /// <summary>
        /// Type test used by ResourceFilter. It is independent of IsNode, so one element can pass
        /// both.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
        private static bool IsResource(global::com.draravan.jopt.util.cluster.Clusters.ICluster e)
        {
            return e.GetElement() is global::com.draravan.jopt.member.unit.resource.IResource;
        }

        /// <summary>
        /// Private, so no instance can be created outside the class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ClusterEntityFactory()
        :
            base()
        {
        }

        /// <summary>
        /// Function adapter for the first stage in BuildEntityFromRoutes. It casts each list
        /// element to Cluster and returns ResolveCluster's Optional, so an element of any other
        /// type fails the cast and stops the stream.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ClusterResolver : global::java.util.@function.Function
        {
            internal ClusterResolver()
            :
                base()
            {
            }

            public object apply(object e)
            {
                return (object)global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.ResolveCluster(((global::com.draravan.jopt.util.cluster.clustering.Cluster)e));
            }

            /// <summary>
            /// Composition is delegated to the Function interface's default behavior, as in each
            /// function adapter below.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function compose(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.compose(((global::java.util.@function.Function)this), e);
            }

            /// <summary>
            /// Delegates to the interface default, so chaining after this adapter behaves like a
            /// plain Function.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function andThen(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.andThen(((global::java.util.@function.Function)this), e);
            }
        }

        /// <summary>
        /// Keeps only groups that resolved to a pair. This lets OptionalValueMapper call get
        /// without meeting an empty Optional.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PresentOptionalFilter : global::java.util.@function.Predicate
        {
            internal PresentOptionalFilter()
            :
                base()
            {
            }

            public bool test(object e)
            {
                return ((global::java.util.Optional)e).isPresent();
            }

            /// <summary>
            /// The predicate combinators delegate to the Predicate interface defaults; this is the
            /// same in every predicate adapter here.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Predicate and(global::java.util.@function.Predicate e)
            {
                return global::java.util.@function.Predicate.__DefaultMethods.and(((global::java.util.@function.Predicate)this), e);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Predicate negate()
            {
                return global::java.util.@function.Predicate.__DefaultMethods.negate(((global::java.util.@function.Predicate)this));
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Predicate or(global::java.util.@function.Predicate e)
            {
                return global::java.util.@function.Predicate.__DefaultMethods.or(((global::java.util.@function.Predicate)this), e);
            }
        }

        /// <summary>
        /// Unwraps the pair from its Optional. Calling get on an empty Optional would throw
        /// NoSuchElementException, and the preceding filter rules that case out.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class OptionalValueMapper : global::java.util.@function.Function
        {
            internal OptionalValueMapper()
            :
                base()
            {
            }

            public object apply(object e)
            {
                return ((global::java.util.Optional)e).get();
            }

            /// <summary>
            /// Same delegation to the Function default as in ClusterResolver.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function compose(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.compose(((global::java.util.@function.Function)this), e);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function andThen(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.andThen(((global::java.util.@function.Function)this), e);
            }
        }

        /// <summary>
        /// Passes each value through ToPair, which only narrows its static type before the key and
        /// value selectors run.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PairCastMapper : global::java.util.@function.Function
        {
            internal PairCastMapper()
            :
                base()
            {
            }

            public object apply(object e)
            {
                return (object)global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.ToPair(e);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function compose(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.compose(((global::java.util.@function.Function)this), e);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function andThen(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.andThen(((global::java.util.@function.Function)this), e);
            }
        }

        /// <summary>
        /// Key function for toMap. The pair's left side, the resource, becomes the map key, so
        /// equality between resources decides whether two groups collide.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PairLeftSelector : global::java.util.@function.Function
        {
            internal PairLeftSelector()
            :
                base()
            {
            }

            public object apply(object e)
            {
                return (object)(global::com.draravan.jopt.member.unit.resource.IResource)((global::org.apache.commons.lang3.tuple.Pair)e).getLeft();
            }

            /// <summary>
            /// Default composition, unused by the pipeline itself.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function compose(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.compose(((global::java.util.@function.Function)this), e);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function andThen(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.andThen(((global::java.util.@function.Function)this), e);
            }
        }

        /// <summary>
        /// Value function for toMap. The node list from the pair's right side becomes the map
        /// value, which BuildEntityFromRoutes later hands to the first route of that resource.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PairRightSelector : global::java.util.@function.Function
        {
            internal PairRightSelector()
            :
                base()
            {
            }

            public object apply(object e)
            {
                return (object)(global::java.util.List)((global::org.apache.commons.lang3.tuple.Pair)e).getRight();
            }

            /// <summary>
            /// Default composition, as in the other function adapters.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function compose(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.compose(((global::java.util.@function.Function)this), e);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function andThen(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.andThen(((global::java.util.@function.Function)this), e);
            }
        }

        /// <summary>
        /// Predicate for the first stream in ResolveCluster. It accepts an element whose wrapped
        /// value is an IResource and works together with ResourceMapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceFilter : global::java.util.@function.Predicate
        {
            internal ResourceFilter()
            :
                base()
            {
            }

            public bool test(object e)
            {
                return global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.IsResource(((global::com.draravan.jopt.util.cluster.Clusters.ICluster)e));
            }

            /// <summary>
            /// Predicate combinators delegate to the interface defaults.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Predicate and(global::java.util.@function.Predicate e)
            {
                return global::java.util.@function.Predicate.__DefaultMethods.and(((global::java.util.@function.Predicate)this), e);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Predicate negate()
            {
                return global::java.util.@function.Predicate.__DefaultMethods.negate(((global::java.util.@function.Predicate)this));
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Predicate or(global::java.util.@function.Predicate e)
            {
                return global::java.util.@function.Predicate.__DefaultMethods.or(((global::java.util.@function.Predicate)this), e);
            }
        }

        /// <summary>
        /// Maps an accepted element to its wrapped IResource through ToResource; the resulting list
        /// feeds the first-resource choice in ResolveCluster.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResourceMapper : global::java.util.@function.Function
        {
            internal ResourceMapper()
            :
                base()
            {
            }

            public object apply(object e)
            {
                return (object)global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.ToResource(((global::com.draravan.jopt.util.cluster.Clusters.ICluster)e));
            }

            /// <summary>
            /// Default composition, unused by the pipeline itself.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function compose(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.compose(((global::java.util.@function.Function)this), e);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function andThen(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.andThen(((global::java.util.@function.Function)this), e);
            }
        }

        /// <summary>
        /// Predicate for the second stream in ResolveCluster. It accepts an element whose wrapped
        /// value is an INode and works together with NodeMapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeFilter : global::java.util.@function.Predicate
        {
            internal NodeFilter()
            :
                base()
            {
            }

            public bool test(object e)
            {
                return global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.IsNode(((global::com.draravan.jopt.util.cluster.Clusters.ICluster)e));
            }

            /// <summary>
            /// Predicate combinators delegate to the interface defaults.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Predicate and(global::java.util.@function.Predicate e)
            {
                return global::java.util.@function.Predicate.__DefaultMethods.and(((global::java.util.@function.Predicate)this), e);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Predicate negate()
            {
                return global::java.util.@function.Predicate.__DefaultMethods.negate(((global::java.util.@function.Predicate)this));
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Predicate or(global::java.util.@function.Predicate e)
            {
                return global::java.util.@function.Predicate.__DefaultMethods.or(((global::java.util.@function.Predicate)this), e);
            }
        }

        /// <summary>
        /// Maps an accepted element to its wrapped INode through ToNode; the resulting list becomes
        /// the right side of the pair and later a route's optimizable elements.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NodeMapper : global::java.util.@function.Function
        {
            internal NodeMapper()
            :
                base()
            {
            }

            public object apply(object e)
            {
                return (object)global::com.draravan.jopt.util.cluster.c.ClusterEntityFactory.ToNode(((global::com.draravan.jopt.util.cluster.Clusters.ICluster)e));
            }

            /// <summary>
            /// Default composition, as in the other function adapters.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function compose(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.compose(((global::java.util.@function.Function)this), e);
            }

            /// <summary>
            /// Default chaining delegated to the Function interface.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.@function.Function andThen(global::java.util.@function.Function e)
            {
                return global::java.util.@function.Function.__DefaultMethods.andThen(((global::java.util.@function.Function)this), e);
            }
        }
    }
}
