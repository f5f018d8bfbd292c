/*
 * Builds a starting entity by a clustered savings construction. prepareRun checks the single
 * source entity and clusters its elements around deputy resources. It then gives a new working
 * entity one empty route per resource duty-hours entry, drops pillars into it, and gives each
 * cluster a sorted list of positive savings and one single-node shuttle route per node. Each
 * performSingleStep advances every cluster's deputy once and grows the matching entity route by
 * merging shuttle routes onto its ends when the route filter accepts. settleRun repeats segment
 * reversal passes and hands leftover nodes and pillars to the unassigner. prepareRun must run
 * before the other two.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.draravan.jopt.revision.algorithm.greedy.Savings
{
    [SourceFile(null)]
    public class ParallelHybridSavingsAlgorithm : com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm
    {
        /// <summary>
        /// getTitle returns the same text as this constant.
        /// </summary>
        public const string AlgorithmTitle = "ParallelMultiDimensionalHybridSavingsAlgo";

        /// <summary>
        /// The single entity given to prepareRun. getDistinctEntityWorkingList returns it while no
        /// working entity exists, and settleRun arranges conditions on it.
        /// </summary>
        private com.draravan.jopt.member.bucket.entity.IEntity sourceEntity;

        /// <summary>
        /// The entity built by CreateEntity and then filled by the cluster steps.
        /// getCurrentBestEntity returns it, so it is null until prepareRun has run CreateEntity.
        /// </summary>
        private com.draravan.jopt.member.bucket.entity.IEntity workingEntity;

        /// <summary>
        /// Passed as the third argument of every SegmentReversal.IsAllowed call here: after each
        /// accepted append in ProcessCluster, and in each improvement pass.
        /// </summary>
        private const int TwoOptSegmentLength = 30;

        /// <summary>
        /// Resource elements taken from the clusterer by CollectResources. CreateEntity builds
        /// routes in this list's order, which fixes the route indices stored in
        /// resourceRouteIndices.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private java.util.List resources;

        /// <summary>
        /// Receives every INode of the source entity's arranger through CollectNode during
        /// prepareRun.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private java.util.List nodes;

        /// <summary>
        /// Clusters built from the source entity in prepareRun. Each step and settleRun walk them
        /// in this order.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
        private java.util.List clusters;

        /// <summary>
        /// Pillars of the source entity, which prepareRun tries to drop into the working entity.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
        private java.util.List pillars;

        /// <summary>
        /// Scores element pairs. The constructor sets it to a ratio-savings factory built from the
        /// cost assessor and its node connector.
        /// </summary>
        private com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidateFactory candidateFactory;

        /// <summary>
        /// Applied to the source entity at the end of settleRun.
        /// </summary>
        private com.draravan.jopt.framework.firstentitycreation.IEntityConditionArranger conditionArranger;

        /// <summary>
        /// Created in prepareRun from the assessor rather than in the constructor, so it is null
        /// before prepareRun. Every merge in BuildInitialRoute and ProcessCluster is kept only when
        /// this filter accepts the assessed route.
        /// </summary>
        private com.draravan.jopt.revision.algorithm.greedy.RouteFilters.IRouteFilter routeFilter;

        private int totalIterations;

        /// <summary>
        /// Maps each resource to the index of its first route in the working entity. CreateEntity
        /// adds a resource's routes contiguously, one per duty-hours entry, so ProcessCluster finds
        /// the route for a given hours index by adding that index to this value.
        /// </summary>
        [Signature("Ljava/util/Map<Lcom/draravan/jopt/member/unit/resource/IResource;Ljava/lang/Integer;>;")]
        private java.util.Map resourceRouteIndices;

        /// <summary>
        /// Elements the clusterer's assembler could not place. settleRun adds them to the left-over
        /// nodes handed to the unassigner.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private java.util.List unassignedElements;

        /// <summary>
        /// Pillars the dropper could not place. It stays empty when all were dropped and is later
        /// handed to the unassigner.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
        private java.util.List nonDroppedPillars;

        /// <summary>
        /// Set once every cluster reports no further deputy step. After that, performSingleStep
        /// does nothing.
        /// </summary>
        private bool finished;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static org.apache.logging.log4j.Logger logger;

        /// <summary>
        /// Runs the base class static setup before the logger is created.
        /// </summary>
        static ParallelHybridSavingsAlgorithm()
        {
            com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.InitializeStatics();
            logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm>.Value);
        }

        /// <summary>
        /// Has no body. Because the class has an explicit static constructor, the runtime runs that
        /// constructor before the first call to any static method, so calling this guarantees the
        /// logger is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureStaticInitialized()
        {
        }

        private com.draravan.jopt.member.bucket.entity.IEntity GetSourceEntity()
        {
            return sourceEntity;
        }

        /// <summary>
        /// Gives each node of the cluster its own route holding only that node, starting and ending
        /// at the deputy's resource, and records it in the cluster's node-to-route map. These
        /// single-node routes are the pieces later merged into entity routes. A node still mapped
        /// here at settleRun was never merged and counts as left over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateShuttleRoutes(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            java.util.Iterator iterator = cluster.getNodes().iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                com.draravan.jopt.member.unit.IOptimizationElement element = (com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
                com.draravan.jopt.member.bucket.route.LogicEntityRoute route = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(cluster.getDeputyResource().GetResource());
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteTermination(cluster.getDeputyResource().GetResource());
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).addOptimizableElement(element);
                // put replaces any earlier entry, so a node listed twice in the cluster keeps only
                // its last route.
                cluster.getNode2route().put(element, route);
            }
        }

        /// <summary>
        /// Returns the working entity's route at routeIndex, seeding it from the cluster's savings
        /// when it is empty. A route that already holds optimizable elements, non-optimizable
        /// elements or pillars is returned untouched. Otherwise the savings are scanned in sorted
        /// order for the first pair whose nodes end and start two different shuttle routes and
        /// whose merge passes the filter; that merge is copied into the entity route. If no pair
        /// qualifies, the route stays empty, and ProcessCluster detects this by its optimizable
        /// element count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private com.draravan.jopt.member.bucket.route.ILogicEntityRoute BuildInitialRoute(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, com.draravan.jopt.member.unit.resource.IResource resource, int workingHoursIndex, int routeIndex)
        {
            int merged = 0;
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = GetWorkingEntity().getRoute(routeIndex);
            if (!route.getRouteOptimizableElements().isEmpty() || !route.getRouteNoneOptimizableElements().isEmpty() || !route.getRoutePillars().isEmpty())
            {
                return route;
            }

            // Holds the saving of the current pass. The loop breaks right after a successful
            // merge, so whenever merged is set this names the merged saving.
            com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate lastSaving = null;
            java.util.Iterator savingsIterator = cluster.getSavings().iterator();
            while (true)
            {
                if (!savingsIterator.hasNext())
                {
                    break;
                }
                com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving = (com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)savingsIterator.next();
                lastSaving = saving;
                com.draravan.jopt.member.unit.IOptimizationElement first = saving.GetElement();
                com.draravan.jopt.member.unit.IOptimizationElement second = saving.GetSecondElement();
                if (!object.ReferenceEquals(first, second))
                {
                    com.draravan.jopt.member.bucket.route.ILogicEntityRoute firstRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)cluster.getNode2route().get(first);
                    com.draravan.jopt.member.bucket.route.ILogicEntityRoute secondRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)cluster.getNode2route().get(second);
                    // A missing entry means that node was already merged out of its shuttle route,
                    // so the pair is skipped.
                    if (firstRoute != null && secondRoute != null)
                    {
                        // Both shuttle routes are bound to the deputy's current resource and hours
                        // before assessment, so the merge is judged for that resource. This
                        // binding stays even when the merge is rejected.
                        firstRoute.setCurrentVisitingResource(resource, workingHoursIndex);
                        secondRoute.setCurrentVisitingResource(resource, workingHoursIndex);
                        if (!object.ReferenceEquals(firstRoute, secondRoute))
                        {
                            // The pair must join end to start: first must close its route and
                            // second must open the other one, so merging keeps both routes'
                            // element orders.
                            int isLast = firstRoute.isLastOptimizableElementInRoute(first) ? 1 : 0;
                            int isFirst = secondRoute.isFirstOptimizableElementInRoute(second) ? 1 : 0;
                            if (isLast != 0 && isFirst != 0)
                            {
                                // Passing true takes the resource from secondRoute, which was just
                                // bound above. Start and termination also come from that shuttle
                                // route, but the copy below drops them and keeps the entity
                                // route's own.
                                com.draravan.jopt.member.bucket.route.ILogicEntityRoute mergedRoute = MergeRoutes(firstRoute, secondRoute, true);
                                getAssessor().assessRouteIgnoreEntity(mergedRoute);
                                int accepted = routeFilter.Accepts(mergedRoute) ? 1 : 0;
                                // Marks the temporary merged route as unassessed after its filter
                                // check; only its elements are carried on.
                                mergedRoute.setIsUnassessed(true);
                                if (accepted != 0)
                                {
                                    // Removing both nodes from the map makes later savings that
                                    // name either node skip, since their lookups return null.
                                    cluster.getNode2route().remove(first);
                                    cluster.getNode2route().remove(second);
                                    CopyRouteInto(mergedRoute, route, true);
                                    merged = 1;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // The used saving is removed after the loop, so the savings list is not changed while
            // its iterator is open.
            if (merged != 0)
            {
                cluster.getSavings().remove(lastSaving);
            }

            return route;
        }

        /// <summary>
        /// Removes a used saving from the cluster's list. It also removes the first entry equal to
        /// saving.Clone(), when that clone is not null. What this second removal matches depends on
        /// the candidate's Clone and equality.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void RemoveSaving(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            cluster.getSavings().remove(saving);
            com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate counterpart = saving.Clone();
            if (counterpart != null)
            {
                cluster.getSavings().remove(counterpart);
            }
        }

        private void SetSourceEntity(com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            sourceEntity = entity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AddRoute(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            entity.addRoute(route);
        }

        /// <summary>
        /// Runs one reversal pass over every route of the entity, in index order on a sequential
        /// stream, and returns how many IsAllowed calls returned true. Improve2Opt repeats these
        /// passes until this count is zero. An entity with no routes returns 0 without building a
        /// stream. Example: with four routes where only routes 1 and 3 return true, the result is
        /// 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int ImproveRoutes(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.revision.@operator.a.SegmentReversal reversal)
        {
            int routeCount = ie.getRouteCount();
            if (routeCount > 0)
            {
                java.util.List improved = (java.util.List)java.util.stream.IntStream.range(0, routeCount).mapToObj(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.RouteAssessmentFunction(reversal, ie)).filter(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.TruePredicate()).collect(java.util.stream.Collectors.toList());
                return improved.size();
            }

            return 0;
        }

        /// <summary>
        /// Replaces the target's element lists with the source's, appending non-optimizable
        /// elements and then optimizable ones. The target's optional optimizable list is cleared
        /// but not refilled, and pillars are neither cleared nor copied. With keepTargetResource
        /// true, as every caller here passes, the target keeps its own resource, hours index, start
        /// and termination.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyRouteInto(com.draravan.jopt.member.bucket.route.ILogicEntityRoute source, com.draravan.jopt.member.bucket.route.ILogicEntityRoute target, bool keepTargetResource)
        {
            int keepResource = keepTargetResource ? 1 : 0;
            target.clearNoneOptimizableElements();
            target.clearOptimizableElements();
            target.clearOptionalOptimizableElements();
            if (keepResource == 0)
            {
                target.setCurrentVisitingResource(source.getCurrentVisitingResource(), source.getCurrentVisitingResourceWorkingHoursIndex());
                target.setRouteStart(source.getRouteStart());
                target.setRouteTermination(source.getRouteTermination());
            }

            target.addAllToNoneOptimizableElements(source.getRouteNoneOptimizableElements());
            target.addAllToOptimizableElements(source.getRouteOptimizableElements());
        }

        /// <summary>
        /// Adds the element to nodes only when it is an INode; anything else is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private void CollectNode(com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            if (element is com.draravan.jopt.member.unit.node.INode)
            {
                nodes.add((com.draravan.jopt.member.unit.node.INode)element);
            }
        }

        /// <summary>
        /// Scores the pair in each direction that the feasibility test allows, scoring against the
        /// deputy's resource. A candidate is added to the cluster's savings only when its score is
        /// above zero, so a pair may yield zero, one or two entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private void CalculateSavings(com.draravan.jopt.member.unit.IOptimizationElement first, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, com.draravan.jopt.member.unit.IOptimizationElement second)
        {
            int forwardAdded = 0;
            int backwardAdded = 0;
            com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate forward = null;
            com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate backward = null;
            if (IsSavingFeasible(first, second, cluster))
            {
                forward = GetCandidateFactory().CreateCandidate(first, second, cluster.getDeputyResource().GetResource());
                if (forward.GetScore() > 0f)
                {
                    cluster.addSavings(forward);
                    forwardAdded = 1;
                }
            }

            if (IsSavingFeasible(second, first, cluster))
            {
                backward = GetCandidateFactory().CreateCandidate(second, first, cluster.getDeputyResource().GetResource());
                if (backward.GetScore() > 0f)
                {
                    backwardAdded = 1;
                    cluster.addSavings(backward);
                }
            }

            // When both directions were added, the two candidates are joined by CopyFrom calls:
            // backward into forward first, then forward into backward.
            if (forwardAdded != 0 && backwardAdded != 0)
            {
                forward.CopyFrom(backward);
                backward.CopyFrom(forward);
            }
        }

        /// <summary>
        /// Rejects a pair when both are the same element, when their overall duty spans do not
        /// strictly overlap, or when they lie more than twice the cluster radius apart. A span runs
        /// from the begin of the first duty-hours window to the end of the last, so each element
        /// needs at least one window. Example: spans 08:00–12:00 and 12:00–16:00 only touch, so the
        /// first time test rejects them. With a radius of 5, a distance of 10 passes and 10.1
        /// fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsSavingFeasible(com.draravan.jopt.member.unit.IOptimizationElement from, com.draravan.jopt.member.unit.IOptimizationElement to, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            // Reference identity, so the self pairs that CalculateClusterSavings produces are
            // dropped here.
            if (object.ReferenceEquals(from, to))
            {
                return false;
            }

            // Only the first and last duty-hours entries are read; windows in between do not
            // affect the test.
            com.draravan.jopt.member.unit.hours.IDutyHours fromFirstHours = (com.draravan.jopt.member.unit.hours.IDutyHours)from.getDutyHours().get(0);
            com.draravan.jopt.member.unit.hours.IDutyHours toFirstHours = (com.draravan.jopt.member.unit.hours.IDutyHours)to.getDutyHours().get(0);
            com.draravan.jopt.member.unit.hours.IDutyHours fromLastHours = (com.draravan.jopt.member.unit.hours.IDutyHours)from.getDutyHours().get(from.getDutyHours().size() - 1);
            com.draravan.jopt.member.unit.hours.IDutyHours toLastHours = (com.draravan.jopt.member.unit.hours.IDutyHours)to.getDutyHours().get(to.getDutyHours().size() - 1);
            if (fromLastHours.getTimeWindow().getHoursEndInMillis() <= toFirstHours.getTimeWindow().getHoursBeginInMillis())
            {
                return false;
            }

            if (toLastHours.getTimeWindow().getHoursEndInMillis() <= fromFirstHours.getTimeWindow().getHoursBeginInMillis())
            {
                return false;
            }

            // Flat-earth distance between the two elements compared with twice the radius of the
            // cluster's global node COG.
            if (com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarth(from, to) > cluster.getGlobalNodeClusterCOG().GetRadius() * 2.0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Boxes the result of one IsAllowed call on a route so the stream in ImproveRoutes can
        /// filter it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static java.lang.Boolean TryImproveRoute(com.draravan.jopt.revision.@operator.a.SegmentReversal reversal, com.draravan.jopt.member.bucket.entity.IEntity entity, int routeIndex)
        {
            return java.lang.Boolean.valueOf(reversal.IsAllowed(entity, routeIndex, TwoOptSegmentLength));
        }

        /// <summary>
        /// Unboxes a flag. TruePredicate uses it to keep only true results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsTrue(java.lang.Boolean value)
        {
            return value.booleanValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
        private void CreateEntity(java.util.List resourceElements)
        {
            // Builds a new entity holding one empty route per duty-hours entry for each resource,
            // in list order, then records each resource's first route index. Example: resource A
            // with two entries and B with three give routes 0–1 for A and 2–4 for B, so the map
            // holds A→0 and B→2. A resource with no duty hours adds no routes and gets no entry.
            // The result replaces the working entity.
            com.draravan.jopt.member.bucket.entity.Entity entity = new com.draravan.jopt.member.bucket.entity.Entity();
            ((java.util.Collection)resourceElements).stream().map(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.ElementDutyRouteMapper()).flatMap(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.RouteStreamMapper()).forEach(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.EntityRouteAdder(entity));
            int routeIndex = 0;
            while (true)
            {
                if (routeIndex >= entity.getRouteCount())
                {
                    break;
                }
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(routeIndex);
                // containsKey keeps the first index seen for a resource; without it, later routes
                // of the same resource would overwrite it with their own index.
                if (!resourceRouteIndices.containsKey(route.getCurrentVisitingResource()))
                {
                    resourceRouteIndices.put(route.getCurrentVisitingResource(), java.lang.Integer.valueOf(routeIndex));
                }

                routeIndex++;
            }

            // Replacing the working entity also changes what getCurrentBestEntity and
            // getDistinctEntityWorkingList return.
            SetWorkingEntity((com.draravan.jopt.member.bucket.entity.IEntity)entity);
        }

        /// <summary>
        /// Adds every node still keyed in the cluster's node-to-route map to the shared set; these
        /// are the nodes never merged out of their shuttle routes. The set drops duplicates across
        /// clusters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void CollectLeftOverNodes(java.util.Set leftOverNodes, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            logger.debug("Initial number of nodes in cluster: " + cluster.getNodes().size());
            logger.debug("Number of left nodes in cluster: " + cluster.getNode2route().keySet().size());
            leftOverNodes.addAll(cluster.getNode2route().keySet());
        }

        /// <summary>
        /// Repeats ImproveRoutes on the working entity until a pass reports no true result or 10000
        /// passes have run. If an unassign manager exists, it then hands the left-over nodes to it,
        /// and the left-over pillars too when there are any, each time with a one-entry list
        /// holding the current best entity. Each call gets fresh list copies rather than the
        /// caller's set and list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
        public virtual void Improve2Opt(java.util.Set leftOverNodes, java.util.List leftOverPillars)
        {
            logger.debug("Performing 2Opt to improve constructed routes.");
            com.draravan.jopt.revision.@operator.a.SegmentReversal reversal = new com.draravan.jopt.revision.@operator.a.SegmentReversal(getAssessor());
            // Caps the passes, so routes whose IsAllowed calls keep returning true cannot loop
            // forever.
            int maxSteps = 10000;
            int step = 0;
            while (true)
            {
                if (step >= maxSteps)
                {
                    break;
                }
                logger.debug("Improving routes: Step " + step + " from " + maxSteps);
                int improved = ImproveRoutes(GetWorkingEntity(), reversal);
                logger.debug("Improved routes " + improved);
                if (improved == 0)
                {
                    break;
                }

                step++;
            }

            // Both the optimization and its unassign manager must exist; otherwise the left-over
            // nodes and pillars are not handed on at all.
            if (getOptimization() != null && getOptimization().getUnassignNodeManager() != null)
            {
                logger.debug("Unassining nodes");
                com.draravan.jopt.member.unit.unassign.INodeUnassigner nodeUnassigner = getOptimization().getUnassignNodeManager();
                nodeUnassigner.unassignNodes(new java.util.ArrayList(java.util.Collections.singletonList(getCurrentBestEntity())), new java.util.ArrayList(leftOverNodes));
                // Pillars go in a second call, made only when some were left over.
                if (!leftOverPillars.isEmpty())
                {
                    com.draravan.jopt.member.unit.unassign.INodeUnassigner pillarUnassigner = getOptimization().getUnassignNodeManager();
                    pillarUnassigner.unassignNodes(new java.util.ArrayList(java.util.Collections.singletonList(getCurrentBestEntity())), new java.util.ArrayList(leftOverPillars));
                }
            }
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        private java.util.List GetResources()
        {
            return resources;
        }

        /// <summary>
        /// Scores every unordered pair of cluster nodes once, in both directions, then sorts the
        /// cluster's savings by SavingsEdge.SavingsOrder. For the node at position i, the inner
        /// pass covers positions i to the end, so it includes the node itself, which
        /// IsSavingFeasible rejects. Example: three nodes give the pairs
        /// (0,0),(0,1),(0,2),(1,1),(1,2),(2,2). The three self pairs drop out, leaving at most six
        /// directed candidates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateClusterSavings(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            int startIndex = 0;
            java.util.List clusterNodes = cluster.getNodes();
            int clusterSize = clusterNodes.size();
            logger.debug("Calculate individual cluster savings. Cluster size: " + clusterSize);
            java.util.Iterator iterator = clusterNodes.iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                com.draravan.jopt.member.unit.IOptimizationElement element = (com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
                ((java.lang.Iterable)clusterNodes.subList(startIndex, clusterSize)).forEach(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.ElementSavingsCalculator(this, element, cluster));
                // startIndex tracks the iterator's position, so each subList begins at the current
                // node.
                startIndex++;
            }

            // BuildInitialRoute and ProcessCluster visit savings in this order, so the sort
            // decides which merges are tried first.
            java.util.Collections.sort(cluster.getSavings(), com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.SavingsEdge.SavingsOrder);
            logger.debug("Done calculate individual cluster savings...");
        }

        private void SetWorkingEntity(com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            workingEntity = entity;
        }

        /// <summary>
        /// The new route takes its resource, hours index, start and termination from one input,
        /// chosen by useSecondResource. Element lists are added with `first`'s elements before
        /// `second`'s, non-optimizable and optimizable alike. Neither input route is modified.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private com.draravan.jopt.member.bucket.route.ILogicEntityRoute MergeRoutes(com.draravan.jopt.member.bucket.route.ILogicEntityRoute first, com.draravan.jopt.member.bucket.route.ILogicEntityRoute second, bool useSecondResource)
        {
            int fromSecond = useSecondResource ? 1 : 0;
            // Every caller sets the flag so that the chosen route is the one just bound to the
            // deputy's current resource and hours. Its start and termination are later replaced by
            // the entity route's own in CopyRouteInto.
            com.draravan.jopt.member.bucket.route.LogicEntityRoute merged = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
            if (fromSecond != 0)
            {
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)merged).setCurrentVisitingResource(second.getCurrentVisitingResource(), second.getCurrentVisitingResourceWorkingHoursIndex());
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)merged).setRouteStart(second.getRouteStart());
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)merged).setRouteTermination(second.getRouteTermination());
            }
            else
            {
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)merged).setCurrentVisitingResource(first.getCurrentVisitingResource(), first.getCurrentVisitingResourceWorkingHoursIndex());
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)merged).setRouteStart(first.getRouteStart());
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)merged).setRouteTermination(first.getRouteTermination());
            }

            ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)merged).addAllToNoneOptimizableElements(first.getRouteNoneOptimizableElements());
            ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)merged).addAllToNoneOptimizableElements(second.getRouteNoneOptimizableElements());
            ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)merged).addAllToOptimizableElements(first.getRouteOptimizableElements());
            ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)merged).addAllToOptimizableElements(second.getRouteOptimizableElements());
            return merged;
        }

        /// <summary>
        /// Adds the element to resources only when it is an IResource; other elements are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private void CollectResource(com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            if (element is com.draravan.jopt.member.unit.resource.IResource)
            {
                resources.add((com.draravan.jopt.member.unit.resource.IResource)element);
            }
        }

        /// <summary>
        /// Returns true exactly when the boxed flag is false. SuccessPredicate uses it to test
        /// whether a cluster reported no further deputy step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsFalse(java.lang.Boolean value)
        {
            return ((value.booleanValue() ? 0 : 1) == 0) ? false : true;
        }

        /// <summary>
        /// Passes each element through NodeAddConsumer to CollectResource, so only IResource
        /// elements reach the resources list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
        private void CollectResources(java.util.List elements)
        {
            ((java.lang.Iterable)elements).forEach(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.NodeAddConsumer(this));
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
        private java.util.List GetPillars()
        {
            return pillars;
        }

        /// <summary>
        /// Advances the cluster's deputy to its next resource and hours, then grows that resource's
        /// entity route from the cluster's shuttle routes. Returns false once the deputy has no
        /// next step, and true otherwise. After BuildInitialRoute seeds the route, one pass over
        /// the savings prepends a shuttle route whose saving ends at the route's first node, or
        /// appends one whose saving starts at its last node. Each merge is kept only when the
        /// filter accepts it. Merged nodes leave the node-to-route map, and used savings are
        /// removed after the pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ProcessCluster(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            int hasNext = cluster.getDeputyResource().MoveNext() ? 1 : 0;
            if (hasNext == 0)
            {
                return false;
            }

            com.draravan.jopt.revision.@operator.a.SegmentReversal reversal = new com.draravan.jopt.revision.@operator.a.SegmentReversal(getAssessor());
            // Savings accepted in the pass are collected here and removed afterwards, so the
            // savings list is not changed while it is being iterated.
            java.util.ArrayList usedSavings = new java.util.ArrayList();
            com.draravan.jopt.member.unit.resource.IResource resource = cluster.getDeputyResource().GetVisitingResource();
            int workingHoursIndex = cluster.getDeputyResource().GetWorkingHoursIndex();
            // Unboxes the first route index stored by CreateEntity. The visiting resource must
            // have an entry there, which it only gets if it has at least one duty-hours entry.
            int firstRouteIndex = ((java.lang.Integer)resourceRouteIndices.get(resource)).intValue();
            // Example: a resource whose routes start at index 5, visited with hours index 2, uses
            // route 7.
            int routeIndex = firstRouteIndex + workingHoursIndex;
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = BuildInitialRoute(cluster, resource, workingHoursIndex, routeIndex);
            // An empty seed route means no saving could start one, so the pass is skipped, but the
            // step still returns true.
            if (route.getRouteOptimizableElementCount() > 0)
            {
                java.util.Iterator savingsIterator = cluster.getSavings().iterator();
                while (true)
                {
                    if (!savingsIterator.hasNext())
                    {
                        break;
                    }
                    com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving = (com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)savingsIterator.next();
                    com.draravan.jopt.member.unit.IOptimizationElement first = saving.GetElement();
                    com.draravan.jopt.member.unit.IOptimizationElement second = saving.GetSecondElement();
                    if (!object.ReferenceEquals(first, second))
                    {
                        com.draravan.jopt.member.bucket.route.ILogicEntityRoute firstRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)cluster.getNode2route().get(first);
                        com.draravan.jopt.member.bucket.route.ILogicEntityRoute secondRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)cluster.getNode2route().get(second);
                        com.draravan.jopt.member.bucket.route.ILogicEntityRoute mergedRoute;
                        int accepted;
                        // Prepend case: first's shuttle route still exists and the saving's second
                        // node currently opens the entity route, so first's route is placed ahead
                        // of it. A route may grow at both ends within one pass, and later savings
                        // see the route as already changed by earlier merges.
                        if (firstRoute != null && route.isFirstOptimizableElementInRoute(second))
                        {
                            firstRoute.setCurrentVisitingResource(resource, workingHoursIndex);
                            // Passing false takes the resource from firstRoute, the route just
                            // bound to the deputy's resource and hours.
                            mergedRoute = MergeRoutes(firstRoute, route, false);
                            getAssessor().assessRouteIgnoreEntity(mergedRoute);
                            accepted = routeFilter.Accepts(mergedRoute) ? 1 : 0;
                            if (accepted != 0)
                            {
                                usedSavings.add(saving);
                                CopyRouteInto(mergedRoute, route, true);
                                cluster.getNode2route().remove(first);
                            }
                        }
                        else if (secondRoute != null && route.isLastOptimizableElementInRoute(first))
                        {
                            // Append case: the saving's first node closes the entity route and
                            // second's shuttle route still exists, so that route is placed after
                            // it. The merge call below passes true, which takes the resource from
                            // secondRoute, bound here.
                            secondRoute.setCurrentVisitingResource(resource, workingHoursIndex);
                            mergedRoute = MergeRoutes(route, secondRoute, true);
                            getAssessor().assessRouteIgnoreEntity(mergedRoute);
                            accepted = routeFilter.Accepts(mergedRoute) ? 1 : 0;
                            mergedRoute.setIsUnassessed(true);
                            if (accepted != 0)
                            {
                                usedSavings.add(saving);
                                CopyRouteInto(mergedRoute, route, true);
                                cluster.getNode2route().remove(second);
                                // After each accepted append, a reversal IsAllowed call runs on
                                // the updated entity route. The pass continues whatever it
                                // returns.
                                reversal.IsAllowed(GetWorkingEntity(), routeIndex, TwoOptSegmentLength);
                            }
                        }
                    }
                }
            }

            ((java.lang.Iterable)usedSavings).forEach(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.SavingRemover(cluster));
            return true;
        }

        /// <summary>
        /// Creates one empty route per duty-hours entry of a resource element. Each route is bound
        /// to that element with the entry's index and starts and ends at the element itself. The
        /// element is cast to IResource, so only resources may be passed. An element with no duty
        /// hours yields an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static java.util.List CreateResourceRoutes(com.draravan.jopt.member.unit.IOptimizationElement element)
        {
            java.util.ArrayList routes = new java.util.ArrayList();
            int hoursIndex = 0;
            while (true)
            {
                if (hoursIndex >= element.getDutyHours().size())
                {
                    break;
                }
                com.draravan.jopt.member.bucket.route.LogicEntityRoute route = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setCurrentVisitingResource((com.draravan.jopt.member.unit.resource.IResource)element, hoursIndex);
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(element);
                ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteTermination(element);
                routes.add(route);
                hoursIndex++;
            }

            return routes;
        }

        /// <summary>
        /// Passes each element to CollectNode, so only INode elements reach the nodes list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
        private void CollectNodes(java.util.List elements)
        {
            ((java.lang.Iterable)elements).forEach(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.NodeCollectorConsumer(this));
        }

        private com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidateFactory GetCandidateFactory()
        {
            return this.candidateFactory;
        }

        /// <summary>
        /// Logs the number of nodes in one cluster at debug level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void LogClusterCount(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            logger.debug("Current Cluster count: " + cluster.getNodes().size());
        }

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
        private void SetPillars(java.util.List pillarList)
        {
            pillars = pillarList;
        }

        private com.draravan.jopt.member.bucket.entity.IEntity GetWorkingEntity()
        {
            return workingEntity;
        }

        /// <summary>
        /// Pairs a cluster's resources list with its nodes list, with the resources on the left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static org.apache.commons.lang3.tuple.Pair ToResourceNodePair(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            return org.apache.commons.lang3.tuple.Pair.of(cluster.getResources(), cluster.getNodes());
        }

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;)V")]
        private void SetClusters(java.util.List clusterList)
        {
            this.clusters = clusterList;
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
        private java.util.List GetClusters()
        {
            return this.clusters;
        }

        /// <summary>
        /// Returns the working entity, so the result is null until prepareRun has built it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override com.draravan.jopt.member.bucket.entity.IEntity getCurrentBestEntity()
        {
            return GetWorkingEntity();
        }

        /// <summary>
        /// Returns a one-entry list holding the working entity, or the source entity when no
        /// working entity exists yet. Before prepareRun, that entry is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override java.util.List getDistinctEntityWorkingList()
        {
            java.util.ArrayList entities = new java.util.ArrayList();
            if (GetWorkingEntity() != null)
            {
                entities.add(GetWorkingEntity());
            }
            else
            {
                entities.add(GetSourceEntity());
            }

            return entities;
        }

        /// <summary>
        /// Sets up empty collections, the condition arranger and a ratio-savings candidate factory
        /// from the assessor. routeFilter and resourceRouteIndices stay null until prepareRun
        /// assigns them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParallelHybridSavingsAlgorithm(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io) : base(ieca, io)
        {
            {
                resources = new java.util.ArrayList();
                nodes = new java.util.ArrayList();
                clusters = new java.util.ArrayList();
                pillars = new java.util.ArrayList();
                conditionArranger = new com.draravan.jopt.framework.firstentitycreation.EntityConditionArranger();
                unassignedElements = new java.util.ArrayList();
                nonDroppedPillars = new java.util.ArrayList();
                finished = false;
                candidateFactory = new com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.RatioSavings(ieca, ieca.getNodeConnector());
            }
        }

        public override string getTitle()
        {
            return "ParallelMultiDimensionalHybridSavingsAlgo";
        }

        /// <summary>
        /// Clusters the given node and resource sets with a resource clusterer and returns, for
        /// each cluster in order, a pair of its resources and nodes. Throws IllegalStateException
        /// when no property provider is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;)Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;>;")]
        private static java.util.List ClusterElements(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, java.util.Set nodeSet, java.util.Set resourceSet)
        {
            if (propertyProvider == null)
            {
                throw new java.lang.IllegalStateException("PropertyProvider cannot be null");
            }

            com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer clusterer = new com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer(propertyProvider);
            java.util.List builtClusters = clusterer.BuildFromSets(costAssessor, nodeSet, resourceSet);
            return (java.util.List)((java.util.Collection)builtClusters).stream().map(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.ClusterPairMapper()).collect(java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// Validates the input and builds all per-run state in the order the later steps rely on.
        /// The working entity and its resource index map are built before pillars are dropped into
        /// it. Savings and shuttle routes exist before the first performSingleStep. Exactly one
        /// source entity with a non-null entity arranger is accepted; an empty, null or longer list
        /// throws IllegalArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
        public override void prepareRun(java.util.List l)
        {
            // The filter is created before validation, so it is replaced on every call, even one
            // that then throws.
            routeFilter = new com.draravan.jopt.revision.algorithm.greedy.RouteFilters.RouteViolationFilter(getAssessor());
            logger.debug("Preparing run of " + java.lang.Object.instancehelper_getClass(this).getSimpleName());
            if (l == null || l.isEmpty())
            {
                throw new java.lang.IllegalArgumentException("Entities can not be empty or null.");
            }

            if (l.size() > 1)
            {
                throw new java.lang.IllegalArgumentException("Only one entity can be used as soure at a time.");
            }

            if (((com.draravan.jopt.member.bucket.entity.IEntity)l.get(0)).getEntityArranger() == null)
            {
                throw new java.lang.IllegalArgumentException("Underlying EntityArranger can not be null.");
            }

            com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer clusterer;
            // Without an optimization, the clusterer falls back to a default property provider.
            if (getOptimization() != null)
            {
                clusterer = new com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer(getOptimization().getPropertyProvider());
            }
            else
            {
                clusterer = new com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer(new com.draravan.jopt.framework.inputplausibility.properties.DefaultPropertyProvider());
            }

            SetSourceEntity((com.draravan.jopt.member.bucket.entity.IEntity)l.get(0));
            logger.debug("Analyizing problem set...");
            // Clusters are built from the source entity with the run's assessor. Each cluster
            // supplies the deputy resource, nodes, savings list and node-to-route map used by the
            // later steps.
            SetClusters(clusterer.BuildClusters(getAssessor(), GetSourceEntity()));
            logger.debug("Picker found " + GetClusters().size() + " clusters");
            ((java.lang.Iterable)GetClusters()).forEach(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.ClusterCountLogger());
            // Replaces the unassigned list with the assembler's only when it is non-empty;
            // otherwise the constructor's empty list stays.
            if (!clusterer.Assembler().GetUnassignedElements().isEmpty())
            {
                logger.debug("Picker found " + clusterer.Assembler().GetUnassignedElements().size() + " elements that were not assigned. This elemets will be added to unassigner.");
                unassignedElements = clusterer.Assembler().GetUnassignedElements();
            }

            logger.debug("Creating entity...");
            // Copies are passed, so the collectors iterate over snapshots rather than the
            // arranger's or clusterer's own collections.
            CollectNodes(new java.util.ArrayList(GetSourceEntity().getEntityArranger().getNodesSet()));
            CollectResources(new java.util.ArrayList(clusterer.GetResources()));
            SetPillars(new java.util.ArrayList(GetSourceEntity().getEntityArranger().getPillars()));
            // Created here and filled by CreateEntity on the next line. It is sized to the
            // resource count, since each resource has at most one entry.
            resourceRouteIndices = new java.util.HashMap(GetResources().size());
            CreateEntity(GetResources());
            // Pillars are dropped into the new, still empty resource routes before any cluster
            // step adds nodes. BuildInitialRoute then treats a route holding pillars as already
            // started and does not seed it from savings.
            if (!GetPillars().isEmpty())
            {
                logger.debug("Dropping pillars...");
                com.draravan.jopt.framework.firstentitycreation.PillarDroper pillarDropper = new com.draravan.jopt.framework.firstentitycreation.PillarDroper();
                int allDropped = pillarDropper.dropPillars(GetWorkingEntity(), GetPillars(), getAssessor(), com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.builder().build()) ? 1 : 0;
                // When the dropper reports that not every pillar was placed, the ones missing from
                // the working entity are kept for the unassigner in settleRun.
                if (allDropped == 0)
                {
                    logger.debug("Not all pillars were dropped...");
                    nonDroppedPillars = com.draravan.jopt.framework.firstentitycreation.PillarDroper.getNonDroppedPillars(GetWorkingEntity(), GetPillars());
                    logger.debug("Non-dropped pillars: " + (object)nonDroppedPillars);
                }
            }

            // Savings for each cluster are computed and sorted before any shuttle route exists.
            // They use the nodes, the cluster and the deputy's resource, not any route.
            logger.debug("Trigger calculate cluster savings...");
            ((java.lang.Iterable)GetClusters()).forEach(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.ClusterSavingsCalculator(this));
            // Every cluster node gets its shuttle route here, so each node starts out mergeable.
            logger.debug("Creating shuttle routes...");
            ((java.lang.Iterable)GetClusters()).forEach(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.ClusterShuttleRouteCreator(this));
            java.lang.System.@out.print("done");
            totalIterations = 0;
            logger.debug("Define number of iterations..");
            java.util.Iterator clusterIterator = GetClusters().iterator();
            while (true)
            {
                if (!clusterIterator.hasNext())
                {
                    break;
                }
                com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster = (com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)clusterIterator.next();
                int clusterIterations = cluster.getDeputyResource().GetIterationCount();
                if (clusterIterations > totalIterations)
                {
                    totalIterations = clusterIterations;
                }
            }

            totalIterations = 100000;
        }

        /// <summary>
        /// Runs ProcessCluster on every cluster once per call, in list order. All results are
        /// collected before they are tested, so no cluster is skipped even after another has
        /// finished. The run is finished when every result is false, meaning no deputy had a next
        /// step. With no clusters, allMatch on the empty list is true, so the first call finishes
        /// the run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void performSingleStep()
        {
            if (!finished)
            {
                java.util.List results = (java.util.List)((java.util.Collection)GetClusters()).stream().map(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.ClusterFeasibilityMapper(this)).collect(java.util.stream.Collectors.toList());
                if (((java.util.Collection)results).stream().allMatch(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.SuccessPredicate()))
                {
                    finished = true;
                    logger.debug("Everything is done");
                }
            }
        }

        /// <summary>
        /// Returns the value set at the end of prepareRun.
        /// </summary>
        public override int getNumTotalIterations()
        {
            return totalIterations;
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override java.util.List getEntityWorkingList()
        {
            return getDistinctEntityWorkingList();
        }

        public override int getNumRepetions()
        {
            return 1;
        }

        public override string getDebugData()
        {
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
        {
            return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.constructionInstance;
        }

        public override void reset()
        {
        }

        /// <summary>
        /// Gathers every node still held in a cluster's shuttle route and adds the elements the
        /// clusterer left unassigned. It then runs the reversal passes through Improve2Opt, which
        /// hands these nodes and the non-dropped pillars to the unassigner. Finally, the condition
        /// arranger runs on the source entity, with the optimization's unassign manager and
        /// property provider when an optimization exists, and nulls otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void settleRun()
        {
            java.util.HashSet leftOverNodes = new java.util.HashSet();
            ((java.lang.Iterable)GetClusters()).forEach(new com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.ClusterNodeCollector(leftOverNodes));
            logger.debug("Total number of left over nodes by SavingsAlgo: " + leftOverNodes.size());
            logger.debug("Total number of left over nodes by ClusteAlgo: " + unassignedElements.size());
            logger.debug("Joining unscheduable nodes lists");
            // A hash set, so an element reported both by a cluster and by the clusterer is handed
            // on once.
            leftOverNodes.addAll(unassignedElements);
            Improve2Opt(leftOverNodes, nonDroppedPillars);
            if (getOptimization() != null)
            {
                conditionArranger.arrangeConditions(sourceEntity, getAssessor(), getOptimization().getUnassignNodeManager(), getOptimization().getPropertyProvider());
            }
            else
            {
                conditionArranger.arrangeConditions(sourceEntity, getAssessor(), null, null);
            }
        }

        public override void forceResortEntityWorkingList()
        {
        }

        public override com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector getOperatorSelector()
        {
            return null;
        }

        /// <summary>
        /// Stream function mapping a cluster to its resources-and-nodes pair; ClusterElements uses
        /// it.
        /// </summary>
        [SpecialName]
        private sealed class ClusterPairMapper : java.util.function.Function
        {
            internal ClusterPairMapper()
            {
            }

            public object apply(object cluster)
            {
                return com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.ToResourceNodePair((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)cluster);
            }

            [SpecialName]
            public java.util.function.Function compose(java.util.function.Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [SpecialName]
            public java.util.function.Function andThen(java.util.function.Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Consumer that logs each cluster's node count during prepareRun.
        /// </summary>
        [SpecialName]
        private sealed class ClusterCountLogger : java.util.function.Consumer
        {
            internal ClusterCountLogger()
            {
            }

            public void accept(object cluster)
            {
                com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.LogClusterCount((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)cluster);
            }

            [SpecialName]
            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Consumer that runs CalculateClusterSavings on each cluster for the owning algorithm.
        /// </summary>
        [SpecialName]
        private sealed class ClusterSavingsCalculator : java.util.function.Consumer
        {
            private readonly com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm;

            internal ClusterSavingsCalculator(com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public void accept(object cluster)
            {
                algorithm.CalculateClusterSavings((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)cluster);
            }

            [SpecialName]
            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Consumer that runs CreateShuttleRoutes on each cluster for the owning algorithm.
        /// </summary>
        [SpecialName]
        private sealed class ClusterShuttleRouteCreator : java.util.function.Consumer
        {
            private readonly com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm;

            internal ClusterShuttleRouteCreator(com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public void accept(object cluster)
            {
                algorithm.CreateShuttleRoutes((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)cluster);
            }

            [SpecialName]
            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Stream function turning a resource element into its list of per-duty-hours routes, which
        /// CreateEntity then flattens.
        /// </summary>
        [SpecialName]
        private sealed class ElementDutyRouteMapper : java.util.function.Function
        {
            internal ElementDutyRouteMapper()
            {
            }

            public object apply(object element)
            {
                return com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.CreateResourceRoutes((com.draravan.jopt.member.unit.IOptimizationElement)element);
            }

            [SpecialName]
            public java.util.function.Function compose(java.util.function.Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [SpecialName]
            public java.util.function.Function andThen(java.util.function.Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Turns each route list into a stream, so flatMap yields the routes one by one in list
        /// order.
        /// </summary>
        [SpecialName]
        private sealed class RouteStreamMapper : java.util.function.Function
        {
            internal RouteStreamMapper()
            {
            }

            public object apply(object routes)
            {
                return ((java.util.Collection)(java.util.List)routes).stream();
            }

            [SpecialName]
            public java.util.function.Function compose(java.util.function.Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [SpecialName]
            public java.util.function.Function andThen(java.util.function.Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Consumer that adds each route to the entity it was built with. The order of addition
        /// fixes the route indices.
        /// </summary>
        [SpecialName]
        private sealed class EntityRouteAdder : java.util.function.Consumer
        {
            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal EntityRouteAdder(com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public void accept(object route)
            {
                com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.AddRoute(entity, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
            }

            [SpecialName]
            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Consumer bound to one node and its cluster. It scores the pair formed by that node and
        /// each node it receives.
        /// </summary>
        [SpecialName]
        private sealed class ElementSavingsCalculator : java.util.function.Consumer
        {
            private readonly com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm;

            private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

            private readonly com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster;

            internal ElementSavingsCalculator(com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm, com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
            {
                this.algorithm = algorithm;
                this.element = element;
                this.cluster = cluster;
            }

            public void accept(object other)
            {
                algorithm.CalculateSavings(element, cluster, (com.draravan.jopt.member.unit.IOptimizationElement)other);
            }

            [SpecialName]
            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Consumer that removes each used saving from its cluster through RemoveSaving.
        /// </summary>
        [SpecialName]
        private sealed class SavingRemover : java.util.function.Consumer
        {
            private readonly com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster;

            internal SavingRemover(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
            {
                this.cluster = cluster;
            }

            public void accept(object saving)
            {
                com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.RemoveSaving(cluster, (com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)saving);
            }

            [SpecialName]
            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Stream function that runs ProcessCluster on a cluster and boxes whether the deputy still
        /// had a step.
        /// </summary>
        [SpecialName]
        private sealed class ClusterFeasibilityMapper : java.util.function.Function
        {
            private readonly com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm;

            internal ClusterFeasibilityMapper(com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public object apply(object cluster)
            {
                return java.lang.Boolean.valueOf(algorithm.ProcessCluster((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)cluster));
            }

            [SpecialName]
            public java.util.function.Function compose(java.util.function.Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [SpecialName]
            public java.util.function.Function andThen(java.util.function.Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Predicate that is true for a false result, so allMatch in performSingleStep holds only
        /// when no cluster advanced.
        /// </summary>
        [SpecialName]
        private sealed class SuccessPredicate : java.util.function.Predicate
        {
            internal SuccessPredicate()
            {
            }

            public bool test(object value)
            {
                return com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.IsFalse((java.lang.Boolean)value);
            }

            [SpecialName]
            public java.util.function.Predicate and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            [SpecialName]
            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public java.util.function.Predicate or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Consumer that adds one cluster's left-over nodes to the shared set.
        /// </summary>
        [SpecialName]
        private sealed class ClusterNodeCollector : java.util.function.Consumer
        {
            private readonly java.util.Set leftOverNodes;

            internal ClusterNodeCollector(java.util.Set leftOverNodes)
            {
                this.leftOverNodes = leftOverNodes;
            }

            public void accept(object cluster)
            {
                com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.CollectLeftOverNodes(leftOverNodes, (com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)cluster);
            }

            [SpecialName]
            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps a route index to the boxed result of one reversal IsAllowed call on that route of
        /// the bound entity.
        /// </summary>
        [SpecialName]
        private sealed class RouteAssessmentFunction : java.util.function.IntFunction
        {
            private readonly com.draravan.jopt.revision.@operator.a.SegmentReversal reversal;

            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal RouteAssessmentFunction(com.draravan.jopt.revision.@operator.a.SegmentReversal reversal, com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.reversal = reversal;
                this.entity = entity;
            }

            public object apply(int routeIndex)
            {
                return com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.TryImproveRoute(reversal, entity, routeIndex);
            }
        }

        /// <summary>
        /// Predicate that keeps only true results, so ImproveRoutes counts the routes whose call
        /// returned true.
        /// </summary>
        [SpecialName]
        private sealed class TruePredicate : java.util.function.Predicate
        {
            internal TruePredicate()
            {
            }

            public bool test(object value)
            {
                return com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm.IsTrue((java.lang.Boolean)value);
            }

            [SpecialName]
            public java.util.function.Predicate and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            [SpecialName]
            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public java.util.function.Predicate or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Consumer that passes each element to CollectResource, which keeps only resources.
        /// </summary>
        [SpecialName]
        private sealed class NodeAddConsumer : java.util.function.Consumer
        {
            private readonly com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm;

            internal NodeAddConsumer(com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public void accept(object element)
            {
                algorithm.CollectResource((com.draravan.jopt.member.unit.IOptimizationElement)element);
            }

            [SpecialName]
            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Consumer that passes each element to CollectNode, which keeps only INode elements.
        /// </summary>
        [SpecialName]
        private sealed class NodeCollectorConsumer : java.util.function.Consumer
        {
            private readonly com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm;

            internal NodeCollectorConsumer(com.draravan.jopt.revision.algorithm.greedy.Savings.ParallelHybridSavingsAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public void accept(object element)
            {
                algorithm.CollectNode((com.draravan.jopt.member.unit.IOptimizationElement)element);
            }

            [SpecialName]
            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
