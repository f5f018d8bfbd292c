namespace com.draravan.jopt.revision.algorithm.greedy.SmartConstruction
{
    public partial class SmartConstructionAlgorithm : global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm
    {
        // The schemes call this before using the class, so its static state is set up first.
        public static void InitializeStatics10()
        {
        }

        /// <summary>
        /// Log4j logger, assigned in the static constructor; the instance constructor already
        /// passes it to streamDebugStatus, which works because a static constructor runs before the
        /// first instance is built.
        /// </summary>
        private static global::org.apache.logging.log4j.Logger logger;
        /// <summary>
        /// Name constant of the algorithm; getTitle returns the same text as a literal, so the two
        /// must be changed together.
        /// </summary>
        public const string AlgorithmName = "SmartConstructionAlgo";
        /// <summary>
        /// Produces a scored candidate for an ordered pair of elements in CalculateSavings; the
        /// two-argument constructor supplies a SavingsCalculator built over the assessor and its
        /// node connector.
        /// </summary>
        private readonly global::com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration.ICandidateGenerator candidateGenerator;
        /// <summary>
        /// Arranges the conditions of the finished working entity as the last act of settleRun.
        /// </summary>
        private readonly global::com.draravan.jopt.framework.firstentitycreation.IEntityConditionArranger conditionArranger;
        /// <summary>
        /// Accepts or rejects a candidate route after that route has been assessed on its own;
        /// built in the constructor as a RouteFeasibilityChecker over this algorithm's assessor.
        /// </summary>
        private readonly global::com.draravan.jopt.revision.algorithm.greedy.RouteFilters.IRouteFilter routeFilter;
        /// <summary>
        /// The single source entity given to prepareRun; set at the start of BuildClusters, and
        /// getDistinctEntityWorkingList falls back to it while no working entity exists, so it is
        /// null before prepareRun.
        /// </summary>
        private global::com.draravan.jopt.member.bucket.entity.IEntity initialEntity;
        /// <summary>
        /// The entity under construction, made by PrepareEntity; every placed merge writes into its
        /// routes, and getCurrentBestEntity returns it directly.
        /// </summary>
        private global::com.draravan.jopt.member.bucket.entity.IEntity workingEntity;
        /// <summary>
        /// The cluster builder's resources as IOptimizationElement, in the order that fixes each
        /// resource's route offset in the working entity.
        /// </summary>
        private java.util.List elements;
        /// <summary>
        /// The INode elements of the source entity's node set, as prepareRun collects them before
        /// computing the relation and joint-visit flags.
        /// </summary>
        private java.util.List otherElements;
        /// <summary>
        /// Clusters returned by the builder; prepareRun, each performSingleStep and settleRun
        /// iterate this list in its own order.
        /// </summary>
        private java.util.List clusters;
        /// <summary>
        /// Source pillars that are non-null and have no last known attached-and-removed resource
        /// ids; the whole list is offered to every cluster in CollectClusterElements and is never
        /// shrunk.
        /// </summary>
        private java.util.List pillars;
        /// <summary>
        /// Elements taken from the cluster planner's list in BuildClusters, or a new empty list;
        /// settleRun adds them to the set handed to the reassignment, so the field must be non-null
        /// by then.
        /// </summary>
        private java.util.List unassignedElements;
        /// <summary>
        /// Starts in prepareRun as a copy of pillars; each cluster that takes a pillar removes it
        /// here, so at settleRun it holds only the pillars no cluster took.
        /// </summary>
        private java.util.List otherPillars;
        /// <summary>
        /// Maps each resource element to the index of its first route in the working entity;
        /// ProcessCluster adds the deputy's hours index to this offset to find the route to fill.
        /// </summary>
        private java.util.Map routeIndexOffsets;
        /// <summary>
        /// Limit passed to SegmentReversal.IsAllowed after each join that ProcessCluster keeps.
        /// </summary>
        private const int ReversalLimit = 60;
        /// <summary>
        /// Number of rounds; performSingleStep, StartRound and PrepareRound use the same value as
        /// the literal 3.
        /// </summary>
        private const int MaxRounds = 3;
        /// <summary>
        /// Round counter from 0 to 3: in rounds 0 and 1 preferred-day nodes keep only part of their
        /// duty hours, round 2 lifts that restriction, and once it reaches 3 performSingleStep does
        /// nothing but count.
        /// </summary>
        private int currentRound;
        /// <summary>
        /// Set to 100000 at the end of prepareRun and returned by getNumTotalIterations; before
        /// prepareRun it is 0.
        /// </summary>
        private int totalIterations;
        /// <summary>
        /// True when any source node uses joint visit duration; while set, ProcessCluster only
        /// tries savings whose two ends both use it and GroupJointVisitSavings runs.
        /// performSingleStep clears it at the first round change and nothing sets it again.
        /// </summary>
        private bool jointVisitDurationMode;
        /// <summary>
        /// True when any source node has node-to-node relations; makes CalculateClusterSavings
        /// raise related-savings groups before sorting.
        /// </summary>
        private bool hasNodeRelations;
        /// <summary>
        /// Joint-visit radius read from the property provider in the constructor; a saving only
        /// joins a joint-visit group when its value is strictly below it.
        /// </summary>
        private readonly double jointVisitMaxRadius;
        /// <summary>
        /// When false, SatisfiesMultiConstraints returns true without assessing anything; the
        /// two-argument constructor always passes false.
        /// </summary>
        private readonly bool checkMultiConstraints;
        /// <summary>
        /// Comparator ordering nodes by descending importance, created in the static constructor
        /// and exposed through NodeImportanceOrder.
        /// </summary>
        internal static java.util.Comparator importanceComparer;
        /// <summary>
        /// Counts every performSingleStep call, including calls made after the last round has
        /// finished.
        /// </summary>
        private int stepCount;

        /// <summary>
        /// Convenience form: uses a SavingsCalculator over the assessor and its node connector as
        /// candidate generator and turns the multi-constraint check off.
        /// </summary>
        public SmartConstructionAlgorithm(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.body.IOptimization io) : this(ieca, io, (global::com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration.ICandidateGenerator)(new global::com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration.SavingsCalculator(ieca, ieca.getNodeConnector())), false)
        {
        }

        /// <summary>
        /// base(ieca, io) runs before this body, so getAssessor already returns the assessor when
        /// the route filter is built below.
        /// </summary>
        public SmartConstructionAlgorithm(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.body.IOptimization io, global::com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration.ICandidateGenerator generator, bool checkConstraints) : base(ieca, io)
        {
            int checkFlag = checkConstraints ? 1 : 0;
            this.currentRound = 0;
            this.stepCount = 0;
            this.candidateGenerator = generator;
            // Read once at construction; later changes to the property provider do not reach
            // IsBelowThreshold.
            this.jointVisitMaxRadius = (double)ieca.getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter();
            this.routeFilter = new global::com.draravan.jopt.revision.algorithm.greedy.Feasibility.RouteFeasibilityChecker(this.getAssessor());
            // The class name in the message comes from the runtime class, so a subclass reports
            // its own simple name.
            global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.streamDebugStatus(ieca.getPropertyProvider(), java.util.Optional.of((object)logger), global::com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, new java.lang.StringBuilder().append("Preparing run of ").append(java.lang.Object.instancehelper_getClass(this).getSimpleName()).toString());
            this.conditionArranger = (global::com.draravan.jopt.framework.firstentitycreation.IEntityConditionArranger)(new global::com.draravan.jopt.framework.firstentitycreation.EntityConditionArranger());
            // Kept as a field so every call of SatisfiesMultiConstraints in this instance uses the
            // same setting.
            this.checkMultiConstraints = checkFlag != 0;
        }

        private global::com.draravan.jopt.member.bucket.entity.IEntity GetInitialEntity()
        {
            return this.initialEntity;
        }

        /// <summary>
        /// Adds size × factor to the candidate's score, computed as int before widening; a group of
        /// 4 with factor 1000 adds 4000 to each member. Used for joint-visit groups.
        /// </summary>
        private static void AddProduct(int size, int factor, global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate candidate)
        {
            candidate.SetScore(candidate.GetScore() + (double)(size * factor));
        }

        /// <summary>
        /// The group's size is read once before any update, so every saving of a group of n
        /// receives the same bonus n × factor, and larger groups rise further than small ones.
        /// </summary>
        private static void ApplyProductSavings(int factor, java.util.List savings)
        {
            int size = savings.size();
            ((java.lang.Iterable)savings).forEach(new ProductSavingsUpdater(size, factor));
        }

        /// <summary>
        /// Gives every cluster node a route of its own holding just that node, starting and ending
        /// at the value of getDeputyResource().b(), and records it in node2route. That map is the
        /// pool of unmerged nodes: each placed join removes keys, and the keys still present at
        /// settleRun are handed to the reassignment.
        /// </summary>
        private void CreateNodeRoutes(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            java.util.Iterator iterator = cluster.getNodes().iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                global::com.draravan.jopt.member.unit.IOptimizationElement element = (global::com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
                // Each node gets a fresh route object, so changing the resource of one node's
                // route later does not affect another node's route.
                global::com.draravan.jopt.member.bucket.route.LogicEntityRoute route = new global::com.draravan.jopt.member.bucket.route.LogicEntityRoute();
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(cluster.getDeputyResource().b());
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteTermination(cluster.getDeputyResource().b());
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).addOptimizableElement(element);
                // put replaces an earlier route for the same node, so a node listed twice keeps
                // only its last route.
                cluster.getNode2route().put((object)element, (object)route);
            }
        }

        /// <summary>
        /// Applies ActivateDutyHours for the given round to each node of the cluster;
        /// ActivateDutyHours itself leaves pillar nodes and non-node elements untouched.
        /// </summary>
        private void ActivateClusterDutyHours(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, int round, int maxRounds)
        {
            java.util.Iterator iterator = cluster.getNodes().iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                global::com.draravan.jopt.member.unit.IOptimizationElement element = (global::com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
                ActivateDutyHours(element, round, maxRounds);
            }
        }

        /// <summary>
        /// True when the time window of the pillar's first duty hours entry overlaps the cluster's
        /// coarse resource window; later entries are not looked at, and a pillar with no duty hours
        /// makes get(0) throw.
        /// </summary>
        private static bool OverlapsClusterTimeWindow(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            return global::com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(((global::com.draravan.jopt.member.unit.hours.IDutyHours)((global::com.draravan.jopt.member.unit.IOptimizationElement)pillar).getDutyHours().get(0)).getTimeWindow(), cluster.getCoarseRessTimeWindow());
        }

        /// <summary>
        /// Returns the working entity's route at routeIndex, first trying to seed it when it is
        /// empty. Savings are tried in list order, and either a pair whose single-node routes join
        /// end to start, or a lone unmerged node with a long visit, is copied into the route once
        /// the route filter and the multi-constraint check accept it. The loop stops at the first
        /// success, so at most one saving is used per call.
        /// </summary>
        private global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute SeedRoute(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::com.draravan.jopt.member.unit.resource.IResource resource, int hoursIndex, int routeIndex, int offset)
        {
            // Set only together with a break, so after the loop lastSaving is exactly the saving
            // that was placed.
            int merged = 0;
            global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute = this.GetWorkingEntity().getRoute(routeIndex);
            // Any optimizable element, non-optimizable element or pillar already in the route ends
            // seeding at once, so a route filled in an earlier pass is only grown by
            // ProcessCluster.
            if (!targetRoute.getRouteOptimizableElements().isEmpty() || !targetRoute.getRouteNoneOptimizableElements().isEmpty() || !targetRoute.getRoutePillars().isEmpty())
            {
                return targetRoute;
            }

            // Updated for every saving visited, including skipped ones; it is only acted on when
            // merged is set.
            global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate lastSaving = null;
            java.util.List savings = cluster.getSavings();
            java.util.Iterator iterator = savings.iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving = (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)iterator.next();
                // Visit-duration threshold for seeding a route with a single node: 21,600,000 ms,
                // which is 6 hours. It is reset for every saving because it is declared inside the
                // loop.
                long durationLimit = (long)21600000;
                lastSaving = saving;
                global::com.draravan.jopt.member.unit.IOptimizationElement first = saving.GetElement();
                global::com.draravan.jopt.member.unit.IOptimizationElement second = saving.c();
                // A pair of nodes that LikelyConnectionMapper.CanShareResource rejects for this
                // resource is skipped before any route is touched.
                if (first is global::com.draravan.jopt.member.unit.node.INode && second is global::com.draravan.jopt.member.unit.node.INode && !global::com.draravan.jopt.revision.algorithm.greedy.ClusterConnections.LikelyConnectionMapper.CanShareResource((global::com.draravan.jopt.member.unit.node.INode)first, (global::com.draravan.jopt.member.unit.node.INode)second, java.util.Optional.of((object)resource)))
                {
                    continue;
                }

                // Both ends are cast to INode here. If either has constraints the threshold drops
                // to 1,800,000 ms, which is 30 minutes; a 45-minute visit then qualifies to seed a
                // route alone, while without constraints it would need more than 6 hours.
                if (!((global::com.draravan.jopt.member.unit.node.INode)first).getConstraints().isEmpty() || !((global::com.draravan.jopt.member.unit.node.INode)second).getConstraints().isEmpty())
                {
                    durationLimit = (long)1800000;
                }

                // A saving from an element to itself, which CalculateClusterSavings can create, is
                // never placed.
                if ((object)first != (object)second)
                {
                    global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute firstRoute = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)cluster.getNode2route().get((object)first);
                    global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute secondRoute = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)cluster.getNode2route().get((object)second);
                    int matchFlag;
                    int firstFlag;
                    global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute candidateRoute;
                    int accepted;
                    int satisfied;
                    int singleAccepted;
                    // Both ends are still unmerged. Their routes are moved onto this resource and
                    // hours index, with the resource as start and end, before anything is
                    // assessed, so the joined or single routes are judged for the deputy and not
                    // for the value of b().
                    if (firstRoute != null && secondRoute != null)
                    {
                        firstRoute.setCurrentVisitingResource(resource, hoursIndex);
                        firstRoute.setRouteStart(resource);
                        firstRoute.setRouteTermination(resource);
                        secondRoute.setCurrentVisitingResource(resource, hoursIndex);
                        secondRoute.setRouteStart(resource);
                        secondRoute.setRouteTermination(resource);
                        // Two ends already on the same route cannot be joined.
                        if ((object)firstRoute != (object)secondRoute)
                        {
                            matchFlag = firstRoute.isLastOptimizableElementInRoute(first) ? 1 : 0;
                            firstFlag = secondRoute.isFirstOptimizableElementInRoute(second) ? 1 : 0;
                            // Joined only when first is the last optimizable element of its route
                            // and second is the first of its own, so the result lists first's
                            // elements before second's.
                            if (matchFlag != 0 && firstFlag != 0)
                            {
                                // useSecondResource is true, but both routes were just given the
                                // same resource, start and end, so the choice does not change the
                                // result; no pillars are taken from either route.
                                candidateRoute = this.MergeRoutes(firstRoute, secondRoute, true, false, false);
                                // The candidate is assessed on its own, ignoring the entity, so
                                // the route filter judges values computed for this route alone.
                                this.getAssessor().assessRouteIgnoreEntity(candidateRoute, false, true);
                                accepted = this.routeFilter.Accepts(candidateRoute) ? 1 : 0;
                                candidateRoute.setIsUnassessed(true);
                                if (accepted != 0)
                                {
                                    // The merged elements are placed in the target route first, so
                                    // the multi-constraint check sees them at routeIndex. They are
                                    // removed again if the check fails.
                                    CopyRouteElements(candidateRoute, targetRoute, true);
                                    satisfied = SatisfiesMultiConstraints(this.GetWorkingEntity(), this.getAssessor(), resource, hoursIndex, routeIndex, this.checkMultiConstraints) ? 1 : 0;
                                    if (satisfied != 0)
                                    {
                                        // Both ends leave node2route, so no later saving in this
                                        // or any later pass can place them again.
                                        cluster.getNode2route().remove((object)first);
                                        cluster.getNode2route().remove((object)second);
                                        CopyRouteElements(candidateRoute, targetRoute, true);
                                        merged = 1;
                                        break;
                                    }

                                    // A failed multi-constraint check removes the placed elements
                                    // from the target again; the target was empty on entry, so it
                                    // is back to having no elements.
                                    targetRoute.clearNoneOptimizableElements();
                                    targetRoute.clearOptimizableElements();
                                    targetRoute.setIsUnassessed(true);
                                }
                                else if (((global::com.draravan.jopt.member.unit.node.INode)first).getBaseVisitDurationMillis() > durationLimit)
                                {
                                    // Reached only when the route filter rejects the joined route
                                    // and first's visit exceeds the threshold; then first's own
                                    // single-node route is tried. A joined route that passed the
                                    // filter but failed the multi-constraint check does not lead
                                    // here.
                                    this.getAssessor().assessRouteIgnoreEntity(firstRoute, false, true);
                                    singleAccepted = this.routeFilter.Accepts(firstRoute) ? 1 : 0;
                                    firstRoute.setIsUnassessed(true);
                                    if (singleAccepted != 0)
                                    {
                                        satisfied = SatisfiesMultiConstraints(this.GetWorkingEntity(), this.getAssessor(), resource, hoursIndex, offset, this.checkMultiConstraints) ? 1 : 0;
                                        if (satisfied != 0)
                                        {
                                            // Only first leaves node2route; second stays in the
                                            // pool and can still be placed by a later saving.
                                            cluster.getNode2route().remove((object)first);
                                            CopyRouteElements(firstRoute, targetRoute, true);
                                            merged = 1;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The single-end cases below apply when exactly one end is still unmerged;
                    // when both were unmerged neither case matches, so after a failed join the
                    // loop moves on to the next saving.
                    matchFlag = 0;
                    global::com.draravan.jopt.member.unit.node.INode chosenNode = null;
                    candidateRoute = null;
                    // Only first is unmerged, for example because second is a pillar or was placed
                    // already: it may seed the route alone if it ends its route and its visit is
                    // longer than the threshold. Without constraints a 7-hour visit qualifies and
                    // a 5-hour visit does not.
                    if (firstRoute != null && secondRoute == null)
                    {
                        firstRoute.setCurrentVisitingResource(resource, hoursIndex);
                        firstRoute.setRouteStart(resource);
                        firstRoute.setRouteTermination(resource);
                        accepted = firstRoute.isLastOptimizableElementInRoute(first) ? 1 : 0;
                        if (accepted != 0 && ((global::com.draravan.jopt.member.unit.node.INode)first).getBaseVisitDurationMillis() > durationLimit)
                        {
                            matchFlag = 1;
                            chosenNode = (global::com.draravan.jopt.member.unit.node.INode)first;
                            candidateRoute = firstRoute;
                        }
                    }

                    // Mirror case for an unmerged second, which must be the first optimizable
                    // element of its route.
                    if (firstRoute == null && secondRoute != null)
                    {
                        secondRoute.setCurrentVisitingResource(resource, hoursIndex);
                        secondRoute.setRouteStart(resource);
                        secondRoute.setRouteTermination(resource);
                        accepted = secondRoute.isFirstOptimizableElementInRoute(second) ? 1 : 0;
                        if (accepted != 0 && ((global::com.draravan.jopt.member.unit.node.INode)second).getBaseVisitDurationMillis() > durationLimit)
                        {
                            matchFlag = 1;
                            chosenNode = (global::com.draravan.jopt.member.unit.node.INode)second;
                            candidateRoute = secondRoute;
                        }
                    }

                    // The chosen single-node route goes through the same assessment, route filter
                    // and multi-constraint check as a joined route.
                    if (matchFlag != 0)
                    {
                        this.getAssessor().assessRouteIgnoreEntity(candidateRoute, false, true);
                        accepted = this.routeFilter.Accepts(candidateRoute) ? 1 : 0;
                        candidateRoute.setIsUnassessed(true);
                        if (accepted != 0)
                        {
                            satisfied = SatisfiesMultiConstraints(this.GetWorkingEntity(), this.getAssessor(), resource, hoursIndex, offset, this.checkMultiConstraints) ? 1 : 0;
                            if (satisfied != 0)
                            {
                                // Only the chosen node leaves node2route; the other end of the
                                // saving is not changed.
                                cluster.getNode2route().remove((object)chosenNode);
                                CopyRouteElements(candidateRoute, targetRoute, true);
                                merged = 1;
                                break;
                            }
                        }
                    }
                }
            }

            // The placed saving is dropped from the cluster's list so it is not offered again; an
            // unsuccessful call leaves the list as it was.
            if (merged != 0)
            {
                cluster.getSavings().remove((object)lastSaving);
            }

            // Still empty when no saving could be placed; ProcessCluster then assesses it, finds
            // no arrivals and tries no joins in this pass.
            return targetRoute;
        }

        /// <summary>
        /// Removes a used saving from the cluster's list, and also an entry equal to the saving's
        /// Clone() result when Clone returns non-null. List.remove drops only the first equal entry
        /// in each case.
        /// </summary>
        private static void RemoveSaving(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            cluster.getSavings().remove((object)saving);
            global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate reverse = saving.Clone();
            if (reverse != null)
            {
                cluster.getSavings().remove((object)reverse);
            }
        }

        /// <summary>
        /// Clusters the source entity with an EntityClusterBuilder, records the clusters and the
        /// planner's leftover list, then builds the working entity from the builder's resources.
        /// prepareRun calls it after the pillar lists are set and before savings are computed,
        /// because the savings, the node routes and the route offsets all depend on what it sets.
        /// </summary>
        public virtual void BuildClusters(global::com.draravan.jopt.member.bucket.entity.IEntity ie)
        {
            this.SetInitialEntity(ie);
            global::com.draravan.jopt.revision.algorithm.greedy.ClusterElements.EntityClusterBuilder builder;
            if (this.getOptimization() != null)
            {
                // The builder takes the optimization's property provider; without an optimization
                // a DefaultPropertyProvider is used instead.
                builder = new global::com.draravan.jopt.revision.algorithm.greedy.ClusterElements.EntityClusterBuilder(this.getOptimization().getPropertyProvider());
            }
            else
            {
                builder = new global::com.draravan.jopt.revision.algorithm.greedy.ClusterElements.EntityClusterBuilder((global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)(new global::com.draravan.jopt.framework.inputplausibility.properties.DefaultPropertyProvider()));
            }

            global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.streamDebugStatus(this.getAssessor().getPropertyProvider(), java.util.Optional.of((object)logger), global::com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, "Analyizing problem set...");
            // The builder reads the initial entity stored at the start of this method, so
            // SetInitialEntity must come first.
            java.util.List foundClusters = ((global::com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource)builder).BuildClusters(this.getAssessor(), this.GetInitialEntity());
            this.SetClusters(foundClusters);
            global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.streamDebugStatus(this.getAssessor().getPropertyProvider(), java.util.Optional.of((object)logger), global::com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, new java.lang.StringBuilder().append("Picker found ").append(this.GetClusters().size()).append(" clusters").toString());
            ((java.lang.Iterable)this.GetClusters()).forEach(new ClusterCountLogger(this));
            // When the list from GetClusterPlanner().a() is non-empty it becomes
            // unassignedElements; otherwise a fresh empty list is used, so the field is never null
            // when settleRun calls addAll on it.
            if (!((global::com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource)builder).GetClusterPlanner().a().isEmpty())
            {
                global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), java.util.Optional.of((object)logger), global::com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, new java.lang.StringBuilder().append("Picker found ").append(((global::com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource)builder).GetClusterPlanner().a().size()).append(" elements that were not assigned. This elemets will be added to unassigner.").toString());
                this.unassignedElements = ((global::com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource)builder).GetClusterPlanner().a();
            }
            else
            {
                this.unassignedElements = (java.util.List)(new java.util.ArrayList());
            }

            // The builder's resources are copied into a new ArrayList before PrepareEntity, so the
            // working entity's setup does not alter the builder's own collection.
            this.PrepareEntity((java.util.List)new java.util.ArrayList((java.util.Collection)((global::com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource)builder).GetResources()));
        }

        /// <summary>
        /// Checks the deputy resource's multi-constraints against the route at routeIndex of the
        /// entity. It returns true when the check is disabled or when the resource's first duty
        /// hours entry carries no multi-constraints. Otherwise the whole entity is assessed and
        /// every constraint's GetWeight for that route must be zero or less: weights 0.0 and 0.0
        /// pass, 0.0 and 2.5 fail. The candidate elements must already be in the entity's route,
        /// since the route is read from the entity.
        /// </summary>
        private static bool SatisfiesMultiConstraints(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, global::com.draravan.jopt.member.unit.resource.IResource resource, int hoursIndex, int routeIndex, bool enabled)
        {
            int enabledFlag = enabled ? 1 : 0;
            if (enabledFlag == 0)
            {
                return true;
            }
            else
            {
                // Only the resource's first duty hours entry is read, cast to IWorkingHours,
                // whatever hours index the route uses.
                global::com.draravan.jopt.member.unit.hours.IWorkingHours workingHours = (global::com.draravan.jopt.member.unit.hours.IWorkingHours)((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours().get(0);
                if (!workingHours.getMultiConstraints().isEmpty())
                {
                    java.util.List constraints = workingHours.getMultiConstraints();
                    if (!constraints.isEmpty())
                    {
                        global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(routeIndex);
                        // assess runs on the whole entity, not just this route, each time a check
                        // is made, so every kept join with the check enabled costs one full
                        // assessment.
                        assessor.assess(entity, true);
                        // noneMatch stops at the first weight above zero; a weight of exactly 0.0
                        // still passes.
                        return ((java.util.Collection)constraints).stream().map(new WorkingHoursRouteCostFunction(route)).noneMatch(new PositiveCostFilter());
                    }

                    return true;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Calls GetValueFor(entity) on one multi-constraint and discards the result; reached from
        /// PrepareEntity through AssignResourcesToEntity.
        /// </summary>
        private static void ApplyMultiConstraint(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.IWorkingHoursMultiConstraint constraint)
        {
            constraint.GetValueFor(entity);
        }

        /// <summary>
        /// Passes every multi-constraint of one working hours entry to ApplyMultiConstraint for the
        /// same entity.
        /// </summary>
        private static void ApplyWorkingHours(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::com.draravan.jopt.member.unit.hours.IWorkingHours workingHours)
        {
            ((java.lang.Iterable)workingHours.getMultiConstraints()).forEach(new WorkingHoursConditionApplier(entity));
        }

        /// <summary>
        /// Treats each entry of a resource's duty hours list as IWorkingHours and applies its
        /// multi-constraints to the entity; an entry that is not IWorkingHours makes the cast
        /// throw.
        /// </summary>
        private static void ApplyWorkingHoursList(global::com.draravan.jopt.member.bucket.entity.IEntity entity, java.util.List workingHoursList)
        {
            ((java.util.Collection)workingHoursList).stream().forEach(new WorkingHoursConstraintApplier(entity));
        }

        /// <summary>
        /// Replaces the target's elements with the source's: the target's non-optimizable,
        /// optimizable and optional optimizable lists are cleared, then the source's
        /// non-optimizable and optimizable elements are added. Optional elements and pillars are
        /// not copied, and the target's pillars stay. With keepResource false the source's
        /// resource, hours index, start and end are copied as well; every call in this class passes
        /// true, so each target keeps its own.
        /// </summary>
        private static void CopyRouteElements(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute source, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute target, bool keepResource)
        {
            int keepFlag = keepResource ? 1 : 0;
            target.clearNoneOptimizableElements();
            target.clearOptimizableElements();
            target.clearOptionalOptimizableElements();
            if (keepFlag == 0)
            {
                target.setCurrentVisitingResource(source.getCurrentVisitingResource(), source.getCurrentVisitingResourceWorkingHoursIndex());
                target.setRouteStart(source.getRouteStart());
                target.setRouteTermination(source.getRouteTermination());
            }

            target.addAllToNoneOptimizableElements(source.getRouteNoneOptimizableElements());
            target.addAllToOptimizableElements(source.getRouteOptimizableElements());
        }

        /// <summary>
        /// Builds a new route from two routes without changing either of them. The resource, start
        /// and end come from second when useSecondResource is true, otherwise from first. Pillar
        /// routes may override the start when their start is not a resource. Elements are added as
        /// first's followed by second's.
        /// </summary>
        private global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute MergeRoutes(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute first, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute second, bool useSecondResource, bool addFirstPillars, bool addSecondPillars)
        {
            int secondResourceFlag = useSecondResource ? 1 : 0;
            int firstPillarsFlag = addFirstPillars ? 1 : 0;
            int secondPillarsFlag = addSecondPillars ? 1 : 0;
            global::com.draravan.jopt.member.bucket.route.LogicEntityRoute route = new global::com.draravan.jopt.member.bucket.route.LogicEntityRoute();
            if (secondResourceFlag != 0)
            {
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setCurrentVisitingResource(second.getCurrentVisitingResource(), second.getCurrentVisitingResourceWorkingHoursIndex());
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(second.getRouteStart());
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteTermination(second.getRouteTermination());
            }
            else
            {
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setCurrentVisitingResource(first.getCurrentVisitingResource(), first.getCurrentVisitingResourceWorkingHoursIndex());
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(first.getRouteStart());
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteTermination(first.getRouteTermination());
            }

            // With both pillar flags set, a non-resource start of second wins over one of first,
            // since it is applied last.
            if (firstPillarsFlag != 0)
            {
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).addRoutePillars(first.getRoutePillars());
                // A start that is not an IResource replaces the start taken together with the
                // resource above.
                if (!((object)first.getRouteStart() is global::com.draravan.jopt.member.unit.resource.IResource))
                {
                    ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(first.getRouteStart());
                }
            }

            if (secondPillarsFlag != 0)
            {
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).addRoutePillars(second.getRoutePillars());
                if (!((object)second.getRouteStart() is global::com.draravan.jopt.member.unit.resource.IResource))
                {
                    ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(second.getRouteStart());
                }
            }

            ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).addAllToNoneOptimizableElements(first.getRouteNoneOptimizableElements());
            ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).addAllToNoneOptimizableElements(second.getRouteNoneOptimizableElements());
            ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).addAllToOptimizableElements(first.getRouteOptimizableElements());
            ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).addAllToOptimizableElements(second.getRouteOptimizableElements());
            return route;
        }

        /// <summary>
        /// The constraint's weight for the route; SatisfiesMultiConstraints rejects the route when
        /// any such weight is above zero.
        /// </summary>
        private static java.lang.Double GetConstraintCost(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.IWorkingHoursMultiConstraint constraint)
        {
            return constraint.GetWeight(route);
        }

        /// <summary>
        /// Makes one empty route per duty hours entry of a resource, in index order, each visiting
        /// the resource with that hours index and starting and ending at it. A resource with 3
        /// entries gives routes for indexes 0, 1 and 2; a resource with none gives an empty list
        /// and no route.
        /// </summary>
        private static java.util.List CreateDutyHourRoutes(global::com.draravan.jopt.member.unit.IOptimizationElement resourceElement)
        {
            java.util.ArrayList routes = new java.util.ArrayList();
            int index = 0;
            while (true)
            {
                if (index >= resourceElement.getDutyHours().size())
                {
                    break;
                }

                global::com.draravan.jopt.member.bucket.route.LogicEntityRoute route = new global::com.draravan.jopt.member.bucket.route.LogicEntityRoute();
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setCurrentVisitingResource((global::com.draravan.jopt.member.unit.resource.IResource)resourceElement, index);
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(resourceElement);
                ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteTermination(resourceElement);
                ((java.util.List)routes).add((object)route);
                index++;
            }

            return routes;
        }

        /// <summary>
        /// Restricts a preferred-day node's active duty hours by round. In a round before the last,
        /// which is rounds 0 and 1 of 3, the temporary activation is reset and only original duty
        /// hours whose delta preferred index is at most the round stay active: round 0 keeps delta
        /// 0, round 1 keeps delta 0 and 1. From the last round on the activation is only reset, so
        /// all duty hours count again. Pillar nodes, nodes without a preferred day and non-node
        /// elements are left alone.
        /// </summary>
        private static void ActivateDutyHours(global::com.draravan.jopt.member.unit.IOptimizationElement element, int round, int maxRounds)
        {
            if (element is global::com.draravan.jopt.member.unit.node.INode)
            {
                global::com.draravan.jopt.member.unit.node.INode node = (global::com.draravan.jopt.member.unit.node.INode)element;
                if (!node.isPillarNode() && ((global::com.draravan.jopt.member.unit.IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay() && round < maxRounds - 1)
                {
                    node.resetDutyHoursTempActivation();
                    java.util.List originalHours = node.getOriginalDutyHours();
                    // Under this branch's conditions GetPreferredIndexLimit always returns the
                    // round itself, so round 1 gives a limit of 1.
                    int limit = GetPreferredIndexLimit(node, round, maxRounds);
                    // The indexes run over the node's original duty hours, not the ones active
                    // before the reset.
                    java.util.List indices = (java.util.List)java.util.stream.IntStream.range(0, originalHours.size()).boxed().filter(new PreferredHoursIndexFilter(node, limit)).collect(java.util.stream.Collectors.toList());
                    node.tempSetActiveDutyHours(new java.util.HashSet((java.util.Collection)indices));
                }
                else if (!node.isPillarNode() && ((global::com.draravan.jopt.member.unit.IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay())
                {
                    node.resetDutyHoursTempActivation();
                }
            }
        }

        /// <summary>
        /// Creates candidates in both directions between two cluster elements, each only if
        /// LikelyConnectionMapper.AreLikelyConnected holds for that direction, and adds those with
        /// a score above zero to the cluster's savings. Every candidate is created with the value
        /// of getDeputyResource().b() as its third argument, not the deputy resource later used for
        /// the routes.
        /// </summary>
        private void CalculateSavings(global::com.draravan.jopt.member.unit.IOptimizationElement first, global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::com.draravan.jopt.member.unit.IOptimizationElement second)
        {
            int forwardAdded = 0;
            int backwardAdded = 0;
            global::com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration.ISavingsEntry forward = null;
            global::com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration.ISavingsEntry backward = null;
            if (global::com.draravan.jopt.revision.algorithm.greedy.ClusterConnections.LikelyConnectionMapper.AreLikelyConnected(first, second, cluster))
            {
                forward = this.GetCandidateGenerator().CreateCandidate(first, second, cluster.getDeputyResource().b());
                // A score of exactly zero or below keeps the candidate out of the list.
                if (((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)forward).GetScore() > 0.0f)
                {
                    cluster.addSavings(forward);
                    forwardAdded = 1;
                }
            }

            if (global::com.draravan.jopt.revision.algorithm.greedy.ClusterConnections.LikelyConnectionMapper.AreLikelyConnected(second, first, cluster))
            {
                backward = this.GetCandidateGenerator().CreateCandidate(second, first, cluster.getDeputyResource().b());
                if (((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)backward).GetScore() > 0.0f)
                {
                    backwardAdded = 1;
                    cluster.addSavings(backward);
                }
            }

            // When only one direction scored above zero it stays in the list without any CopyFrom;
            // only a pair in which both directions were added is linked, forward from backward
            // first and then backward from forward.
            if (forwardAdded != 0 && backwardAdded != 0)
            {
                ((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)forward).CopyFrom((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)backward);
                ((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)backward).CopyFrom((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)forward);
            }
        }

        /// <summary>
        /// Adds a qualification to a node; reached through QualificationAddConsumer.
        /// </summary>
        private static void AddQualification(global::com.draravan.jopt.member.unit.condition.IQualification qualification, global::com.draravan.jopt.member.unit.node.INode node)
        {
            node.addQualification(qualification);
        }

        /// <summary>
        /// Adds a zone-number constraint to one duty hours entry, which must be IWorkingHours for
        /// the cast to succeed.
        /// </summary>
        private static void AddZoneConstraint(global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint constraint, global::com.draravan.jopt.member.unit.hours.IDutyHours dutyHours)
        {
            ((global::com.draravan.jopt.member.unit.hours.IWorkingHours)dutyHours).addConstraint((global::com.draravan.jopt.member.unit.condition.workinghour.IWorkingHoursLevelConstraint)constraint);
        }

        /// <summary>
        /// Adds the same constraint object to every duty hours entry of the resource.
        /// </summary>
        private static void AddZoneConstraintToResource(global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint constraint, global::com.draravan.jopt.member.unit.resource.IResource resource)
        {
            ((java.util.Collection)((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours()).stream().forEach(new DutyHoursZoneAssigner(constraint));
        }

        /// <summary>
        /// Highest delta preferred index allowed for a node in a round: the round number while the
        /// node has a preferred day and the round is before the last, otherwise the node's current
        /// duty hours count. With 3 rounds, round 1 gives 1 and round 2 gives the count.
        /// </summary>
        private static int GetPreferredIndexLimit(global::com.draravan.jopt.member.unit.node.INode node, int round, int maxRounds)
        {
            if (((global::com.draravan.jopt.member.unit.IOptimizationElement)node).getPreferredHoursInteractionController().hasPreferredDay() && round < maxRounds - 1)
            {
                return round;
            }
            else
            {
                return ((global::com.draravan.jopt.member.unit.IOptimizationElement)node).getDutyHours().size();
            }
        }

        /// <summary>
        /// True when getDeltaPreferreIndex for this duty hours index is at most limit; with limit 0
        /// only indexes whose delta is 0 or below pass.
        /// </summary>
        private static bool IsWithinPreferredIndex(global::com.draravan.jopt.member.unit.node.INode node, int limit, java.lang.Integer index)
        {
            return ((global::com.draravan.jopt.member.unit.IOptimizationElement)node).getPreferredHoursInteractionController().getDeltaPreferreIndex(index.intValue()) <= limit;
        }

        /// <summary>
        /// True when one of first's node-to-node relations has second as master or among its
        /// related nodes; only first's relations are searched, so the test can differ when the
        /// nodes are swapped.
        /// </summary>
        private static bool AreRelated(global::com.draravan.jopt.member.unit.node.INode first, global::com.draravan.jopt.member.unit.node.INode second)
        {
            return ((java.util.Collection)first.getNode2NodeRelations()).stream().anyMatch(new NodeRelationFilter(second));
        }

        /// <summary>
        /// The master is compared by reference and the related nodes through the list's contains.
        /// </summary>
        private static bool IsPartOfRelation(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation relation)
        {
            return (object)((global::com.draravan.jopt.member.unit.relation.node2node.INodeRelation)relation).getMasterNode() == (object)node || relation.getRelatedNodes().contains((object)node);
        }

        /// <summary>
        /// True when the node is either end of the saving, compared by reference; used in
        /// joint-visit grouping.
        /// </summary>
        private static bool ContainsNode(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            return (object)saving.GetElement() == (object)node || (object)saving.c() == (object)node;
        }

        /// <summary>
        /// Grows l1 in place with every saving in l2 that links this node, step by step through the
        /// other ends, to related nodes, and returns l1. A saving qualifies when it is not in l1
        /// yet, its value is below 100, the node is one of its ends, both ends are INode and
        /// first's relations include second. Each new saving recurses on both its ends with the
        /// same lists, so starting from A with qualifying savings A-B, B-C and C-D the group ends
        /// with all three.
        /// </summary>
        public virtual java.util.List CollectRelatedSavings(global::com.draravan.jopt.member.unit.node.INode @in, java.util.List l1, java.util.List l2)
        {
            java.util.List related = (java.util.List)((java.util.Collection)l2).stream().filter(new RelatedSavingFilter(l1)).filter(new CostLimitFilter()).filter(new NodeSavingFilter(@in)).filter(new NodePairSavingFilter()).filter(new RelatedNodesSavingFilter()).collect(java.util.stream.Collectors.toList());
            if (related.isEmpty())
            {
                // No new saving: l1 is returned unchanged, which is also how the recursion ends.
                return l1;
            }
            else
            {
                // The new savings are added before recursing, so the recursive calls already see
                // them in l1 and skip them; l1 only grows, which bounds the recursion by the size
                // of l2.
                l1.addAll((java.util.Collection)related);
                ((java.util.Collection)related).stream().forEach(new ReverseRelatedSavingsConsumer(this, l1, l2));
                return l1;
            }
        }

        /// <summary>
        /// Opposite of isResourceAttached; selects the pillars CollectClusterElements matches by
        /// location and time instead of by resource id.
        /// </summary>
        private static bool IsDetached(global::com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            return !pillar.isResourceAttached();
        }

        /// <summary>
        /// True when the resource id contains the pillar's attached resource id as a substring, so
        /// an attached id R1 also matches a resource id R12. The attached id is read as an object
        /// and cast to CharSequence.
        /// </summary>
        private static bool ContainsAttachedResourceId(global::com.draravan.jopt.member.unit.node.IPillarNode pillar, string resourceId)
        {
            string id = resourceId;
            object attachedId = pillar.getAttachedResourceId();
            java.lang.CharSequence sequence = java.lang.CharSequence.Cast(attachedId);
            return java.lang.String.instancehelper_contains(id, sequence);
        }

        /// <summary>
        /// Both ends must use joint visit duration, and both are cast to INode.
        /// </summary>
        private static bool UsesJointVisitDuration(global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            return ((global::com.draravan.jopt.member.unit.node.INode)saving.GetElement()).isUseJointVisitDuration() && ((global::com.draravan.jopt.member.unit.node.INode)saving.c()).isUseJointVisitDuration();
        }

        /// <summary>
        /// Used by performSingleStep's allMatch to test that every cluster returned false.
        /// </summary>
        private static bool IsFalse(java.lang.Boolean value)
        {
            return !value.booleanValue();
        }

        /// <summary>
        /// A weight of exactly 0.0 does not count as positive.
        /// </summary>
        private static bool IsPositive(java.lang.Double value)
        {
            return value.doubleValue() > 0.0;
        }

        /// <summary>
        /// For each resource, applies the multi-constraints of all its duty hours to the entity
        /// through GetValueFor; PrepareEntity calls it once the new entity has all its routes.
        /// </summary>
        public static void AssignResourcesToEntity(java.util.List l, global::com.draravan.jopt.member.bucket.entity.IEntity ie)
        {
            ((java.util.Collection)l).stream().map(new ResourceMapper()).forEach(new AssignEntityConsumer(ie));
        }

        /// <summary>
        /// contains uses equals, so a saving equal to one already in the group is excluded as well.
        /// </summary>
        private static bool IsNotListed(java.util.List savings, global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            return !savings.contains((object)saving);
        }

        /// <summary>
        /// Continues joint-visit grouping from both ends of a newly found saving, sharing the same
        /// two lists.
        /// </summary>
        private void CollectSavingsFromPair(java.util.List collected, java.util.List available, global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            this.CollectSavingsFromNode((global::com.draravan.jopt.member.unit.node.INode)saving.GetElement(), collected, available);
            this.CollectSavingsFromNode((global::com.draravan.jopt.member.unit.node.INode)saving.c(), collected, available);
        }

        /// <summary>
        /// Logs the cluster's initial node count and the number of nodes still keyed in node2route,
        /// then adds those never-placed nodes to leftNodes.
        /// </summary>
        private void CollectLeftNodes(java.util.Set leftNodes, global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), java.util.Optional.of((object)logger), global::com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, new java.lang.StringBuilder().append("Initial number of nodes in cluster: ").append(cluster.getNodes().size()).append("\nNumber of left nodes in cluster: ").append(cluster.getNode2route().keySet().size()).toString());
            leftNodes.addAll((java.util.Collection)cluster.getNode2route().keySet());
        }

        /// <summary>
        /// Passes the current best entity, the assessor, the optimization's unassign-node manager,
        /// the left nodes s and the pillars l to EntityReassigner.ReassignEntity.
        /// </summary>
        public virtual void DistributeUnassigned(java.util.Set s, java.util.List l)
        {
            global::com.draravan.jopt.revision.algorithm.greedy.Reassignment.EntityReassigner.ReassignEntity(this.getCurrentBestEntity(), this.getAssessor(), this.getOptimization().getUnassignNodeManager(), s, l);
        }

        /// <summary>
        /// True when the pillar has a real geo location or allowVirtual is set;
        /// CollectClusterElements passes false, so a detached pillar needs a real location.
        /// </summary>
        private static bool HasUsableLocation(bool allowVirtual, global::com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            int allowFlag = allowVirtual ? 1 : 0;
            return !(!((global::com.draravan.jopt.member.unit.IOptimizationElement)pillar).hasRealGeoLocation() && allowFlag == 0);
        }

        private java.util.List GetElements()
        {
            return this.elements;
        }

        /// <summary>
        /// Adds size × (factor + both base visit durations in whole minutes) to the score. Each
        /// duration is truncated on its own, so 90,000 ms counts as 1 minute. With size 2, factor
        /// 1000 and visits of 30 and 45 minutes, each saving gains 2 × 1075 = 2150.
        /// </summary>
        private static void AddScaledProduct(int size, int factor, global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            double score = saving.GetScore();
            long firstDuration = ((global::com.draravan.jopt.member.unit.node.INode)saving.GetElement()).getBaseVisitDurationMillis();
            long secondDuration = ((global::com.draravan.jopt.member.unit.node.INode)saving.c()).getBaseVisitDurationMillis();
            long totalMinutes = firstDuration / (long)1000 / (long)60 + secondDuration / (long)1000 / (long)60;
            saving.SetScore(score + (double)(size * (factor + totalMinutes)));
        }

        /// <summary>
        /// Like ApplyProductSavings, the size is read once before the updates, so every saving of
        /// the group uses the same size.
        /// </summary>
        private static void ApplyScaledSavings(int factor, java.util.List savings)
        {
            int size = savings.size();
            ((java.lang.Iterable)savings).forEach(new ScaledSavingsUpdater(size, factor));
        }

        /// <summary>
        /// Builds the cluster's savings list from its nodes and the pillars that fit it, lets
        /// CalculateSavings add scored candidates in both directions, raises related and
        /// joint-visit groups, then sorts the list with the candidates' own ordering. SeedRoute and
        /// ProcessCluster walk the list in that sorted order.
        /// </summary>
        private void CalculateClusterSavings(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            // Index of the current element; subList(start, size) begins at the element itself, so
            // n elements give n × (n + 1) / 2 calls including self-pairs, e.g. 3 elements give 6.
            int start = 0;
            // Also removes from otherPillars the pillars this cluster takes, so the clusters must
            // all be processed before settleRun reads otherPillars.
            java.util.List clusterElements = this.CollectClusterElements(cluster, this.GetPillars());
            int size = clusterElements.size();
            global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), java.util.Optional.of((object)logger), global::com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, new java.lang.StringBuilder().append("Calculate individual cluster savings. Cluster size: ").append(size).toString());
            java.util.Iterator iterator = clusterElements.iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }

                global::com.draravan.jopt.member.unit.IOptimizationElement element = (global::com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
                ((java.lang.Iterable)clusterElements.subList(start, size)).forEach(new SavingPairCalculator(this, element, cluster));
                start++;
            }

            // Groups are raised before the sort, so the raised scores are already in place when
            // the list is ordered; related groups are raised before joint-visit groups, and a
            // saving in both receives both bonuses.
            if (this.hasNodeRelations)
            {
                global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), java.util.Optional.of((object)logger), global::com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, "Found nodes2Nodes relations...assigning first...");
                this.GroupRelatedSavings(cluster.getSavings());
            }

            if (this.jointVisitDurationMode)
            {
                this.GroupJointVisitSavings(cluster.getSavings());
            }

            java.util.Collections.sort(cluster.getSavings());
            global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), java.util.Optional.of((object)logger), global::com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, "Done calculate individual cluster savings...");
        }

        /// <summary>
        /// True when any cluster resource id contains the pillar's attached id, using the substring
        /// test of ContainsAttachedResourceId.
        /// </summary>
        private static bool IsAttachedToClusterResource(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            return ((java.util.Collection)cluster.getResources()).stream().map(new ResourceIdSelector()).anyMatch(new AttachedResourceIdFilter(pillar));
        }

        private void SetInitialEntity(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            this.initialEntity = entity;
        }

        /// <summary>
        /// Descending order: the arguments are swapped into Double.compare, so comparing importance
        /// 5 with 2 evaluates compare(2, 5), which is negative, and the node with 5 sorts first.
        /// </summary>
        private static int CompareImportance(global::com.draravan.jopt.member.unit.node.INode first, global::com.draravan.jopt.member.unit.node.INode second)
        {
            double firstImportance = first.getImportance();
            double secondImportance = second.getImportance();
            return java.lang.Double.compare(secondImportance, firstImportance);
        }

        /// <summary>
        /// Same test as ContainsNode, used in related-savings grouping.
        /// </summary>
        private static bool InvolvesNode(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            return (object)saving.GetElement() == (object)node || (object)saving.c() == (object)node;
        }

        /// <summary>
        /// Joint-visit counterpart of CollectRelatedSavings: grows l1 with every saving in l2 not
        /// in l1 yet whose value is strictly below jointVisitMaxRadius, that has the node at either
        /// end and that joins two INodes both using joint visit duration. It then recurses from
        /// both ends of each new saving with the same lists and returns l1; a value exactly equal
        /// to the radius is left out.
        /// </summary>
        public virtual java.util.List CollectSavingsFromNode(global::com.draravan.jopt.member.unit.node.INode @in, java.util.List l1, java.util.List l2)
        {
            java.util.List matching = (java.util.List)((java.util.Collection)l2).stream().filter(new NotInListFilter(l1)).filter(new BelowThresholdFilter(this)).filter(new NodeSavingMatchFilter(@in)).filter(new NodePairFilter()).filter(new JointDurationSavingFilter()).collect(java.util.stream.Collectors.toList());
            if (matching.isEmpty())
            {
                // No new saving: l1 is returned as it was, which ends this branch of the
                // recursion.
                return l1;
            }
            else
            {
                // Added before recursing, so the nested calls already skip these savings through
                // NotInListFilter.
                l1.addAll((java.util.Collection)matching);
                ((java.util.Collection)matching).stream().forEach(new NodeSavingsCollectorConsumer(this, l1, l2));
                return l1;
            }
        }

        /// <summary>
        /// True when the pillar's last known attached-and-removed resource ids are empty;
        /// prepareRun keeps only such pillars.
        /// </summary>
        private static bool HasNoRemovedResources(global::com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            return ((global::com.draravan.jopt.member.unit.node.INode)pillar).getLastKnownAttachedAndRemovedResIds().isEmpty();
        }

        /// <summary>
        /// Both ends must be INode; used in joint-visit grouping before the ends are cast.
        /// </summary>
        private static bool IsNodePair(global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            return saving.GetElement() is global::com.draravan.jopt.member.unit.node.INode && saving.c() is global::com.draravan.jopt.member.unit.node.INode;
        }

        /// <summary>
        /// contains uses equals, so an equal saving already collected also excludes this one.
        /// </summary>
        private static bool IsNotCollected(java.util.List savings, global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            return !savings.contains((object)saving);
        }

        /// <summary>
        /// Recurses from both ends of a newly found related saving, sharing the same two lists.
        /// </summary>
        private void CollectRelatedSavingsFromPair(java.util.List collected, java.util.List available, global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            this.CollectRelatedSavings((global::com.draravan.jopt.member.unit.node.INode)saving.GetElement(), collected, available);
            this.CollectRelatedSavings((global::com.draravan.jopt.member.unit.node.INode)saving.c(), collected, available);
        }

        private java.util.List GetPillars()
        {
            return this.pillars;
        }

        /// <summary>
        /// One pass of joins for a cluster. It returns false without work when
        /// getDeputyResource().c() is false or when SeedRoute throws IndexOutOfBoundsException, and
        /// true otherwise, even when nothing was joined. After seeding, each saving may place an
        /// unmerged node in front of the route's first arrival or behind its last, keeping the join
        /// only when the route filter accepts it and the multi-constraint check holds. Used savings
        /// are removed from the cluster once the pass is over.
        /// </summary>
        private bool ProcessCluster(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            int hasDeputy = cluster.getDeputyResource().c() ? 1 : 0;
            if (hasDeputy == 0)
            {
                return false;
            }
            else
            {
                // A new reversal operator for each pass, applied to the deputy's route after every
                // kept join.
                global::com.draravan.jopt.revision.@operator.a.SegmentReversal reversal = new global::com.draravan.jopt.revision.@operator.a.SegmentReversal(this.getAssessor());
                // Used savings are collected here and removed only after the loop, so the savings
                // list is not changed while its iterator walks it.
                java.util.ArrayList usedSavings = new java.util.ArrayList();
                global::com.draravan.jopt.member.unit.resource.IResource resource = cluster.getDeputyResource().d();
                int hoursIndex = cluster.getDeputyResource().e();
                int offset = ((java.lang.Integer)this.routeIndexOffsets.get((object)resource)).intValue();
                // Routes are laid out resource by resource: if resource A has 2 duty hours entries
                // and resource B follows with 3, B's offset is 2 and B's hours index 1 maps to
                // route 3.
                int routeIndex = offset + hoursIndex;
                global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute = null;
                try
                {
                    baseRoute = this.SeedRoute(cluster, resource, hoursIndex, routeIndex, offset);
                }
                catch (java.lang.IndexOutOfBoundsException)
                {
                    // An index error while seeding makes this cluster return false, just like a
                    // cluster whose deputy's c() is false.
                    logger.warn("TODO FIX ME");
                    return false;
                }

                // Arrivals in arrival order; the first and last items are the two ends that a
                // saving must match to be joined.
                java.util.List arrivals = baseRoute.getRouteElementsDetailController().getAsSortedListByArrival();
                // An empty list can come from a route that has not been assessed yet, so it is
                // assessed once and read again; a route with no elements stays empty and the loop
                // below is skipped.
                if (arrivals.isEmpty())
                {
                    this.getAssessor().assessRouteIgnoreEntity(baseRoute, false, true);
                    arrivals = baseRoute.getRouteElementsDetailController().getAsSortedListByArrival();
                }

                if (!arrivals.isEmpty())
                {
                    java.util.Iterator iterator = cluster.getSavings().iterator();
                    while (true)
                    {
                        if (!iterator.hasNext())
                        {
                            break;
                        }

                        global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving = (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)iterator.next();
                        global::com.draravan.jopt.member.unit.IOptimizationElement first = saving.GetElement();
                        global::com.draravan.jopt.member.unit.IOptimizationElement second = saving.c();
                        int include = 1;
                        // In joint-visit mode only savings between two nodes that both use joint
                        // visit duration are tried; performSingleStep ends this mode after round
                        // 0.
                        if (this.jointVisitDurationMode)
                        {
                            include = 0;
                            if (first is global::com.draravan.jopt.member.unit.node.INode && second is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode)first).isUseJointVisitDuration() && ((global::com.draravan.jopt.member.unit.node.INode)second).isUseJointVisitDuration())
                            {
                                include = 1;
                            }
                        }

                        if (include == 0)
                        {
                            continue;
                        }

                        // A saving from an element to itself is skipped.
                        if ((object)first != (object)second)
                        {
                            global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute firstRoute = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)cluster.getNode2route().get((object)first);
                            global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute secondRoute = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)cluster.getNode2route().get((object)second);
                            global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute mergedRoute;
                            int accepted;
                            int satisfied;
                            // Prepend case: first is still unmerged and second is the route's
                            // first arrival, so first's single-node route goes in front of the
                            // base route.
                            if (firstRoute != null && (object)((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)arrivals.get(0)).getElement() == (object)second)
                            {
                                firstRoute.setCurrentVisitingResource(resource, hoursIndex);
                                firstRoute.setRouteStart(resource);
                                firstRoute.setRouteTermination(resource);
                                // Resource, start and end come from firstRoute, which was just set
                                // to the deputy's; the base route's pillars are taken over, so
                                // they survive the join.
                                mergedRoute = this.MergeRoutes(firstRoute, baseRoute, false, false, true);
                                // Assessed on its own, ignoring the entity, so the route filter
                                // judges values computed for the joined route alone.
                                this.getAssessor().assessRouteIgnoreEntity(mergedRoute, false, true);
                                accepted = this.routeFilter.Accepts(mergedRoute) ? 1 : 0;
                                if (accepted != 0)
                                {
                                    // The merge is placed in the base route for the check and the
                                    // previous elements are put back if it fails.
                                    global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute previous = baseRoute.copy();
                                    CopyRouteElements(mergedRoute, baseRoute, true);
                                    satisfied = SatisfiesMultiConstraints(this.GetWorkingEntity(), this.getAssessor(), resource, hoursIndex, routeIndex, this.checkMultiConstraints) ? 1 : 0;
                                    if (satisfied == 0)
                                    {
                                        CopyRouteElements(previous, baseRoute, true);
                                        baseRoute.setIsUnassessed(true);
                                    }
                                    if (satisfied != 0)
                                    {
                                        ((java.util.List)usedSavings).add((object)saving);
                                        CopyRouteElements(mergedRoute, baseRoute, true);
                                        // Only the newly placed first leaves node2route; second
                                        // was removed when it was placed earlier.
                                        cluster.getNode2route().remove((object)first);
                                        reversal.IsAllowed(this.GetWorkingEntity(), routeIndex, ReversalLimit);
                                        // Reassessed and read again so the next saving is compared
                                        // against the route's new first and last arrivals.
                                        this.getAssessor().assessRouteIgnoreEntity(baseRoute, false, true);
                                        arrivals = baseRoute.getRouteElementsDetailController().getAsSortedListByArrival();
                                    }
                                }
                            }
                            else if (secondRoute != null && (object)((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)arrivals.get(arrivals.size() - 1)).getElement() == (object)first)
                            {
                                // Append case: second is still unmerged and first is the route's
                                // last arrival, so second's single-node route goes behind the base
                                // route.
                                secondRoute.setCurrentVisitingResource(resource, hoursIndex);
                                secondRoute.setRouteStart(resource);
                                secondRoute.setRouteTermination(resource);
                                // Resource, start and end come from secondRoute, which was just
                                // set to the deputy's; the base route's pillars are taken over.
                                mergedRoute = this.MergeRoutes(baseRoute, secondRoute, true, true, false);
                                this.getAssessor().assessRouteIgnoreEntity(mergedRoute, false, true);
                                accepted = this.routeFilter.Accepts(mergedRoute) ? 1 : 0;
                                mergedRoute.setIsUnassessed(true);
                                if (accepted != 0)
                                {
                                    // The merge is placed in the base route for the check and the
                                    // previous elements are put back if it fails.
                                    global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute previous = baseRoute.copy();
                                    CopyRouteElements(mergedRoute, baseRoute, true);
                                    satisfied = SatisfiesMultiConstraints(this.GetWorkingEntity(), this.getAssessor(), resource, hoursIndex, routeIndex, this.checkMultiConstraints) ? 1 : 0;
                                    if (satisfied == 0)
                                    {
                                        CopyRouteElements(previous, baseRoute, true);
                                        baseRoute.setIsUnassessed(true);
                                    }
                                    if (satisfied != 0)
                                    {
                                        ((java.util.List)usedSavings).add((object)saving);
                                        CopyRouteElements(mergedRoute, baseRoute, true);
                                        // Only the newly placed second leaves node2route.
                                        cluster.getNode2route().remove((object)second);
                                        reversal.IsAllowed(this.GetWorkingEntity(), routeIndex, ReversalLimit);
                                        this.getAssessor().assessRouteIgnoreEntity(baseRoute, false, true);
                                        arrivals = baseRoute.getRouteElementsDetailController().getAsSortedListByArrival();
                                    }
                                }
                            }
                        }
                    }
                }

                ((java.lang.Iterable)usedSavings).forEach(new ClusterSavingsRemover(cluster));
                // true means the pass ran, whether or not anything was joined; performSingleStep
                // moves to the next round only when every cluster returns false.
                return true;
            }
        }

        private void SetWorkingEntity(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            this.workingEntity = entity;
        }

        /// <summary>
        /// Strictly below: a value equal to the radius does not qualify.
        /// </summary>
        private bool IsBelowThreshold(global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            return saving.GetValue() < this.jointVisitMaxRadius;
        }

        /// <summary>
        /// Splits the savings into joint-visit groups and raises each member by its group size ×
        /// 1000. The loop walks the original list while grouped savings are removed from a copy, so
        /// a saving already in a group is skipped, and only savings whose first element uses joint
        /// visit duration start a group. A group of 3 savings adds 3000 to each of them.
        /// </summary>
        private void GroupJointVisitSavings(java.util.List savings)
        {
            java.util.ArrayList remaining = new java.util.ArrayList((java.util.Collection)savings);
            java.util.ArrayList groups = new java.util.ArrayList();
            java.util.Iterator iterator = savings.iterator();
            global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving;
            java.util.ArrayList collected;
            global::com.draravan.jopt.member.unit.node.INode node;
            java.util.List group;
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }

                saving = (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)iterator.next();
                // Already placed in an earlier group, so it cannot start another.
                if (!((java.util.List)remaining).contains((object)saving))
                {
                    continue;
                }

                collected = new java.util.ArrayList();
                node = (global::com.draravan.jopt.member.unit.node.INode)saving.GetElement();
                // The first element is cast to INode; a saving whose first element does not use
                // joint visit duration starts no group, though it can still be pulled into one
                // from another saving.
                if (!node.isUseJointVisitDuration())
                {
                    continue;
                }

                // collected starts empty for every group and is filled in place by the recursive
                // collection.
                group = this.CollectSavingsFromNode(node, (java.util.List)collected, (java.util.List)remaining);
                ((java.util.List)remaining).removeAll((java.util.Collection)group);
                if (!group.isEmpty())
                {
                    ((java.util.List)groups).add((object)group);
                }
            }

            // Joint-visit bonus factor: a group of n adds n × 1000 to the score of each member.
            int factor = 1000;
            ((java.lang.Iterable)groups).forEach(new ProductSavingsConsumer(factor));
        }

        private global::com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration.ICandidateGenerator GetCandidateGenerator()
        {
            return this.candidateGenerator;
        }

        /// <summary>
        /// Activates the duty hours of the round just reached; performSingleStep calls it for every
        /// cluster after each round change.
        /// </summary>
        private void StartRound(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            this.ActivateClusterDutyHours(cluster, this.currentRound, 3);
        }

        /// <summary>
        /// Both ends are cast to INode; the test runs from the saving's first element only.
        /// </summary>
        private static bool AreNodesRelated(global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            return AreRelated((global::com.draravan.jopt.member.unit.node.INode)saving.GetElement(), (global::com.draravan.jopt.member.unit.node.INode)saving.c());
        }

        private global::com.draravan.jopt.member.bucket.entity.IEntity GetWorkingEntity()
        {
            return this.workingEntity;
        }

        /// <summary>
        /// Calls h() on the cluster's deputy; performSingleStep does this for every cluster when a
        /// round ends.
        /// </summary>
        private static void FinishDeputyResource(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            cluster.getDeputyResource().h();
        }

        /// <summary>
        /// Both ends must be INode; used in related-savings grouping before the ends are cast.
        /// </summary>
        private static bool AreBothNodes(global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            return saving.GetElement() is global::com.draravan.jopt.member.unit.node.INode && saving.c() is global::com.draravan.jopt.member.unit.node.INode;
        }

        private java.util.List GetClusters()
        {
            return this.clusters;
        }

        /// <summary>
        /// Round 0 activation, run for every cluster at the end of prepareRun.
        /// </summary>
        private void PrepareRound(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            this.ActivateClusterDutyHours(cluster, this.currentRound, 3);
        }

        /// <summary>
        /// Strictly below 100.0; this limit applies only when collecting related-savings groups.
        /// </summary>
        private static bool IsBelowCostLimit(global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
        {
            return saving.GetValue() < 100.0;
        }

        private void SetPillars(java.util.List pillarNodes)
        {
            this.pillars = pillarNodes;
        }

        /// <summary>
        /// Debug status carrying the cluster's node count, sent once per cluster after clustering.
        /// </summary>
        private void LogClusterNodeCount(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
        {
            global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), java.util.Optional.of((object)logger), global::com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, new java.lang.StringBuilder().append("Current Cluster count: ").append(cluster.getNodes().size()).toString());
        }

        private void SetClusters(java.util.List clusterList)
        {
            this.clusters = clusterList;
        }

        /// <summary>
        /// Clusters the single source entity (its arranger must be set) and builds the working
        /// entity from the clusters' resources (BuildClusters). Pillars not stripped of resources
        /// join the clusters' savings. Each cluster then gets its savings, one single-node route
        /// per node and the duty hours of round 0.
        /// </summary>
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
        public override void prepareRun(java.util.List l)
        {
            // Exactly one source entity with an entity arranger is required; anything else throws
            // IllegalArgumentException before any state changes.
            if (l == null || l.isEmpty())
            {
                throw new java.lang.IllegalArgumentException("Entities can not be empty or null.");
            }
            if (l.size() > 1)
            {
                throw new java.lang.IllegalArgumentException("Only one entity can be used as soure at a time.");
            }
            global::com.draravan.jopt.member.bucket.entity.IEntity source = (global::com.draravan.jopt.member.bucket.entity.IEntity)l.get(0);
            if (source.getEntityArranger() == null)
            {
                throw new java.lang.IllegalArgumentException("Underlying EntityArranger can not be null.");
            }
            // Pillars are read before BuildClusters; null pillars are dropped before the
            // removed-resource test dereferences them, and dropped pillars reach neither the
            // clusters nor otherPillars.
            this.SetPillars((java.util.List)((java.util.Collection)source.getEntityArranger().getPillars()).stream().filter(new NonNullPillarFilter()).filter(new NoRemovedResourcesFilter()).collect(java.util.stream.Collectors.toList()));
            // A separate copy, so clusters can shrink otherPillars while pillars stays whole for
            // every cluster.
            this.otherPillars = new java.util.ArrayList((java.util.Collection)this.GetPillars());
            this.BuildClusters(source);
            // The class object used to filter and cast the source's node set down to INode.
            java.lang.Class nodeType = global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value;
            // Only the INode elements of the arranger's node set are kept.
            java.util.List nodes = (java.util.List)((java.util.Collection)source.getEntityArranger().getNodesSet()).stream().filter(new ElementTypeFilter(nodeType)).map(new NodeCastFunction(nodeType)).collect(java.util.stream.Collectors.toList());
            this.otherElements = nodes;
            // Both flags must be set before the savings are computed below, since
            // CalculateClusterSavings reads them when deciding which groups to raise.
            this.hasNodeRelations = ((java.util.Collection)nodes).stream().anyMatch(new NodeEligibilityFilter());
            this.jointVisitDurationMode = ((java.util.Collection)nodes).stream().anyMatch(new JointDurationNodeFilter());
            ((java.lang.Iterable)this.GetClusters()).forEach(new ClusterSavingsConsumer(this));
            ((java.lang.Iterable)this.GetClusters()).forEach(new ClusterRouteCreator(this));
            ((java.lang.Iterable)this.GetClusters()).forEach(new ClusterRoundProcessor(this));
            // One step makes at most one merge pass per cluster; the rounds end the run earlier.
            this.totalIterations = 100000;
        }

        /// <summary>
        /// Clears the rounds' duty-hour activations, then hands the nodes no merge absorbed, the
        /// elements the clustering left out and the pillars no cluster took to the reassignment,
        /// and arranges the conditions of the result.
        /// </summary>
        public override void settleRun()
        {
            ((java.util.Collection)this.GetWorkingEntity().getAllEntityElements()).stream().filter(new ElementTypeFilter(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value)).map(new NodeCastFunction(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value)).forEach(new DutyHoursResetConsumer());
            // A HashSet, so a node found in several clusters' leftovers or also among
            // unassignedElements is passed only once.
            java.util.HashSet leftNodes = new java.util.HashSet();
            ((java.lang.Iterable)this.GetClusters()).forEach(new LeftNodesCollector(this, leftNodes));
            // Elements the clustering left out join the cluster leftovers in the same set.
            leftNodes.addAll((java.util.Collection)this.unassignedElements);
            this.DistributeUnassigned(leftNodes, this.otherPillars);
            // Without an optimization the arranger receives no unassign-node manager and no
            // property provider.
            if (this.getOptimization() != null)
            {
                this.conditionArranger.arrangeConditions(this.GetWorkingEntity(), this.getAssessor(), this.getOptimization().getUnassignNodeManager(), this.getOptimization().getPropertyProvider());
            }
            else
            {
                this.conditionArranger.arrangeConditions(this.GetWorkingEntity(), this.getAssessor(), null, null);
            }
        }

        /// <summary>
        /// Builds the working entity: one empty route per resource working hours, resource by
        /// resource (routeIndexOffsets keeps where each resource's routes start), with the working
        /// hours' multi-constraints set up for it.
        /// </summary>
        private void PrepareEntity(java.util.List resources)
        {
            // A new Entity, separate from the source entity, which keeps its own routes.
            global::com.draravan.jopt.member.bucket.entity.IEntity entity = new global::com.draravan.jopt.member.bucket.entity.Entity();
            // The resources are cast to IOptimizationElement; this list's order fixes the route
            // offsets.
            this.elements = (java.util.List)((java.util.Collection)resources).stream().map(new ElementCastFunction(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.IOptimizationElement>.Value)).collect(java.util.stream.Collectors.toList());
            this.routeIndexOffsets = new java.util.HashMap();
            // Running total of duty hours entries: resources with 2, 3 and 1 entries get offsets
            // 0, 2 and 5, and the entity gets 6 routes.
            int offset = 0;
            java.util.Iterator iterator = this.elements.iterator();
            while (iterator.hasNext())
            {
                global::com.draravan.jopt.member.unit.IOptimizationElement element = (global::com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
                // Recorded before the resource's own count is added, so the offset points at its
                // first route.
                this.routeIndexOffsets.put(element, java.lang.Integer.valueOf(offset));
                offset += element.getDutyHours().size();
            }
            ((java.util.Collection)this.elements).stream().map(new DutyHourRouteFunction()).flatMap(new ListStreamFunction()).forEach(new AddRouteConsumer(entity));
            // Multi-constraints are applied after all routes have been added to the entity.
            AssignResourcesToEntity(resources, entity);
            this.SetWorkingEntity(entity);
        }

        /// <summary>
        /// The cluster's nodes and the pillars that fit it: an attached pillar belongs to the
        /// cluster holding its resource; a detached one joins when it has a real location and its
        /// first duty hours overlap the cluster's resource window. Pillars taken by no cluster are
        /// remembered for the reassignment.
        /// </summary>
        private java.util.List CollectClusterElements(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, java.util.List pillars)
        {
            // Cluster nodes come first, then attached, then detached pillars; this order decides
            // which element comes first in each pair visited by CalculateClusterSavings.
            java.util.ArrayList clusterElements = new java.util.ArrayList((java.util.Collection)cluster.getNodes());
            // An attached pillar joins when one of the cluster's resource ids contains its
            // attached resource id.
            java.util.List attached = (java.util.List)((java.util.Collection)pillars).stream().filter(new AttachedPillarFilter()).filter(new ClusterOverlapFilter(cluster)).collect(java.util.stream.Collectors.toList());
            // A detached pillar joins when it has a real location and its first duty hours overlap
            // the cluster's coarse resource window.
            java.util.List detached = (java.util.List)((java.util.Collection)pillars).stream().filter(new DetachedPillarFilter()).filter(new GeoLocationFilter(false)).filter(new ClusterPillarFilter(cluster)).collect(java.util.stream.Collectors.toList());
            clusterElements.addAll((java.util.Collection)attached);
            clusterElements.addAll((java.util.Collection)detached);
            // Only otherPillars shrinks; pillars stays whole, so a pillar matching several
            // clusters joins each of them.
            this.otherPillars.removeAll((java.util.Collection)attached);
            this.otherPillars.removeAll((java.util.Collection)detached);
            return clusterElements;
        }

        /// <summary>
        /// Groups the savings between related nodes (CollectRelatedSavings) and raises every
        /// saving of a group by size × (1000 + both visit minutes), so related visits merge first.
        /// </summary>
        private void GroupRelatedSavings(java.util.List savings)
        {
            // Savings still free to join a group; grouped savings are removed from it, so each
            // saving joins at most one related group.
            java.util.ArrayList remaining = new java.util.ArrayList((java.util.Collection)savings);
            java.util.ArrayList groups = new java.util.ArrayList();
            java.util.Iterator iterator = savings.iterator();
            while (iterator.hasNext())
            {
                global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving = (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)iterator.next();
                // A saving starts a group only if it is not grouped yet and its first element is
                // an INode with relations.
                if (!remaining.contains(saving) || !(saving.GetElement() is global::com.draravan.jopt.member.unit.node.INode node) || !node.hasRelations())
                {
                    continue;
                }
                // Each group is collected into a fresh list, which CollectRelatedSavings fills and
                // returns.
                java.util.List group = this.CollectRelatedSavings(node, new java.util.ArrayList(), remaining);
                remaining.removeAll((java.util.Collection)group);
                if (!group.isEmpty())
                {
                    groups.add(group);
                }
            }
            ((java.lang.Iterable)groups).forEach(new SavingsValueConsumer(1000));
        }

        // A node takes part in node-to-node relations.
        private static bool IsEligibleNode(global::com.draravan.jopt.member.unit.node.INode node)
        {
            // Used for the hasNodeRelations flag in prepareRun.
            return node.hasRelations();
        }

        // The resource's duty hours, which for a resource are its working hours.
        private static java.util.List GetResourceWorkingHours(global::com.draravan.jopt.member.unit.resource.IResource resource)
        {
            // Resources hold their working hours in their duty hours list; this is the list
            // AssignResourcesToEntity walks.
            return ((global::com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours();
        }

        public override global::com.draravan.jopt.member.bucket.entity.IEntity getCurrentBestEntity()
        {
            // Returns the working entity, which DistributeUnassigned also passes to the
            // reassignment.
            return this.GetWorkingEntity();
        }

        public override java.util.List getDistinctEntityWorkingList()
        {
            // Holds a single entity: the working entity once PrepareEntity has run, otherwise the
            // initial entity, which is null before prepareRun.
            java.util.ArrayList entities = new java.util.ArrayList();
            if (this.GetWorkingEntity() != null)
            {
                ((java.util.List)entities).add((object)this.GetWorkingEntity());
            }
            else
            {
                ((java.util.List)entities).add((object)this.GetInitialEntity());
            }

            return entities;
        }

        /// <summary>
        /// Runs ProcessCluster on every cluster; when all of them return false the round advances,
        /// each deputy gets h(), the new round's duty hours are activated and joint-visit mode
        /// ends. Once currentRound reaches 3 only stepCount changes.
        /// </summary>
        public override void performSingleStep()
        {
            this.stepCount++;
            if (this.currentRound < 3)
            {
                // collect forces every cluster to be processed before allMatch looks at the
                // results, so no cluster is skipped when an earlier one returned true.
                java.util.List results = (java.util.List)((java.util.Collection)this.GetClusters()).stream().map(new ClusterFeasibilityMapper(this)).collect(java.util.stream.Collectors.toList());
                if (((java.util.Collection)results).stream().allMatch(new FalseBooleanFilter()))
                {
                    this.currentRound++;
                    global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.streamDebugStatus(this.Assessor.getPropertyProvider(), java.util.Optional.of((object)logger), global::com.draravan.jopt.framework.codedefinition.StatusCode.AlgoPreparingCode, new java.lang.StringBuilder().append("Done with current round: ").append(this.currentRound).append(" of ").append(3).toString());
                    ((java.util.Collection)this.GetClusters()).stream().forEach(new DeputyResourceFinisher());
                    ((java.lang.Iterable)this.GetClusters()).forEach(new ClusterRoundStarter(this));
                    // From round 1 on, every saving is tried, whether or not its ends use joint
                    // visit duration.
                    this.jointVisitDurationMode = false;
                }
            }
        }

        public override int getNumTotalIterations()
        {
            // 0 before prepareRun, 100000 after it.
            return this.totalIterations;
        }

        public override java.util.List getEntityWorkingList()
        {
            // Same single-entity list as getDistinctEntityWorkingList.
            return this.getDistinctEntityWorkingList();
        }

        public override int getNumRepetions()
        {
            // The construction runs once.
            return 1;
        }

        public override string getDebugData()
        {
            return "";
        }

        public override global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
        {
            // Reports this algorithm as a construction algorithm.
            return global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour.constructionInstance;
        }

        /// <summary>
        /// Nothing is reset; running again needs a new prepareRun.
        /// </summary>
        public override void reset()
        {
        }

        public override void forceResortEntityWorkingList()
        {
        }

        /// <summary>
        /// This construction uses no operator selection.
        /// </summary>
        public override global::com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector getOperatorSelector()
        {
            return null;
        }

        public override string getTitle()
        {
            return "SmartConstructionAlgo";
        }

        static SmartConstructionAlgorithm()
        {
            // Runs before the first instance is created, so the logger is ready when the instance
            // constructor sends its first status.
            logger = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<SmartConstructionAlgorithm>.Value);
            importanceComparer = new NodeImportanceComparator();
        }

        /// <summary>
        /// Public access to the descending-importance comparator built in the static constructor.
        /// </summary>
        public static java.util.Comparator NodeImportanceOrder
        {
            get
            {
                return importanceComparer;
            }
        }

        /// <summary>
        /// Consumer used by BuildClusters to log each cluster's node count.
        /// </summary>
        private sealed class ClusterCountLogger : java.util.function.Consumer
        {
            private readonly SmartConstructionAlgorithm algorithm;

            internal ClusterCountLogger(SmartConstructionAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public void accept(object item)
            {
                this.algorithm.LogClusterNodeCount((global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)item);
            }

            /// <summary>
            /// Forwards to the Java interface's default implementation through __DefaultMethods;
            /// the same holds for every andThen, compose, and, or, negate, reversed and
            /// thenComparing member of these nested classes.
            /// </summary>
            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Keeps elements that are instances of the given class; prepareRun and settleRun pass
        /// INode.
        /// </summary>
        private sealed class ElementTypeFilter : java.util.function.Predicate
        {
            private readonly java.lang.Class type;

            internal ElementTypeFilter(java.lang.Class type)
            {
                this.type = type;
            }

            public bool test(object item)
            {
                // Each item is cast to IOptimizationElement before the instance test, so an item
                // that is not an element throws instead of failing the test.
                return this.type.isInstance((object)(global::com.draravan.jopt.member.unit.IOptimizationElement)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Casts an element to the given class; used right after ElementTypeFilter with the same
        /// class, so the cast holds.
        /// </summary>
        private sealed class NodeCastFunction : java.util.function.Function
        {
            private readonly java.lang.Class type;

            internal NodeCastFunction(java.lang.Class type)
            {
                this.type = type;
            }

            public object apply(object item)
            {
                return (global::com.draravan.jopt.member.unit.node.INode)this.type.cast((object)(global::com.draravan.jopt.member.unit.IOptimizationElement)item);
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
        /// True for a node that uses joint visit duration; sets jointVisitDurationMode in
        /// prepareRun.
        /// </summary>
        private sealed class JointDurationNodeFilter : java.util.function.Predicate
        {
            internal JointDurationNodeFilter()
            {
            }

            public bool test(object item)
            {
                return ((global::com.draravan.jopt.member.unit.node.INode)item).isUseJointVisitDuration();
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// True for a node with relations; sets hasNodeRelations in prepareRun.
        /// </summary>
        private sealed class NodeEligibilityFilter : java.util.function.Predicate
        {
            internal NodeEligibilityFilter()
            {
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.IsEligibleNode((global::com.draravan.jopt.member.unit.node.INode)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Casts an element to the given class and returns it as IResource.
        /// </summary>
        private sealed class ResourceCastFunction : java.util.function.Function
        {
            private readonly java.lang.Class type;

            internal ResourceCastFunction(java.lang.Class type)
            {
                this.type = type;
            }

            public object apply(object item)
            {
                return (global::com.draravan.jopt.member.unit.resource.IResource)this.type.cast((object)(global::com.draravan.jopt.member.unit.IOptimizationElement)item);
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
        /// prepareRun's pillar filter: keeps pillars with no last known attached-and-removed
        /// resource ids.
        /// </summary>
        private sealed class NoRemovedResourcesFilter : java.util.function.Predicate
        {
            internal NoRemovedResourcesFilter()
            {
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.HasNoRemovedResources((global::com.draravan.jopt.member.unit.node.IPillarNode)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Runs CalculateClusterSavings for each cluster in prepareRun.
        /// </summary>
        private sealed class ClusterSavingsConsumer : java.util.function.Consumer
        {
            private readonly SmartConstructionAlgorithm algorithm;

            internal ClusterSavingsConsumer(SmartConstructionAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public void accept(object item)
            {
                this.algorithm.CalculateClusterSavings((global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Runs CreateNodeRoutes for each cluster in prepareRun, after the savings are computed.
        /// </summary>
        private sealed class ClusterRouteCreator : java.util.function.Consumer
        {
            private readonly SmartConstructionAlgorithm algorithm;

            internal ClusterRouteCreator(SmartConstructionAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public void accept(object item)
            {
                this.algorithm.CreateNodeRoutes((global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Runs PrepareRound, the round 0 duty hours activation, for each cluster in prepareRun.
        /// </summary>
        private sealed class ClusterRoundProcessor : java.util.function.Consumer
        {
            private readonly SmartConstructionAlgorithm algorithm;

            internal ClusterRoundProcessor(SmartConstructionAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public void accept(object item)
            {
                this.algorithm.PrepareRound((global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps a resource to its duty hours list for AssignResourcesToEntity.
        /// </summary>
        private sealed class ResourceMapper : java.util.function.Function
        {
            internal ResourceMapper()
            {
            }

            public object apply(object item)
            {
                return SmartConstructionAlgorithm.GetResourceWorkingHours((global::com.draravan.jopt.member.unit.resource.IResource)item);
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
        /// Applies the multi-constraints of one resource's duty hours list to the captured entity.
        /// </summary>
        private sealed class AssignEntityConsumer : java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal AssignEntityConsumer(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.ApplyWorkingHoursList(this.entity, (java.util.List)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps a resource element to its list of empty per-duty-hours routes.
        /// </summary>
        private sealed class DutyHourRouteFunction : java.util.function.Function
        {
            internal DutyHourRouteFunction()
            {
            }

            public object apply(object item)
            {
                return SmartConstructionAlgorithm.CreateDutyHourRoutes((global::com.draravan.jopt.member.unit.IOptimizationElement)item);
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
        /// Turns a route list into a stream for flatMap, so PrepareEntity receives the routes of
        /// all resources as one flat stream.
        /// </summary>
        private sealed class ListStreamFunction : java.util.function.Function
        {
            internal ListStreamFunction()
            {
            }

            public object apply(object item)
            {
                return ((java.util.Collection)(java.util.List)item).stream();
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
        /// Appends each route it receives to the captured entity.
        /// </summary>
        private sealed class AddRouteConsumer : java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal AddRouteConsumer(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public void accept(object item)
            {
                this.entity.addRoute((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Casts a resource to the given class, producing PrepareEntity's IOptimizationElement
        /// list.
        /// </summary>
        private sealed class ElementCastFunction : java.util.function.Function
        {
            private readonly java.lang.Class type;

            internal ElementCastFunction(java.lang.Class type)
            {
                this.type = type;
            }

            public object apply(object item)
            {
                return (global::com.draravan.jopt.member.unit.IOptimizationElement)this.type.cast((object)(global::com.draravan.jopt.member.unit.resource.IResource)item);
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
        /// Adds the captured qualification to each node it receives.
        /// </summary>
        private sealed class QualificationAddConsumer : java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.member.unit.condition.IQualification qualification;

            internal QualificationAddConsumer(global::com.draravan.jopt.member.unit.condition.IQualification qualification)
            {
                this.qualification = qualification;
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.AddQualification(this.qualification, (global::com.draravan.jopt.member.unit.node.INode)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Adds the captured zone-number constraint to every duty hours entry of each resource it
        /// receives.
        /// </summary>
        private sealed class ZoneConstraintResourceConsumer : java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint constraint;

            internal ZoneConstraintResourceConsumer(global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint constraint)
            {
                this.constraint = constraint;
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.AddZoneConstraintToResource(this.constraint, (global::com.draravan.jopt.member.unit.resource.IResource)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Drops null pillars; it runs before NoRemovedResourcesFilter, which dereferences each
        /// pillar.
        /// </summary>
        private sealed class NonNullPillarFilter : java.util.function.Predicate
        {
            internal NonNullPillarFilter()
            {
            }

            public bool test(object item)
            {
                return java.util.Objects.nonNull((object)(global::com.draravan.jopt.member.unit.node.IPillarNode)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps pillars attached to a resource, the first step of attached-pillar matching.
        /// </summary>
        private sealed class AttachedPillarFilter : java.util.function.Predicate
        {
            internal AttachedPillarFilter()
            {
            }

            public bool test(object item)
            {
                return ((global::com.draravan.jopt.member.unit.node.IPillarNode)item).isResourceAttached();
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps pillars whose attached resource id is contained in one of the cluster's resource
        /// ids.
        /// </summary>
        private sealed class ClusterOverlapFilter : java.util.function.Predicate
        {
            private readonly global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster;

            internal ClusterOverlapFilter(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
            {
                this.cluster = cluster;
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.IsAttachedToClusterResource(this.cluster, (global::com.draravan.jopt.member.unit.node.IPillarNode)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps pillars not attached to any resource.
        /// </summary>
        private sealed class DetachedPillarFilter : java.util.function.Predicate
        {
            internal DetachedPillarFilter()
            {
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.IsDetached((global::com.draravan.jopt.member.unit.node.IPillarNode)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps pillars with a real geo location, or every pillar when allowVirtual is set.
        /// </summary>
        private sealed class GeoLocationFilter : java.util.function.Predicate
        {
            private readonly bool allowVirtual;

            internal GeoLocationFilter(bool allowVirtual)
            {
                this.allowVirtual = allowVirtual;
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.HasUsableLocation(this.allowVirtual, (global::com.draravan.jopt.member.unit.node.IPillarNode)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps pillars whose first duty hours overlap the cluster's coarse resource window.
        /// </summary>
        private sealed class ClusterPillarFilter : java.util.function.Predicate
        {
            private readonly global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster;

            internal ClusterPillarFilter(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
            {
                this.cluster = cluster;
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.OverlapsClusterTimeWindow(this.cluster, (global::com.draravan.jopt.member.unit.node.IPillarNode)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Pairs the captured element, as first, with each element it receives, including the
        /// captured element itself.
        /// </summary>
        private sealed class SavingPairCalculator : java.util.function.Consumer
        {
            private readonly SmartConstructionAlgorithm algorithm;

            private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

            private readonly global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster;

            internal SavingPairCalculator(SmartConstructionAlgorithm algorithm, global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
            {
                this.algorithm = algorithm;
                this.element = element;
                this.cluster = cluster;
            }

            public void accept(object item)
            {
                this.algorithm.CalculateSavings(this.element, this.cluster, (global::com.draravan.jopt.member.unit.IOptimizationElement)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Keeps node-to-node relations that are instances of the given class.
        /// </summary>
        private sealed class NodeRelationTypeFilter : java.util.function.Predicate
        {
            private readonly java.lang.Class type;

            internal NodeRelationTypeFilter(java.lang.Class type)
            {
                this.type = type;
            }

            public bool test(object item)
            {
                return this.type.isInstance((object)(global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Applies the scaled bonus, with the captured factor, to one related-savings group.
        /// </summary>
        private sealed class SavingsValueConsumer : java.util.function.Consumer
        {
            private readonly int factor;

            internal SavingsValueConsumer(int factor)
            {
                this.factor = factor;
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.ApplyScaledSavings(this.factor, (java.util.List)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Keeps savings not yet collected into the current related group.
        /// </summary>
        private sealed class RelatedSavingFilter : java.util.function.Predicate
        {
            private readonly java.util.List collected;

            internal RelatedSavingFilter(java.util.List collected)
            {
                this.collected = collected;
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.IsNotCollected(this.collected, (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps savings whose value is below 100.0.
        /// </summary>
        private sealed class CostLimitFilter : java.util.function.Predicate
        {
            internal CostLimitFilter()
            {
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.IsBelowCostLimit((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps savings with the captured node at either end.
        /// </summary>
        private sealed class NodeSavingFilter : java.util.function.Predicate
        {
            private readonly global::com.draravan.jopt.member.unit.node.INode node;

            internal NodeSavingFilter(global::com.draravan.jopt.member.unit.node.INode node)
            {
                this.node = node;
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.InvolvesNode(this.node, (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps savings whose two ends are both INode; it runs before RelatedNodesSavingFilter,
        /// which casts them.
        /// </summary>
        private sealed class NodePairSavingFilter : java.util.function.Predicate
        {
            internal NodePairSavingFilter()
            {
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.AreBothNodes((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps savings whose first element's relations include the second element.
        /// </summary>
        private sealed class RelatedNodesSavingFilter : java.util.function.Predicate
        {
            internal RelatedNodesSavingFilter()
            {
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.AreNodesRelated((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// For each newly found related saving, continues collecting from both its ends with the
        /// shared lists.
        /// </summary>
        private sealed class ReverseRelatedSavingsConsumer : java.util.function.Consumer
        {
            private readonly SmartConstructionAlgorithm algorithm;

            private readonly java.util.List collected;

            private readonly java.util.List available;

            internal ReverseRelatedSavingsConsumer(SmartConstructionAlgorithm algorithm, java.util.List collected, java.util.List available)
            {
                this.algorithm = algorithm;
                this.collected = collected;
                this.available = available;
            }

            public void accept(object item)
            {
                this.algorithm.CollectRelatedSavingsFromPair(this.collected, this.available, (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// True for a relation that has the captured node as master or among its related nodes.
        /// </summary>
        private sealed class NodeRelationFilter : java.util.function.Predicate
        {
            private readonly global::com.draravan.jopt.member.unit.node.INode node;

            internal NodeRelationFilter(global::com.draravan.jopt.member.unit.node.INode node)
            {
                this.node = node;
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.IsPartOfRelation(this.node, (global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Applies the flat bonus, with the captured factor, to one joint-visit group.
        /// </summary>
        private sealed class ProductSavingsConsumer : java.util.function.Consumer
        {
            private readonly int factor;

            internal ProductSavingsConsumer(int factor)
            {
                this.factor = factor;
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.ApplyProductSavings(this.factor, (java.util.List)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Keeps savings not yet collected into the current joint-visit group.
        /// </summary>
        private sealed class NotInListFilter : java.util.function.Predicate
        {
            private readonly java.util.List collected;

            internal NotInListFilter(java.util.List collected)
            {
                this.collected = collected;
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.IsNotListed(this.collected, (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps savings whose value is strictly below the algorithm's joint-visit radius.
        /// </summary>
        private sealed class BelowThresholdFilter : java.util.function.Predicate
        {
            private readonly SmartConstructionAlgorithm algorithm;

            internal BelowThresholdFilter(SmartConstructionAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public bool test(object item)
            {
                return this.algorithm.IsBelowThreshold((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps savings with the captured node at either end.
        /// </summary>
        private sealed class NodeSavingMatchFilter : java.util.function.Predicate
        {
            private readonly global::com.draravan.jopt.member.unit.node.INode node;

            internal NodeSavingMatchFilter(global::com.draravan.jopt.member.unit.node.INode node)
            {
                this.node = node;
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.ContainsNode(this.node, (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps savings whose two ends are both INode; it runs before JointDurationSavingFilter,
        /// which casts them.
        /// </summary>
        private sealed class NodePairFilter : java.util.function.Predicate
        {
            internal NodePairFilter()
            {
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.IsNodePair((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Keeps savings whose two ends both use joint visit duration.
        /// </summary>
        private sealed class JointDurationSavingFilter : java.util.function.Predicate
        {
            internal JointDurationSavingFilter()
            {
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.UsesJointVisitDuration((global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// For each newly found joint-visit saving, continues collecting from both its ends with
        /// the shared lists.
        /// </summary>
        private sealed class NodeSavingsCollectorConsumer : java.util.function.Consumer
        {
            private readonly SmartConstructionAlgorithm algorithm;

            private readonly java.util.List collected;

            private readonly java.util.List available;

            internal NodeSavingsCollectorConsumer(SmartConstructionAlgorithm algorithm, java.util.List collected, java.util.List available)
            {
                this.algorithm = algorithm;
                this.collected = collected;
                this.available = available;
            }

            public void accept(object item)
            {
                this.algorithm.CollectSavingsFromPair(this.collected, this.available, (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Keeps duty hours indexes whose delta preferred index is within the captured limit for
        /// the captured node.
        /// </summary>
        private sealed class PreferredHoursIndexFilter : java.util.function.Predicate
        {
            private readonly global::com.draravan.jopt.member.unit.node.INode node;

            private readonly int limit;

            internal PreferredHoursIndexFilter(global::com.draravan.jopt.member.unit.node.INode node, int limit)
            {
                this.node = node;
                this.limit = limit;
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.IsWithinPreferredIndex(this.node, this.limit, (java.lang.Integer)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Maps each multi-constraint to its weight for the captured route.
        /// </summary>
        private sealed class WorkingHoursRouteCostFunction : java.util.function.Function
        {
            private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal WorkingHoursRouteCostFunction(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.route = route;
            }

            public object apply(object item)
            {
                return SmartConstructionAlgorithm.GetConstraintCost(this.route, (global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.IWorkingHoursMultiConstraint)item);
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
        /// True for a weight above zero; any match makes SatisfiesMultiConstraints return false.
        /// </summary>
        private sealed class PositiveCostFilter : java.util.function.Predicate
        {
            internal PositiveCostFilter()
            {
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.IsPositive((java.lang.Double)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Removes each used saving, and its Clone() counterpart, from the captured cluster.
        /// </summary>
        private sealed class ClusterSavingsRemover : java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster;

            internal ClusterSavingsRemover(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
            {
                this.cluster = cluster;
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.RemoveSaving(this.cluster, (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Boxes ProcessCluster's result for each cluster so performSingleStep can collect the
        /// results.
        /// </summary>
        private sealed class ClusterFeasibilityMapper : java.util.function.Function
        {
            private readonly SmartConstructionAlgorithm algorithm;

            internal ClusterFeasibilityMapper(SmartConstructionAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public object apply(object item)
            {
                return java.lang.Boolean.valueOf(this.algorithm.ProcessCluster((global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)item));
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
        /// True for a false result; performSingleStep needs every cluster's result to pass it.
        /// </summary>
        private sealed class FalseBooleanFilter : java.util.function.Predicate
        {
            internal FalseBooleanFilter()
            {
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.IsFalse((java.lang.Boolean)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Calls h() on each cluster's deputy at a round change.
        /// </summary>
        private sealed class DeputyResourceFinisher : java.util.function.Consumer
        {
            internal DeputyResourceFinisher()
            {
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.FinishDeputyResource((global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Activates the new round's duty hours for each cluster at a round change.
        /// </summary>
        private sealed class ClusterRoundStarter : java.util.function.Consumer
        {
            private readonly SmartConstructionAlgorithm algorithm;

            internal ClusterRoundStarter(SmartConstructionAlgorithm algorithm)
            {
                this.algorithm = algorithm;
            }

            public void accept(object item)
            {
                this.algorithm.StartRound((global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Clears the temporary duty hours activation of each node in settleRun, undoing the round
        /// restrictions set by ActivateDutyHours.
        /// </summary>
        private sealed class DutyHoursResetConsumer : java.util.function.Consumer
        {
            internal DutyHoursResetConsumer()
            {
            }

            public void accept(object item)
            {
                ((global::com.draravan.jopt.member.unit.node.INode)item).resetDutyHoursTempActivation();
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Adds each cluster's unmerged nodes to the captured set.
        /// </summary>
        private sealed class LeftNodesCollector : java.util.function.Consumer
        {
            private readonly SmartConstructionAlgorithm algorithm;

            private readonly java.util.Set leftNodes;

            internal LeftNodesCollector(SmartConstructionAlgorithm algorithm, java.util.Set leftNodes)
            {
                this.algorithm = algorithm;
                this.leftNodes = leftNodes;
            }

            public void accept(object item)
            {
                this.algorithm.CollectLeftNodes(this.leftNodes, (global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Holds the group size and factor fixed when it is created, so every member of the group
        /// gets the same flat bonus.
        /// </summary>
        private sealed class ProductSavingsUpdater : java.util.function.Consumer
        {
            private readonly int size;

            private readonly int factor;

            internal ProductSavingsUpdater(int size, int factor)
            {
                this.size = size;
                this.factor = factor;
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.AddProduct(this.size, this.factor, (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Holds the group size and factor fixed when it is created; each member still adds its own
        /// visit minutes.
        /// </summary>
        private sealed class ScaledSavingsUpdater : java.util.function.Consumer
        {
            private readonly int size;

            private readonly int factor;

            internal ScaledSavingsUpdater(int size, int factor)
            {
                this.size = size;
                this.factor = factor;
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.AddScaledProduct(this.size, this.factor, (global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps a resource to its id for the attached-pillar match.
        /// </summary>
        private sealed class ResourceIdSelector : java.util.function.Function
        {
            internal ResourceIdSelector()
            {
            }

            public object apply(object item)
            {
                return ((global::com.draravan.jopt.member.unit.IOptimizationElement)(global::com.draravan.jopt.member.unit.resource.IResource)item).getId();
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
        /// True when the given resource id contains the captured pillar's attached resource id.
        /// </summary>
        private sealed class AttachedResourceIdFilter : java.util.function.Predicate
        {
            private readonly global::com.draravan.jopt.member.unit.node.IPillarNode pillar;

            internal AttachedResourceIdFilter(global::com.draravan.jopt.member.unit.node.IPillarNode pillar)
            {
                this.pillar = pillar;
            }

            public bool test(object item)
            {
                return SmartConstructionAlgorithm.ContainsAttachedResourceId(this.pillar, (string)item);
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.@or(this, other);
            }
        }

        /// <summary>
        /// Adds the captured zone-number constraint to each duty hours entry it receives.
        /// </summary>
        private sealed class DutyHoursZoneAssigner : java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint constraint;

            internal DutyHoursZoneAssigner(global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint constraint)
            {
                this.constraint = constraint;
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.AddZoneConstraint(this.constraint, (global::com.draravan.jopt.member.unit.hours.IDutyHours)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Applies each working hours entry's multi-constraints to the captured entity.
        /// </summary>
        private sealed class WorkingHoursConstraintApplier : java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal WorkingHoursConstraintApplier(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.ApplyWorkingHours(this.entity, (global::com.draravan.jopt.member.unit.hours.IWorkingHours)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Calls GetValueFor on each multi-constraint with the captured entity.
        /// </summary>
        private sealed class WorkingHoursConditionApplier : java.util.function.Consumer
        {
            private readonly global::com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal WorkingHoursConditionApplier(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public void accept(object item)
            {
                SmartConstructionAlgorithm.ApplyMultiConstraint(this.entity, (global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.IWorkingHoursMultiConstraint)item);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Casts a duty hours entry to the given class and returns it as IWorkingHours.
        /// </summary>
        private sealed class WorkingHoursCastFunction : java.util.function.Function
        {
            private readonly java.lang.Class type;

            internal WorkingHoursCastFunction(java.lang.Class type)
            {
                this.type = type;
            }

            public object apply(object item)
            {
                return (global::com.draravan.jopt.member.unit.hours.IWorkingHours)this.type.cast((object)(global::com.draravan.jopt.member.unit.hours.IDutyHours)item);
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
        /// Comparator behind NodeImportanceOrder, putting higher importance first.
        /// </summary>
        private sealed class NodeImportanceComparator : java.util.Comparator
        {
            internal NodeImportanceComparator()
            {
            }

            public int compare(object first, object second)
            {
                return SmartConstructionAlgorithm.CompareImportance((global::com.draravan.jopt.member.unit.node.INode)first, (global::com.draravan.jopt.member.unit.node.INode)second);
            }

            /// <summary>
            /// Reference equality through the Object helper, so two instances of this comparator
            /// are not equal.
            /// </summary>
            public bool equals(object other)
            {
                return java.lang.Object.instancehelper_equals(this, other);
            }

            public java.util.Comparator reversed()
            {
                return java.util.Comparator.__DefaultMethods.reversed(this);
            }

            public java.util.Comparator thenComparing(java.util.Comparator other)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, other);
            }

            public java.util.Comparator thenComparing(java.util.function.Function keyExtractor, java.util.Comparator keyComparator)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
            }

            public java.util.Comparator thenComparing(java.util.function.Function keyExtractor)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
            }

            public java.util.Comparator thenComparingInt(java.util.function.ToIntFunction keyExtractor)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
            }

            public java.util.Comparator thenComparingLong(java.util.function.ToLongFunction keyExtractor)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
            }

            public java.util.Comparator thenComparingDouble(java.util.function.ToDoubleFunction keyExtractor)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
            }
        }
    }
}
