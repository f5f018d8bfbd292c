/*
 * Turns an optimization run, its entity, or both, reached through an ExportTarget, into an
 * immutable config tree. The tree holds nodes, resources, node relations, element connections,
 * options, core build properties, an optional solution with route and element details, and an
 * extension. toConfig collects the elements once and converts each kind into a Result. It then
 * hands five Results to Result.map together with a curried chain of function objects; each object
 * captures one more list, and BuildOptimizationConfig assembles the config at the end. Most
 * converters return Result.failure for unknown subtypes instead of throwing. The nested classes
 * are java.util.function objects that forward to one static helper each; the static logger is the
 * only shared state.
 */
namespace com.draravan.jopt.config.convert.transformation {
    
    
    [global::IKVM.Attributes.SourceFileAttribute(null)]
    public partial class ConvertOptimization : global::java.lang.Object {
        
        /// <summary>
        /// Class-wide log4j logger, set once in the static constructor. It writes the info messages
        /// for an export that has no entity or no optimization, and the error when route-based
        /// connection selection finds no entity.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static global::org.apache.logging.log4j.Logger logger;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public static void ReleaseResources() {
        }
        
        /// <summary>
        /// Converts one node into a Node config inside a Result. The node's kind picks the
        /// NodeType: time-window geo node, induced idle event, or other event node; any other kind
        /// returns a failure naming the node. The chosen type, the converted qualifications and the
        /// converted constraints are then joined in buildNewNode. The path runs through
        /// NodeConstraintsMapper, then ConvertNodeConstraints, then NodeConfigBuilder.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/unit/node/INode;)Lcom/draravan/jopt/config/convert/Result<Lcom/draravan" +
            "/jopt/config/types/Node;>;")]
        public static global::com.draravan.jopt.config.convert.Result toNode(global::com.draravan.jopt.member.unit.node.INode @in) {
            // Stays empty unless the node is also a pillar. Each branch below maps it into its own
            // pillar type, so a node that is not a pillar gets an empty pillar part in every
            // branch.
            global::java.util.Optional _in;
            _in = global::java.util.Optional.empty();
            if ((@in is global::com.draravan.jopt.member.unit.node.IPillarNode)) {
                _in = global::java.util.Optional.of(((global::com.draravan.jopt.member.unit.node.IPillarNode)(@in)));
            }
            // Holds the chosen NodeType. It is typed as object and cast to NodeType only when
            // NodeConstraintsMapper is created at the end, so each branch that falls through must
            // have assigned it.
            object _out;
            // A geo node exports its position stamped with its own location id. The pillar part
            // takes two map steps: PillarCaster narrows it to IPillarTimeWindowGeoNode, and
            // GeoPillarConverter builds the GeoPillarNode from that.
            if ((@in is global::com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode)) {
                _out = global::com.draravan.jopt.config.types.GeoNode.of(((global::com.draravan.jopt.member.unit.IOptimizationElement)(@in)).getPosition().withLocationId(((global::com.draravan.jopt.member.unit.IOptimizationElement)(@in)).getLocationId()), _in.map(new ConvertOptimization.PillarCaster()).map(new ConvertOptimization.GeoPillarConverter()));
            }
            else {
                // This case is tested before the general EventNode case, so an object that matches
                // both is exported as an idle event. It carries master node id, related node id
                // and creation time stamp, and its pillar part is built by ToIdlePillarNode.
                if ((@in is global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)) {
                    global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode node;
                    node = ((global::com.draravan.jopt.member.unit.node.@event.InducedIdleEventNode)(@in));
                    _out = global::com.draravan.jopt.config.types.IdleEventNode.of(_in.map(new ConvertOptimization.EventPillarConverter(@in)), node.getMasterNodeId(), node.getRelatedNodeId(), node.getCreationTimeStamp());
                }
                else {
                    // Other event nodes get their pillar part from ToEventPillarNode, which also
                    // carries the route-termination and time-anchor flags. The partial-exchange
                    // idle flag for driving time is copied from the node itself.
                    if ((@in is global::com.draravan.jopt.member.unit.node.@event.EventNode)) {
                        _out = global::com.draravan.jopt.config.types.EventNode.of(_in.map(new ConvertOptimization.EventPillarTerminationConverter(@in))).withIsPartialExchangeIdleForDrivingTime(((global::com.draravan.jopt.member.unit.node.@event.EventNode)(@in)).isPartialExchangeIdleForDrivingTime());
                    }
                    else {
                        // Unknown node kinds stop here with a failure Result. Their qualifications
                        // and constraints are never converted, and the message ends with the
                        // node's string form.
                        return global::com.draravan.jopt.config.convert.Result.failure((("Unknown INode type in Optiomization: " + @in) + ""));
                    }
                }
            }
            // Qualifications are taken from the values of the node's qualification map, so their
            // order is that map's iteration order. Result.sequence combines the per-qualification
            // Results. flatMap then hands the list to NodeConstraintsMapper, which converts the
            // constraints as the next step. An unknown qualification kind produces a failure
            // Result in toQualification instead of an exception.
            return global::com.draravan.jopt.config.convert.Result.sequence(@in.getQualifications().values().stream().map(new ConvertOptimization.QualificationConverter())).flatMap(new ConvertOptimization.NodeConstraintsMapper(@in, ((global::com.draravan.jopt.config.types.NodeType)(_out))));
        }
        
        /// <summary>
        /// Converts a resource into a Resource config inside a Result. CapacityResource is the one
        /// known kind; it maps to a capacity resource type that has no settings of its own. Any
        /// other resource returns a failure. Qualifications and constraints then follow the same
        /// two steps as in toNode, ending in buildNewRes through ResourceConstraintsMapper and
        /// ResourceConfigBuilder.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/unit/resource/IResource;)Lcom/draravan/jopt/config/convert/Result<Lco" +
            "m/draravan/jopt/config/types/Resource;>;")]
        public static global::com.draravan.jopt.config.convert.Result toResource(global::com.draravan.jopt.member.unit.resource.IResource ir) {
            global::com.draravan.jopt.config.types.CapacityResource _in;
            if ((ir is global::com.draravan.jopt.member.unit.resource.CapacityResource)) {
                _in = global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractCapacityResource.of();
            }
            else {
                // Other resource kinds fail before their qualifications or constraints are read,
                // and the message carries the resource's string form.
                return global::com.draravan.jopt.config.convert.Result.failure((("Unknown IResource type in Optimization: " + ir) + ""));
            }
            // The resource is read through IBasicResource for its qualification map. Each map
            // value is converted by QualificationConverter, and the combined Result is passed on
            // by flatMap together with the resource and its type.
            return global::com.draravan.jopt.config.convert.Result.sequence(((global::com.draravan.jopt.member.unit.resource.IBasicResource)(ir)).getQualifications().values().stream().map(new ConvertOptimization.QualificationConverter())).flatMap(new ConvertOptimization.ResourceConstraintsMapper(ir, _in));
        }
        
        /// <summary>
        /// Builds the summary header of an entity's solution, or an empty Optional when the entity
        /// is unassessed. Route counts come from the entity's routes, totals come from the joined
        /// detail controller and the joined cost, and job violations come from the
        /// cost-and-violation controller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/Optional<Lcom/draravan/jopt/confi" +
            "g/types/SolutionHeader;>;")]
        public static global::java.util.Optional createSolutionHeader(global::com.draravan.jopt.member.bucket.entity.IEntity ie) {
            // Starts from the route count and subtracts one for each unscheduled route found in
            // getRoutes. Example: with getRouteCount 5 and two unscheduled routes, the header gets
            // 3 scheduled routes, while numRoutes still reports 5.
            int routesCount = ie.getRouteCount();
            // The routes are copied into a new ArrayList before the loop. The iteration therefore
            // runs over this copy and not over the collection the entity returned.
            var _routes = new global::java.util.ArrayList(ie.getRoutes());
            global::java.util.Iterator _iterator0 = ((global::java.util.List)(_routes)).iterator();
            while (true) {
                {
                    if (!_iterator0.hasNext()) {
                        break;
                    }
                    global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute r = ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(_iterator0.next()));
                    if (!r.isScheduled()) {
                        routesCount = routesCount - 1;
                    }
                }
            }
            // Total time is transit plus idle plus productive time, all in milliseconds. Example:
            // 3,600,000 + 600,000 + 7,200,000 = 11,400,000 ms, exported below as a Duration of 3 h
            // 10 min.
            long totTime = ((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(ie.getJoinedDetailController())).getCurTransitTime() + ((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(ie.getJoinedDetailController())).getCurIdleTime() + ie.getJoinedDetailController().getCurProductiveTime();
            global::com.draravan.jopt.member.bucket.entity.controller.detail.IJoinedEntityDetailController jdc = ie.getJoinedDetailController();
            global::com.draravan.jopt.member.bucket.entity.controller.costandviolation.IEntityCostAndViolationController eccvc = ie.getEntityCostAndViolationController();
            // Stays null for an unassessed entity; Optional.ofNullable at the end turns that into
            // an empty header.
            global::com.draravan.jopt.config.types.SolutionHeader sh = null;
            if (!ie.isUnassessed()) {
                // Unassigned element ids come from the unassigned-node manager of the joined
                // detail controller, mapped to ids by ElementIdSelector. Times become Durations
                // from milliseconds and distances become Quantities in metres. Termination transit
                // time and termination distance are exported as fields of their own next to the
                // totals, and job violations are converted by toViolation.
                sh = global::com.draravan.jopt.config.types.SolutionHeader.builder().numRoutes(ie.getRouteCount()).numScheduledRoutes(routesCount).totElements(ie.getAllEntityElements().size()).unassignedElementIds(((global::java.util.List)(((global::java.util.Collection)(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(ie.getJoinedDetailController())).getUnassignNodeManager().getUnassignedNodes())).stream().map(new ConvertOptimization.ElementIdSelector()).collect(global::java.util.stream.Collectors.toList())))).totCost(ie.getJoinedCost()).totTime(global::java.time.Duration.ofMillis(totTime)).totIdleTime(global::java.time.Duration.ofMillis(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(jdc)).getCurIdleTime())).totProdTime(global::java.time.Duration.ofMillis(jdc.getCurProductiveTime())).totTranTime(global::java.time.Duration.ofMillis(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(jdc)).getCurTransitTime())).totTermiTime(global::java.time.Duration.ofMillis(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(jdc)).getTerminationTransitTime())).totDistance(global::tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)(global::java.lang.Double.valueOf(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(jdc)).getCurDistance()))), global::tec.units.ri.unit.Units.METRE)).totTermiDistance(global::tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)(global::java.lang.Double.valueOf(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(jdc)).getTerminationTransitDistance()))), global::tec.units.ri.unit.Units.METRE)).addAllJobViolations(ConvertOptimization.toViolation(eccvc.getJobViolations())).build();
            }
            // The Optional is empty exactly when the entity was unassessed.
            return global::java.util.Optional.ofNullable(sh);
        }
        
        /// <summary>
        /// Gathers the connection items of one route whose target is also an element of that route,
        /// with each item appearing once. Example: for a route of A, B and C where A has items to B
        /// and to D, only A to B is kept. Used by the hybrid route-based mode of
        /// SelectNodeConnections.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.List CollectRouteConnections(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) {
            global::java.util.List elements = route.getAllElements();
            // distinct removes an item that is reached from more than one route element. The
            // target check is List.contains over the route elements, so its cost grows with the
            // route length times the number of items.
            return ((global::java.util.List)(((global::java.util.Collection)(elements)).stream().flatMap(new ConvertOptimization.ElementConnectionStreamSelector()).filter(new ConvertOptimization.ConnectorTargetFilter(elements)).distinct().collect(global::java.util.stream.Collectors.toList())));
        }
        
        /// <summary>
        /// Picks which connection items of the node connector to export, based on the serialization
        /// mode of its external connection provider. Without a provider, every connection of the
        /// connector is taken. The result is a list of connection items, which toConfig converts
        /// with toElementConnection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.List SelectNodeConnections(global::java.util.List optElements, ExportTarget et, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector nec) {
            // The external provider is optional on the connector. When it is absent, control falls
            // through to the full connection list at the end.
            global::java.util.Optional _out = nec.getExternalConnectionProvider();
            if (_out.isPresent()) {
                global::com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider externalProvider = ((global::com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider)(_out.get()));
                global::com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider.JSONConnectionSerializationMode mode = externalProvider.getJSONConnectionSerializationMode();
                // Hybrid-seen mode exports only the items cached on the exported elements, with
                // repeats across elements removed by distinct.
                if (mode.Equals(global::com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider.JSONConnectionSerializationMode.HybridSeenMode)) {
                    return ((global::java.util.List)(((global::java.util.Collection)(optElements)).stream().flatMap(new ConvertOptimization.NodeConnectionStreamSelector()).distinct().collect(global::java.util.stream.Collectors.toList())));
                }
                else {
                    // Hybrid route-based mode needs the entity. For each route it collects the
                    // items between elements of that route, then merges the per-route lists.
                    if (mode.Equals(global::com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider.JSONConnectionSerializationMode.HybridRouteBasedMode)) {
                        // matchEntity with the identity function yields the entity itself when the
                        // export target has one, and an empty Optional when it does not.
                        global::java.util.Optional _in = et.matchEntity(global::java.util.function.Function.identity());
                        if (_in.isPresent()) {
                            global::com.draravan.jopt.member.bucket.entity.IEntity entity = ((global::com.draravan.jopt.member.bucket.entity.IEntity)(_in.get()));
                            var _routes = new global::java.util.ArrayList(entity.getRoutes());
                            // Each route first yields its own deduplicated list.
                            // ListStreamSelector flattens these lists, and distinct removes items
                            // that appear in several of them.
                            return ((global::java.util.List)(((global::java.util.Collection)(_routes)).stream().map(new ConvertOptimization.RouteAllElementsSelector()).flatMap(new ConvertOptimization.ListStreamSelector()).distinct().collect(global::java.util.stream.Collectors.toList())));
                        }
                        else {
                            // Without an entity the route-based selection cannot run. An error is
                            // logged and the connector's full connection list is returned in its
                            // place.
                            logger.error("HYBRID_ROUTE_BASED extraction failed! Taking full mode as backup.");
                            return nec.getNodeConnections();
                        }
                    }
                    else {
                        // Skip mode exports no connections at all. The immutable empty list is
                        // returned as it is, so toConfig converts nothing for it.
                        if (mode.Equals(global::com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider.JSONConnectionSerializationMode.SkipMode)) {
                            return global::com.google.common.collect.ImmutableList.of();
                        }
                        else {
                            if (mode.Equals(global::com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider.JSONConnectionSerializationMode.FullMode)) {
                                nec.getNodeConnections();
                            }
                        }
                    }
                }
            }
            // Reached when there is no external provider, and for any mode not handled by an
            // earlier return.
            return nec.getNodeConnections();
        }
        
        /// <summary>
        /// Wraps toSolution for SolutionSelector. It then stamps the solution with the
        /// optimization's ident and creator and with the creation time taken once in toConfig, so
        /// the config and its solution carry the same time stamp.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.Solution BuildSolution(bool addRoutelessRouteHeader, ExportTarget et, global::java.lang.Long creationTime, global::com.draravan.jopt.member.bucket.entity.IEntity ie) {
            // The flag goes to an int and back, so the value passed on equals
            // addRoutelessRouteHeader.
            int _in = addRoutelessRouteHeader ? 1 : 0;
            return ConvertOptimization.toSolution(ie, _in != 0).withIdent(et.matchOptimization(new ConvertOptimization.OptimizationIdentSelector())).withCreator(et.matchOptimization(new ConvertOptimization.OptimizationCreatorSelector())).withCreatedTimeStamp(creationTime.longValue());
        }
        
        /// <summary>
        /// Last stage of the curried chain that toConfig starts. It receives the extension and
        /// assembles the OptimizationConfig from the lists captured by the earlier stages. Ident,
        /// creator, options and core build options are read through matchOptimization. The solution
        /// is built only when osol, the entity Optional, holds a value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.OptimizationConfig BuildOptimizationConfig(ExportTarget et, global::java.lang.Long creationTime, global::java.util.List lnodes, global::java.util.List lres, global::java.util.List lnrel, global::java.util.List lec, global::java.util.Optional osol, bool withExtension, global::java.util.Optional oext) {
            // withExtension carries toConfig's addRoutelessRouteHeader flag. It is passed only to
            // SolutionSelector and has no bearing on whether oext holds a value.
            int _in = withExtension ? 1 : 0;
            // oext goes to the builder unchanged, holding whatever icem.convertToConfig produced
            // for this export target.
            return global::com.draravan.jopt.config.types.OptimizationConfig.builder().ident(et.matchOptimization(new ConvertOptimization.OptimizationIdentSelector())).createdTimeStamp(creationTime.longValue()).creator(et.matchOptimization(new ConvertOptimization.OptimizationCreatorSelector())).addAllNodes(lnodes).addAllResources(lres).addAllNodeRelations(lnrel).addAllElementConnections(lec).optimizationOptions(et.matchOptimization(new ConvertOptimization.OptimizationOptionsSelector())).coreBuildOptions(et.matchOptimization(new ConvertOptimization.CoreBuildOptionsSelector())).solution(osol.map(new ConvertOptimization.SolutionSelector(_in != 0, et, creationTime))).extension(oext).build();
        }
        
        /// <summary>
        /// Fourth stage: captures the converted element connections and returns
        /// OptimizationConfigBuilder, which waits for the extension.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.function.Function BindElementConnections(ExportTarget et, global::java.lang.Long creationTime, global::java.util.List lnodes, global::java.util.List lres, global::java.util.List lnrel, global::java.util.Optional osol, bool withExtension, global::java.util.List lec) {
            int _in = withExtension ? 1 : 0;
            return new ConvertOptimization.OptimizationConfigBuilder(et, creationTime, lnodes, lres, lnrel, lec, osol, _in != 0);
        }
        
        /// <summary>
        /// Third stage: captures the converted node relations and returns ConfigStageBuilder, which
        /// waits for the element connections.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.function.Function BindNodeRelations(ExportTarget et, global::java.lang.Long creationTime, global::java.util.List lnodes, global::java.util.List lres, global::java.util.Optional osol, bool withExtension, global::java.util.List lnrel) {
            int _in = withExtension ? 1 : 0;
            return new ConvertOptimization.ConfigStageBuilder(et, creationTime, lnodes, lres, lnrel, osol, _in != 0);
        }
        
        /// <summary>
        /// Second stage: captures the converted resources and returns RouteHookBuilder, which waits
        /// for the node relations.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.function.Function BindResources(ExportTarget et, global::java.lang.Long creationTime, global::java.util.List lnodes, global::java.util.Optional osol, bool withExtension, global::java.util.List lres) {
            int _in = withExtension ? 1 : 0;
            return new ConvertOptimization.RouteHookBuilder(et, creationTime, lnodes, lres, osol, _in != 0);
        }
        
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void HandleEntity(global::com.draravan.jopt.member.bucket.entity.IEntity ie) {
        }
        
        /// <summary>
        /// Reorders the arguments for buildNewRes, whose parameter list puts the constraints before
        /// the resource type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.Resource BuildResource(global::com.draravan.jopt.member.unit.resource.IResource ir, global::java.util.List qualifications, global::com.draravan.jopt.config.types.ResourceType _in, global::java.util.List lconstraints) {
            return buildNewRes(ir, qualifications, lconstraints, _in);
        }
        
        /// <summary>
        /// Converts one service-hours offset pair into a LongLongPair. Both sides are cast to Long
        /// without a check, so the pair must hold Long values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.LongLongPair ToLongLongPair(global::org.apache.commons.lang3.tuple.Pair tw) {
            return global::com.draravan.jopt.config.types.LongLongPair.of(((global::java.lang.Long)(tw.getLeft())), ((global::java.lang.Long)(tw.getRight())));
        }
        
        /// <summary>
        /// Maps a route detail item back to its element, so that GetSortedElements can turn the
        /// arrival-sorted detail list into an element list.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.IOptimizationElement GetDetailElement(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem lrdi) {
            return lrdi.getElement();
        }
        
        /// <summary>
        /// Builds the single RouteElementDetail for one detail item and wraps it in a one-item
        /// stream for flatMap. Node violations are looked up by the element's id. toViolation turns
        /// a null list into an empty one, so the Optional passed on always holds a list.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.stream.Stream ToRouteElementDetailStream(global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController crcvc, global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem lrdi) {
            return global::java.util.stream.Stream.of(ConvertOptimization.toRouteElementDetail(lrdi, global::java.util.Optional.ofNullable(ConvertOptimization.toViolation(crcvc.getNodeViolations(lrdi.getElement().getId())))));
        }
        
        /// <summary>
        /// Streams the connection items cached on one element; hybrid-seen mode collects these
        /// across all exported elements.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.stream.Stream StreamSeenConnections(global::com.draravan.jopt.member.unit.IOptimizationElement ncc) {
            return ((global::java.util.Collection)(ncc.getNodeConnections())).stream();
        }
        
        /// <summary>
        /// Streams the connection items cached on one route element; CollectRouteConnections
        /// filters them to targets inside the route.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.stream.Stream StreamRouteElementConnections(global::com.draravan.jopt.member.unit.IOptimizationElement oe) {
            return ((global::java.util.Collection)(oe.getNodeConnections())).stream();
        }
        
        /// <summary>
        /// True when the item's target element is in the given list; List.contains compares
        /// elements with equals.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static bool IsConnectionTargetContained(global::java.util.List optElements, global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem nci) {
            return optElements.contains(nci.getToOptimizationElement());
        }
        
        /// <summary>
        /// Callback for an export target that offers an optimization; it only writes an info
        /// message.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void LogEntityless(global::com.draravan.jopt.framework.body.IOptimization _in) {
            logger.info("Converting to config without Entity, will use work entity of Optimization if existing.");
        }
        
        /// <summary>
        /// Callback for an export target that offers an entity; it only writes an info message.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void LogOptimizationless(global::com.draravan.jopt.member.bucket.entity.IEntity ie) {
            logger.info(("Converting to config without Optimization, will ignore the Optimization settings and wi" +
                    "ll take cached node connector items from elements."));
        }
        
        /// <summary>
        /// Used when an optimization is present. A null node connector gives an empty list, and
        /// that empty list still counts as present in toConfig, so the connections cached on the
        /// elements are not used then. The fallback to cached connections applies only when
        /// matchOptimization returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.List CollectNodeConnections(global::java.util.List optElements, ExportTarget et, global::com.draravan.jopt.framework.body.IOptimization io) {
            // NodeConnectorConverter selects the items by serialization mode; orElse supplies the
            // empty immutable list for a missing connector.
            return ((global::java.util.List)(global::java.util.Optional.ofNullable(io.getNodeConnector()).map(new ConvertOptimization.NodeConnectorConverter(optElements, et)).orElse(global::com.google.common.collect.ImmutableList.of())));
        }
        
        /// <summary>
        /// Streams the connection items cached on one element. toConfig uses these when the export
        /// target has no optimization.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.stream.Stream StreamElementConnections(global::com.draravan.jopt.member.unit.IOptimizationElement oe) {
            return ((global::java.util.Collection)(oe.getNodeConnections())).stream();
        }
        
        /// <summary>
        /// First stage of the curried chain: captures the converted nodes and returns RouteBuilder,
        /// which waits for the resources.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.function.Function BindNodes(ExportTarget et, global::java.lang.Long creationTime, global::java.util.Optional osol, bool withExtension, global::java.util.List lnodes) {
            int _in = withExtension ? 1 : 0;
            return new ConvertOptimization.RouteBuilder(et, creationTime, lnodes, osol, _in != 0);
        }
        
        /// <summary>
        /// Returns the consumer that matchRun receives for the entity; the optimization argument is
        /// not read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.function.Consumer CreateEntityConsumer(global::com.draravan.jopt.framework.body.IOptimization _in) {
            return new ConvertOptimization.EntityLogConsumer();
        }
        
        /// <summary>
        /// Reaches the entity arranger through the optimization's setup. Used as the arranger
        /// source when the export target is an optimization.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.framework.firstentitycreation.IEntityArranger GetEntityArranger(global::com.draravan.jopt.framework.body.IOptimization _in) {
            return _in.getOptimizationSetup().getEntityArranger();
        }
        
        /// <summary>
        /// Lists the arranger's nodes, then its resources, then its pillars, in one list. toConfig
        /// appends this list to the element list and then removes repeats.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.List CollectArrangerElements(global::com.draravan.jopt.framework.firstentitycreation.IEntityArranger ia) {
            // Two nested concat calls fix the order: nodes first, then resources, then pillars.
            return ((global::java.util.List)(global::java.util.stream.Stream.concat(((global::java.util.Collection)(ia.getNodesSet())).stream(), global::java.util.stream.Stream.concat(((global::java.util.Collection)(ia.getResourcesSet())).stream(), ((global::java.util.Collection)(ia.getPillars())).stream())).collect(global::java.util.stream.Collectors.toList())));
        }
        
        /// <summary>
        /// Streams the node-to-node relations held by one node. A relation stored on several nodes
        /// comes out once per node; toConfig removes the repeats.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.stream.Stream StreamNodeRelations(global::com.draravan.jopt.member.unit.node.INode n) {
            return ((global::java.util.Collection)(n.getNode2NodeRelations())).stream();
        }
        
        /// <summary>
        /// Turns one map entry into a resource id with its priority. The key must be a String and
        /// the value an Integer; the Integer is unboxed to int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.ResourceWithPriority ToBindingResourcePriority(global::java.util.Map.Entry en) {
            return global::com.draravan.jopt.config.types.ResourceWithPriority.of(((string)(en.getKey())), ((global::java.lang.Integer)(en.getValue())).intValue());
        }
        
        /// <summary>
        /// The same entry conversion as ToBindingResourcePriority, used for the priority map of an
        /// excluding resource constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.ResourceWithPriority ToExcludingResourcePriority(global::java.util.Map.Entry en) {
            return global::com.draravan.jopt.config.types.ResourceWithPriority.of(((string)(en.getKey())), ((global::java.lang.Integer)(en.getValue())).intValue());
        }
        
        /// <summary>
        /// Copies type, level and min flag of one expertise item of a TypeWithExpertiseConstraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.TypeWithExpertise ToConstraintExpertise(global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertise _in) {
            return global::com.draravan.jopt.config.types.TypeWithExpertise.of(_in.getType(), _in.getLevel(), _in.isMin());
        }
        
        /// <summary>
        /// Key text for the core build properties, from the key's own ToString. Two distinct keys
        /// with equal text would collide in the map built from them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static string GetEntryKeyText(global::java.util.Map.Entry en) {
            return en.getKey().ToString();
        }
        
        /// <summary>
        /// Value text for the core build properties, from the value's own ToString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static string GetEntryValueText(global::java.util.Map.Entry en) {
            return en.getValue().ToString();
        }
        
        /// <summary>
        /// Merge function behind toLinkedMap. Any repeated key ends the collection with an
        /// IllegalStateException, whose message is formatted with the value already stored for that
        /// key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static object ThrowDuplicateKey(object @old, object @new) {
            string msg = global::java.lang.String.format("Duplicate key %s", new object[] {
                        @old});
            throw new global::java.lang.IllegalStateException(msg);
        }
        
        /// <summary>
        /// Narrows a pillar node to the geo pillar interface. It is reached only for
        /// TimeWindowGeoNode inputs, and a pillar that does not implement IPillarTimeWindowGeoNode
        /// fails the cast.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode ToGeoPillar(global::com.draravan.jopt.member.unit.node.IPillarNode ipn) {
            return ((global::com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode)(ipn));
        }
        
        /// <summary>
        /// Builds the geo pillar settings for a TimeWindowGeoNode. The connection-related late
        /// margin block is built only when a maximum late margin is set; the margin factor and the
        /// shift and partial flags are exported only inside that block.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.GeoPillarNode ToGeoPillarNode(global::com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode pdnc) {
            // The null test is on the maximum late margin alone. Example: a set maximum margin
            // with any factor gives a present block, while a null maximum gives an empty Optional
            // whatever the factor holds.
            global::java.util.Optional connectionRelatedLateMargin = (pdnc.getConnectionRelatedMaxLateMargin() != null ? global::java.util.Optional.of(global::com.draravan.jopt.config.types.ConnectionRelatedLateMargin.builder().maxMargin(pdnc.getConnectionRelatedMaxLateMargin()).marginFactor(pdnc.getConnectionRelatedMarginFactor()).shiftElementConnectionRealtedLateMargin(pdnc.isDoElementShiftConnectionRelatedLateMargin()).applyPartialConnectionRelatedLateMargin(pdnc.isApplyPartialConnectionRelatedLateMargin()).build()) : global::java.util.Optional.empty());
            // The attached resource id becomes an empty Optional when it is null. The remaining
            // flags are copied one by one: company-only scheduling, after and before working
            // hours, forced stay, overwriting route start and termination, time-adjustable anchor,
            // and auto-transformable to start anchor.
            return global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractGeoPillarNode.of(global::java.util.Optional.ofNullable((((global::com.draravan.jopt.member.unit.node.IPillarNode)(pdnc)).getAttachedResourceId() != null ? ((global::com.draravan.jopt.member.unit.node.IPillarNode)(pdnc)).getAttachedResourceId() : null))).withOnlyScheduledInCompany(((global::com.draravan.jopt.member.unit.node.IPillarNode)(pdnc)).isOnlyScheduledInCompany()).withIsSchedulableAfterWorkingHours(((global::com.draravan.jopt.member.unit.node.IPillarNode)(pdnc)).isSchedulableAfterWorkingHours()).withIsSchedulableBeforeWorkingHours(((global::com.draravan.jopt.member.unit.node.IPillarNode)(pdnc)).isSchedulableBeforeWorkingHours()).withIsForcedStayNode(pdnc.isForcedStayNode()).withIsOverwritingRouteStart(pdnc.isOverwritingRouteStart()).withIsOverwritingRouteTermination(pdnc.isOverwritingRouteTermination()).withIsTimeAdjustableAnchor(((global::com.draravan.jopt.member.unit.node.IPillarNode)(pdnc)).isTimeAdjustableAnchor()).withIsAutoTransformable2StartAnchor(pdnc.isAutoTransformable2StartAnchor()).withConnectionRelatedLateMargin(connectionRelatedLateMargin);
        }
        
        /// <summary>
        /// Builds the pillar settings for induced idle events. The attached resource id is exported
        /// only when a resource is attached, and the end is marked extendable when the node is an
        /// IPillarExtendableNode. Unlike ToEventPillarNode, it leaves out the route-termination and
        /// time-anchor flags.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.EventPillarNode ToIdlePillarNode(global::com.draravan.jopt.member.unit.node.INode n, global::com.draravan.jopt.member.unit.node.IPillarNode pen) {
            return global::com.draravan.jopt.config.types.EventPillarNode.of(global::java.util.Optional.ofNullable((!pen.isResourceAttached() ? null : pen.getAttachedResourceId()))).withIsExtendableEnd((n is global::com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode)).withOnlyScheduledInCompany(pen.isOnlyScheduledInCompany()).withIsSchedulableAfterWorkingHours(pen.isSchedulableAfterWorkingHours()).withIsSchedulableBeforeWorkingHours(pen.isSchedulableBeforeWorkingHours());
        }
        
        /// <summary>
        /// Builds the pillar settings for event nodes other than induced idle events. It exports
        /// the same fields as ToIdlePillarNode plus the route-termination and
        /// time-adjustable-anchor flags.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.EventPillarNode ToEventPillarNode(global::com.draravan.jopt.member.unit.node.INode n, global::com.draravan.jopt.member.unit.node.IPillarNode pen) {
            return global::com.draravan.jopt.config.types.EventPillarNode.of(global::java.util.Optional.ofNullable((!pen.isResourceAttached() ? null : pen.getAttachedResourceId()))).withIsExtendableEnd((n is global::com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode)).withOnlyScheduledInCompany(pen.isOnlyScheduledInCompany()).withIsSchedulableAfterWorkingHours(pen.isSchedulableAfterWorkingHours()).withIsSchedulableBeforeWorkingHours(pen.isSchedulableBeforeWorkingHours()).withIsOverwritingRouteTermination(pen.isOverwritingRouteTermination()).withIsTimeAdjustableAnchor(pen.isTimeAdjustableAnchor());
        }
        
        /// <summary>
        /// Second step for a node: converts each constraint with toConstraint, then maps the list
        /// of converted constraints into the finished Node through NodeConfigBuilder. A constraint
        /// of unknown kind produces a failure Result in toConstraint instead of an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.convert.Result ConvertNodeConstraints(global::com.draravan.jopt.member.unit.node.INode n, global::com.draravan.jopt.config.types.NodeType nt, global::java.util.List qualifications) {
            return global::com.draravan.jopt.config.convert.Result.sequence(((global::java.util.Collection)(n.getConstraints())).stream().map(new ConvertOptimization.ConstraintConverter())).map(new ConvertOptimization.NodeConfigBuilder(n, nt, qualifications));
        }
        
        /// <summary>
        /// Copies begin, end and zone of the time window together with the preferred and
        /// solo-access flags. Each service-hours offset pair becomes a LongLongPair, in list order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.OpeningHours ConvertOpeningHours(global::com.draravan.jopt.member.unit.hours.IOpeningHours oh) {
            return global::com.draravan.jopt.config.types.OpeningHours.builder().begin(oh.getTimeWindow().getBegin()).end(oh.getTimeWindow().getEnd()).zoneId(oh.getTimeWindow().getZoneId()).isPreffered(oh.isPrefferedHour()).isSoloAccessHours(oh.isSoloAccessHour()).serviceHoursOffsets(((global::java.util.List)(((global::java.util.Collection)(oh.getServiceHoursOffsets())).stream().map(new ConvertOptimization.PairToLongPairConverter()).collect(global::java.util.stream.Collectors.toList())))).build();
        }
        
        /// <summary>
        /// Adds a property's synced value under its validated name when one exists. Map.put
        /// replaces an earlier value for that name, and in a LinkedHashMap the name keeps its first
        /// position.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void PutSyncedValue(global::java.util.Map map, global::com.draravan.jopt.framework.inputplausibility.properties.validation.PropertyItem pi) {
            global::java.util.Optional _in = pi.getSyncedValue();
            if (_in.isPresent()) {
                map.put(pi.getValidatedPropertyName(), _in.get());
            }
        }
        
        /// <summary>
        /// Copies type, level and min flag of one expertise item of a
        /// TypeWithExpertiseQualification.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.TypeWithExpertise ToQualificationExpertise(global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertise iTypeWithExpertise) {
            return global::com.draravan.jopt.config.types.TypeWithExpertise.of(iTypeWithExpertise.getType(), iTypeWithExpertise.getLevel(), iTypeWithExpertise.isMin());
        }
        
        /// <summary>
        /// Copies the area, district, sector and unit parts of one extra post code of a UK post
        /// code qualification.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.UKPostCode ToExtraUKPostCode(global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode up) {
            return global::com.draravan.jopt.config.types.UKPostCode.of(up.getAreadIdent(), up.getDistrictIdent(), up.getSectorIdent(), up.getUnitIdent());
        }
        
        /// <summary>
        /// Wraps one extra zone number of a zone number qualification.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.ZoneNumber ToExtraZoneNumber(global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber zn) {
            return global::com.draravan.jopt.config.types.ZoneNumber.of(zn.getZoneNumber());
        }
        
        /// <summary>
        /// Second step for a resource: converts each resource-level constraint with
        /// toResourceConstraint, then maps the converted list into the finished Resource through
        /// ResourceConfigBuilder.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.convert.Result ConvertResourceConstraints(global::com.draravan.jopt.member.unit.resource.IResource ir, global::com.draravan.jopt.config.types.ResourceType @in, global::java.util.List qualifications) {
            return global::com.draravan.jopt.config.convert.Result.sequence(((global::java.util.Collection)(ir.getConstraints())).stream().map(new ConvertOptimization.ResourceConstraintConverter())).map(new ConvertOptimization.ResourceConfigBuilder(ir, qualifications, @in));
        }
        
        /// <summary>
        /// Returns the route elements ordered by arrival, taken from the route's detail controller.
        /// When the controller is missing or yields no items, all elements of the route are used in
        /// the route's own order instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.List GetSortedElements(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute sorted, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute r) {
            // Starts as a new mutable list, so that addAll below works when the detail controller
            // is absent.
            global::java.util.List l = new global::java.util.ArrayList();
            // The detail controller may be null, for example on a route whose details were never
            // built.
            global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController rdc = sorted.getRouteElementsDetailController();
            if (rdc != null) {
                // Each arrival-sorted detail item is mapped back to its element by
                // DetailItemSelector.
                l = ((global::java.util.List)(((global::java.util.Collection)(rdc.getAsSortedListByArrival())).stream().map(new ConvertOptimization.DetailItemSelector()).collect(global::java.util.stream.Collectors.toList())));
            }
            // An empty sorted list falls back to the route's full element list, whether the
            // controller was missing or simply held no items.
            if (l.isEmpty()) {
                l.addAll(((global::java.util.Collection)(sorted.getAllElements())));
            }
            return l;
        }
        
        /// <summary>
        /// Returns the route's non-optimizable elements. toRoute uses this provider when
        /// addRoutelessRouteHeader is false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.List GetNonOptimizableElements(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute sorted, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute r) {
            return sorted.getRouteNoneOptimizableElements();
        }
        
        /// <summary>
        /// Returns the detail of one element as a stream of zero or one RouteElementDetail. The
        /// stream is empty when the route has no detail controller or the controller holds no
        /// details for the element, so such an element is left out of the route's element details.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.stream.Stream StreamElementDetails(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute lr, global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController rcvc, global::com.draravan.jopt.member.unit.IOptimizationElement _in) {
            global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController rdc = lr.getRouteElementsDetailController();
            if (rdc == null) {
                return global::java.util.stream.Stream.empty();
            }
            // getElementDetails may return null for an element without details;
            // Optional.ofNullable turns that into the empty stream.
            return ((global::java.util.stream.Stream)(global::java.util.Optional.ofNullable(rdc.getElementDetails(_in)).map(new ConvertOptimization.RouteElementDetailMapper(rcvc)).orElse(global::java.util.stream.Stream.empty())));
        }
        
        /// <summary>
        /// Adapter for RouteConverter that passes the flag on to toRoute.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.Route ConvertRoute(bool addRoutelessRouteHeader, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute r) {
            int _in = addRoutelessRouteHeader ? 1 : 0;
            return ConvertOptimization.toRoute(r, _in != 0);
        }
        
        /// <summary>
        /// Copies value, description, category, attribute, sub-attribute and code of one violation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.Violation ConvertViolation(global::com.draravan.jopt.member.unit.violation.IViolation v) {
            return global::com.draravan.jopt.config.types.Violation.builder().value(v.getViolationValue()).desc(v.getViolationDescription()).category(v.getCategory()).attribute(v.getAttribute()).subAttribute(v.getSubAttribute()).code(v.getCode()).build();
        }
        
        /// <summary>
        /// Builds one WorkingHours config from a resource's working hours, exporting each optional
        /// setting as empty unless the source sets it. Maximum hours are turned into milliseconds:
        /// 8.5 h gives 8.5 × 3600 × 1000 = 30,600,000 ms. A negative maximum, or NaN, which fails
        /// the &gt;= 0 test, means no limit. The same rule holds for the maximum distance, which is
        /// exported in kilometres, for example 12.5 km.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.WorkingHours ConvertWorkingHours(global::com.draravan.jopt.member.unit.hours.IWorkingHours wh) {
            // The stay-out cycle needs both the cycle and its start date. When a start reduction
            // time is present, its only-for-driving flag is read with get(), which throws on an
            // empty Optional, so the flag must be set whenever the time is. The post-flex overtime
            // flag defaults to false. Node colour capacities are exported only while colour coding
            // is in use, multi-constraints that convert to null are dropped, and qualifications
            // are combined with Result.sequence and passed to the builder through toOption.
            global::com.draravan.jopt.config.types.WorkingHours.BuildFinal builder = global::com.draravan.jopt.config.types.WorkingHours.builder().begin(wh.getTimeWindow().getBegin()).end(wh.getTimeWindow().getEnd()).zoneId(wh.getTimeWindow().getZoneId())
                .maxTime((!(wh.getMaxHours() >= 0) ? global::java.util.Optional.empty() : global::java.util.Optional.of(global::java.time.Duration.ofMillis(((long)(wh.getMaxHours() * 3600d * 1000d))))))
                .maxDistance((!(wh.getMaxDistanceKm() >= 0) ? global::java.util.Optional.empty() : global::java.util.Optional.of(global::tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)(global::java.lang.Double.valueOf(wh.getMaxDistanceKm()))), global::tec.units.ri.unit.MetricPrefix.KILO(global::tec.units.ri.unit.Units.METRE)))))
                .stayOutCycleDefinition((!wh.getLocalStayOutCycle().isPresent() || !wh.getLocalStayOutCycleStart().isPresent() ? global::java.util.Optional.empty() : global::java.util.Optional.of(global::com.draravan.jopt.config.types.StayOutCycleDefinition.of(((global::java.time.Duration)(wh.getLocalStayOutCycle().get())), ((global::java.time.LocalDate)(wh.getLocalStayOutCycleStart().get()))))))
                .startReductionTimeDefinition((!wh.getLocalMaxRouteStartReductionTimeMillis().isPresent() ? global::java.util.Optional.empty() : global::java.util.Optional.of(global::com.draravan.jopt.config.types.StartReductionTimeDefinition.of(global::java.time.Duration.ofMillis(((global::java.lang.Long)(wh.getLocalMaxRouteStartReductionTimeMillis().get())).longValue()), ((global::java.lang.Boolean)(wh.isLocalReductionTimeOnlyUsedForDriving().get())).booleanValue()))))
                .startReductionTimePillarDefinition((!wh.getLocalMaxRouteStartReductionTimeMillisPillar().isPresent() ? global::java.util.Optional.empty() : global::java.util.Optional.of(global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition.of(global::java.time.Duration.ofMillis(((global::java.lang.Long)(wh.getLocalMaxRouteStartReductionTimeMillisPillar().get())).longValue()), ((global::java.lang.Boolean)(wh.isLocalReductionTimeOnlyUsedForDrivingPillar().get())).booleanValue()))))
                .startReductionTimeIncludeDefinition((!wh.isLocalReductionTimeIncludedInWorkingTime().isPresent() ? global::java.util.Optional.empty() : global::java.util.Optional.of(global::com.draravan.jopt.config.types.StartReductionTimeIncludeDefinition.of(((global::java.lang.Boolean)(wh.isLocalReductionTimeIncludedInWorkingTime().get())).booleanValue()))))
                .localFlexTime((!wh.getLocalFlexTimeMillis().isPresent() ? global::java.util.Optional.empty() : global::java.util.Optional.of(global::java.time.Duration.ofMillis(((global::java.lang.Long)(wh.getLocalFlexTimeMillis().get())).longValue()))))
                .localPostFlexTime((!wh.getLocalMaxFreePostWorkDrivingTerminationTimeMillis().isPresent() ? global::java.util.Optional.empty() : global::java.util.Optional.of(global::java.time.Duration.ofMillis(((global::java.lang.Long)(wh.getLocalMaxFreePostWorkDrivingTerminationTimeMillis().get())).longValue()))))
                .localPostFlexTimeOnlyOnOvertime(((global::java.lang.Boolean)(wh.isLocalOnlyApplyFreePostWorkDrivingOnOvertime().orElse(global::java.lang.Boolean.valueOf(false)))).booleanValue())
                .maxLocalPillarAfterHoursTime((!wh.getLocalMaxPillarAfterHoursTime().isPresent() ? global::java.util.Optional.empty() : global::java.util.Optional.of(global::java.time.Duration.ofMillis(((global::java.lang.Long)(wh.getLocalMaxPillarAfterHoursTime().get())).longValue()))))
                .isAvailableForStay(wh.getIsAvailableForStay())
                .routeStartTimeHook((!wh.getRouteStartShiftMillisHook().isPresent() ? global::java.util.Optional.empty() : global::java.util.Optional.of(global::java.time.Duration.ofMillis(((global::java.lang.Long)(wh.getRouteStartShiftMillisHook().get())).longValue()))))
                .isClosedRoute(wh.isClosedRoute())
                .nodeColorCapacities((!wh.isNodeColorCodingInUse() ? global::java.util.Optional.empty() : global::java.util.Optional.of(wh.getNodeColorCapacityMap().values().stream().map(new ConvertOptimization.NodeColorCapacityConverter()).collect(global::java.util.stream.Collectors.toList()))))
                .workingHoursConstraints((wh.getConstraints().isEmpty() ? global::java.util.Optional.empty() : global::java.util.Optional.of(((global::java.util.Collection)(wh.getConstraints())).stream().map(new ConvertOptimization.WorkingHoursConstraintConverter()).collect(global::java.util.stream.Collectors.toList()))))
                .multiWorkingHoursConstraints((wh.getMultiConstraints().isEmpty() ? global::java.util.Optional.empty() : global::java.util.Optional.of(((global::java.util.Collection)(wh.getMultiConstraints())).stream().map(new ConvertOptimization.MultiWorkingHoursConstraintConverter()).filter(new ConvertOptimization.NonNullConstraintFilter()).collect(global::java.util.stream.Collectors.toList()))))
                .qualifications((wh.getQualifications().isEmpty() ? global::java.util.Optional.empty() : global::com.draravan.jopt.config.convert.Result.sequence(wh.getQualifications().values().stream().map(new ConvertOptimization.QualificationConverter())).toOption()));
            // Connection hooks are added from the values of the hook map; when no hooks are
            // present, an empty list is added.
            global::java.lang.Iterable hooks = (!wh.getConnectionHooks().isPresent() ? new global::java.util.ArrayList() : ((global::java.lang.Iterable)(((global::java.util.Map)(wh.getConnectionHooks().get())).values().stream().collect(global::java.util.stream.Collectors.toList()))));
            return builder.addAllHookElementConnections(hooks).build();
        }
        
        /// <summary>
        /// Copies the area, district, sector and unit parts of one post code of a UK post code
        /// constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.UKPostCode ToZoneUKPostCode(global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode up) {
            return global::com.draravan.jopt.config.types.UKPostCode.of(up.getAreadIdent(), up.getDistrictIdent(), up.getSectorIdent(), up.getUnitIdent());
        }
        
        /// <summary>
        /// Wraps one zone number of a zone number constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.ZoneNumber ToZoneZoneNumber(global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber zn) {
            return global::com.draravan.jopt.config.types.ZoneNumber.of(zn.getZoneNumber());
        }
        
        /// <summary>
        /// Converts one pair of a colour multi-route constraint into a StringIntegerPair. The left
        /// side must be a String and the right side an Integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.StringIntegerPair ToPairItem(global::org.apache.commons.lang3.tuple.Pair psa) {
            return global::com.draravan.jopt.config.types.StringIntegerPair.of(((string)(psa.getLeft())), ((global::java.lang.Integer)(psa.getRight())));
        }
        
        /// <summary>
        /// The same pair conversion as ToPairItem, used for the absolute colour multi-route
        /// constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.config.types.StringIntegerPair ToAbsolutePairItem(global::org.apache.commons.lang3.tuple.Pair cnca) {
            return global::com.draravan.jopt.config.types.StringIntegerPair.of(((string)(cnca.getLeft())), ((global::java.lang.Integer)(cnca.getRight())));
        }
        
        /// <summary>
        /// Exports a colour counter as its colour code, colour id and count value, together with
        /// its rank and count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.AbsoluteNodeColorCapacity toAbsoluteNodeColorCapacity(global::com.draravan.jopt.member.unit.color.NodeColorCounter counter) {
            return global::com.draravan.jopt.config.types.AbsoluteNodeColorCapacity.of(global::com.draravan.jopt.config.types.NodeColor.of(counter.GetNodeColor().getNodeColorCode(), counter.GetNodeColor().getNodeColorId(), counter.GetNodeColor().getCountValue()), counter.GetRank(), counter.GetCount());
        }
        
        /// <summary>
        /// Converts a node constraint into a Constraint inside a Result, keeping the constraint's
        /// hard flag. The known kinds are binding and excluding resource constraints, type
        /// constraints, type-with-expertise constraints and connected constraints. Any other kind
        /// returns a failure naming the constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/unit/condition/IConstraint;)Lcom/draravan/jopt/config/convert/Resu" +
            "lt<Lcom/draravan/jopt/config/types/Constraint;>;")]
        public static global::com.draravan.jopt.config.convert.Result toConstraint(global::com.draravan.jopt.member.unit.condition.IConstraint ic) {
            global::com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint _in;
            global::com.draravan.jopt.config.types.ConstraintType _out;
            if ((ic is global::com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint)) {
                _in = ((global::com.draravan.jopt.member.unit.condition.resource.BindingResourceConstraint)(ic));
                // Each entry of the priority map becomes one resource id with its priority, in the
                // map's iteration order.
                _out = global::com.draravan.jopt.config.types.BindingResourceConstraint.of(((global::java.util.List)(((global::java.util.Collection)(_in.getResPriorityMap().entrySet())).stream().map(new ConvertOptimization.ResourcePriorityConverter()).collect(global::java.util.stream.Collectors.toList()))));
            }
            else {
                if ((ic is global::com.draravan.jopt.member.unit.condition.resource.ExcludingResourceConstraint)) {
                    global::com.draravan.jopt.member.unit.condition.resource.ExcludingResourceConstraint excluding;
                    excluding = ((global::com.draravan.jopt.member.unit.condition.resource.ExcludingResourceConstraint)(ic));
                    // Excluding constraints carry the same id-to-priority entries, converted by
                    // the excluding entry converter.
                    _out = global::com.draravan.jopt.config.types.ExcludingResourceConstraint.of(((global::java.util.List)(((global::java.util.Collection)(excluding.getResPriorityMap().entrySet())).stream().map(new ConvertOptimization.ExcludingResourcePriorityConverter()).collect(global::java.util.stream.Collectors.toList()))));
                }
                else {
                    if ((ic is global::com.draravan.jopt.member.unit.condition.type.TypeConstraint)) {
                        global::com.draravan.jopt.member.unit.condition.type.TypeConstraint typeConstraint;
                        typeConstraint = ((global::com.draravan.jopt.member.unit.condition.type.TypeConstraint)(ic));
                        // Type constraints carry their type list unchanged.
                        _out = global::com.draravan.jopt.config.types.TypeConstraint.of(typeConstraint.getTypes());
                    }
                    else {
                        if ((ic is global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint)) {
                            global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint dtewec;
                            dtewec = ((global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseConstraint)(ic));
                            global::java.util.List stewec = dtewec.getTypes();
                            // Each expertise item keeps its type, level and min flag.
                            global::java.util.List typesWithExpertise = ((global::java.util.List)(((global::java.util.Collection)(stewec)).stream().map(new ConvertOptimization.TypeWithExpertiseConverter()).collect(global::java.util.stream.Collectors.toList())));
                            // The converted expertise list and the skill costing model are joined
                            // into the exported constraint.
                            _out = global::com.draravan.jopt.config.types.TypeWithExpertiseConstraint.builder().addAllTypesWithExpertise(typesWithExpertise).costModel(dtewec.getSkillCostingModel()).build();
                        }
                        else {
                            if ((ic is global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint)) {
                                // Both parts are exported first; either failing fails the whole constraint.
                                global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint connected = ((global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint)(ic));
                                // Each part goes through this same method, so a part that is
                                // itself connected is converted recursively. Result.map receives
                                // both part Results and the curried ConnectedConstraintBuilder.
                                // The hard flag is taken from the connected constraint itself and
                                // not from its parts.
                                return global::com.draravan.jopt.config.convert.Result.map(ConvertOptimization.toConstraint(connected.getConstraintOne()), ConvertOptimization.toConstraint(connected.getConstraintTwo()), new ConvertOptimization.ConnectedConstraintBuilder(connected.getConenctionType(), ic.isHard()));
                            }
                            return global::com.draravan.jopt.config.convert.Result.failure((("Unknown IConstraint type in Optimization: " + ic) + ""));
                        }
                    }
                }
            }
            // Reached by every known kind except connected constraints, which return above.
            return global::com.draravan.jopt.config.convert.Result.success(global::com.draravan.jopt.config.types.Constraint.of(ic.isHard(), _out));
        }
        
        /// <summary>
        /// Packs the optimization's core version properties, as text, into CoreBuildOptions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.CoreBuildOptions toCoreBuildOptions(global::com.draravan.jopt.framework.body.IOptimization io) {
            return global::com.draravan.jopt.config.types.CoreBuildOptions.builder().putAllBuildCoreProperties(ConvertOptimization.toCoreBuildProperties(io)).build();
        }
        
        /// <summary>
        /// Turns every key and value of the core version properties into its ToString text.
        /// Collectors.toMap without a merge function throws IllegalStateException if two keys give
        /// the same text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/framework/body/IOptimization;)Ljava/util/Map<Ljava/lang/String;Ljava" +
            "/lang/String;>;")]
        public static global::java.util.Map toCoreBuildProperties(global::com.draravan.jopt.framework.body.IOptimization io) {
            return ((global::java.util.Map)(((global::java.util.Collection)(((global::java.util.Map)(io.getCoreVersionProperties())).entrySet()))
                        .stream().collect(global::java.util.stream.Collectors.toMap(new ConvertOptimization.EntryKeySelector(), new ConvertOptimization.EntryValueSelector()))));
        }
        
        /// <summary>
        /// Converts one connection item into an ElementConnection between the ids of its two
        /// elements. It carries the distance in metres, an optional fixed time, both element
        /// positions and an optional time-dependent table. An unknown time-store kind returns a
        /// failure.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/unit/nodeedge/INodeConnectorItem;)Lcom/draravan/jopt/config/convert" +
            "/Result<Lcom/draravan/jopt/config/types/ElementConnection;>;")]
        public static global::com.draravan.jopt.config.convert.Result toElementConnection(global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci) {
            // A fixed duration is exported only for items whose time is neither auto-calculated
            // nor created on the fly. Example: a base time of 900,000 ms becomes a Duration of 15
            // min.
            global::java.util.Optional dur = ((inci.isDoAutoCalculateTime() || inci.isCreatedOnTheFly()) ? global::java.util.Optional.empty() : global::java.util.Optional.of(global::java.time.Duration.ofMillis(inci.getBaseTimeMillis())));
            // The distance is taken from getDistanceMeter and exported in metres; for example,
            // 1250.0 becomes 1250 m.
            global::javax.measure.Quantity dist = global::tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)(global::java.lang.Double.valueOf(inci.getDistanceMeter()))), global::tec.units.ri.unit.Units.METRE);
            global::java.util.Optional cbts = global::java.util.Optional.empty();
            global::com.draravan.jopt.member.unit.nodeedge.IConnectionTimeStore cbt = inci.getConnectionByTimeStore();
            // A null time store leaves cbts empty. A TimeIndexedNodeEdge exports its time buckets
            // together with the matching time values and distance values.
            if (cbt != null) {
                if ((cbt is global::com.draravan.jopt.member.unit.nodeedge.TimeIndexedNodeEdge)) {
                    global::com.draravan.jopt.member.unit.nodeedge.TimeIndexedNodeEdge calculatedConnection;
                    calculatedConnection = ((global::com.draravan.jopt.member.unit.nodeedge.TimeIndexedNodeEdge)(cbt));
                    cbts = global::java.util.Optional.of(global::com.draravan.jopt.config.types.ConnectionByTime.of(calculatedConnection.GetTimeIndexer().timeBuckets(), calculatedConnection.GetTimeValues(), calculatedConnection.GetDistanceValues()));
                }
                else {
                    // Any other time-store kind stops the conversion with a failure naming the
                    // store.
                    return global::com.draravan.jopt.config.convert.Result.failure((("Unknown IConnectionByTimeStore type in Optiomization: " + cbt) + ""));
                }
            }
            // Both element positions are always set, while cbts stays empty unless a time-indexed
            // store was found.
            return global::com.draravan.jopt.config.convert.Result.success(global::com.draravan.jopt.config.types.ElementConnection.builder().fromElementId(inci.getFromOptimizationElement().getId()).toElementId(inci.getToOptimizationElement().getId()).type(global::com.draravan.jopt.config.types.EdgeElementConnection.of(dist, dur, global::java.util.Optional.of(inci.getFromOptimizationElement().getPosition()), global::java.util.Optional.of(inci.getToOptimizationElement().getPosition()), cbts)).build());
        }
        
        /// <summary>
        /// Collector used by toProperties. It keeps entries in encounter order in a LinkedHashMap
        /// and throws through DuplicateKeyResolver when a key repeats.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;K:Ljava/lang/Object;U:Ljava/lang/Object;>(Ljava/util/function/Fu" +
            "nction<-TT;+TK;>;Ljava/util/function/Function<-TT;+TU;>;)Ljava/util/stream/Collector<TT;" +
            "*Ljava/util/Map<TK;TU;>;>;")]
        private static global::java.util.stream.Collector toLinkedMap(global::java.util.function.Function keyMapper, global::java.util.function.Function valueMapper) {
            return global::java.util.stream.Collectors.toMap(keyMapper, valueMapper, new ConvertOptimization.DuplicateKeyResolver(), new ConvertOptimization.LinkedHashMapSupplier());
        }
        
        /// <summary>
        /// Exports a colour limit as its colour code, colour id and count value, together with its
        /// maximum usage.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.NodeColorCapacity toNodeColorCapacity(global::com.draravan.jopt.member.unit.color.NodeColorLimit limit) {
            return global::com.draravan.jopt.config.types.NodeColorCapacity.of(global::com.draravan.jopt.config.types.NodeColor.of(limit.GetNodeColor().getNodeColorCode(), limit.GetNodeColor().getNodeColorId(), limit.GetNodeColor().getCountValue()), limit.GetMaxUsage());
        }
        
        /// <summary>
        /// Converts each opening-hours item, in list order, with ConvertOpeningHours.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IOpeningHours;>;)Ljava/util/List<L" +
            "com/draravan/jopt/config/types/OpeningHours;>;")]
        public static global::java.util.List toOpeningHours(global::java.util.List l) {
            return ((global::java.util.List)(((global::java.util.Collection)(l)).stream().map(new ConvertOptimization.OpeningHoursConverter()).collect(global::java.util.stream.Collectors.toList())));
        }
        
        /// <summary>
        /// Returns the creator of the optimization, or the fixed text DEFAULT_CREATOR when none is
        /// set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string toOptimizationCreator(global::com.draravan.jopt.framework.body.IOptimization io) {
            if (!io.getOptimizationCreator().isPresent()) {
                return "DEFAULT_CREATOR";
            }
            return ((string)(io.getOptimizationCreator().get()));
        }
        
        /// <summary>
        /// The run ident of the optimization, used as the ident of both the config and its
        /// solution.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string toOptimizationIdent(global::com.draravan.jopt.framework.body.IOptimization io) {
            return io.getOptimizationRunIdent();
        }
        
        /// <summary>
        /// Exports the properties of the optimization's property provider, collected by
        /// toProperties.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.OptimizationOptions toOptimizationOptions(global::com.draravan.jopt.framework.body.IOptimization io) {
            return global::com.draravan.jopt.config.types.OptimizationOptions.builder().putAllProperties(ConvertOptimization.toProperties(io.getPropertyProvider())).build();
        }
        
        /// <summary>
        /// Collects the validated properties as name to value, in stream order, then adds the
        /// synced values of all property items. A repeated validated name throws
        /// IllegalStateException through toLinkedMap, while a synced value replaces an earlier
        /// value for its name. Example: validated a=1 and b=2 plus a synced value 3 for b give a=1,
        /// b=3.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;)Ljava/util/Map<" +
            "Ljava/lang/String;Ljava/lang/String;>;")]
        public static global::java.util.Map toProperties(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp) {
            // Validated properties go in first, so they fix the order of the keys.
            global::java.util.Map properties = ((global::java.util.Map)(((global::java.util.Collection)(ipp.getValidatedProperties())).stream().collect(ConvertOptimization.toLinkedMap(new ConvertOptimization.PropertyNameSelector(), new ConvertOptimization.PropertyValueSelector()))));
            ((global::java.util.Collection)(ipp.getPropertyItems())).stream().forEach(new ConvertOptimization.SyncedPropertyCollector(properties));
            // The returned map is the LinkedHashMap made by toLinkedMap, now also holding the
            // synced values.
            return properties;
        }
        
        /// <summary>
        /// Converts one qualification into a Qualification inside a Result. The known kinds are
        /// type, type-with-expertise, UK post code and zone number qualifications; any other kind
        /// returns a failure naming it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/unit/condition/IQualification;)Lcom/draravan/jopt/config/convert/Re" +
            "sult<Lcom/draravan/jopt/config/types/Qualification;>;")]
        private static global::com.draravan.jopt.config.convert.Result toQualification(global::com.draravan.jopt.member.unit.condition.IQualification q) {
            if ((q is global::com.draravan.jopt.member.unit.condition.type.TypeQualification)) {
                global::com.draravan.jopt.member.unit.condition.type.TypeQualification _in;
                _in = ((global::com.draravan.jopt.member.unit.condition.type.TypeQualification)(q));
                // Type qualifications carry their type list unchanged.
                return global::com.draravan.jopt.config.convert.Result.success(global::com.draravan.jopt.config.types.Qualification.of(global::com.draravan.jopt.config.types.TypeQualification.of(_in.getTypes())));
            }
            if ((q is global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseQualification)) {
                global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseQualification dtwq;
                dtwq = ((global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertiseQualification)(q));
                global::java.util.List stwq = dtwq.getTypes();
                // Each expertise item keeps its type, level and min flag.
                global::java.util.List dl = ((global::java.util.List)(((global::java.util.Collection)(stwq)).stream().map(new ConvertOptimization.TypeWithExpertiseQualificationConverter()).collect(global::java.util.stream.Collectors.toList())));
                return global::com.draravan.jopt.config.convert.Result.success(global::com.draravan.jopt.config.types.Qualification.of(global::com.draravan.jopt.config.types.TypeWithExpertiseQualification.of(dl)));
            }
            if ((q is global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification)) {
                global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification _in = ((global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification)(q));
                // The main code is read part by part through getCode, and each extra code is
                // converted by UKPostCodeExtraConverter in list order.
                return global::com.draravan.jopt.config.convert.Result.success(global::com.draravan.jopt.config.types.Qualification.of(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractUKPostCodeQualification.of(global::com.draravan.jopt.config.types.UKPostCode.of(((global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)(_in.getCode())).getAreadIdent(), ((global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)(_in.getCode())).getDistrictIdent(), ((global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)(_in.getCode())).getSectorIdent(), ((global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)(_in.getCode())).getUnitIdent()), ((global::java.util.List)(((global::java.util.Collection)(_in.getExtaCodes())).stream().map(new ConvertOptimization.UKPostCodeExtraConverter()).collect(global::java.util.stream.Collectors.toList()))))));
            }
            if ((q is global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification)) {
                global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification _in = ((global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification)(q));
                // The main zone number and each extra zone number are copied, the extras in list
                // order.
                return global::com.draravan.jopt.config.convert.Result.success(global::com.draravan.jopt.config.types.Qualification.of(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractZoneNumberQualification.of(global::com.draravan.jopt.config.types.ZoneNumber.of(((global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber)(_in.getCode())).getZoneNumber()), ((global::java.util.List)(((global::java.util.Collection)(_in.getExtaCodes())).stream().map(new ConvertOptimization.ZoneNumberExtraConverter()).collect(global::java.util.stream.Collectors.toList()))))));
            }
            return global::com.draravan.jopt.config.convert.Result.failure((("Unknown IQualification type in Optimization: " + q) + ""));
        }
        
        /// <summary>
        /// Converts a node-to-node relation into a NodeRelation inside a Result. The relation's
        /// kind picks the relation type; then the master node id, the related node ids in their
        /// listed order and the relation mode are added. Unknown kinds return a failure.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/unit/relation/node2node/INode2NodeRelation;)Lcom/draravan/jopt/con" +
            "fig/convert/Result<Lcom/draravan/jopt/config/types/NodeRelation;>;")]
        public static global::com.draravan.jopt.config.convert.Result toRelation(global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation innr) {
            global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation _in;
            global::com.draravan.jopt.config.types.NodeRelationType type;
            if ((innr is global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)) {
                _in = ((global::com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation)(innr));
                // Time-window relations keep the minimum and maximum time deviation and, for each
                // side, whether it is measured from its working start.
                type = global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractTimeWindowNodeRelation.of(_in.getMinTimeDeviation(), _in.getMaxTimeDeviation(), global::com.draravan.jopt.config.types.TimeComparisonJuncture.of(_in.isMasterNodeWorkingStart(), _in.isRelatedNodeWorkingStart()));
            }
            else {
                if ((innr is global::com.draravan.jopt.member.unit.relation.node2node.visitor.RelativeVisitor2RelatedNodeRelation)) {
                    global::com.draravan.jopt.member.unit.relation.node2node.visitor.RelativeVisitor2RelatedNodeRelation visitorRelation;
                    visitorRelation = ((global::com.draravan.jopt.member.unit.relation.node2node.visitor.RelativeVisitor2RelatedNodeRelation)(innr));
                    global::com.draravan.jopt.config.types.NodeRelationType cvnr;
                    // A forced same visitor exports a same-visitor relation; otherwise a
                    // different-visitor relation is exported.
                    if (visitorRelation.isForcedSameVisitor()) {
                        cvnr = global::com.draravan.jopt.config.types.SameVisitorNodeRelation.builder().build();
                    }
                    else {
                        cvnr = global::com.draravan.jopt.config.types.DifferentVisitorNodeRelation.builder().build();
                    }
                    type = cvnr;
                }
                else {
                    if ((innr is global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation)) {
                        global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation multiDayRelation;
                        multiDayRelation = ((global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation)(innr));
                        // Multi-day relations export their anchor details together with the
                        // same-visitor and overlap flags.
                        type = global::com.draravan.jopt.config.types.MultiTimeWindowNodeRelation.builder().anchorDetails(multiDayRelation.getAnchorDetails()).isNeedSameVisitor(multiDayRelation.isForcedSameVisitor()).isOverlapAllowed(multiDayRelation.isOverlapAllowed()).build();
                    }
                    else {
                        return global::com.draravan.jopt.config.convert.Result.failure((("Unknown INode2NodeRelation type in Optimization: " + innr) + ""));
                    }
                }
            }
            // The master node is read through INodeRelation and the related nodes are mapped to
            // ids by NodeIdSelector.
            return global::com.draravan.jopt.config.convert.Result.success(global::com.draravan.jopt.config.types.NodeRelation.builder().masterNodeId(((global::com.draravan.jopt.member.unit.IOptimizationElement)(((global::com.draravan.jopt.member.unit.relation.node2node.INodeRelation)(innr)).getMasterNode())).getId()).relatedNodeIds(((global::java.util.List)(((global::java.util.Collection)(innr.getRelatedNodes())).stream().map(new ConvertOptimization.NodeIdSelector()).collect(global::java.util.stream.Collectors.toList())))).relationMode(((global::com.draravan.jopt.member.unit.relation.node2node.INodeRelation)(innr)).getRelationMode()).type(type).build());
        }
        
        /// <summary>
        /// Converts a resource-level constraint into a Constraint inside a Result. The location
        /// constraint, with its maximum radius distance and time, is the one known kind; any other
        /// kind returns a failure. The hard flag is read through IConstraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/unit/condition/resource/IResourceLevelConstraint;)Lcom/draravan/jopt/" +
            "config/convert/Result<Lcom/draravan/jopt/config/types/Constraint;>;")]
        public static global::com.draravan.jopt.config.convert.Result toResourceConstraint(global::com.draravan.jopt.member.unit.condition.resource.IResourceLevelConstraint irlc) {
            global::com.draravan.jopt.member.unit.condition.resource.ResourceLocationConstraint _in;
            global::com.draravan.jopt.config.types.ResourceLocationConstraint _out;
            if ((irlc is global::com.draravan.jopt.member.unit.condition.resource.ResourceLocationConstraint)) {
                _in = ((global::com.draravan.jopt.member.unit.condition.resource.ResourceLocationConstraint)(irlc));
                _out = global::com.draravan.jopt.config.types.ResourceLocationConstraint.of(_in.getMaxRadiusDistance(), _in.getMaxRadiusTime());
            }
            else {
                return global::com.draravan.jopt.config.convert.Result.failure((("Unknown IResourceLevelConstraint type in Optimization: " + irlc) + ""));
            }
            return global::com.draravan.jopt.config.convert.Result.success(global::com.draravan.jopt.config.types.Constraint.of(((global::com.draravan.jopt.member.unit.condition.IConstraint)(irlc)).isHard(), _out));
        }
        
        /// <summary>
        /// Converts one route into a Route config: ids, start time, element id lists, element
        /// details, flags, an optional header, and start and end positions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.Route toRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, bool addRoutelessRouteHeader) {
            int _in = addRoutelessRouteHeader ? 1 : 0;
            global::java.util.function.Function optElementsProvider;
            // With addRoutelessRouteHeader set, the element details come from all route elements
            // sorted by arrival. Otherwise they come only from the route's non-optimizable
            // elements.
            if (_in != 0) {
                optElementsProvider = new ConvertOptimization.RouteDetailsMerger(iler);
            }
            else {
                optElementsProvider = new ConvertOptimization.NonOptimizableElementsSelector(iler);
            }
            // The cost controller supplies the route cost, route violations and per-element
            // violations.
            global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController rcvc = iler.getRouteCostAndViolationController();
            global::com.draravan.jopt.member.bucket.route.controller.detail.IJoinedRouteDetailController jdc = iler.getJoinedDetailController();
            global::com.draravan.jopt.member.unit.IOptimizationElement oe_ = iler.getRouteStart();
            // The start position is the route start's position stamped with its location id.
            global::com.draravan.jopt.config.types.Position start = oe_.getPosition().withLocationId(oe_.getLocationId());
            // Whether the visiting resource has an alternate destination; the flag is also
            // exported in the header.
            int useAlternateDestination = (((global::com.draravan.jopt.member.unit.resource.IBasicResource)(iler.getCurrentVisitingResource())).hasAlternateDestination() ? 1 : 0);
            global::com.draravan.jopt.config.types.Position end;
            // The alternate destination applies only when the route ends at the visiting resource
            // itself, compared by reference. A null destination position falls back to the
            // termination's position with its location id.
            if (((useAlternateDestination != 0) && (((object)(iler.getRouteTermination())) == ((object)(iler.getCurrentVisitingResource()))))) {
                end = ((global::com.draravan.jopt.member.unit.resource.IBasicResource)(iler.getCurrentVisitingResource())).getDestinationPosition();
                if ((((object)(end)) == null)) {
                    end = iler.getRouteTermination().getPosition().withLocationId(iler.getRouteTermination().getLocationId());
                }
            }
            else {
                // An open route without an alternate destination has no end position, so
                // endPosition is empty. A closed route ends at its termination's position, stamped
                // with the termination's location id.
                if (!iler.isClosedRoute()) {
                    end = null;
                }
                else {
                    end = iler.getRouteTermination().getPosition().withLocationId(iler.getRouteTermination().getLocationId());
                }
            }
            global::com.draravan.jopt.config.types.RouteHeader rh = null;
            // The header is built only for an assessed route; otherwise it stays empty.
            if (!iler.isUnassessed()) {
                // Route time comes from getRouteTimeMillis and its parts from the joined detail
                // controller. Distances are exported in metres, and route violations are converted
                // with toViolation.
                rh = global::com.draravan.jopt.config.types.RouteHeader.builder().cost(rcvc.getCost()).time(global::java.time.Duration.ofMillis(iler.getRouteTimeMillis())).idleTime(global::java.time.Duration.ofMillis(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(jdc)).getCurIdleTime())).prodTime(global::java.time.Duration.ofMillis(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(jdc)).getCurProductiveTime())).tranTime(global::java.time.Duration.ofMillis(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(jdc)).getCurTransitTime())).termiTime(global::java.time.Duration.ofMillis(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(jdc)).getTerminationTransitTime())).distance(global::tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)(global::java.lang.Double.valueOf(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(jdc)).getCurDistance()))), global::tec.units.ri.unit.Units.METRE)).termiDistance(global::tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)(global::java.lang.Double.valueOf(((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)(jdc)).getTerminationTransitDistance()))), global::tec.units.ri.unit.Units.METRE)).isAlternateDestination((useAlternateDestination != 0)).isClosed(iler.isClosedRoute()).addAllRouteViolations(ConvertOptimization.toViolation(rcvc.getRouteViolations())).build();
            }
            // The start time is the begin of the visiting resource's duty hours at the route's
            // working-hours index; an index outside the list fails the lookup. The optimizable,
            // non-optimizable and optional element ids and the pillar ids keep the order of their
            // lists.
            return global::com.draravan.jopt.config.types.Route.builder().id(iler.getRouteId()).resourceId(iler.getCurrentVisitingResource().getId()).startTime(((global::com.draravan.jopt.member.unit.hours.IDutyHours)(iler.getCurrentVisitingResource().getDutyHours().get(((int)iler.getCurrentVisitingResourceWorkingHoursIndex())))).getTimeWindow().getBegin()).startElementId(iler.getRouteStart().getId()).endElementId(iler.getRouteTermination().getId()).addAllOptimizableElementIds(((global::java.util.List)(((global::java.util.Collection)(iler.getRouteOptimizableElements())).stream().map(new ConvertOptimization.ElementIdSelector()).collect(global::java.util.stream.Collectors.toList())))).addAllNonOptimizableElementIds(((global::java.util.List)(((global::java.util.Collection)(iler.getRouteNoneOptimizableElements())).stream().map(new ConvertOptimization.ElementIdSelector()).collect(global::java.util.stream.Collectors.toList())))).addAllOptionalOptimizableElementIds(((global::java.util.List)(((global::java.util.Collection)(iler.getRouteOptionalOptimizableElements())).stream().map(new ConvertOptimization.ElementIdSelector()).collect(global::java.util.stream.Collectors.toList())))).addAllPillarElementIds(((global::java.util.List)(((global::java.util.Collection)(iler.getRoutePillars())).stream().map(new ConvertOptimization.PillarIdSelector()).collect(global::java.util.stream.Collectors.toList())))).addAllElementDetails(((global::java.util.List)(((global::java.util.Collection)(((global::java.util.List)(optElementsProvider.apply(iler))))).stream().flatMap(new ConvertOptimization.RouteElementDetailsFlattener(iler, rcvc)).collect(global::java.util.stream.Collectors.toList())))).isFinalized(iler.isFinalized()).isLockedDown(iler.isLockedDown()).isInactive(iler.isInactive()).pillarLatestEffectiveArrivalOffsetMap(iler.getEffectivePillarLatestArrivalOffsetMap()).flags(iler.getFlags()).header(global::java.util.Optional.ofNullable(rh)).startPosition(start).endPosition(global::java.util.Optional.ofNullable(end)).additionalRouteStartOffset(iler.getAdditionalRouteStartOffset()).build();
        }
        
        /// <summary>
        /// Converts one route detail item into a RouteElementDetail. Times become Instants, spans
        /// become Durations and the distance is given in metres; o carries the node violations.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;Ju" +
            "til/Optional<Ljava/util/List<Lcom/draravan/jopt/config/types/Violation;>;>;)Lcom/draravan/jopt/conf" +
            "ig/types/RouteElementDetail;")]
        public static global::com.draravan.jopt.config.types.RouteElementDetail toRouteElementDetail(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi, global::java.util.Optional o) {
            // An effective position, when set, is stamped with the element's location id.
            global::java.util.Optional opEffPosi = global::java.util.Optional.ofNullable(ilredi.getEffectivePosition());
            if (opEffPosi.isPresent()) {
                global::com.draravan.jopt.config.types.Position posi = ((global::com.draravan.jopt.config.types.Position)(opEffPosi.get())).withLocationId(ilredi.getElement().getLocationId());
                opEffPosi = global::java.util.Optional.of(posi);
            }
            // The start time is the begin of the element's duty hours at the chosen opening-hours
            // index. A missing load change is exported as an empty array.
            return global::com.draravan.jopt.config.types.RouteElementDetail.builder().elementId(ilredi.getElement().getId()).startTime(((global::com.draravan.jopt.member.unit.hours.IDutyHours)(ilredi.getElement().getDutyHours().get(((int)ilredi.getChosenOpeningHoursIndex())))).getTimeWindow().getBegin()).arrivalTime(global::java.time.Instant.ofEpochMilli(ilredi.getArrivalTime())).departureTime(global::java.time.Instant.ofEpochMilli(ilredi.getDepartureTime())).transitionTime(global::java.time.Duration.ofMillis(ilredi.getTransitionTime())).idleTime(global::java.time.Duration.ofMillis(ilredi.getIdleTime())).durationTime(global::java.time.Duration.ofMillis(ilredi.getDurationTime())).transitionDistance(global::tec.units.ri.quantity.Quantities.getQuantity(((global::java.lang.Number)(global::java.lang.Double.valueOf(ilredi.getTransitionDistance()))), global::tec.units.ri.unit.Units.METRE)).choosenWorkingHoursIndex(ilredi.getChosenWorkingHoursIndex()).earlyDeviation(global::java.time.Duration.ofMillis(ilredi.getEarlyDeviation())).lateDeviation(global::java.time.Duration.ofMillis(ilredi.getLateDeviation())).visitorId(ilredi.getVisitorId()).scheduleStatus(ilredi.getScheduleStatus()).whiteSpaceIdleTime(global::java.time.Duration.ofMillis(ilredi.getWhiteSpaceIdleTime())).isUnlocatedIdleTime(ilredi.isUnlocatedIdleTime()).beforeVisitNodeDepot(ilredi.getNodeDepotBeforeVisit()).afterVisitNodeDepot(ilredi.getNodeDepotAfterVisit()).nodeViolations(o).loadChange((ilredi.getLoadChange() == null ? new double[0] : ilredi.getLoadChange())).zoneId(global::com.draravan.jopt.member.bucket.route.controller.detail.LogicRouteElementDetailItem.extractZoneId(ilredi.getElement())).effectivePosition(opEffPosi).build();
        }
        
        /// <summary>
        /// Exports every route of the entity, in getRoutes order, through RouteConverter, together
        /// with the header from createSolutionHeader.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.Solution toSolution(global::com.draravan.jopt.member.bucket.entity.IEntity ie, bool addRoutelessRouteHeader) {
            int _in = addRoutelessRouteHeader ? 1 : 0;
            // The routes are copied into a list before streaming.
            var _routes = new global::java.util.ArrayList(ie.getRoutes());
            global::java.util.Optional sh = ConvertOptimization.createSolutionHeader(ie);
            return global::com.draravan.jopt.config.types.Solution.builder().addAllRoutes(((global::java.util.List)(((global::java.util.Collection)(_routes)).stream().map(new ConvertOptimization.RouteConverter((_in != 0))).collect(global::java.util.stream.Collectors.toList())))).header(sh).build();
        }
        
        /// <summary>
        /// Converts a violation list item by item. A null list gives a new empty list, so callers
        /// never receive null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)Ljava/util/List<L" +
            "com/draravan/jopt/config/types/Violation;>;")]
        public static global::java.util.List toViolation(global::java.util.List l) {
            if (l == null) {
                return new global::java.util.ArrayList();
            }
            return ((global::java.util.List)(((global::java.util.Collection)(l)).stream().map(new ConvertOptimization.ViolationConverter()).collect(global::java.util.stream.Collectors.toList())));
        }
        
        /// <summary>
        /// Converts each working-hours item, in list order, with ConvertWorkingHours.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;)Ljava/util/List<Lc" +
            "om/draravan/jopt/config/types/WorkingHours;>;")]
        public static global::java.util.List toWorkingHours(global::java.util.List l) {
            return ((global::java.util.List)(((global::java.util.Collection)(l)).stream().map(new ConvertOptimization.WorkingHoursConverter()).collect(global::java.util.stream.Collectors.toList())));
        }
        
        /// <summary>
        /// Converts a working-hours-level constraint for UK post codes or zone numbers into a
        /// Constraint, keeping its hard flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.Constraint toWorkingHoursConstraint(global::com.draravan.jopt.member.unit.condition.workinghour.IWorkingHoursLevelConstraint iwhlc) {
            global::com.draravan.jopt.config.types.ConstraintType p = null;
            if ((iwhlc is global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint)) {
                global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint upcc;
                upcc = ((global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint)(iwhlc));
                // Each post code of the constraint is copied in list order.
                global::java.util.List lup = ((global::java.util.List)(((global::java.util.Collection)(upcc.getZoneCodes())).stream().map(new ConvertOptimization.UKPostCodeZoneConverter()).collect(global::java.util.stream.Collectors.toList())));
                p = global::com.draravan.jopt.config.types.UKPostCodeConstraint.of(lup);
            }
            else {
                if ((iwhlc is global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint)) {
                    global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint zncc;
                    zncc = ((global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint)(iwhlc));
                    // Each zone number of the constraint is copied in list order.
                    global::java.util.List lzn = ((global::java.util.List)(((global::java.util.Collection)(zncc.getZoneCodes())).stream().map(new ConvertOptimization.ZoneNumberZoneConverter()).collect(global::java.util.stream.Collectors.toList())));
                    p = global::com.draravan.jopt.config.types.ZoneNumberConstraint.of(lzn);
                }
            }
            return global::com.draravan.jopt.config.types.Constraint.of(((global::com.draravan.jopt.member.unit.condition.IConstraint)(iwhlc)).isHard(), p);
        }
        
        /// <summary>
        /// Converts a colour multi-route constraint into a soft Constraint. It returns null when
        /// the constraint is of neither known kind or has no integer value; ConvertWorkingHours
        /// filters the nulls out.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.Constraint toWorkingHoursMultiConstraint(global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.IWorkingHoursMultiConstraint mc) {
            global::com.draravan.jopt.config.types.ConstraintType ervc = null;
            if ((mc is global::com.draravan.jopt.member.unit.condition.workinghour.MultiRouteColor.MultiRouteColorConstraint)) {
                global::com.draravan.jopt.member.unit.condition.workinghour.MultiRouteColor.MultiRouteColorConstraint ebimcc;
                ebimcc = ((global::com.draravan.jopt.member.unit.condition.workinghour.MultiRouteColor.MultiRouteColorConstraint)(mc));
                global::java.util.Optional aio = ebimcc.GetIntegerValue();
                // Without an integer value the constraint is skipped and ervc stays null.
                if (aio.isPresent()) {
                    global::java.util.List lc = ((global::java.util.List)(((global::java.util.Collection)(((global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.UniquePairList)(aio.get())).GetPairs())).stream().map(new ConvertOptimization.MultiConstraintPairConverter()).collect(global::java.util.stream.Collectors.toList())));
                    global::com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem h = global::com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem.of(lc);
                    // The route colours come from the values of the route-colour map and are
                    // converted as colour limits.
                    global::java.util.List rc = ((global::java.util.List)(ebimcc.GetRouteColors().values().stream().map(new ConvertOptimization.NodeColorCapacityConverter()).collect(global::java.util.stream.Collectors.toList())));
                    ervc = global::com.draravan.jopt.config.types.NodeColorMultiRouteConstraint.of(h, rc);
                }
            }
            // This is a separate if, not an else-if: an object matching both kinds ends up with
            // the absolute version.
            if ((mc is global::com.draravan.jopt.member.unit.condition.workinghour.MultiRouteColor.AbsoluteNodeColorMultiRouteConstraint2)) {
                global::com.draravan.jopt.member.unit.condition.workinghour.MultiRouteColor.AbsoluteNodeColorMultiRouteConstraint2 gacmimcncc;
                gacmimcncc = ((global::com.draravan.jopt.member.unit.condition.workinghour.MultiRouteColor.AbsoluteNodeColorMultiRouteConstraint2)(mc));
                global::java.util.Optional aio = gacmimcncc.GetIntegerValue();
                if (aio.isPresent()) {
                    global::java.util.List lc = ((global::java.util.List)(((global::java.util.Collection)(((global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.UniquePairList)(aio.get())).GetPairs())).stream().map(new ConvertOptimization.AbsoluteMultiConstraintPairConverter()).collect(global::java.util.stream.Collectors.toList())));
                    global::com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem h = global::com.draravan.jopt.config.types.IntegerMultiConstraintHelperItem.of(lc);
                    // The colours come from the values of the by-id map and are converted as
                    // counters with rank and count.
                    global::java.util.List rc = ((global::java.util.List)(gacmimcncc.GetColorsById().values().stream().map(new ConvertOptimization.AbsoluteNodeColorCapacityConverter()).collect(global::java.util.stream.Collectors.toList())));
                    ervc = global::com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint.of(h, rc);
                }
            }
            if (ervc == null) {
                return null;
            }
            // The exported multi-constraint is always soft, because the hard flag is fixed to
            // false.
            return global::com.draravan.jopt.config.types.Constraint.of(false, ervc);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ConvertOptimization() {
        }
        
        /// <summary>
        /// Entry point: converts what the export target holds into an OptimizationConfig inside a
        /// Result. Nodes, resources, relations and element connections are converted separately,
        /// then combined through Result.map with the extension from icem and the curried builder
        /// chain.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/config/convert/ExportTarget<*>;Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<**>;Z)Lcom/draravan/jopt/config/convert/Result<Lcom/draravan/jopt/config/types/OptimizationConfig<*>;>;")]
        public static global::com.draravan.jopt.config.convert.Result toConfig(ExportTarget et, global::com.draravan.jopt.config.types.ext.IConfigExtensionManifest icem, bool addRoutelessRouteHeader) {
            // Logs which case applies. The first callback takes an optimization, the second an
            // entity, and the third returns a consumer for the entity given the optimization;
            // ExportTarget decides which of them runs.
            et.matchRun(new ConvertOptimization.LogEntitylessConsumer(), new ConvertOptimization.LogOptimizationlessConsumer(), new ConvertOptimization.LoggingConsumerFactory());
            // One time stamp for the config and its solution.
            global::java.lang.Long creationTime = global::java.lang.Long.valueOf(global::java.lang.System.currentTimeMillis());
            // The elements of the optimization (or of the entity), followed by those only the
            // entity arranger knows, each element once.
            global::java.util.List arranged = ((global::java.util.List)(global::java.util.Optional.ofNullable(et.match(new ConvertOptimization.ArrangerSelectorFunction(), new ConvertOptimization.EntityArrangerSelector())).map(new ConvertOptimization.ArrangerElementsFlattener()).orElse(global::com.google.common.collect.ImmutableList.of())));
            // distinct compares elements with equals, so an element found in both sources appears
            // once, at its first position.
            global::java.util.List elements = ((global::java.util.List)(global::java.util.stream.Stream.concat(((global::java.util.Collection)(et.match(new ConvertOptimization.AllElementsSelector(), new ConvertOptimization.AllEntityElementsSelector()))).stream(), ((global::java.util.Collection)(arranged)).stream()).distinct().collect(global::java.util.stream.Collectors.toList())));
            // Class objects used by ElementTypeFilter and the cast functions. An element that is
            // neither a node nor a resource is left out of both lists.
            global::java.lang.Class nodeType = ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.node.INode>.Value;
            global::java.lang.Class resourceType = ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.resource.IResource>.Value;
            // Elements that pass the INode filter are cast and converted with toNode; the results
            // are combined into one Result.
            global::com.draravan.jopt.config.convert.Result nodes = global::com.draravan.jopt.config.convert.Result.sequence(((global::java.util.Collection)(elements)).stream().filter(new ConvertOptimization.ElementTypeFilter(nodeType)).map(new ConvertOptimization.NodeCastFunction(nodeType)).map(new ConvertOptimization.NodeConverter()));
            // Elements that pass the IResource filter are cast and converted with toResource.
            global::com.draravan.jopt.config.convert.Result resources = global::com.draravan.jopt.config.convert.Result.sequence(((global::java.util.Collection)(elements)).stream().filter(new ConvertOptimization.ElementTypeFilter(resourceType)).map(new ConvertOptimization.ResourceCastFunction(resourceType)).map(new ConvertOptimization.ResourceConverter()));
            // A relation is registered on each of its nodes, so distinct() exports it once.
            global::com.draravan.jopt.config.convert.Result relations = global::com.draravan.jopt.config.convert.Result.sequence(((global::java.util.Collection)(elements)).stream().filter(new ConvertOptimization.ElementTypeFilter(nodeType)).map(new ConvertOptimization.NodeCastFunction(nodeType)).flatMap(new ConvertOptimization.NodeRelationsFlattener()).distinct().map(new ConvertOptimization.RelationConverter()));
            // Without an optimization the connector items cached on the elements are taken.
            global::java.util.Optional connectorConnections = et.matchOptimization(new ConvertOptimization.ConnectorConnectionsResolver(elements, et));
            // The cached connections of the elements, deduplicated, are used only when
            // matchOptimization yields an empty Optional.
            global::java.util.List connections = connectorConnections.isPresent() ? ((global::java.util.List)(connectorConnections.get())) : ((global::java.util.List)(((global::java.util.Collection)(elements)).stream().flatMap(new ConvertOptimization.ElementConnectionsSelector()).distinct().collect(global::java.util.stream.Collectors.toList())));
            // Each selected connection item is converted with toElementConnection.
            global::com.draravan.jopt.config.convert.Result elementConnections = global::com.draravan.jopt.config.convert.Result.sequence(((global::java.util.Collection)(connections)).stream().map(new ConvertOptimization.ElementConnectionConverter()));
            // The curried function takes nodes, resources, relations, connections and the
            // extension one stage at a time, in the order they are given to Result.map. The entity
            // Optional decides whether a solution is added.
            return global::com.draravan.jopt.config.convert.Result.map(nodes, resources, relations, elementConnections, icem.convertToConfig(et), new ConvertOptimization.RouteListConverterFactory(et, creationTime, et.matchEntity(global::java.util.function.Function.identity()), addRoutelessRouteHeader));
        }
        
        // Assembles the node config from the node, its exported type, qualifications and
        // constraints.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::com.draravan.jopt.config.types.Node buildNewNode(global::com.draravan.jopt.member.unit.node.INode n, global::com.draravan.jopt.config.types.NodeType nt, global::java.util.List qualifications, global::java.util.List constraints) {
            // The node is read as an optimization element for its id, duty hours, location and
            // extra info.
            global::com.draravan.jopt.member.unit.IOptimizationElement oe = ((global::com.draravan.jopt.member.unit.IOptimizationElement)(n));
            // The colour is exported as its code, id and count value.
            global::com.draravan.jopt.member.unit.color.INodeColor color = n.getNodeColor();
            // Every duty-hours item must be IOpeningHours, since Class.cast throws
            // ClassCastException otherwise.
            global::java.util.List openingHours = ConvertOptimization.toOpeningHours(((global::java.util.List)(((global::java.util.Collection)(oe.getDutyHours())).stream().map(new ConvertOptimization.DutyToOpeningHoursCaster(ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.hours.IOpeningHours>.Value)).collect(global::java.util.stream.Collectors.toList()))));
            // The offered-node and load-dimension blocks are exported only when switched on.
            return global::com.draravan.jopt.config.types.Node.builder().id(oe.getId()).type(nt).addAllOpeningHours(openingHours).visitDuration(global::java.time.Duration.ofMillis(n.getBaseVisitDurationMillis())).minVisitDuration(global::java.time.Duration.ofMillis(n.getMinVisitDurationMillis())).priority(n.getImportance()).priorityFirst(n.getFirstNodeInRouteImportance()).priorityLast(n.getLastNodeInRouteImportance()).isOpeningHoursIncludesDuration(n.isDutyHoursIncludesVisitDuration()).isWaitOnEarlyArrivalFirstNode(n.isWaitOnEarlyArrivalFirstNode()).nodeColor(global::com.draravan.jopt.config.types.NodeColor.of(color.getNodeColorCode(), color.getNodeColorId(), color.getCountValue())).addAllConstraints(constraints).addAllQualifications(qualifications).addAllLoad(ConvertOptimization.toDoubleList(n.getLoad())).offeredNode((n.isOfferedNode() ? global::java.util.Optional.of(global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractOfferedNode.of(n.getIndividualOfferedNodeMultiplier())) : global::java.util.Optional.empty())).loadDimension((n.isUnloadAll() ? global::java.util.Optional.of(global::com.draravan.jopt.config.types.LoadDimension.of(n.getUnloadAllDimension(), n.getTotalLoadDimension(), true)) : global::java.util.Optional.empty())).lockdownTime(n.getLockdownTime()).nodeDepot(n.getNodeDepot()).locationId(ConvertOptimization.ownLocationId(oe)).constraintAliasId(oe.getConstraintAliasId()).extraInfo(oe.getExtraInfo()).build();
        }
        
        // Assembles the resource config from the resource, its exported type, qualifications and
        // constraints. Optional settings the resource does not use stay empty.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::com.draravan.jopt.config.types.Resource buildNewRes(global::com.draravan.jopt.member.unit.resource.IResource ir, global::java.util.List qualifications, global::java.util.List constraints, global::com.draravan.jopt.config.types.ResourceType type) {
            // The resource is read as an element for its id, position and duty hours, and as a
            // basic resource for its limits, flex time and destination.
            global::com.draravan.jopt.member.unit.IOptimizationElement oe = ((global::com.draravan.jopt.member.unit.IOptimizationElement)(ir));
            global::com.draravan.jopt.member.unit.resource.IBasicResource br = ((global::com.draravan.jopt.member.unit.resource.IBasicResource)(ir));
            // Every duty-hours item must be IWorkingHours, since Class.cast throws
            // ClassCastException otherwise.
            global::java.util.List workingHours = ConvertOptimization.toWorkingHours(((global::java.util.List)(((global::java.util.Collection)(oe.getDutyHours())).stream().map(new ConvertOptimization.DutyHoursToWorkingHoursCaster(ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.hours.IWorkingHours>.Value)).collect(global::java.util.stream.Collectors.toList()))));
            global::com.draravan.jopt.config.types.Resource.Builder b = global::com.draravan.jopt.config.types.Resource.builder().id(oe.getId()).type(type).position(oe.getPosition()).maxTime(br.getMaxWorkingTime()).maxDistance(br.getMaxWorkingDistance()).addAllWorkingHours(workingHours).addAllQualifications(qualifications).addAllConstraints(constraints);
            b.addAllCapacity(ConvertOptimization.toDoubleList(ir.getCapacity())).addAllInitialLoad(ConvertOptimization.toDoubleList(ir.getInitialLoad())).addAllMinimalDegratedCapacity(ConvertOptimization.toDoubleList(ir.getMinimalDegratedCapacity())).addAllCapacityDegradationPerStop(ConvertOptimization.toDoubleList(ir.getCapacityDegradationPerStop()));
            // Optional millisecond values become optional Durations through toDuration; the
            // overtime-only flag defaults to false.
            b.flexTime(ConvertOptimization.toDuration(br.getFlexTimeMillis())).postFlexTime(ConvertOptimization.toDuration(ir.getMaxFreePostWorkDrivingTerminationTimeMillis())).postFlexTimeOnlyOnOvertime(((global::java.lang.Boolean)(ir.isOnlyApplyFreePostWorkDrivingOnOvertime().orElse(global::java.lang.Boolean.valueOf(false)))).booleanValue()).maxPillarAfterHoursTime(ConvertOptimization.toDuration(ir.getMaxPillarAfterHoursTime()));
            // -1 stands for no stay-out limit on both counts.
            if (ir.getMaxTotalStaysOut() >= 0 || ir.getMaxStaysOutInRow() >= 0) {
                // Both counts are passed as they are, so a total of -1 with 2 in a row still
                // exports -1 for the total. The recovery hours become a Duration.
                b.stayOutDefinition(global::com.draravan.jopt.config.types.StayOutDefinition.of(ir.getMaxTotalStaysOut(), ir.getMaxStaysOutInRow(), global::java.time.Duration.ofHours(ir.getMinRecoverHours())));
            }
            // The return time is exported only while its policy is active; the return distance
            // below follows the same rule.
            if (ir.isStayOutPolicyReturnTimeActive()) {
                b.stayOutReturnTime(ir.getStayOutPolicyReturnTime());
            }
            if (ir.isStayOutPolicyReturnDistanceActive()) {
                b.stayOutReturnDistance(ir.getStayOutPolicyReturnDistance());
            }
            // The stay-out cycle is exported only when both the cycle and its start date are set.
            if (ir.getStayOutCycle().isPresent() && ir.getStayOutCycleStart().isPresent()) {
                b.stayOutCycleDefinition(global::com.draravan.jopt.config.types.StayOutCycleDefinition.of(((global::java.time.Duration)(ir.getStayOutCycle().get())), ((global::java.time.LocalDate)(ir.getStayOutCycleStart().get()))));
            }
            // The alternate destination is exported only when it is enabled and a position exists.
            if (br.hasAlternateDestination() && br.getDestinationPosition() != null) {
                b.alternateDestination(br.getDestinationPosition());
            }
            if (ir.getMaxRouteStartReductionTimeMillis().isPresent()) {
                // The only-for-driving flag defaults to false here when it is absent.
                b.startReductionTimeDefinition(global::com.draravan.jopt.config.types.StartReductionTimeDefinition.of(global::java.time.Duration.ofMillis(((global::java.lang.Long)(ir.getMaxRouteStartReductionTimeMillis().get())).longValue()), ((global::java.lang.Boolean)(ir.isReductionTimeOnlyUsedForDriving().orElse(global::java.lang.Boolean.valueOf(false)))).booleanValue()));
            }
            if (ir.getMaxRouteStartReductionTimeMillisPillar().isPresent()) {
                b.startReductionTimePillarDefinition(global::com.draravan.jopt.config.types.StartReductionTimePillarDefinition.of(global::java.time.Duration.ofMillis(((global::java.lang.Long)(ir.getMaxRouteStartReductionTimeMillisPillar().get())).longValue()), ((global::java.lang.Boolean)(ir.isReductionTimeOnlyUsedForDrivingPillar().orElse(global::java.lang.Boolean.valueOf(false)))).booleanValue()));
            }
            if (ir.isReductionTimeIncludedInWorkingTime().isPresent()) {
                b.startReductionTimeIncludeDefinition(global::com.draravan.jopt.config.types.StartReductionTimeIncludeDefinition.of(((global::java.lang.Boolean)(ir.isReductionTimeIncludedInWorkingTime().get())).booleanValue()));
            }
            // Driving limits for the first and last node, the depot and the CO2 factor are copied
            // unchanged; the factor is boxed as Double.
            return b.maxDrivingDistanceFirstNode(ir.getMaxDrivingDistanceFirstNode()).maxDrivingDistanceLastNode(ir.getMaxDrivingDistanceLastNode()).maxDrivingTimeFirstNode(ir.getMaxDrivingTimeFirstNode()).maxDrivingTimeLastNode(ir.getMaxDrivingTimeLastNode()).resourceDepot(ir.getResourceDepot()).averageCO2EmissionFactor(global::java.lang.Double.valueOf(ir.getAverageCO2EmissionFactor())).locationId(ConvertOptimization.ownLocationId(oe)).constraintAliasId(oe.getConstraintAliasId()).extraInfo(oe.getExtraInfo()).build();
        }
        
        // A location id is exported only when set: getLocationId falls back to the element id.
        private static global::java.util.Optional ownLocationId(global::com.draravan.jopt.member.unit.IOptimizationElement oe) {
            // Example: id N1 with location id N1 gives empty, and id N1 with location id L7 gives
            // L7. A null location id also gives empty.
            string locationId = oe.getLocationId();
            return (locationId == null || global::java.lang.String.instancehelper_equals(locationId, oe.getId())) ? global::java.util.Optional.empty() : global::java.util.Optional.of(locationId);
        }
        
        /// <summary>
        /// Turns optional milliseconds into an optional Duration; for example, 5,400,000 becomes 1
        /// h 30 min, and an empty Optional stays empty. The value must be a Long.
        /// </summary>
        private static global::java.util.Optional toDuration(global::java.util.Optional millis) {
            return millis.isPresent() ? global::java.util.Optional.of(global::java.time.Duration.ofMillis(((global::java.lang.Long)(millis.get())).longValue())) : global::java.util.Optional.empty();
        }
        
        // A null array is exported as an empty list.
        private static global::java.util.List toDoubleList(double[] values) {
            // Each value is boxed as a Double in array order; for example, [2.0, 0.5] gives a list
            // holding 2.0 and 0.5.
            global::java.util.ArrayList l = new global::java.util.ArrayList();
            if (values != null) {
                for (int i = 0; i < values.Length; i++) {
                    l.add(global::java.lang.Double.valueOf(values[i]));
                }
            }
            return l;
        }

        /// <summary>
        /// Overload for a bare property provider. It exports the provider's properties the same way
        /// as for an optimization.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::com.draravan.jopt.config.types.OptimizationOptions toOptimizationOptions(global::com.draravan.jopt.framework.inputplausibility.properties.DefaultPropertyProvider io) {
            return global::com.draravan.jopt.config.types.OptimizationOptions.builder().putAllProperties(ConvertOptimization.toProperties(io)).build();
        }
        
        /// <summary>
        /// Creates the class logger once, before any static member uses it.
        /// </summary>
        static ConvertOptimization() {
            logger = global::org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<ConvertOptimization>.Value);
        }
        
        /// <summary>
        /// First callback of matchRun in toConfig. It receives the optimization and logs through
        /// LogEntityless.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class LogEntitylessConsumer : global::java.util.function.Consumer {
            
            internal LogEntitylessConsumer() {
            }
            
            public void accept(object io) {
                ConvertOptimization.LogEntityless(((global::com.draravan.jopt.framework.body.IOptimization)(io)));
            }
            
            /// <summary>
            /// compose and andThen, here and in every other nested class, hand off to the
            /// interface's default implementation, so these objects chain like any
            /// java.util.function object.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after) {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Second callback of matchRun. It receives the entity and logs through
        /// LogOptimizationless.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class LogOptimizationlessConsumer : global::java.util.function.Consumer {
            
            internal LogOptimizationlessConsumer() {
            }
            
            public void accept(object entity) {
                ConvertOptimization.LogOptimizationless(((global::com.draravan.jopt.member.bucket.entity.IEntity)(entity)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after) {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Third callback of matchRun. Given the optimization, it returns the consumer that
        /// CreateEntityConsumer creates.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class LoggingConsumerFactory : global::java.util.function.Function {
            
            internal LoggingConsumerFactory() {
            }
            
            public object apply(object io) {
                return ConvertOptimization.CreateEntityConsumer(((global::com.draravan.jopt.framework.body.IOptimization)(io)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Element source when the export target is an optimization: all of its elements. toConfig
        /// passes it to match together with the entity source.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class AllElementsSelector : global::java.util.function.Function {
            
            internal AllElementsSelector() {
            }
            
            public object apply(object oes) {
                return ((global::com.draravan.jopt.framework.body.IOptimization)(oes)).getAllElements();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Element source when the export target is an entity: all elements of the entity.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class AllEntityElementsSelector : global::java.util.function.Function {
            
            internal AllEntityElementsSelector() {
            }
            
            public object apply(object oes) {
                return ((global::com.draravan.jopt.member.bucket.entity.IEntity)(oes)).getAllEntityElements();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Arranger source for an optimization, taken from its setup by GetEntityArranger.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ArrangerSelectorFunction : global::java.util.function.Function {
            
            internal ArrangerSelectorFunction() {
            }
            
            public object apply(object io) {
                return ConvertOptimization.GetEntityArranger(((global::com.draravan.jopt.framework.body.IOptimization)(io)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Arranger source for an entity. toConfig wraps the match result in Optional.ofNullable,
        /// so a null arranger yields an empty element list.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class EntityArrangerSelector : global::java.util.function.Function {
            
            internal EntityArrangerSelector() {
            }
            
            public object apply(object oia) {
                return ((global::com.draravan.jopt.member.bucket.entity.IEntity)(oia)).getEntityArranger();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Flattens an arranger into its nodes, resources and pillars through
        /// CollectArrangerElements.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ArrangerElementsFlattener : global::java.util.function.Function {
            
            internal ArrangerElementsFlattener() {
            }
            
            public object apply(object ia) {
                return ConvertOptimization.CollectArrangerElements(((global::com.draravan.jopt.framework.firstentitycreation.IEntityArranger)(ia)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Predicate that keeps elements of one type, tested with Class.isInstance. toConfig
        /// creates one for nodes and one for resources.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ElementTypeFilter : global::java.util.function.Predicate {
            /// <summary>
            /// Type that a kept element must be an instance of. Class.isInstance is false for null,
            /// so null elements are dropped.
            /// </summary>
            private readonly global::java.lang.Class elementType;
            
            internal ElementTypeFilter(global::java.lang.Class elementType) : 
                    base() {
                this.elementType = elementType;
            }
            
            public bool test(object v) {
                return this.elementType.isInstance(((global::com.draravan.jopt.member.unit.IOptimizationElement)(v)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Casts an element that passed ElementTypeFilter to INode through Class.cast. It sits in
        /// front of the node conversion and the relation flattening.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class NodeCastFunction : global::java.util.function.Function {
            /// <summary>
            /// The INode class object passed in by toConfig.
            /// </summary>
            private readonly global::java.lang.Class nodeType;
            
            internal NodeCastFunction(global::java.lang.Class nodeType) : 
                    base() {
                this.nodeType = nodeType;
            }
            
            public object apply(object t) {
                return ((global::com.draravan.jopt.member.unit.node.INode)(this.nodeType.cast(((global::com.draravan.jopt.member.unit.IOptimizationElement)(t)))));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Casts an element that passed ElementTypeFilter to IResource through Class.cast before
        /// toResource runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ResourceCastFunction : global::java.util.function.Function {
            /// <summary>
            /// The IResource class object passed in by toConfig.
            /// </summary>
            private readonly global::java.lang.Class resourceType;
            
            internal ResourceCastFunction(global::java.lang.Class resourceType) : 
                    base() {
                this.resourceType = resourceType;
            }
            
            public object apply(object t) {
                return ((global::com.draravan.jopt.member.unit.resource.IResource)(this.resourceType.cast(((global::com.draravan.jopt.member.unit.IOptimizationElement)(t)))));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Turns a node into the stream of its relations for flatMap. The same relation may come
        /// from several nodes until distinct removes the repeats.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class NodeRelationsFlattener : global::java.util.function.Function {
            
            internal NodeRelationsFlattener() {
            }
            
            public object apply(object node) {
                return ConvertOptimization.StreamNodeRelations(((global::com.draravan.jopt.member.unit.node.INode)(node)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Given the optimization, selects its connection items through CollectNodeConnections,
        /// using the exported elements and the export target held here.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ConnectorConnectionsResolver : global::java.util.function.Function {
            /// <summary>
            /// The exported elements; hybrid-seen mode reads their cached connections.
            /// </summary>
            private readonly global::java.util.List optElements;
            
            /// <summary>
            /// The export target; route-based mode reaches the entity through it.
            /// </summary>
            private readonly ExportTarget exportTarget;
            
            internal ConnectorConnectionsResolver(global::java.util.List optElements, ExportTarget exportTarget) : 
                    base() {
                this.optElements = optElements;
                this.exportTarget = exportTarget;
            }
            
            public object apply(object io) {
                return ConvertOptimization.CollectNodeConnections(this.optElements, this.exportTarget, ((global::com.draravan.jopt.framework.body.IOptimization)(io)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Streams an element's cached connection items. toConfig uses it when the export target
        /// has no optimization.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ElementConnectionsSelector : global::java.util.function.Function {
            
            internal ElementConnectionsSelector() {
            }
            
            public object apply(object ncc) {
                return ConvertOptimization.StreamElementConnections(((global::com.draravan.jopt.member.unit.IOptimizationElement)(ncc)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Applies toNode to one node of the node stream in toConfig.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class NodeConverter : global::java.util.function.Function {
            
            internal NodeConverter() {
            }
            
            public object apply(object item) {
                return ConvertOptimization.toNode(((global::com.draravan.jopt.member.unit.node.INode)(item)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Applies toResource to one resource of the resource stream in toConfig.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ResourceConverter : global::java.util.function.Function {
            
            internal ResourceConverter() {
            }
            
            public object apply(object item) {
                return ConvertOptimization.toResource(((global::com.draravan.jopt.member.unit.resource.IResource)(item)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Applies toRelation to one deduplicated relation in toConfig.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class RelationConverter : global::java.util.function.Function {
            
            internal RelationConverter() {
            }
            
            public object apply(object item) {
                return ConvertOptimization.toRelation(((global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation)(item)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Applies toElementConnection to one selected connection item in toConfig.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ElementConnectionConverter : global::java.util.function.Function {
            
            internal ElementConnectionConverter() {
            }
            
            public object apply(object item) {
                return ConvertOptimization.toElementConnection(((global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem)(item)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Head of the curried chain given to Result.map. It takes the converted nodes and returns
        /// a RouteBuilder holding them with the values below.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class RouteListConverterFactory : global::java.util.function.Function {
            /// <summary>
            /// Export target carried through every stage for ident, creator and options.
            /// </summary>
            private readonly ExportTarget exportTarget;
            
            /// <summary>
            /// The single creation time of toConfig, carried to both the config and its solution.
            /// </summary>
            private readonly global::java.lang.Long creationTime;
            
            /// <summary>
            /// The entity Optional; a solution is built only when it holds an entity.
            /// </summary>
            private readonly global::java.util.Optional solution;
            
            /// <summary>
            /// toConfig's addRoutelessRouteHeader flag, carried through to SolutionSelector.
            /// </summary>
            private readonly bool withExtension;
            
            internal RouteListConverterFactory(ExportTarget exportTarget, global::java.lang.Long creationTime, global::java.util.Optional solution, bool withExtension) : 
                    base() {
                this.exportTarget = exportTarget;
                this.creationTime = creationTime;
                this.solution = solution;
                this.withExtension = withExtension;
            }
            
            /// <summary>
            /// nodes must be the List held by the node Result, because it is cast to List without a
            /// check.
            /// </summary>
            public object apply(object nodes) {
                return ConvertOptimization.BindNodes(this.exportTarget, this.creationTime, this.solution, this.withExtension, ((global::java.util.List)(nodes)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Key mapper for the core build properties, through GetEntryKeyText.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class EntryKeySelector : global::java.util.function.Function {
            
            internal EntryKeySelector() {
            }
            
            public object apply(object en) {
                return ConvertOptimization.GetEntryKeyText(((global::java.util.Map.Entry)(en)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Value mapper for the core build properties, through GetEntryValueText.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class EntryValueSelector : global::java.util.function.Function {
            
            internal EntryValueSelector() {
            }
            
            public object apply(object en) {
                return ConvertOptimization.GetEntryValueText(((global::java.util.Map.Entry)(en)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Key mapper for toProperties: the validated property name.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class PropertyNameSelector : global::java.util.function.Function {
            
            internal PropertyNameSelector() {
            }
            
            public object apply(object ppi) {
                return ((global::com.draravan.jopt.framework.inputplausibility.properties.validation.PropertyItem)(ppi)).getValidatedPropName();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Value mapper for toProperties: the validated property value.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class PropertyValueSelector : global::java.util.function.Function {
            
            internal PropertyValueSelector() {
            }
            
            public object apply(object ppi) {
                return ((global::com.draravan.jopt.framework.inputplausibility.properties.validation.PropertyItem)(ppi)).getValidatedPropertyValue();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Adds the synced values of property items to the map toProperties has built, writing into
        /// that map in place.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class SyncedPropertyCollector : global::java.util.function.Consumer {
            /// <summary>
            /// The map filled by toLinkedMap; toProperties returns this same map after the forEach.
            /// </summary>
            private readonly global::java.util.Map properties;
            
            internal SyncedPropertyCollector(global::java.util.Map properties) : 
                    base() {
                this.properties = properties;
            }
            
            public void accept(object ppi) {
                ConvertOptimization.PutSyncedValue(this.properties, ((global::com.draravan.jopt.framework.inputplausibility.properties.validation.PropertyItem)(ppi)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after) {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Merge function that rejects repeated keys by throwing through ThrowDuplicateKey.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class DuplicateKeyResolver : global::java.util.function.BinaryOperator {
            
            internal DuplicateKeyResolver() {
            }
            
            public object apply(object old, object news) {
                return ConvertOptimization.ThrowDuplicateKey(old, news);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.BiFunction andThen(global::java.util.function.Function after) {
                return global::java.util.function.BiFunction.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Supplies a new LinkedHashMap for each collection, which keeps entries in insertion
        /// order.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class LinkedHashMapSupplier : global::java.util.function.Supplier {
            
            internal LinkedHashMapSupplier() {
            }
            
            public object get() {
                return ((global::java.util.Map)(new global::java.util.LinkedHashMap()));
            }
        }
        
        /// <summary>
        /// Narrows the pillar part of a geo node through ToGeoPillar.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class PillarCaster : global::java.util.function.Function {
            
            internal PillarCaster() {
            }
            
            public object apply(object ipn) {
                return ConvertOptimization.ToGeoPillar(((global::com.draravan.jopt.member.unit.node.IPillarNode)(ipn)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Builds the GeoPillarNode from the narrowed pillar through ToGeoPillarNode.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class GeoPillarConverter : global::java.util.function.Function {
            
            internal GeoPillarConverter() {
            }
            
            public object apply(object pdnc) {
                return ConvertOptimization.ToGeoPillarNode(((global::com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode)(pdnc)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Builds the pillar part of an induced idle event through ToIdlePillarNode.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class EventPillarConverter : global::java.util.function.Function {
            /// <summary>
            /// The event node itself, tested for an extendable end.
            /// </summary>
            private readonly global::com.draravan.jopt.member.unit.node.INode node;
            
            internal EventPillarConverter(global::com.draravan.jopt.member.unit.node.INode node) : 
                    base() {
                this.node = node;
            }
            
            public object apply(object pen) {
                return ConvertOptimization.ToIdlePillarNode(this.node, ((global::com.draravan.jopt.member.unit.node.IPillarNode)(pen)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Builds the pillar part of other event nodes through ToEventPillarNode.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class EventPillarTerminationConverter : global::java.util.function.Function {
            /// <summary>
            /// The event node itself, tested for an extendable end.
            /// </summary>
            private readonly global::com.draravan.jopt.member.unit.node.INode node;
            
            internal EventPillarTerminationConverter(global::com.draravan.jopt.member.unit.node.INode node) : 
                    base() {
                this.node = node;
            }
            
            public object apply(object pen) {
                return ConvertOptimization.ToEventPillarNode(this.node, ((global::com.draravan.jopt.member.unit.node.IPillarNode)(pen)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Applies toQualification; nodes, resources and working hours all use it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class QualificationConverter : global::java.util.function.Function {
            
            internal QualificationConverter() {
            }
            
            public object apply(object q) {
                return ConvertOptimization.toQualification(((global::com.draravan.jopt.member.unit.condition.IQualification)(q)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Receives a node's converted qualifications and starts its constraint conversion through
        /// ConvertNodeConstraints.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class NodeConstraintsMapper : global::java.util.function.Function {
            /// <summary>
            /// The node whose constraints are converted next.
            /// </summary>
            private readonly global::com.draravan.jopt.member.unit.node.INode node;
            
            /// <summary>
            /// The NodeType chosen in toNode, carried to buildNewNode.
            /// </summary>
            private readonly global::com.draravan.jopt.config.types.NodeType nodeType;
            
            internal NodeConstraintsMapper(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.config.types.NodeType nodeType) : 
                    base() {
                this.node = node;
                this.nodeType = nodeType;
            }
            
            public object apply(object qualifications) {
                return ConvertOptimization.ConvertNodeConstraints(this.node, this.nodeType, ((global::java.util.List)(qualifications)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts the priority entries of a binding resource constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ResourcePriorityConverter : global::java.util.function.Function {
            
            internal ResourcePriorityConverter() {
            }
            
            public object apply(object en) {
                return ConvertOptimization.ToBindingResourcePriority(((global::java.util.Map.Entry)(en)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts the priority entries of an excluding resource constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ExcludingResourcePriorityConverter : global::java.util.function.Function {
            
            internal ExcludingResourcePriorityConverter() {
            }
            
            public object apply(object en) {
                return ConvertOptimization.ToExcludingResourcePriority(((global::java.util.Map.Entry)(en)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts the expertise items of a type-with-expertise constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class TypeWithExpertiseConverter : global::java.util.function.Function {
            
            internal TypeWithExpertiseConverter() {
            }
            
            public object apply(object iTypeWithExpertise) {
                return ConvertOptimization.ToConstraintExpertise(((global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertise)(iTypeWithExpertise)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts the post codes of a UK post code constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class UKPostCodeZoneConverter : global::java.util.function.Function {
            
            internal UKPostCodeZoneConverter() {
            }
            
            public object apply(object up) {
                return ConvertOptimization.ToZoneUKPostCode(((global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)(up)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts the zone numbers of a zone number constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ZoneNumberZoneConverter : global::java.util.function.Function {
            
            internal ZoneNumberZoneConverter() {
            }
            
            public object apply(object zn) {
                return ConvertOptimization.ToZoneZoneNumber(((global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber)(zn)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts the pairs of a colour multi-route constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class MultiConstraintPairConverter : global::java.util.function.Function {
            
            internal MultiConstraintPairConverter() {
            }
            
            public object apply(object psa) {
                return ConvertOptimization.ToPairItem(((global::org.apache.commons.lang3.tuple.Pair)(psa)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts colour limits, both for working hours and for colour multi-route constraints.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class NodeColorCapacityConverter : global::java.util.function.Function {
            
            internal NodeColorCapacityConverter() {
            }
            
            public object apply(object limit) {
                return ConvertOptimization.toNodeColorCapacity(((global::com.draravan.jopt.member.unit.color.NodeColorLimit)(limit)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts the pairs of an absolute colour multi-route constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class AbsoluteMultiConstraintPairConverter : global::java.util.function.Function {
            
            internal AbsoluteMultiConstraintPairConverter() {
            }
            
            public object apply(object cnca) {
                return ConvertOptimization.ToAbsolutePairItem(((global::org.apache.commons.lang3.tuple.Pair)(cnca)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts the colour counters of an absolute colour multi-route constraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class AbsoluteNodeColorCapacityConverter : global::java.util.function.Function {
            
            internal AbsoluteNodeColorCapacityConverter() {
            }
            
            public object apply(object counter) {
                return ConvertOptimization.toAbsoluteNodeColorCapacity(((global::com.draravan.jopt.member.unit.color.NodeColorCounter)(counter)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Receives a resource's converted qualifications and starts its constraint conversion
        /// through ConvertResourceConstraints.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ResourceConstraintsMapper : global::java.util.function.Function {
            /// <summary>
            /// The resource whose constraints are converted next.
            /// </summary>
            private readonly global::com.draravan.jopt.member.unit.resource.IResource resource;
            
            /// <summary>
            /// The resource type chosen in toResource.
            /// </summary>
            private readonly global::com.draravan.jopt.config.types.ResourceType resourceType;
            
            internal ResourceConstraintsMapper(global::com.draravan.jopt.member.unit.resource.IResource resource, global::com.draravan.jopt.config.types.ResourceType resourceType) : 
                    base() {
                this.resource = resource;
                this.resourceType = resourceType;
            }
            
            public object apply(object qualifications) {
                return ConvertOptimization.ConvertResourceConstraints(this.resource, this.resourceType, ((global::java.util.List)(qualifications)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Casts each duty-hours item of a resource to IWorkingHours with Class.cast; a mismatch
        /// throws ClassCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class DutyHoursToWorkingHoursCaster : global::java.util.function.Function {
            private readonly global::java.lang.Class workingHoursType;
            
            internal DutyHoursToWorkingHoursCaster(global::java.lang.Class workingHoursType) : 
                    base() {
                this.workingHoursType = workingHoursType;
            }
            
            public object apply(object t) {
                return ((global::com.draravan.jopt.member.unit.hours.IWorkingHours)(this.workingHoursType.cast(((global::com.draravan.jopt.member.unit.hours.IDutyHours)(t)))));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts the expertise items of a type-with-expertise qualification.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class TypeWithExpertiseQualificationConverter : global::java.util.function.Function {
            
            internal TypeWithExpertiseQualificationConverter() {
            }
            
            public object apply(object iTypeWithExpertise) {
                return ConvertOptimization.ToQualificationExpertise(((global::com.draravan.jopt.member.unit.condition.typewithexpertise.TypeWithExpertise)(iTypeWithExpertise)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts the extra post codes of a UK post code qualification.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class UKPostCodeExtraConverter : global::java.util.function.Function {
            
            internal UKPostCodeExtraConverter() {
            }
            
            public object apply(object up) {
                return ConvertOptimization.ToExtraUKPostCode(((global::com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode)(up)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts the extra zone numbers of a zone number qualification.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ZoneNumberExtraConverter : global::java.util.function.Function {
            
            internal ZoneNumberExtraConverter() {
            }
            
            public object apply(object zn) {
                return ConvertOptimization.ToExtraZoneNumber(((global::com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber)(zn)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts one working-hours item through ConvertWorkingHours.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class WorkingHoursConverter : global::java.util.function.Function {
            
            internal WorkingHoursConverter() {
            }
            
            public object apply(object wh) {
                return ConvertOptimization.ConvertWorkingHours(((global::com.draravan.jopt.member.unit.hours.IWorkingHours)(wh)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts one opening-hours item through ConvertOpeningHours.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class OpeningHoursConverter : global::java.util.function.Function {
            
            internal OpeningHoursConverter() {
            }
            
            public object apply(object oh) {
                return ConvertOptimization.ConvertOpeningHours(((global::com.draravan.jopt.member.unit.hours.IOpeningHours)(oh)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts each route of a solution with toRoute, carrying the flag that picks the source
        /// of the element details.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class RouteConverter : global::java.util.function.Function {
            private readonly bool addRoutelessRouteHeader;
            
            internal RouteConverter(bool addRoutelessRouteHeader) : 
                    base() {
                this.addRoutelessRouteHeader = addRoutelessRouteHeader;
            }
            
            public object apply(object r) {
                return ConvertOptimization.ConvertRoute(this.addRoutelessRouteHeader, ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(r)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Maps an element to its id; used for the unassigned ids and the route element id lists.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ElementIdSelector : global::java.util.function.Function {
            
            internal ElementIdSelector() {
            }
            
            public object apply(object element) {
                return ((global::com.draravan.jopt.member.unit.IOptimizationElement)(element)).getId();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts one violation through ConvertViolation.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ViolationConverter : global::java.util.function.Function {
            
            internal ViolationConverter() {
            }
            
            public object apply(object v) {
                return ConvertOptimization.ConvertViolation(((global::com.draravan.jopt.member.unit.violation.IViolation)(v)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Element provider for toRoute when the flag is set: returns the held route's elements
        /// sorted by arrival through GetSortedElements. toRoute applies it to the same route it
        /// holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class RouteDetailsMerger : global::java.util.function.Function {
            /// <summary>
            /// The route whose detail controller orders the elements.
            /// </summary>
            private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
            
            internal RouteDetailsMerger(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) : 
                    base() {
                this.route = route;
            }
            
            public object apply(object r) {
                return ConvertOptimization.GetSortedElements(this.route, ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(r)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Element provider for toRoute when the flag is not set: the held route's non-optimizable
        /// elements.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class NonOptimizableElementsSelector : global::java.util.function.Function {
            private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
            
            internal NonOptimizableElementsSelector(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route) : 
                    base() {
                this.route = route;
            }
            
            public object apply(object r) {
                return ConvertOptimization.GetNonOptimizableElements(this.route, ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(r)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Maps a pillar to its id for the route's pillar id list.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class PillarIdSelector : global::java.util.function.Function {
            
            internal PillarIdSelector() {
            }
            
            public object apply(object pn) {
                return ((global::com.draravan.jopt.member.unit.IOptimizationElement)(((global::com.draravan.jopt.member.unit.node.IPillarNode)(pn)))).getId();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Turns each element chosen by the provider into zero or one element detail through
        /// StreamElementDetails.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class RouteElementDetailsFlattener : global::java.util.function.Function {
            /// <summary>
            /// The route whose detail controller supplies the details.
            /// </summary>
            private readonly global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
            
            /// <summary>
            /// Source of the node violations attached to each detail.
            /// </summary>
            private readonly global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController costController;
            
            internal RouteElementDetailsFlattener(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController costController) : 
                    base() {
                this.route = route;
                this.costController = costController;
            }
            
            public object apply(object element) {
                return ConvertOptimization.StreamElementDetails(this.route, this.costController, ((global::com.draravan.jopt.member.unit.IOptimizationElement)(element)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Maps a related node to its id for toRelation.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class NodeIdSelector : global::java.util.function.Function {
            
            internal NodeIdSelector() {
            }
            
            public object apply(object node) {
                return ((global::com.draravan.jopt.member.unit.IOptimizationElement)(((global::com.draravan.jopt.member.unit.node.INode)(node)))).getId();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Maps a detail item to a one-item stream holding its RouteElementDetail with violations.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class RouteElementDetailMapper : global::java.util.function.Function {
            /// <summary>
            /// Supplies the node violations looked up by element id.
            /// </summary>
            private readonly global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController costController;
            
            internal RouteElementDetailMapper(global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController costController) : 
                    base() {
                this.costController = costController;
            }
            
            public object apply(object lrdi) {
                return ConvertOptimization.ToRouteElementDetailStream(this.costController, ((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)(lrdi)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Maps an arrival-sorted detail item back to its element.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class DetailItemSelector : global::java.util.function.Function {
            
            internal DetailItemSelector() {
            }
            
            public object apply(object lrdi) {
                return ConvertOptimization.GetDetailElement(((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)(lrdi)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts one service-hours offset pair through ToLongLongPair.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class PairToLongPairConverter : global::java.util.function.Function {
            
            internal PairToLongPairConverter() {
            }
            
            public object apply(object tw) {
                return ConvertOptimization.ToLongLongPair(((global::org.apache.commons.lang3.tuple.Pair)(tw)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts one working-hours-level constraint through toWorkingHoursConstraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class WorkingHoursConstraintConverter : global::java.util.function.Function {
            
            internal WorkingHoursConstraintConverter() {
            }
            
            public object apply(object iwhlc) {
                return ConvertOptimization.toWorkingHoursConstraint(((global::com.draravan.jopt.member.unit.condition.workinghour.IWorkingHoursLevelConstraint)(iwhlc)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts one multi-constraint; the result may be null, which NonNullConstraintFilter
        /// removes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class MultiWorkingHoursConstraintConverter : global::java.util.function.Function {
            
            internal MultiWorkingHoursConstraintConverter() {
            }
            
            public object apply(object mc) {
                return ConvertOptimization.toWorkingHoursMultiConstraint(((global::com.draravan.jopt.member.unit.condition.workinghour.multiconstraint.IWorkingHoursMultiConstraint)(mc)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Drops the null results of toWorkingHoursMultiConstraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class NonNullConstraintFilter : global::java.util.function.Predicate {
            
            internal NonNullConstraintFilter() {
            }
            
            public bool test(object c) {
                return global::java.util.Objects.nonNull(((global::com.draravan.jopt.config.types.Constraint)(c)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Converts one resource-level constraint through toResourceConstraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ResourceConstraintConverter : global::java.util.function.Function {
            
            internal ResourceConstraintConverter() {
            }
            
            public object apply(object irlc) {
                return ConvertOptimization.toResourceConstraint(((global::com.draravan.jopt.member.unit.condition.resource.IResourceLevelConstraint)(irlc)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Last step for a resource: receives the converted constraints and builds the Resource
        /// through BuildResource.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ResourceConfigBuilder : global::java.util.function.Function {
            /// <summary>
            /// The resource being exported.
            /// </summary>
            private readonly global::com.draravan.jopt.member.unit.resource.IResource resource;
            
            /// <summary>
            /// The converted qualifications from the first step.
            /// </summary>
            private readonly global::java.util.List qualifications;
            
            /// <summary>
            /// The resource type chosen in toResource.
            /// </summary>
            private readonly global::com.draravan.jopt.config.types.ResourceType resourceType;
            
            internal ResourceConfigBuilder(global::com.draravan.jopt.member.unit.resource.IResource resource, global::java.util.List qualifications, global::com.draravan.jopt.config.types.ResourceType resourceType) : 
                    base() {
                this.resource = resource;
                this.qualifications = qualifications;
                this.resourceType = resourceType;
            }
            
            public object apply(object lc) {
                return ConvertOptimization.BuildResource(this.resource, this.qualifications, this.resourceType, ((global::java.util.List)(lc)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Converts one node constraint through toConstraint.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ConstraintConverter : global::java.util.function.Function {
            
            internal ConstraintConverter() {
            }
            
            public object apply(object ic) {
                return ConvertOptimization.toConstraint(((global::com.draravan.jopt.member.unit.condition.IConstraint)(ic)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Last step for a node: receives the converted constraints and builds the Node through
        /// buildNewNode.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class NodeConfigBuilder : global::java.util.function.Function {
            /// <summary>
            /// The node being exported.
            /// </summary>
            private readonly global::com.draravan.jopt.member.unit.node.INode node;
            
            /// <summary>
            /// The NodeType chosen in toNode.
            /// </summary>
            private readonly global::com.draravan.jopt.config.types.NodeType nodeType;
            
            /// <summary>
            /// The converted qualifications from the first step.
            /// </summary>
            private readonly global::java.util.List qualifications;
            
            internal NodeConfigBuilder(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.config.types.NodeType nodeType, global::java.util.List qualifications) : 
                    base() {
                this.node = node;
                this.nodeType = nodeType;
                this.qualifications = qualifications;
            }
            
            public object apply(object constraints) {
                return ConvertOptimization.buildNewNode(this.node, this.nodeType, this.qualifications, ((global::java.util.List)(constraints)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Casts each duty-hours item of a node to IOpeningHours with Class.cast; a mismatch throws
        /// ClassCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class DutyToOpeningHoursCaster : global::java.util.function.Function {
            private readonly global::java.lang.Class openingHoursType;
            
            internal DutyToOpeningHoursCaster(global::java.lang.Class openingHoursType) : 
                    base() {
                this.openingHoursType = openingHoursType;
            }
            
            public object apply(object t) {
                return ((global::com.draravan.jopt.member.unit.hours.IOpeningHours)(this.openingHoursType.cast(((global::com.draravan.jopt.member.unit.hours.IDutyHours)(t)))));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Second stage of the chain. It holds the nodes and, given the resources, returns the next
        /// stage through BindResources.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class RouteBuilder : global::java.util.function.Function {
            private readonly ExportTarget exportTarget;
            
            private readonly global::java.lang.Long creationTime;
            
            /// <summary>
            /// The converted nodes from the first stage.
            /// </summary>
            private readonly global::java.util.List nodes;
            
            private readonly global::java.util.Optional solution;
            
            private readonly bool withExtension;
            
            internal RouteBuilder(ExportTarget exportTarget, global::java.lang.Long creationTime, global::java.util.List nodes, global::java.util.Optional solution, bool withExtension) : 
                    base() {
                this.exportTarget = exportTarget;
                this.creationTime = creationTime;
                this.nodes = nodes;
                this.solution = solution;
                this.withExtension = withExtension;
            }
            
            public object apply(object resources) {
                return ConvertOptimization.BindResources(this.exportTarget, this.creationTime, this.nodes, this.solution, this.withExtension, ((global::java.util.List)(resources)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Third stage of the chain. It holds the nodes and resources and, given the relations,
        /// returns the next stage through BindNodeRelations.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class RouteHookBuilder : global::java.util.function.Function {
            private readonly ExportTarget exportTarget;
            
            private readonly global::java.lang.Long creationTime;
            
            private readonly global::java.util.List nodes;
            
            /// <summary>
            /// The converted resources from the second stage.
            /// </summary>
            private readonly global::java.util.List resources;
            
            private readonly global::java.util.Optional solution;
            
            private readonly bool withExtension;
            
            internal RouteHookBuilder(ExportTarget exportTarget, global::java.lang.Long creationTime, global::java.util.List nodes, global::java.util.List resources, global::java.util.Optional solution, bool withExtension) : 
                    base() {
                this.exportTarget = exportTarget;
                this.creationTime = creationTime;
                this.nodes = nodes;
                this.resources = resources;
                this.solution = solution;
                this.withExtension = withExtension;
            }
            
            public object apply(object relations) {
                return ConvertOptimization.BindNodeRelations(this.exportTarget, this.creationTime, this.nodes, this.resources, this.solution, this.withExtension, ((global::java.util.List)(relations)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Fourth stage of the chain. It holds the nodes, resources and relations and, given the
        /// connections, returns the last stage through BindElementConnections.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ConfigStageBuilder : global::java.util.function.Function {
            private readonly ExportTarget exportTarget;
            
            private readonly global::java.lang.Long creationTime;
            
            private readonly global::java.util.List nodes;
            
            private readonly global::java.util.List resources;
            
            /// <summary>
            /// The converted relations from the third stage.
            /// </summary>
            private readonly global::java.util.List relations;
            
            private readonly global::java.util.Optional solution;
            
            private readonly bool withExtension;
            
            internal ConfigStageBuilder(ExportTarget exportTarget, global::java.lang.Long creationTime, global::java.util.List nodes, global::java.util.List resources, global::java.util.List relations, global::java.util.Optional solution, bool withExtension) : 
                    base() {
                this.exportTarget = exportTarget;
                this.creationTime = creationTime;
                this.nodes = nodes;
                this.resources = resources;
                this.relations = relations;
                this.solution = solution;
                this.withExtension = withExtension;
            }
            
            public object apply(object connections) {
                return ConvertOptimization.BindElementConnections(this.exportTarget, this.creationTime, this.nodes, this.resources, this.relations, this.solution, this.withExtension, ((global::java.util.List)(connections)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Last stage of the chain. It holds all four lists and, given the extension Optional,
        /// builds the config through BuildOptimizationConfig.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class OptimizationConfigBuilder : global::java.util.function.Function {
            private readonly ExportTarget exportTarget;
            
            private readonly global::java.lang.Long creationTime;
            
            private readonly global::java.util.List nodes;
            
            private readonly global::java.util.List resources;
            
            private readonly global::java.util.List relations;
            
            /// <summary>
            /// The converted element connections from the fourth stage.
            /// </summary>
            private readonly global::java.util.List connections;
            
            private readonly global::java.util.Optional solution;
            
            private readonly bool withExtension;
            
            internal OptimizationConfigBuilder(ExportTarget exportTarget, global::java.lang.Long creationTime, global::java.util.List nodes, global::java.util.List resources, global::java.util.List relations, global::java.util.List connections, global::java.util.Optional solution, bool withExtension) : 
                    base() {
                this.exportTarget = exportTarget;
                this.creationTime = creationTime;
                this.nodes = nodes;
                this.resources = resources;
                this.relations = relations;
                this.connections = connections;
                this.solution = solution;
                this.withExtension = withExtension;
            }
            
            public object apply(object extension) {
                return ConvertOptimization.BuildOptimizationConfig(this.exportTarget, this.creationTime, this.nodes, this.resources, this.relations, this.connections, this.solution, this.withExtension, ((global::java.util.Optional)(extension)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Reads the run ident of an optimization through toOptimizationIdent.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class OptimizationIdentSelector : global::java.util.function.Function {
            
            internal OptimizationIdentSelector() {
            }
            
            public object apply(object io) {
                return ConvertOptimization.toOptimizationIdent(((global::com.draravan.jopt.framework.body.IOptimization)(io)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Reads the creator of an optimization, or the default text, through
        /// toOptimizationCreator.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class OptimizationCreatorSelector : global::java.util.function.Function {
            
            internal OptimizationCreatorSelector() {
            }
            
            public object apply(object io) {
                return ConvertOptimization.toOptimizationCreator(((global::com.draravan.jopt.framework.body.IOptimization)(io)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Builds the options of an optimization through toOptimizationOptions.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class OptimizationOptionsSelector : global::java.util.function.Function {
            
            internal OptimizationOptionsSelector() {
            }
            
            public object apply(object io) {
                return ConvertOptimization.toOptimizationOptions(((global::com.draravan.jopt.framework.body.IOptimization)(io)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Builds the core build options of an optimization through toCoreBuildOptions.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class CoreBuildOptionsSelector : global::java.util.function.Function {
            
            internal CoreBuildOptionsSelector() {
            }
            
            public object apply(object io) {
                return ConvertOptimization.toCoreBuildOptions(((global::com.draravan.jopt.framework.body.IOptimization)(io)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Applied to the entity Optional in BuildOptimizationConfig: builds the solution of the
        /// entity through BuildSolution.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class SolutionSelector : global::java.util.function.Function {
            /// <summary>
            /// Picks the source of each route's element details in toRoute.
            /// </summary>
            private readonly bool addRoutelessRouteHeader;
            
            private readonly ExportTarget exportTarget;
            
            private readonly global::java.lang.Long creationTime;
            
            internal SolutionSelector(bool addRoutelessRouteHeader, ExportTarget exportTarget, global::java.lang.Long creationTime) : 
                    base() {
                this.addRoutelessRouteHeader = addRoutelessRouteHeader;
                this.exportTarget = exportTarget;
                this.creationTime = creationTime;
            }
            
            public object apply(object sol) {
                return ConvertOptimization.BuildSolution(this.addRoutelessRouteHeader, this.exportTarget, this.creationTime, ((global::com.draravan.jopt.member.bucket.entity.IEntity)(sol)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Applies SelectNodeConnections to the node connector of the optimization.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class NodeConnectorConverter : global::java.util.function.Function {
            /// <summary>
            /// The exported elements, used by hybrid-seen mode.
            /// </summary>
            private readonly global::java.util.List optElements;
            
            /// <summary>
            /// The export target, used by route-based mode to reach the entity.
            /// </summary>
            private readonly ExportTarget exportTarget;
            
            internal NodeConnectorConverter(global::java.util.List optElements, ExportTarget exportTarget) : 
                    base() {
                this.optElements = optElements;
                this.exportTarget = exportTarget;
            }
            
            public object apply(object nec) {
                return ConvertOptimization.SelectNodeConnections(this.optElements, this.exportTarget, ((global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector)(nec)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Streams cached connection items for hybrid-seen mode.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class NodeConnectionStreamSelector : global::java.util.function.Function {
            
            internal NodeConnectionStreamSelector() {
            }
            
            public object apply(object ncc) {
                return ConvertOptimization.StreamSeenConnections(((global::com.draravan.jopt.member.unit.IOptimizationElement)(ncc)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Maps a route to its internal connection items through CollectRouteConnections.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class RouteAllElementsSelector : global::java.util.function.Function {
            
            internal RouteAllElementsSelector() {
            }
            
            public object apply(object r) {
                return ConvertOptimization.CollectRouteConnections(((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(r)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Turns each per-route list into a stream so that flatMap can merge the lists.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ListStreamSelector : global::java.util.function.Function {
            
            internal ListStreamSelector() {
            }
            
            public object apply(object list) {
                return ((global::java.util.Collection)(((global::java.util.List)(list)))).stream();
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Streams the connection items of one route element.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ElementConnectionStreamSelector : global::java.util.function.Function {
            
            internal ElementConnectionStreamSelector() {
            }
            
            public object apply(object oe) {
                return ConvertOptimization.StreamRouteElementConnections(((global::com.draravan.jopt.member.unit.IOptimizationElement)(oe)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
        
        /// <summary>
        /// Keeps the connection items whose target lies in the held route element list.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class ConnectorTargetFilter : global::java.util.function.Predicate {
            /// <summary>
            /// The elements of the route being collected.
            /// </summary>
            private readonly global::java.util.List elements;
            
            internal ConnectorTargetFilter(global::java.util.List elements) : 
                    base() {
                this.elements = elements;
            }
            
            public bool test(object nci) {
                return ConvertOptimization.IsConnectionTargetContained(this.elements, ((global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem)(nci)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate negate() {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other) {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Consumer returned by CreateEntityConsumer; it passes the entity to HandleEntity.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private sealed class EntityLogConsumer : global::java.util.function.Consumer {
            
            internal EntityLogConsumer() {
            }
            
            public void accept(object ie) {
                ConvertOptimization.HandleEntity(((global::com.draravan.jopt.member.bucket.entity.IEntity)(ie)));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after) {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }
        
        // Curried: takes the first exported part and returns the function taking the second.
        private sealed class ConnectedConstraintBuilder : global::java.util.function.Function {
            /// <summary>
            /// How the two parts are connected, copied into the exported constraint.
            /// </summary>
            private readonly global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType;
            
            /// <summary>
            /// Hard flag of the connected constraint as a whole.
            /// </summary>
            private readonly bool isHard;
            
            /// <summary>
            /// The exported first part; it is null in the first stage.
            /// </summary>
            private readonly global::com.draravan.jopt.config.types.Constraint first;
            
            /// <summary>
            /// First stage, which starts without a first part.
            /// </summary>
            internal ConnectedConstraintBuilder(global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType, bool isHard) : 
                    this(connectionType, isHard, null) {
            }
            
            private ConnectedConstraintBuilder(global::com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType, bool isHard, global::com.draravan.jopt.config.types.Constraint first) {
                this.connectionType = connectionType;
                this.isHard = isHard;
                this.first = first;
            }
            
            /// <summary>
            /// The first call stores its argument as the first part and returns a new builder. The
            /// second call joins both parts into the exported ConnectedConstraint.
            /// </summary>
            public object apply(object c) {
                if (this.first == null) {
                    return new ConvertOptimization.ConnectedConstraintBuilder(this.connectionType, this.isHard, ((global::com.draravan.jopt.config.types.Constraint)(c)));
                }
                return global::com.draravan.jopt.config.types.Constraint.of(this.isHard, global::com.draravan.jopt.config.types.ConnectedConstraint.of(this.first, ((global::com.draravan.jopt.config.types.Constraint)(c)), this.connectionType));
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function compose(global::java.util.function.Function before) {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }
            
            [global::System.Runtime.CompilerServices.SpecialName()]
            public global::java.util.function.Function andThen(global::java.util.function.Function after) {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }
    }
}
