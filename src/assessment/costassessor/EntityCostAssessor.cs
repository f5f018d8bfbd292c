/*
 * Computes an entity's joined cost and its violations by replaying each of its routes element by
 * element, building up distance, time, load and clock on each route's joined detail controller.
 * Restrictions run at four levels, each held in its own list: node restrictions for every assessed
 * element, route restrictions once a route's termination is connected, multi-route (working hour)
 * restrictions, and job restrictions for the whole entity. assess resets the entity's controllers,
 * sends every route index through AssessRouteAtIndex to assessRoute, and reduces the route costs
 * by average or sum. It then adds working-hour and relationship cost scaled by the same divisor.
 * assessRoute merges the route's iterated elements with pillars chosen by a NodeDataEvaluator,
 * calls invokeNodeAssessment for each element, and can restart the walk when a pillar comes out
 * late. The restriction lists are shared state; updateRestrictions and addMissingRestrictions
 * rebuild them through the restriction filter.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessorrestriction;
using com.draravan.jopt.assessment.costassessorrestriction.a;
using com.draravan.jopt.assessment.costassessorrestriction.joblevel;
using com.draravan.jopt.assessment.costassessorrestriction.joblevel.EntityRestrictions;
using com.draravan.jopt.assessment.costassessorrestriction.nodelevel;
using com.draravan.jopt.assessment.costassessorrestriction.nodelevel.a;
using com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.assessment.costassessorrestriction.routelevel;
using com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom;
using com.draravan.jopt.assessment.costassessorrestriction.routelevel.JointVisit;
using com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance;
using com.draravan.jopt.assessment.costassessorrestriction.WorkingHour;
using com.draravan.jopt.framework.Combinators;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.entity.controller.costandviolation;
using com.draravan.jopt.member.bucket.entity.controller.detail;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.@event;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.pnd.Exchange;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.member.unit.violation;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.assessment.costassessor
{
    public partial class EntityCostAssessor : IEntityCostAssessor
    {
        /// <summary>
        /// Created in the static constructor; used for info messages when supplied restriction
        /// lists are taken over, and for debug tracing of relationship details.
        /// </summary>
        private static org.apache.logging.log4j.Logger logger;

        /// <summary>
        /// Decides, while a route that has pillars is walked, which element is assessed next; one
        /// instance is created per assessor and reused for every route.
        /// </summary>
        private NodeDataEvaluator nodeDataEvaluator;

        /// <summary>
        /// Node-level restrictions, run in list order for every assessed element by
        /// InvokeNodeRestrictions. Every entry is cast to IEntityCostAssesorNodeRestriction there,
        /// so anything added must implement it. AssignRestrictions replaces the whole list.
        /// </summary>
        private List nodeRestrictions;

        /// <summary>
        /// Route-level restrictions, run in list order once per route after the termination leg is
        /// connected; entries are cast to IEntityCostAssessorRouteRestriction.
        /// </summary>
        private List routeRestrictions;

        /// <summary>
        /// Multi-route restrictions, cast to IEntityWorkingHourRestriction and run once per entity
        /// assessment, after all route costs are known.
        /// </summary>
        private List multiRouteRestrictions;

        /// <summary>
        /// Job-level restrictions, run once per entity assessment after the multi-route ones; their
        /// invalid nodes go to the provider's invalid node bucket.
        /// </summary>
        private List jobRestrictions;

        /// <summary>
        /// Supplies the flags read at construction and during node assessment, and the invalid node
        /// bucket used at the end of assess.
        /// </summary>
        private IPropertyProvider propertyProvider;

        /// <summary>
        /// Handed to every new JoinedEntityDetailController in assess, and asked for the unassigned
        /// node count when details are reported.
        /// </summary>
        private INodeUnassigner nodeUnassigner;

        /// <summary>
        /// Source of the distance and travel time between two elements, queried at the route's
        /// current clock time.
        /// </summary>
        private INodeEdgeConnector nodeConnector;

        /// <summary>
        /// Decides which restrictions are removed or added for an entity or element list; used only
        /// when restrictions are rebuilt, never during an assessment.
        /// </summary>
        private IResultFilter restrictionFilter;

        /// <summary>
        /// Evaluates arrival windows and node load for each element; it holds a back reference to
        /// this assessor, set in the constructor.
        /// </summary>
        private CostAssessorHelper costAssessorHelper;

        /// <summary>
        /// When true, invokeNodeAssessment logs at debug level every relationship detail it stores
        /// for the entity.
        /// </summary>
        internal bool traceRouteConnections;

        /// <summary>
        /// When true, finalized or locked-down routes add 0 to the reduced entity cost, although
        /// they are still assessed and keep their own cost.
        /// </summary>
        private bool costSuppressionForInactiveFinalized;

        /// <summary>
        /// Shared reducer giving the mean of a stream of route costs, 0.0 for an empty stream.
        /// </summary>
        internal static ToDoubleFunction AverageCostReducer;

        /// <summary>
        /// Shared reducer giving the plain sum of a stream of route costs.
        /// </summary>
        internal static ToDoubleFunction SumCostReducer;

        /// <summary>
        /// Chooses between the average and sum reducers, and also sets the divisor for the
        /// working-hour and relationship costs in assess.
        /// </summary>
        private bool useAverageCost;

        /// <summary>
        /// Checks the three required collaborators, reads the property flags, and fills the four
        /// restriction lists. Each Optional overrides one default: o1 holds a CostAssessorHelper
        /// (default VisitCostAssessor), and o2 to o5 hold collections of node, route, multi-route
        /// and job restrictions. A present collection is used instead of the defaults, not
        /// alongside them.
        /// </summary>
        public EntityCostAssessor(IPropertyProvider ipp, INodeEdgeConnector inec, INodeUnassigner inu, Optional o1, Optional o2, Optional o3, Optional o4, Optional o5)
        {
            nodeDataEvaluator = new NodeDataEvaluator();
            nodeRestrictions = new ArrayList();
            routeRestrictions = new ArrayList();
            multiRouteRestrictions = new ArrayList();
            jobRestrictions = new ArrayList();
            // traceRouteConnections stays false; the next two defaults are overwritten by
            // ApplyPropertySettings below.
            traceRouteConnections = false;
            costSuppressionForInactiveFinalized = false;
            useAverageCost = true;

            // All three checks run before anything is stored, and a null collaborator throws
            // IllegalStateException.
            if (ipp == null)
            {
                throw new java.lang.IllegalStateException("PropertyProvider can not be null.");
            }
            if (inec == null)
            {
                throw new java.lang.IllegalStateException("NodeConnector can not be null.");
            }

            if (inu == null)
            {
                throw new java.lang.IllegalStateException("UnassignManager can not be null.");
            }

            // The provider must be stored first, because ApplyPropertySettings is handed it
            // through getPropertyProvider.
            SetPropertyProvider(ipp);
            ApplyPropertySettings(getPropertyProvider());
            SetNodeConnector(inec);
            SetNodeUnassigner(inu);

            if (o1.isPresent())
            {
                // The cast is unchecked until run time, so a present value that is not a
                // CostAssessorHelper throws here.
                costAssessorHelper = (CostAssessorHelper)o1.get();
            }

            if (costAssessorHelper == null)
            {
                costAssessorHelper = new VisitCostAssessor();
            }

            // The back reference must be set before any assessment, because the helper is used for
            // every element.
            costAssessorHelper.SetEntityCostAssessor(this);
            // Each assessor gets its own registry instance as restriction filter.
            restrictionFilter = new com.draravan.jopt.framework.b.b.RestrictionRegistryImpl();

            if (o2.isPresent())
            {
                logger.info("Taking over provided node restrictions.");
                // Supplied node restrictions replace all eight defaults below.
                nodeRestrictions.addAll((Collection)o2.get());
            }
            else
            {
                // Default node restrictions, run in this order for each element;
                // NodeRestrictionEvaluator is the only default that also receives the node
                // connector.
                nodeRestrictions.add(new EntityNodeCostRestriction(ipp));
                nodeRestrictions.add(new com.draravan.jopt.assessment.costassessorrestriction.nodelevel.CapacityRestriction(ipp));
                nodeRestrictions.add(new LoadCapacityNodeRestriction(ipp));
                nodeRestrictions.add(new NodeImportanceRestriction(ipp));
                nodeRestrictions.add(new ConstraintNodeRestriction(ipp));
                nodeRestrictions.add(new NodeRestrictionEvaluator(ipp, inec));
                nodeRestrictions.add(new ResourceRadiusRestriction(ipp));
                nodeRestrictions.add(new ZoneCodeCrossingRestriction(ipp));
            }

            if (o3.isPresent())
            {
                logger.info("Taking over provided route restrictions.");
                routeRestrictions.addAll((Collection)o3.get());
            }
            else
            {
                // Default route restrictions. Their violations are concatenated in this order when
                // collected.
                routeRestrictions.add(new RouteDistanceRestriction(ipp));
                routeRestrictions.add(new RouteRestrictionAssessor(ipp));
                routeRestrictions.add(new FixCostRouteRestriction(ipp));
                routeRestrictions.add(new ElementCountCompactnessRestriction(ipp));
                routeRestrictions.add(new com.draravan.jopt.assessment.costassessorrestriction.routelevel.CapacityRestriction(ipp));
                routeRestrictions.add(new ColorCapacityRouteRestriction(ipp));
                routeRestrictions.add(new DepotLoadCostRestriction(ipp));
                routeRestrictions.add(new RoutePatternRestriction(ipp));
                routeRestrictions.add(new JointVisitRouteRestriction(ipp));
                routeRestrictions.add(new ProductionCostRouteRestriction(ipp));
            }

            if (o4.isPresent())
            {
                logger.info("Taking over provided multi-route restrictions.");
                multiRouteRestrictions.addAll((Collection)o4.get());
            }
            else
            {
                // The single default multi-route restriction.
                multiRouteRestrictions.add(new EntityWorkingHourRestriction(ipp));
            }

            if (o5.isPresent())
            {
                // Supplied job restrictions replace the single default EntityCostRestriction;
                // unlike the other levels, no info message is logged.
                jobRestrictions.addAll((Collection)o5.get());
            }
            else
            {
                jobRestrictions.add(new EntityCostRestriction(ipp));
            }
        }

        /// <summary>
        /// Builds an assessor with the default helper and every default restriction list.
        /// </summary>
        public EntityCostAssessor(IPropertyProvider ipp, INodeEdgeConnector inec, INodeUnassigner inu) : this(ipp, inec, inu, Optional.empty(), Optional.empty(), Optional.empty(), Optional.empty(), Optional.empty())
        {
        }

        /// <summary>
        /// Uses the given helper with default restrictions. Optional.of throws NullPointerException
        /// on null, so a null helper is not turned into the default here.
        /// </summary>
        public EntityCostAssessor(IPropertyProvider ipp, INodeEdgeConnector inec, INodeUnassigner inu, CostAssessorHelper helper) : this(ipp, inec, inu, Optional.of(helper), Optional.empty(), Optional.empty(), Optional.empty(), Optional.empty())
        {
        }

        /// <summary>
        /// Returns the live list rather than a copy; adding to it changes what runs for every later
        /// element.
        /// </summary>
        public virtual List GetNodeRestrictions()
        {
            return nodeRestrictions;
        }

        /// <summary>
        /// Appends the source's violations to the target; invalid nodes are not copied here.
        /// </summary>
        private static void MergeViolations(IEntityRestrictionResult target, IEntityRestrictionResult source)
        {
            target.addViolations(source.getViolations());
        }

        /// <summary>
        /// The two flags are read once here; later changes on the provider are not seen unless this
        /// runs again.
        /// </summary>
        private void ApplyPropertySettings(IPropertyProvider provider)
        {
            costSuppressionForInactiveFinalized = provider.getPropertyProviderHelper().isCostSuppressionForInactiveFinalizedRoutes();
            useAverageCost = provider.getPropertyProviderHelper().isUseAverageCost();
        }

        /// <summary>
        /// Runs every node restriction for one element, passing the leg origin and previous element
        /// through. Results are read only when collecting, and null results are skipped. The
        /// collected violations then replace whatever was stored for this node's id on the route.
        /// </summary>
        private void InvokeNodeRestrictions(IEntity entity, ILogicEntityRoute route, INode node, IOptimizationElement lastGeoElement, IOptimizationElement previousElement, EvaluatedNodeDataHolder holder, bool collectViolations)
        {
            int collect = collectViolations ? 1 : 0;
            ArrayList violations = new ArrayList(5);
            Iterator iterator = GetNodeRestrictions().iterator();

            while (iterator.hasNext())
            {
                IEntityCostAssesorNodeRestriction restriction = (IEntityCostAssesorNodeRestriction)iterator.next();
                IEntityRestrictionResult result = restriction.invokeRestriction(entity, route, node, lastGeoElement, previousElement, holder, this, collect != 0);

                if (collect != 0 && result != null)
                {
                    violations.addAll(result.getViolations());
                }
            }

            // This runs even when nothing was found, so an empty list clears violations stored for
            // this node id by an earlier pass; without collecting, the stored ones stay unchanged.
            if (collect != 0)
            {
                route.getRouteCostAndViolationController().setNodeViolations(violations, ((IOptimizationElement)node).getId());
            }
        }

        /// <summary>
        /// Runs every multi-route restriction on the entity. The restrictions run even when not
        /// collecting, but then only the merge is skipped and the returned result stays empty.
        /// </summary>
        private IEntityRestrictionResult CheckMultiRouteRestrictions(IEntity entity, bool collectViolations)
        {
            int collect = collectViolations ? 1 : 0;
            EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
            Iterator iterator = GetMultiRouteRestrictions().iterator();

            while (iterator.hasNext())
            {
                IEntityWorkingHourRestriction restriction = (IEntityWorkingHourRestriction)iterator.next();
                List partialResults = restriction.EvaluateRestrictions(entity, collect != 0);

                if (collect != 0)
                {
                    // Each restriction returns a list of partial results, and every one of their
                    // violations is merged into the single result returned.
                    partialResults.stream().forEach(new RestrictionResultMerger(entityRestrictionResult));
                }
            }

            return entityRestrictionResult;
        }

        private static void MarkRouteAssessed(ILogicEntityRoute route)
        {
            // Called for every route at the end of assess, including routes that assessRoute
            // skipped as already assessed.
            route.setIsUnassessed(false);
        }

        /// <summary>
        /// Only positive distances are stored; zero or negative leaves the earlier stored value in
        /// place.
        /// </summary>
        private void SetTerminationTransitDistance(ILogicEntityRoute route, double distance)
        {
            if (distance > 0.0)
            {
                route.getJoinedDetailController().setTerminationTransitDistance(distance);
            }
        }

        /// <summary>
        /// Computes how much of the termination transit counts as free post-work driving: the
        /// smaller of the allowance and the transit, with no allowance giving 0. When the route
        /// applies this only on overtime, usage is capped at the overtime, or set to 0 without
        /// overtime. Example: allowance 1,800,000 ms, transit 2,400,000 ms gives 1,800,000. With 8
        /// working hours (28,800,000 ms) and route time 29,400,000 ms, overtime is 600,000, so
        /// usage becomes 600,000. At route time 28,000,000 it becomes 0.
        /// </summary>
        private void AddPostFlexTimeUsage(ILogicEntityRoute route, long transitTime)
        {
            long maxFreePostWorkDriving = 0L;
            Optional maxFreePostWorkDrivingOpt = route.getMaxFreePostWorkDrivingTerminationTimeMillis();

            if (maxFreePostWorkDrivingOpt.isPresent())
            {
                maxFreePostWorkDriving = ((java.lang.Long)maxFreePostWorkDrivingOpt.get()).longValue();
            }

            long usage = maxFreePostWorkDriving >= transitTime ? transitTime : maxFreePostWorkDriving;
            long routeTime = route.getRouteTimeMillis();
            // Hours become milliseconds in two steps: times 1000, truncated to long, then times
            // 3600; 8.5 hours gives 8500 and then 30,600,000 ms.
            long maxWorkingTime = (long)(route.getMaxWorkingHours() * 1000.0) * 3600L;
            long overtime = routeTime - maxWorkingTime;
            int hasOvertime = overtime > 0L ? 1 : 0;
            // An absent flag counts as false, so the overtime rules below do not apply.
            int onlyOnOvertime = ((java.lang.Boolean)route.isOnlyApplyFreePostWorkDrivingOnOvertime().orElse(java.lang.Boolean.valueOf(false))).booleanValue() ? 1 : 0;

            if (hasOvertime != 0 && usage > overtime && onlyOnOvertime != 0)
            {
                usage = overtime;
            }
            if (hasOvertime == 0 && onlyOnOvertime != 0)
            {
                usage = 0L;
            }

            // A zero transit adds nothing.
            if (transitTime > 0L)
            {
                route.getJoinedDetailController().addCurPostFlexTimeUsage(usage);
            }
        }

        /// <summary>
        /// Adds correction idle and transit times straight to the counters. Unlike
        /// updateRouteTimes, this neither advances the clock nor drops values that are zero or
        /// negative.
        /// </summary>
        public virtual void AddIdleAndTransitTimes(ILogicEntityRoute iler, long l1, long l2)
        {
            iler.getJoinedDetailController().addCurIdleTime(l1);
            iler.getJoinedDetailController().addCurTransitTime(l2);
        }

        /// <summary>
        /// Connects the last real-located element to the route termination. Distance and time are
        /// taken at the current clock. The leg's transit is added to distance, counters and clock,
        /// and post-work driving is computed last, after the transit is already counted.
        /// </summary>
        private void ConnectRouteTermination(ILogicEntityRoute route, IOptimizationElement termination, IOptimizationElement lastGeoElement)
        {
            INodeConnectorItem connection = getNodeConnector().getNodeConnection(lastGeoElement, termination, route);
            java.time.Instant clockTime = java.time.Instant.ofEpochMilli(route.getJoinedDetailController().getCurAbsoluteClockTime());
            double distance = connection.getDistanceMeter(clockTime);

            updateRouteDistances(termination, route, distance);

            // Travel time depends on the visiting resource as well as on the clock instant.
            long transitTime = connection.getTimeMillis(route.getCurrentVisitingResource(), clockTime);

            SetTerminationTransitDistance(route, distance);
            SetTerminationTransitTime(route, transitTime);

            // Only the transit argument is set, so the clock advances by exactly the termination
            // transit time.
            updateRouteTimes(termination, route, transitTime, 0L, 0L, 0L, 0L, 0L, 0L);
            AddPostFlexTimeUsage(route, transitTime);
        }

        /// <summary>
        /// Returns false when the route is already assessed and no force is asked for. A forced
        /// call first marks the route unassessed again, so later steps treat it as stale.
        /// </summary>
        private bool CheckAssessmentRequired(ILogicEntityRoute route, bool forceAssessment)
        {
            int force = forceAssessment ? 1 : 0;

            if (force == 0 && !route.isUnassessed())
            {
                return false;
            }

            if (force != 0)
            {
                route.setIsUnassessed(true);
            }

            return true;
        }

        /// <summary>
        /// The element argument is ignored; this supplies a fresh empty list for computeIfAbsent
        /// when a predecessor is first recorded as invalid.
        /// </summary>
        private static List CreateEmptyElementList(IOptimizationElement element)
        {
            return new ArrayList();
        }

        private void SetNodeConnector(INodeEdgeConnector connector)
        {
            nodeConnector = connector;
        }

        private void SetNodeUnassigner(INodeUnassigner unassigner)
        {
            nodeUnassigner = unassigner;
        }

        private static void AssignViolationToRoutes(IViolation violation)
        {
            // One violation can name several actor routes, and it is added to each of them.
            List routes = violation.getViolationActorRoutes();
            routes.stream().forEach(new RouteViolationAssigner(violation));
        }

        private static void AddRouteViolation(IViolation violation, ILogicEntityRoute route)
        {
            route.getRouteCostAndViolationController().addRouteViolation(violation);
        }

        /// <summary>
        /// Assesses the route at the given index, passing the route before it as prior route, or
        /// null for index 0. For routes [A, B, C] and index 2, B is the prior route. Returns the
        /// route's cost, or 0.0 when suppression is on and the route is finalized or locked down.
        /// </summary>
        private java.lang.Double AssessRouteAtIndex(List routes, IEntity entity, bool b1, bool b2, java.lang.Integer index)
        {
            int assessAll = b1 ? 1 : 0;
            int force = b2 ? 1 : 0;
            ILogicEntityRoute priorRoute = null;
            if (index.intValue() > 0)
            {
                priorRoute = (ILogicEntityRoute)routes.get(index.intValue() - 1);
            }
            ILogicEntityRoute route = (ILogicEntityRoute)routes.get(index.intValue());

            assessRoute(priorRoute, route, entity, assessAll != 0, force != 0);

            // Only forced assessments push the freshly assessed route into the entity's joint base
            // value.
            if (force != 0)
            {
                entity.updateJointEntityBaseValueWithRoute(route);
            }

            // Suppression only changes the value fed to the reducer; the route's own stored cost
            // is still the computed one.
            if (costSuppressionForInactiveFinalized)
            {
                if (route.isFinalized() || route.isLockedDown())
                {
                    return java.lang.Double.valueOf(0.0);
                }
            }
            return java.lang.Double.valueOf(route.getRouteCostAndViolationController().getCost());
        }

        /// <summary>
        /// Ends a route walk by connecting the termination leg when needed and then running the
        /// route restrictions unless skipRouteRestrictions is set. Finally it clears the route's
        /// request for element details.
        /// </summary>
        private void FinishRouteAssessment(Optional priorRoute, ILogicEntityRoute route, IOptimizationElement lastGeoElement, bool collectViolations, bool skipRouteRestrictions)
        {
            int skip = skipRouteRestrictions ? 1 : 0;
            int collect = collectViolations ? 1 : 0;

            // A closed route always gets its termination leg; an open route gets one only when its
            // termination is a different element from the visiting resource.
            if (route.isClosedRoute() || route.getRouteTermination() != route.getCurrentVisitingResource())
            {
                ConnectRouteTermination(route, route.getRouteTermination(), lastGeoElement);
            }

            if (skip == 0)
            {
                InvokeRouteRestrictions(priorRoute, route, collect != 0);
            }
            // The flag is cleared after both steps, so a detail request covers one full route pass
            // only.
            route.setRequestElementDetails(false);
        }

        /// <summary>
        /// Runs every route restriction with the prior route (empty for the first route or when no
        /// prior route was given). When collecting, every result must be non-null, because its
        /// violations are read without a check. The concatenated violations replace the route's
        /// stored route violations.
        /// </summary>
        private void InvokeRouteRestrictions(Optional priorRoute, ILogicEntityRoute route, bool collectViolations)
        {
            int collect = collectViolations ? 1 : 0;
            ArrayList violations = new ArrayList(10);
            Iterator iterator = GetRouteRestrictions().iterator();

            while (iterator.hasNext())
            {
                IEntityCostAssessorRouteRestriction restriction = (IEntityCostAssessorRouteRestriction)iterator.next();
                IEntityRestrictionResult result = restriction.invokeRestriction(priorRoute, route, this, collect != 0);
                if (collect != 0)
                {
                    violations.addAll(result.getViolations());
                }
            }
            if (collect != 0)
            {
                route.getRouteCostAndViolationController().setRouteViolations(violations);
            }
        }

        private static double AverageOf(DoubleStream values)
        {
            // An empty stream averages to 0.0.
            return values.average().orElse(0.0);
        }

        /// <summary>
        /// Shorthand with assessAll false and no detail reporting.
        /// </summary>
        public virtual void assess(IEntity ie, bool b)
        {
            int force = b ? 1 : 0;
            assess(ie, false, force != 0);
        }

        /// <summary>
        /// Shorthand without detail reporting.
        /// </summary>
        public virtual void assess(IEntity ie, bool b1, bool b2)
        {
            int assessAll = b1 ? 1 : 0;
            int force = b2 ? 1 : 0;
            assess(ie, assessAll != 0, force != 0, false);
        }

        /// <summary>
        /// Main entity assessment. It does nothing when the entity is already assessed and no force
        /// is given. Otherwise it replaces the entity's controllers, resets joined cost and
        /// relationship details, and assesses routes in index order. Route costs are reduced, then
        /// multi-route and job restrictions run. Working-hour and relationship costs are added
        /// after being divided by the divisor. With no routes it returns after the reset, without
        /// clearing the entity's unassessed flag.
        /// </summary>
        public virtual void assess(IEntity ie, bool b1, bool b2, bool b3)
        {
            int force = b2 ? 1 : 0;
            int assessAll = b1 ? 1 : 0;
            int reportDetails = b3 ? 1 : 0;

            if (!ie.isUnassessed() && force == 0)
            {
                return;
            }

            // Fresh controllers on every assessment drop all details and violations from the
            // previous pass.
            JoinedEntityDetailController entityDetailController = new JoinedEntityDetailController();
            entityDetailController.setUnassignNodeManager(getUnassignNodeManager());
            ie.setJoinedDetailController(entityDetailController);
            ie.setEntityCostAndViolationController(new EntityCostAndViolationController());

            ie.setJoinedCost(0.0f);
            // The relationship map is emptied here and refilled by invokeNodeAssessment during the
            // route walks, and it feeds the relationship cost read below.
            ie.getRelationshipController().setRelationShipDetailMap(new HashMap());

            List routes = ie.getRoutes();
            int routeCount = routes.size();
            if (routeCount == 0)
            {
                return;
            }

            // The stream is lazy and sequential: routes are assessed only when the reducer
            // consumes it, in index order, so each route's prior route has already been assessed
            // in this pass.
            DoubleStream routeCosts = IntStream.range(0, routeCount).boxed().map(new RouteAssessmentFunction(this, routes, ie, assessAll != 0, force != 0)).mapToDouble(new DoubleValueConverter());
            int costDivisor;
            double joinedCost;

            // Example: route costs 100, 200 and 300 with working-hour cost 90 and relationship
            // cost 60. In average mode this gives 200 + 30 + 20 = 250, with divisor 3. In sum mode
            // it gives 600 + 90 + 60 = 750, with divisor 1.
            if (useAverageCost)
            {
                costDivisor = routeCount;
                joinedCost = AverageCostReducer.applyAsDouble(routeCosts);
            }
            else
            {
                costDivisor = 1;
                joinedCost = SumCostReducer.applyAsDouble(routeCosts);
            }

            ie.setJoinedCost(joinedCost);

            // Violations are collected only when forcing or reporting details; the working-hour
            // cost is read from the entity afterwards either way.
            IEntityRestrictionResult multiRouteResult = CheckMultiRouteRestrictions(ie, (force == 0 && reportDetails == 0 ? 0 : 1) != 0);

            double workingHourCost = ie.getMultiWorkingHoursConstraintController().getWorkingHourConstraintCost() / costDivisor;

            ie.setJoinedCost(ie.getJoinedCost() + workingHourCost);
            if (force != 0 || reportDetails != 0)
            {
                ie.getEntityCostAndViolationController().setCostMultiRouteRestriction(workingHourCost);
                // Each multi-route violation is also copied onto every route it names as an actor.
                multiRouteResult.getViolations().stream().forEach(new ViolationRouteCollector());
            }

            IEntityRestrictionResult jobResult = CheckJobRestrictions(ie, (reportDetails == 0 && force == 0 ? 0 : 1) != 0);

            // Divided by the same divisor as the working-hour cost, so both stay on the same scale
            // as the reduced route cost.
            double relationshipCost = ie.getRelationshipController().getRelationShipCost() / costDivisor;
            ie.setJoinedCost(ie.getJoinedCost() + relationshipCost);
            // Invalid nodes are passed to the bucket on every assessment that reaches here,
            // whether or not details are collected.
            if (getPropertyProvider().getInvalidNodeBucket() != null)
            {
                getPropertyProvider().getInvalidNodeBucket().addInvalidNodes(jobResult.getInvalidNodes());
            }
            if (force != 0 || reportDetails != 0)
            {
                ie.getEntityCostAndViolationController().setCostRelationship(relationshipCost);
                ie.getEntityCostAndViolationController().setJobViolations(jobResult.getViolations());
                ie.getEntityCostAndViolationController().setNumUnassignedNodes(getUnassignNodeManager().getUnassignedNodesCount());
            }
            // All routes are marked assessed before the entity, so a later non-forced call skips
            // both the entity and its routes.
            ie.getRoutes().stream().forEach(new RouteUnassessedResetter());
            ie.getEntityInvokedOperatorController().setCostAfterInvocation(ie.getJoinedCost());
            ie.setIsUnassessed(false);
        }

        /// <summary>
        /// Replays one route from its start time and returns whether it was assessed. iler1 is the
        /// prior route and ie the entity, and either may be null. Elements come from
        /// non-optimizable, slave and optimizable sources, with pillars placed in between by the
        /// node data evaluator. Each element goes through invokeNodeAssessment. A late pillar
        /// reached through an element without real location can restart the walk from the
        /// beginning. FinishRouteAssessment then connects the termination and runs the route
        /// restrictions.
        /// </summary>
        public virtual bool assessRoute(ILogicEntityRoute iler1, ILogicEntityRoute iler2, IEntity ie, bool b1, bool b2)
        {
            int force = b2 ? 1 : 0;
            int assessAll = b1 ? 1 : 0;
            if (!CheckAssessmentRequired(iler2, force != 0))
            {
                return false;
            }

            ListIterator optimizableIter = iler2.getOptimizableElementIterator();
            ListIterator noneOptimizableIter = iler2.getNoneOptimizableElementIterator();
            IOptimizationElement firstGeoElement = null;
            EvaluatedNodeDataHolder evaluatedNode = null;
            // The walk starts at the route start with the clock at the route start time; the end
            // anchor departure is reset to 0 before any termination-overwriting pillar can set it.
            IOptimizationElement currentElement = iler2.getRouteStart();
            iler2.getJoinedDetailController().setCurAbsoluteClockTime(iler2.getRouteStartTime());
            iler2.getJoinedDetailController().setEndAnchorDeparture(0L);

            // The resource's initial load and capacity arrays are cloned, so load changes during
            // the walk do not alter the resource's own arrays. A null or empty array leaves the
            // controller's value untouched.
            if (iler2.getCurrentVisitingResource().getInitialLoad() != null && iler2.getCurrentVisitingResource().getInitialLoad().Length > 0)
            {
                iler2.getJoinedDetailController().setCurVisitorLoad((double[])iler2.getCurrentVisitingResource().getInitialLoad().Clone());
            }

            if (iler2.getCurrentVisitingResource().getCapacity() != null && iler2.getCurrentVisitingResource().getCapacity().Length > 0)
            {
                iler2.getJoinedDetailController().setCurVisitorCapacity((double[])iler2.getCurrentVisitingResource().getCapacity().Clone());
            }
            Optional resourceDepotOptional = iler2.getResourceDepot();
            if (resourceDepotOptional.isPresent())
            {
                iler2.getJoinedDetailController().setCurResourceDepot((IResourceDepot)resourceDepotOptional.get());
            }

            // While this is 1, the next loop pass pulls a new candidate from the iterators; it
            // stays 0 while a pillar is being placed ahead of a pending candidate.
            int pickNextElement = 1;
            IOptimizationElement nodeToInvoke = currentElement;
            IOptimizationElement lastGeoElement = currentElement;
            // Counts pillars, optimizable and non-optimizable elements; a total of zero means the
            // loop never runs and only the termination step follows.
            int totalElementsInRoute = iler2.getRoutePillars().size() + iler2.getRouteOptimizableElements().size() + iler2.getRouteNoneOptimizableElements().size();
            int hasElementsInRoute = totalElementsInRoute > 0 ? 1 : 0;
            int isExternalStartOrEnd;

            // Set when the route start or termination is something other than the visiting
            // resource. A pillar termination that overwrites the route termination clears the
            // flag, even when the start also differs.
            if (iler2.getRouteStart() != iler2.getCurrentVisitingResource() || iler2.getRouteTermination() != iler2.getCurrentVisitingResource())
            {
                isExternalStartOrEnd = 1;
                IOptimizationElement termination = iler2.getRouteTermination();

                if (termination is IPillarNode pillarTermination)
                {
                    if (pillarTermination.isOverwritingRouteTermination())
                    {
                        isExternalStartOrEnd = 0;
                    }
                }
            }
            else
            {
                isExternalStartOrEnd = 0;
            }

            // Example: a route made of two pillars that are only scheduled in the company has
            // total 2 and count 2, so the flag is set. Adding one optimizable element makes the
            // total 3 and clears it.
            int onlyScheduledPillars = (int)iler2.getRoutePillars().stream().filter(new ScheduledPillarFilter()).count();
            int allPillarsOnlyScheduled = onlyScheduledPillars == totalElementsInRoute && totalElementsInRoute > 0 ? 1 : 0;
            // Elements are skipped when the route holds only such pillars, has no external start
            // or end, and assessAll is false. In that case the loop only consumes the pillars and
            // the route restrictions are not run.
            int assessElements = allPillarsOnlyScheduled != 0 && isExternalStartOrEnd == 0 && assessAll == 0 ? 0 : 1;
            int hasCandidate = 1;
            int isFirstNode = 1;
            // A copy, so removing placed pillars does not change the route's own pillar list.
            ArrayList remainingPillars = new ArrayList(iler2.getRoutePillars());
            ArrayList slaveElements = new ArrayList();
            // Taken from the last assessed element only; together with force it decides whether
            // route violations are collected.
            int wasInvokedNode = 0;
            int restartRequired = 0;
            // Maps a predecessor element to the pillars found late right after it. It survives
            // restarts and is passed to the evaluator on every call.
            HashMap invalidPredecessors = new HashMap();

            while (hasElementsInRoute != 0)
            {
                // A restart rebuilds the walk state from the route start and marks the route
                // unassessed again. invalidPredecessors, assessElements and the scheduling flags
                // are kept.
                if (restartRequired != 0)
                {
                    iler2.setIsUnassessed(true);
                    hasCandidate = 1;
                    isFirstNode = 1;
                    pickNextElement = 1;
                    evaluatedNode = null;
                    firstGeoElement = null;
                    currentElement = iler2.getRouteStart();
                    nodeToInvoke = currentElement;
                    lastGeoElement = currentElement;
                    remainingPillars = new ArrayList(iler2.getRoutePillars());
                    slaveElements = new ArrayList();
                    wasInvokedNode = 0;
                    optimizableIter = iler2.getOptimizableElementIterator();
                    noneOptimizableIter = iler2.getNoneOptimizableElementIterator();
                    iler2.getJoinedDetailController().setCurAbsoluteClockTime(iler2.getRouteStartTime());
                    iler2.getJoinedDetailController().setEndAnchorDeparture(0L);
                    restartRequired = 0;
                }

                int elementFinished = 0;
                // Candidate order: all non-optimizable elements first, then pending slave
                // elements, then the next optimizable element.
                if (pickNextElement != 0)
                {
                    if (noneOptimizableIter.hasNext())
                    {
                        nodeToInvoke = (IOptimizationElement)noneOptimizableIter.next();
                    }
                    else if (optimizableIter.hasNext() || !slaveElements.isEmpty())
                    {
                        if (!slaveElements.isEmpty())
                        {
                            nodeToInvoke = (IOptimizationElement)slaveElements.get(0);
                            slaveElements.remove(0);
                        }
                        else
                        {
                            nodeToInvoke = (IOptimizationElement)optimizableIter.next();
                        }
                        // A node with subsequent slave nodes replaces the pending slave queue with
                        // them, so they are taken before the next optimizable element.
                        if (nodeToInvoke is INode && !((INode)nodeToInvoke).getSubsequentSlaveNodes().isEmpty())
                        {
                            slaveElements = new ArrayList(((INode)nodeToInvoke).getSubsequentSlaveNodes());
                        }
                        // A node that returns to start gets a synthetic time-window node at the
                        // start's coordinates, queued after its slave nodes. Its id joins both
                        // ids, so node N7 and start S1 give "N7 -> S1". Its opening hours come
                        // from the route's duty hours window and its stay from the node's
                        // stay-at-start duration.
                        if (nodeToInvoke is INode && ((INode)nodeToInvoke).isReturnStart())
                        {
                            IOptimizationElement start = iler2.getRouteStart();
                            ArrayList openingHours = new ArrayList();
                            openingHours.add(new OpeningHours(iler2.getRouteDutyHours().getTimeWindow()));
                            TimeWindowGeoNode syntheticReturnStart = new TimeWindowGeoNode(nodeToInvoke.getId() + " -> " + start.getId(), start.getLatitude(), start.getLongitude(), openingHours, ((INode)nodeToInvoke).getStayAtStartDuration(), 1);
                            syntheticReturnStart.setLocationId(start.getLocationId());
                            slaveElements = new ArrayList(((INode)nodeToInvoke).getSubsequentSlaveNodes());
                            slaveElements.add(syntheticReturnStart);
                        }
                    }
                    else
                    {
                        // No candidate is left, but remaining pillars are still placed in the
                        // branch below.
                        hasCandidate = 0;
                    }
                }

                IOptimizationElement elementToAssess;
                // With pillars, the evaluator is given the candidate and the remaining pillars,
                // and its result names the element to assess next: either the candidate itself or
                // a pillar placed before it.
                if (iler2.hasRoutePillars())
                {
                    IOptimizationElement selectedElement;
                    if (hasCandidate != 0)
                    {
                        EvaluatedNodeDataHolder nextEvaluation = GetNodeDataEvaluator().getEvaluatedNodeFromRoute(getPropertyProvider(), iler2, getNodeConnector(), getEntityCostAssessorHelper(), nodeToInvoke, lastGeoElement, remainingPillars, currentElement, evaluatedNode, propertyProvider.getPropertyProviderHelper().isUnlocatedIdleTime(), isFirstNode != 0, force != 0, invalidPredecessors);
                        selectedElement = (IOptimizationElement)nextEvaluation.getNode();
                    }
                    else
                    {
                        // Without a candidate, the remaining pillars are taken in list order; the
                        // loop ends once none remain.
                        if (remainingPillars.isEmpty())
                        {
                            break;
                        }
                        selectedElement = (IOptimizationElement)remainingPillars.get(0);
                    }

                    // A different element from the evaluator, or a pillar route start chosen
                    // again, is assessed now while the candidate stays pending. Otherwise the
                    // candidate itself is assessed and counts as finished.
                    if (!selectedElement.getId().Equals(nodeToInvoke.getId()) || iler2.getRouteStart() is IPillarNode && iler2.getRouteStart() == selectedElement)
                    {
                        elementToAssess = selectedElement;
                        pickNextElement = 0;
                        remainingPillars.remove(elementToAssess);
                    }
                    else
                    {
                        elementToAssess = nodeToInvoke;
                        elementFinished = 1;
                        pickNextElement = 1;
                    }
                }
                else
                {
                    // Without pillars every candidate is assessed directly and finishes at once.
                    elementToAssess = nodeToInvoke;
                    elementFinished = 1;
                }

                // lastGeoElement is the origin of the next leg; an element without real location
                // is reached from the last element that has one.
                if (currentElement.hasRealGeoLocation())
                {
                    lastGeoElement = currentElement;
                }
                // True when this pass assesses the final element, which is then flagged as the
                // last node and ends the loop.
                if (!optimizableIter.hasNext() && slaveElements.isEmpty() && !noneOptimizableIter.hasNext() && remainingPillars.isEmpty() && elementFinished != 0)
                {
                    hasElementsInRoute = 0;
                }
                if (assessElements != 0)
                {
                    // Records the first real-located element reached after the start, at the
                    // moment the leg origin first moves away from the route start.
                    if (lastGeoElement != iler2.getRouteStart() && firstGeoElement == null)
                    {
                        firstGeoElement = lastGeoElement;
                    }
                    EvaluatedNodeDataHolder priorEvaluatedNode = evaluatedNode;
                    // The previous element and holder are passed along so arrival and restrictions
                    // can build on them; force is passed as the details flag.
                    evaluatedNode = invokeNodeAssessment(getPropertyProvider(), iler2, currentElement, evaluatedNode, elementToAssess, lastGeoElement, ie, isFirstNode != 0, hasElementsInRoute == 0, force != 0);
                    isFirstNode = 0;
                    // A restart is considered when the new holder is late and its node is a pillar
                    // time-window node that overwrites neither start nor termination. The previous
                    // element must also lack real location, and the leg origin must be neither the
                    // route start nor a pillar time-window node. In that case the current element
                    // and leg origin do not advance. Only a predecessor not yet in the map
                    // triggers a restart.
                    if (evaluatedNode != null && evaluatedNode.isLate() && evaluatedNode.getNode() is IPillarTimeWindowGeoNode && !((IPillarNode)evaluatedNode.getNode()).isOverwritingRouteStartOrTermination() && priorEvaluatedNode != null && !((IOptimizationElement)priorEvaluatedNode.getNode()).hasRealGeoLocation() && lastGeoElement != iler2.getRouteStart() && !(lastGeoElement is IPillarTimeWindowGeoNode))
                    {
                        if (!invalidPredecessors.containsKey(lastGeoElement))
                        {
                            restartRequired = 1;
                        }
                        ((List)invalidPredecessors.computeIfAbsent(lastGeoElement, new EmptyElementListCreator())).add(evaluatedNode.getNode());
                    }
                    else
                    {
                        // Overwritten on every normal step, so only the last element's invoked
                        // flag counts.
                        wasInvokedNode = evaluatedNode.wasInvoked() ? 1 : 0;
                        currentElement = elementToAssess;
                        if (elementToAssess.hasRealGeoLocation())
                        {
                            lastGeoElement = elementToAssess;
                        }
                    }
                }
            }

            // The final element becomes the origin of the termination leg when it has a real
            // location.
            if (currentElement.hasRealGeoLocation())
            {
                lastGeoElement = currentElement;
            }
            if (lastGeoElement == null)
            {
                lastGeoElement = currentElement;
            }
            // Marked scheduled when the route has elements that are not all only-scheduled
            // pillars, or has an external start or end. It is marked unscheduled when it is empty
            // or holds only such pillars without an external start or end.
            if (totalElementsInRoute > 0 && allPillarsOnlyScheduled == 0)
            {
                iler2.setIsScheduled(true);
            }
            else if (isExternalStartOrEnd != 0)
            {
                iler2.setIsScheduled(true);
            }
            else if (allPillarsOnlyScheduled != 0 || totalElementsInRoute == 0)
            {
                iler2.setIsScheduled(false);
            }
            iler2.setFirstGeoElementWithinRoute(firstGeoElement);
            iler2.setLastGeoElementWithinRoute(lastGeoElement);
            Optional priorRoute = Optional.ofNullable(iler1);
            // Route violations are collected when the last element was invoked or when forcing,
            // and route restrictions are skipped when elements were not assessed.
            FinishRouteAssessment(priorRoute, iler2, lastGeoElement, (wasInvokedNode == 0 && force == 0 ? 0 : 1) != 0, assessElements == 0);
            return true;
        }

        /// <summary>
        /// Returns the live list; changes to it affect every later route assessment.
        /// </summary>
        public virtual List GetRouteRestrictions()
        {
            return routeRestrictions;
        }

        private void SetPropertyProvider(IPropertyProvider provider)
        {
            propertyProvider = provider;
        }

        private void SetTerminationTransitTime(ILogicEntityRoute route, long transitTime)
        {
            if (transitTime > 0L)
            {
                route.getJoinedDetailController().setTerminationTransitTime(transitTime);
            }

            // The clock is advanced by the termination transit through updateRouteTimes, while the
            // stored transit time is set only when it is positive.
        }

        /// <summary>
        /// Returns the live list of job restrictions.
        /// </summary>
        public virtual List GetJobRestrictions()
        {
            return jobRestrictions;
        }

        /// <summary>
        /// Returns the live list of multi-route restrictions.
        /// </summary>
        public virtual List GetMultiRouteRestrictions()
        {
            return multiRouteRestrictions;
        }

        private IResultFilter GetRestrictionFilter()
        {
            return restrictionFilter;
        }

        private List GetAllRestrictions()
        {
            // Concatenates the lists in node, route, multi-route, job order; an object held in two
            // lists appears twice here.
            ArrayList restrictions = new ArrayList();
            restrictions.addAll(GetNodeRestrictions());
            restrictions.addAll(GetRouteRestrictions());
            restrictions.addAll(GetMultiRouteRestrictions());
            restrictions.addAll(GetJobRestrictions());
            return restrictions;
        }

        // Sorts the restrictions into the four levels by the level interface each implements. A
        // restriction implementing several levels is used on each of them.
        private void AssignRestrictions(List restrictions)
        {
            // Each level gets a new list that keeps the input order, so lists returned earlier by
            // the getters no longer track this assessor.
            nodeRestrictions = (List)restrictions.stream().filter(new ClassFilterPredicate(ikvm.@internal.ClassLiteral<IEntityCostAssesorNodeRestriction>.Value)).map(new NodeRestrictionCaster(ikvm.@internal.ClassLiteral<IEntityCostAssesorNodeRestriction>.Value)).collect(Collectors.toList());
            routeRestrictions = (List)restrictions.stream().filter(new ClassFilterPredicate(ikvm.@internal.ClassLiteral<IEntityCostAssessorRouteRestriction>.Value)).map(new RouteRestrictionCaster(ikvm.@internal.ClassLiteral<IEntityCostAssessorRouteRestriction>.Value)).collect(Collectors.toList());
            multiRouteRestrictions = (List)restrictions.stream().filter(new ClassFilterPredicate(ikvm.@internal.ClassLiteral<IEntityWorkingHourRestriction>.Value)).map(new MultiRouteRestrictionCaster(ikvm.@internal.ClassLiteral<IEntityWorkingHourRestriction>.Value)).collect(Collectors.toList());
            jobRestrictions = (List)restrictions.stream().filter(new ClassFilterPredicate(ikvm.@internal.ClassLiteral<IEntityCostAssessorJobRestriction>.Value)).map(new JobRestrictionCaster(ikvm.@internal.ClassLiteral<IEntityCostAssessorJobRestriction>.Value)).collect(Collectors.toList());
        }

        // Runs every job-level restriction. Violations are merged only when collecting; invalid
        // nodes are always gathered, because the invalid node bucket needs them.
        private IEntityRestrictionResult CheckJobRestrictions(IEntity entity, bool collectViolations)
        {
            EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
            Iterator iterator = GetJobRestrictions().iterator();

            while (iterator.hasNext())
            {
                IEntityCostAssessorJobRestriction restriction = (IEntityCostAssessorJobRestriction)iterator.next();
                IEntityRestrictionResult result = restriction.invokeRestriction(entity, collectViolations);
                // A null result contributes neither violations nor invalid nodes.
                if (result == null)
                {
                    continue;
                }
                if (collectViolations)
                {
                    MergeViolations(entityRestrictionResult, result);
                }
                result.getInvalidNodes().stream().forEach(new InvalidNodeAdder(entityRestrictionResult));
            }
            return entityRestrictionResult;
        }

        /// <summary>
        /// Calling this runs the static constructor, so the shared cost reducers exist before the
        /// first assessor is built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeClassState()
        {
        }

        private NodeDataEvaluator GetNodeDataEvaluator()
        {
            return nodeDataEvaluator;
        }

        /// <summary>
        /// Set in the constructor and never null after it.
        /// </summary>
        public virtual CostAssessorHelper getEntityCostAssessorHelper()
        {
            return costAssessorHelper;
        }

        public virtual INodeEdgeConnector getNodeConnector()
        {
            return nodeConnector;
        }

        public virtual IPropertyProvider getPropertyProvider()
        {
            return propertyProvider;
        }

        public virtual INodeUnassigner getUnassignNodeManager()
        {
            return nodeUnassigner;
        }

        /// <summary>
        /// Assesses one element: ioe2 is the element, ioe3 the leg origin, ioe1 and endh the
        /// previous element and its holder, and b1, b2 and b3 mark first, last and details. It
        /// measures the leg and has the helper evaluate the arrival window, then adds the
        /// transition to clock and counters and applies load and exchange. Optional element and
        /// relationship details are recorded, the remaining times advance the clock, and the node
        /// restrictions run.
        /// </summary>
        public virtual EvaluatedNodeDataHolder invokeNodeAssessment(IPropertyProvider ipp, ILogicEntityRoute iler, IOptimizationElement ioe1, EvaluatedNodeDataHolder endh, IOptimizationElement ioe2, IOptimizationElement ioe3, IEntity ie, bool b1, bool b2, bool b3)
        {
            int isFirst = b1 ? 1 : 0;
            int isLast = b2 ? 1 : 0;
            int withDetails = b3 ? 1 : 0;
            // The leg runs from ioe3 to ioe2 and is priced at the clock time before this element,
            // so a time-dependent connection sees the actual departure time.
            INodeConnectorItem connection = getNodeConnector().getNodeConnection(ioe3, ioe2, iler);
            java.time.Instant clockTime = java.time.Instant.ofEpochMilli(iler.getJoinedDetailController().getCurAbsoluteClockTime());
            double distance = connection.getDistanceMeter(clockTime);
            long transitTime = connection.getTimeMillis(iler.getCurrentVisitingResource(), clockTime);
            updateRouteDistances(ioe2, iler, distance);
            updateRouteTimes(ioe2, iler, 0L, 0L, 0L, 0L, 0L, 0L, 0L);
            EvaluatedNodeDataHolder holder = new EvaluatedNodeDataHolder();
            holder.setIsFirstNode(isFirst != 0);
            holder.setIsLastNode(isLast != 0);
            holder.setVisitorId(((IOptimizationElement)iler.getCurrentVisitingResource()).getId());
            holder.setIsDelocatedIdleTime(propertyProvider.getPropertyProviderHelper().isUnlocatedIdleTime());
            holder.setConnectionItem(connection);
            // An element without real location takes the leg origin's position as its effective
            // position.
            if (ioe2.hasRealGeoLocation())
            {
                holder.setEffectivePosition(ioe2.getPosition());
            }
            else
            {
                holder.setEffectivePosition(ioe3.getPosition());
            }
            // The helper gets details when the caller asks or the route requests element details,
            // and it fills the holder with transition, idle, departure and the other times used
            // below.
            getEntityCostAssessorHelper().EvaluateArrivalWindow(ipp, iler, distance, transitTime, ioe1, endh, (INode)ioe2, holder, iler.getJoinedDetailController().getCurAbsoluteClockTime(), isFirst != 0, (withDetails == 0 && !iler.isRequestElementDetails() ? 0 : 1) != 0, false);
            // Only the transition time advances the clock here; idle and visit times follow after
            // load and exchange are handled.
            updateRouteTimes(ioe2, iler, holder.getTransitionTime(), 0L, 0L, 0L, 0L, 0L, 0L);
            AddIdleAndTransitTimes(iler, holder.getCorrectionIdleTime(), holder.getCorrectionTransitionTime());
            getEntityCostAssessorHelper().AssessNodeLoad(iler, (INode)ioe2, holder, withDetails != 0);
            Exchanger.ExchangeAtNode(iler, (INode)ioe2, holder, withDetails != 0);
            int detailsRequested = 0;
            ILogicRouteElementDetailItem detailItem = null;
            // A detail item is made only when details are asked for, the node has full job-level
            // relations, or the route requests details; relationship details need that item.
            if (withDetails != 0 || ((INode)ioe2).hasFullJobLevelRelations() || iler.isRequestElementDetails())
            {
                detailsRequested = 1;
                detailItem = iler.getRouteElementsDetailController().invokeNodeDataHolder(holder);
            }
            if (((INode)ioe2).hasRelations() && ie != null && detailItem != null)
            {
                if (traceRouteConnections)
                {
                    logger.debug("\n==============================");
                    logger.debug("Putting RouteConnection");
                    logger.debug("Element: " + ioe2.getId() + " Elements: " + iler.getRouteOptimizableElements());
                }
                // Only geo, event and pillar flavours add relationship details to the entity.
                if (ioe2.getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoNodeFlavourValue || ioe2.getFlavour() == IOptimizationElement.OptimizationElementFlavour.EventNodeFlavourValue || ioe2.getFlavour() == IOptimizationElement.OptimizationElementFlavour.PillarFlavourValue)
                {
                    ie.getRelationshipController().addRelationShipDetails(detailItem);
                }
            }
            long inducedIdleTime = 0L;
            // Induced idle is added to its own counter but, as updateRouteTimes shows, not to the
            // clock.
            if (ioe2 is InducedIdleEventNode)
            {
                inducedIdleTime = ((InducedIdleEventNode)ioe2).getVisitDurationMillis(iler);
            }
            long startShift = 0L;
            // The route start shift applies only to the first node and only when the hook is
            // present.
            if (holder.isFirstNode() && iler.getRouteStartShiftMillisHook().isPresent())
            {
                startShift += ((java.lang.Long)iler.getRouteStartShiftMillisHook().get()).longValue();
            }
            updateRouteTimes(ioe2, iler, 0L, holder.getIdleTime(), holder.getWhiteSpaceIdleTime(), inducedIdleTime, holder.getProductiveVisitDuration(), holder.getFlexTimeUsage(), startShift);
            // Node violations are collected exactly when a detail item was requested above.
            InvokeNodeRestrictions(ie, iler, (INode)ioe2, ioe3, ioe1, holder, detailsRequested != 0);
            if (ioe2 is IPillarNode)
            {
                int overwritesTermination = ((IPillarNode)ioe2).isOverwritingRouteTermination() ? 1 : 0;
                // The end anchor departure is set only while the controller reports none, so the
                // first termination-overwriting pillar of the walk sets it.
                if (overwritesTermination != 0 && !iler.getJoinedDetailController().getEndAnchorDepature().isPresent())
                {
                    iler.getJoinedDetailController().setEndAnchorDeparture(holder.getDepartureTime());
                }
            }
            return holder;
        }

        /// <summary>
        /// Distances of zero or less are not added.
        /// </summary>
        public virtual void updateRouteDistances(IOptimizationElement ioe, ILogicEntityRoute iler, double d)
        {
            if (d > 0.0)
            {
                iler.getJoinedDetailController().addCurDistance(d);
            }
        }

        /// <summary>
        /// Adds l1 transit, l2 idle, l3 white-space idle, l4 induced idle and l5 productive time
        /// (for nodes only) when positive, and l6 flex usage when nonzero. The clock advances by
        /// l1, l2, l3, l5, l6 and the start shift l7, but not by l4. Example: l1 = 900,000, l2 =
        /// 300,000, l4 = 120,000 and l6 = -60,000 give a clock step of 1,140,000.
        /// </summary>
        public virtual void updateRouteTimes(IOptimizationElement ioe, ILogicEntityRoute iler, long l1, long l2, long l3, long l4, long l5, long l6, long l7)
        {
            if (l1 > 0L)
            {
                iler.getJoinedDetailController().addCurTransitTime(l1);
            }
            if (l2 > 0L)
            {
                iler.getJoinedDetailController().addCurIdleTime(l2);
            }
            if (l3 > 0L)
            {
                iler.getJoinedDetailController().addCurWhiteSpaceIdleTime(l3);
            }
            if (l4 > 0L)
            {
                iler.getJoinedDetailController().addCurInducedIdleTime(l4);
            }
            if (l5 > 0L && ioe is com.draravan.jopt.member.unit.node.INode)
            {
                iler.getJoinedDetailController().addCurProductiveTime((com.draravan.jopt.member.unit.node.INode)ioe, l5);
            }
            if (l6 != 0L)
            {
                iler.getJoinedDetailController().addCurFlexTimeUsage(l6);
            }
            iler.getJoinedDetailController().addCurAbsoluteClockTime(l1 + l3 + l2 + l6 + l5 + l7);
        }

        /// <summary>
        /// Appends to the live list, so the custom restriction runs after the existing ones for
        /// each element; null is rejected with IllegalArgumentException.
        /// </summary>
        public virtual void attachCustomNodeLevelRestriction(ICustomNodeLevelRestriction icnlr)
        {
            if (icnlr == null)
            {
                throw new java.lang.IllegalArgumentException("Custom node level restriction cannot be null.");
            }
            nodeRestrictions.add(icnlr);
        }

        /// <summary>
        /// Appends to the live list, so the custom restriction runs last for each route; null is
        /// rejected with IllegalArgumentException.
        /// </summary>
        public virtual void attachCustomRouteLevelRestriction(ICustomRouteLevelRestriction icrlr)
        {
            if (icrlr == null)
            {
                throw new java.lang.IllegalArgumentException("Custom route level restriction cannot be null.");
            }
            routeRestrictions.add(icrlr);
        }

        /// <summary>
        /// Rebuilds all four lists for one entity: the filter first names restrictions to remove,
        /// then names registered ones to add to what is left, and the result is sorted back into
        /// the levels.
        /// </summary>
        public virtual void updateRestrictions(IEntity ie)
        {
            List restrictions = GetAllRestrictions();
            List removedRestrictions = GetRestrictionFilter().FilterEntity(this, ie, restrictions);
            restrictions.removeAll(removedRestrictions);
            List addedRestrictions = GetRestrictionFilter().FilterEntityRegistered(this, ie, restrictions);
            restrictions.addAll(addedRestrictions);
            AssignRestrictions(restrictions);
        }

        /// <summary>
        /// Adds restrictions the filter finds registered for the given elements; nothing is removed
        /// before the lists are rebuilt.
        /// </summary>
        public virtual void addMissingRestrictions(List l)
        {
            List restrictions = GetAllRestrictions();
            List addedRestrictions = GetRestrictionFilter().FilterRegisteredElements(this, l, restrictions);
            restrictions.addAll(addedRestrictions);
            AssignRestrictions(restrictions);
        }

        /// <summary>
        /// Locks on this assessor for the call; the other assess overloads shown here take no lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void synchronizedAssess(IEntity ie, bool b)
        {
            int force = b ? 1 : 0;
            assess(ie, force != 0);
        }

        /// <summary>
        /// Assesses a route with no prior route and no entity, so no relationship details are
        /// recorded and the entity's joint base value is not updated.
        /// </summary>
        public virtual bool assessRouteIgnoreEntity(ILogicEntityRoute iler, bool b1, bool b2)
        {
            int assessAll = b1 ? 1 : 0;
            int force = b2 ? 1 : 0;
            return assessRoute(null, iler, null, assessAll != 0, force != 0);
        }

        /// <summary>
        /// Not forced, so an already assessed route is skipped and false is returned.
        /// </summary>
        public virtual bool assessRouteIgnoreEntity(ILogicEntityRoute iler)
        {
            return assessRoute(null, iler, null, false, false);
        }

        /// <summary>
        /// Keeps restrictions that are instances of the given level interface; every element must
        /// implement IEntityCostAssessorRestriction, or the cast throws.
        /// </summary>
        private sealed class ClassFilterPredicate : Predicate
        {
            private readonly java.lang.Class restrictionType;

            internal ClassFilterPredicate(java.lang.Class type)
            {
                this.restrictionType = type;
            }

            public bool test(object q)
            {
                return this.restrictionType.isInstance((IEntityCostAssessorRestriction)q);
            }

            /// <summary>
            /// The and, negate and or methods here and in the other helper classes delegate to the
            /// interface defaults.
            /// </summary>
            public java.util.function.Predicate and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Casts an element that has already passed the matching filter, so the cast succeeds.
        /// </summary>
        private sealed class NodeRestrictionCaster : Function
        {
            private readonly java.lang.Class restrictionType;

            internal NodeRestrictionCaster(java.lang.Class type)
            {
                this.restrictionType = type;
            }

            public object apply(object q)
            {
                return (IEntityCostAssesorNodeRestriction)this.restrictionType.cast((IEntityCostAssessorRestriction)q);
            }

            public java.util.function.Function compose(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            public java.util.function.Function andThen(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Casts a filtered element to the route level interface.
        /// </summary>
        private sealed class RouteRestrictionCaster : Function
        {
            private readonly java.lang.Class restrictionType;

            internal RouteRestrictionCaster(java.lang.Class type)
            {
                this.restrictionType = type;
            }

            public object apply(object q)
            {
                return (IEntityCostAssessorRouteRestriction)this.restrictionType.cast((IEntityCostAssessorRestriction)q);
            }

            public java.util.function.Function compose(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            public java.util.function.Function andThen(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Casts a filtered element to the multi-route interface.
        /// </summary>
        private sealed class MultiRouteRestrictionCaster : Function
        {
            private readonly java.lang.Class restrictionType;

            internal MultiRouteRestrictionCaster(java.lang.Class type)
            {
                this.restrictionType = type;
            }

            public object apply(object q)
            {
                return (IEntityWorkingHourRestriction)this.restrictionType.cast((IEntityCostAssessorRestriction)q);
            }

            public java.util.function.Function compose(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            public java.util.function.Function andThen(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Casts a filtered element to the job level interface.
        /// </summary>
        private sealed class JobRestrictionCaster : Function
        {
            private readonly java.lang.Class restrictionType;

            internal JobRestrictionCaster(java.lang.Class type)
            {
                this.restrictionType = type;
            }

            public object apply(object q)
            {
                return (IEntityCostAssessorJobRestriction)this.restrictionType.cast((IEntityCostAssessorRestriction)q);
            }

            public java.util.function.Function compose(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            public java.util.function.Function andThen(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Captures one assess call's arguments and maps a boxed route index to that route's cost.
        /// </summary>
        private sealed class RouteAssessmentFunction : Function
        {
            private readonly EntityCostAssessor assessor;

            private readonly List routes;

            private readonly IEntity entity;

            private readonly bool assessAll;

            private readonly bool force;

            internal RouteAssessmentFunction(EntityCostAssessor assessor, List routes, IEntity entity, bool assessAll, bool force)
            {
                this.assessor = assessor;
                this.routes = routes;
                this.entity = entity;
                this.assessAll = assessAll;
                this.force = force;
            }

            public object apply(object q)
            {
                return this.assessor.AssessRouteAtIndex(this.routes, this.entity, this.assessAll, this.force, (java.lang.Integer)q);
            }

            public java.util.function.Function compose(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            public java.util.function.Function andThen(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Unboxes each route cost for the double stream.
        /// </summary>
        private sealed class DoubleValueConverter : ToDoubleFunction
        {
            internal DoubleValueConverter()
            {
            }

            public double applyAsDouble(object q)
            {
                return ((java.lang.Double)q).doubleValue();
            }
        }

        /// <summary>
        /// Copies each multi-route violation onto its actor routes.
        /// </summary>
        private sealed class ViolationRouteCollector : Consumer
        {
            internal ViolationRouteCollector()
            {
            }

            public void accept(object q)
            {
                EntityCostAssessor.AssignViolationToRoutes((IViolation)q);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer other)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Clears the unassessed flag of each route at the end of assess.
        /// </summary>
        private sealed class RouteUnassessedResetter : Consumer
        {
            internal RouteUnassessedResetter()
            {
            }

            public void accept(object q)
            {
                EntityCostAssessor.MarkRouteAssessed((ILogicEntityRoute)q);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer other)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Elements must be pillar nodes; counts those only scheduled in the company.
        /// </summary>
        private sealed class ScheduledPillarFilter : Predicate
        {
            internal ScheduledPillarFilter()
            {
            }

            public bool test(object q)
            {
                return ((IPillarNode)q).isOnlyScheduledInCompany();
            }

            public java.util.function.Predicate and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public java.util.function.Predicate or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Creates the list for a predecessor seen for the first time in invalidPredecessors.
        /// </summary>
        private sealed class EmptyElementListCreator : Function
        {
            internal EmptyElementListCreator()
            {
            }

            public object apply(object q)
            {
                return EntityCostAssessor.CreateEmptyElementList((IOptimizationElement)q);
            }

            public java.util.function.Function compose(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, other);
            }

            public java.util.function.Function andThen(java.util.function.Function other)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Merges one partial result's violations into the shared multi-route result.
        /// </summary>
        private sealed class RestrictionResultMerger : Consumer
        {
            private readonly IEntityRestrictionResult result;

            internal RestrictionResultMerger(IEntityRestrictionResult result)
            {
                this.result = result;
            }

            public void accept(object q)
            {
                EntityCostAssessor.MergeViolations(this.result, (IEntityRestrictionResult)q);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer other)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Copies one invalid node into the shared job result.
        /// </summary>
        private sealed class InvalidNodeAdder : Consumer
        {
            private readonly IEntityRestrictionResult result;

            internal InvalidNodeAdder(IEntityRestrictionResult result)
            {
                this.result = result;
            }

            public void accept(object q)
            {
                this.result.addInvalidNode((INode)q);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer other)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Adds one violation to one route's route violations.
        /// </summary>
        private sealed class RouteViolationAssigner : Consumer
        {
            private readonly IViolation violation;

            internal RouteViolationAssigner(IViolation violation)
            {
                this.violation = violation;
            }

            public void accept(object q)
            {
                EntityCostAssessor.AddRouteViolation(this.violation, (ILogicEntityRoute)q);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer other)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Averaging reducer; an empty stream gives 0.0.
        /// </summary>
        private sealed class DoubleStreamAverager : ToDoubleFunction
        {
            internal DoubleStreamAverager()
            {
            }

            public double applyAsDouble(object q)
            {
                return EntityCostAssessor.AverageOf((DoubleStream)q);
            }
        }

        /// <summary>
        /// Summing reducer; an empty stream gives 0.0.
        /// </summary>
        private sealed class DoubleStreamSummer : ToDoubleFunction
        {
            internal DoubleStreamSummer()
            {
            }

            public double applyAsDouble(object q)
            {
                return ((DoubleStream)q).sum();
            }
        }

        /// <summary>
        /// Creates the logger and both shared reducers once, before any assessor can use them.
        /// </summary>
        static EntityCostAssessor()
        {
            logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<EntityCostAssessor>.Value);
            AverageCostReducer = new DoubleStreamAverager();
            SumCostReducer = new DoubleStreamSummer();
        }

        /// <summary>
        /// The same averaging instance is shared by every assessor; each call consumes its stream,
        /// which cannot be reused.
        /// </summary>
        public static ToDoubleFunction AverageCostFunction
        {
            get
            {
                return AverageCostReducer;
            }
        }

        /// <summary>
        /// The same summing instance is shared by every assessor.
        /// </summary>
        public static ToDoubleFunction SumCostFunction
        {
            get
            {
                return SumCostReducer;
            }
        }
    }
}
