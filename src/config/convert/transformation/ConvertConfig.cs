/*
 * Converts a parsed optimization config into domain objects: resources with their working hours,
 * nodes, node relations, element connections and an optional initial solution entity.
 * toOptimization first converts every resource and indexes them by id. It then converts every node
 * against that index and builds a SetupCache from the node and resource maps, which the relation,
 * connection and route conversions use to resolve ids. Each step yields a Result, and small sealed
 * Function and Consumer classes capture config pieces so the steps chain through map, flatMap and
 * sequence. The final Result holds a Consumer that fills a given IOptimization: elements first,
 * then relations, connectors and options, with the config extension run last.
 */
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.condition.type;
using com.draravan.jopt.member.unit.condition.typewithexpertise;
using com.draravan.jopt.member.unit.condition.workinghour;
using com.draravan.jopt.member.unit.condition.workinghour.multiconstraint;
using com.draravan.jopt.member.unit.condition.workinghour.MultiRouteColor;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.node.@event;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.nodeedge.reduced;
using com.draravan.jopt.member.unit.pnd.depot.node;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.relation.node2node;
using com.draravan.jopt.member.unit.relation.node2nodes.multiday;
using com.draravan.jopt.member.unit.resource;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.config.convert.transformation
{
	// Transformation funcs: Config to DOM
	public partial class ConvertConfig : Object
	{
		/// <summary>
		/// Every member shown here is static, and the private constructor keeps code outside the
		/// class from creating instances.
		/// </summary>
		private ConvertConfig()
		{
		}

		/// <summary>
		/// Returns a capacity resource created from the given resource config, completed by its
		/// qualifications and constraints. </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toIResource(com.draravan.jopt.config.types.Resource r)
		{
			com.draravan.jopt.config.types.Position optimizationRelevantPosition = r.position();
			CapacityResource capacityResource;
			// Only the CapacityResource config type is converted; any other resource type returns
			// a failure before its qualifications or constraints are touched.
			if (r.type() is com.draravan.jopt.config.types.CapacityResource)
			{
				// Working hours are converted in config list order, so a duty hour's position here
				// is the index that findDutyHourIndex later reports when routes of this resource
				// are rebuilt.
				capacityResource = new CapacityResource(r.id(), optimizationRelevantPosition, r.maxTime(), r.maxDistance(), toWorkingHours(r.workingHours()));
			}
			else
			{
				return Result.failure("Unknown Resource type in Config: " + r);
			}

			// Qualifications are converted first; ResourceConstraintsBinder then converts the
			// resource level constraints, and completeResource applies the remaining optional
			// settings to the same capacity resource instance.
			return Result.sequence(r.qualifications().stream().map(new QualificationConverter())).flatMap(new ResourceConstraintsBinder(r, capacityResource));
		}

		/// <summary>
		/// Returns, as a Result, a consumer that fills an optimization with the elements
		/// created from the given config. </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toOptimization(com.draravan.jopt.config.types.OptimizationConfig oc, com.draravan.jopt.config.types.ext.IConfigExtensionManifest icem)
		{
			// Chain: every resource, then toOptimizationElements with the converted list, which
			// converts the nodes and ends in buildOptimization. The value of the returned Result
			// is the OptimizationFinalizer consumer, so nothing is added to an optimization until
			// that consumer is accepted.
			return Result.sequence(oc.resources().stream().map(new ResourceConverter())).flatMap(new OptimizationElementsMapper(oc, icem));
		}

		/// <summary>
		/// Apply the given build options to Optimization </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void applyCoreBuildOptions(IOptimization io, com.draravan.jopt.config.types.CoreBuildOptions cbo)
		{
			 // The core property map is copied into java.util.Properties before it reaches the
			 // optimization; every key and value must be a string, or the cast in PropertySetter
			 // fails.
			 io.setUserEntityCoreBuildOptions(toProperties(cbo.buildCoreProperties()));
		}

		/// <summary>
		/// Hands the option properties to the optimization through addElement; fillOptimization
		/// reaches this method through OptimizationOptionsApplier and invokeOptimizationOptions
		/// when the config holds optimization options.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void applyOptimizationOptions(IOptimization io, com.draravan.jopt.config.types.OptimizationOptions oo)
		{
			io.addElement(toProperties(oo.properties()));
		}

		/// <summary>
		/// Special internal helper to query working hour by begin instant.
		/// </summary>
		/// <param name="beginInstant">   the begin instant </param>
		/// <param name="dutyHours">   the working hours </param>
		/// <returns> an element optional </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Optional findDutyHourIndex(java.time.Instant beginInstant, List dutyHours)
		{
			// Linear scan that returns the first index whose time window begins exactly at the
			// given instant. With duty hours beginning at 08:00 on day one and 08:00 on day two, a
			// day-two 08:00 instant gives index 1; an instant inside a window but not at its begin
			// gives an empty Optional.
			for (int i = 0; i < dutyHours.size(); i++)
			{
				// Entries are cast to IDutyHours, so the list must hold only duty hours.
				IDutyHours wh = (IDutyHours) dutyHours.get(i);
				if (wh.getTimeWindow().getBegin().equals(beginInstant))
				{
					// The index is boxed so that it can travel inside the Optional and, later,
					// inside a Result to the curried route and detail factories.
					return Optional.of(new Integer(i));
				}
			}
			return Optional.empty();
		}

		/// <summary>
		/// Swaps the argument order so that NodeResolver can capture the resource map and pass each
		/// node config as the stream value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Result toINodeWithResources(Map resources, com.draravan.jopt.config.types.Node nodeConfig)
		{
			return toINode(nodeConfig, resources);
		}

		/// <summary>
		/// Swaps the argument order so that NodeRelationConverter can capture the setup cache and
		/// pass each relation config as the stream value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Result toNode2NodeRelationWithCache(SetupCache cache, com.draravan.jopt.config.types.NodeRelation relationConfig)
		{
			return toNode2NodeRelation(relationConfig, cache);
		}

		/// <summary>
		/// Last link of the curried optimization build: once the optional initial entity is known,
		/// this returns the consumer that fills an optimization with everything captured so far.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Consumer createOptimizationFinalizer(List nodes, Map nodeMap, Map resourceMap, List relations, List connectors, com.draravan.jopt.config.types.OptimizationConfig config, Consumer extension, Optional entity)
		{
			return new OptimizationFinalizer(nodes, nodeMap, resourceMap, relations, connectors, entity, config, extension);
		}

		/// <summary>
		/// Third link of the curried build: it runs once the extension consumer from the manifest
		/// is known, and the returned function waits for the optional entity.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Function createOptimizationCompletionBinder(List nodes, Map nodeMap, Map resourceMap, List relations, List connectors, com.draravan.jopt.config.types.OptimizationConfig config, Consumer extension)
		{
			return new OptimizationCompletionBinder(nodes, nodeMap, resourceMap, relations, connectors, config, extension);
		}

		/// <summary>
		/// Second link of the curried build: it runs once the connector items are converted, and
		/// the returned function waits for the extension consumer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Function createOptimizationBuildBinder(List nodes, Map nodeMap, Map resourceMap, List relations, com.draravan.jopt.config.types.OptimizationConfig config, List connectors)
		{
			return new OptimizationBuildBinder(nodes, nodeMap, resourceMap, relations, connectors, config);
		}

		/// <summary>
		/// First link of the curried build: it runs once the node relations are converted, and the
		/// returned function waits for the connector items.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Function createElementConnectionsBinder(List nodes, Map nodeMap, Map resourceMap, com.draravan.jopt.config.types.OptimizationConfig config, List relations)
		{
			return new ElementConnectionsBinder(nodes, nodeMap, resourceMap, relations, config);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Result buildOptimization(Map resourceMap, com.draravan.jopt.config.types.OptimizationConfig config, com.draravan.jopt.config.types.ext.IConfigExtensionManifest manifest, List nodes)
		{
			// Converted nodes are indexed by their id; two nodes with the same id make
			// Collectors.toMap throw IllegalStateException rather than return a failed Result.
			CheckedMap nicem = new CheckedMap((Map) nodes.stream().collect(Collectors.toMap(new NodeIdSelector(), Function.identity())));
			// The SetupCache shares these maps with every later lookup: relations resolve node
			// ids, connections and route details resolve element ids, and routes resolve resource
			// ids.
			SetupCache setupCache = new SetupCache(nicem, resourceMap);

			// Four Results are fed, in this order, into the curried OptimizationElementsBinder:
			// node relations, element connections, the manifest's extension consumer and the
			// optional initial entity. A config without a solution contributes a successful empty
			// Optional, so later no initial entity is set.
			return Result.map(Result.sequence(config.nodeRelations().stream().map(new NodeRelationConverter(setupCache))), Result.sequence(config.elementConnections().stream().map(new ElementConnectionConverter(setupCache))), manifest.convertToOptimization(config, setupCache), (Result) config.solution().map(new SolutionConverter(setupCache)).orElse(Result.success(Optional.empty())), new OptimizationElementsBinder(nodes, nicem, resourceMap, config));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void attachResourceToGeoNode(PillarTimeWindowGeoNode node, Map resources, string resourceId)
		{
			// The attached resource id from the pillar config is resolved in the map of converted
			// resources, which is complete because nodes are converted only after all resources.
			node.attachResource((IResource) resources.get(resourceId));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyConnectionRelatedLateMargin(PillarTimeWindowGeoNode node, com.draravan.jopt.config.types.ConnectionRelatedLateMargin margin)
		{
			// Passes the margin factor, the maximum margin and the two margin flags to the node in
			// the order its setter takes them.
			node.setConnectionRelatedLateMargin(margin.marginFactor(), margin.maxMargin(), margin.shiftElementConnectionRealtedLateMargin(), margin.applyPartialConnectionRelatedLateMargin());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void attachResourceToPillarEventNode(PillarEventNode node, Map resources, string resourceId)
		{
			// Used by toPillarEventNode, through PillarEventResourceAttacher, for idle event nodes
			// that carry a pillar config.
			node.attachResource((IResource) resources.get(resourceId));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Result toNodeConnectorItemWithCache(SetupCache cache, com.draravan.jopt.config.types.ElementConnection connectionConfig)
		{
			// Swaps the argument order so that ElementConnectionConverter can capture the setup
			// cache and pass each connection config as the stream value.
			return toNodeConnectorItem(connectionConfig, cache);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void attachResourceToExtendedEventNode(PillarEventNode node, Map resources, string resourceId)
		{
			// Used by toExtendedPillarEventNode, through PillarEventResourceIdAttacher, for event
			// nodes that carry a pillar config.
			node.attachResource((IResource) resources.get(resourceId));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyOfferedNode(INode node, com.draravan.jopt.config.types.OfferedNode offeredNode)
		{
			 // Reached only when the node config holds an offered node entry, so here the flag is
			 // only ever set to true, together with the node's individual multiplier.
			 node.setIsOfferedNode(true);
			 node.setIndividualOfferedNodeMultiplier(offeredNode.individualMultiplier());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static double unboxFifthDouble(Double value)
		{
			// Unboxes one load value for the array that completeNode builds.
			return value.doubleValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyLoadDimension(INode node, com.draravan.jopt.config.types.LoadDimension loadDimension)
		{
			 // The unload-all flag and the dimension settings are applied together whenever the
			 // node config holds a load dimension.
			 node.setUnloadAll(loadDimension.unloadAll());
			 node.setUnloadAllDimension(loadDimension.unloadAllDimension(), loadDimension.totalLoadDimension());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyLockdownTime(INode node, Long lockdownTime)
		{
			 // The boxed lockdown time is unboxed to a primitive long before it is set on the
			 // node.
			 node.setLockdownTime(lockdownTime.longValue());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Result toOptionalEntity(SetupCache cache, com.draravan.jopt.config.types.Solution solution)
		{
			// Wraps the converted entity in an Optional so that its Result lines up with the empty
			// Optional used in buildOptimization when the config has no solution.
			return toEntity(solution, cache).map(new EntityOptionalWrapper());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyStayOutDefinition(IResource resource, com.draravan.jopt.config.types.StayOutDefinition definition)
		{
			 // The minimum recovery duration is truncated to whole hours, because Duration.toHours
			 // drops any remainder: 90 minutes becomes 1 and 59 minutes becomes 0.
			 resource.setStaysOut(definition.maxTotalStaysOut(), definition.maxStaysOutInRow(), (int) definition.minRecovery().toHours());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyPostFlexTime(IResource resource, com.draravan.jopt.config.types.Resource resourceConfig, java.time.Duration postFlexTime)
		{
			 // The only-on-overtime flag comes from the resource config, while the duration comes
			 // from the resource's optional post flex time.
			 resource.setMaxFreePostWorkDrivingTerminationTime(postFlexTime, resourceConfig.postFlexTimeOnlyOnOvertime());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyStayOutReturnTime(IResource resource, java.time.Duration returnTime)
		{
			// The policy is switched on before its return time is set, so configuring a return
			// time is enough to activate it.
			resource.setStayOutPolicyReturnTimeActive(true);
			resource.setStayOutPolicyReturnTime(returnTime);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyStayOutReturnDistance(IResource resource, javax.measure.Quantity returnDistance)
		{
			// As with the return time, a configured return distance switches the distance policy
			// on before its value is set.
			resource.setStayOutPolicyReturnDistanceActive(true);
			resource.setStayOutPolicyReturnDistance(returnDistance);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyStayOutCycleDefinition(IResource resource, com.draravan.jopt.config.types.StayOutCycleDefinition definition)
		{
			 // Resource-wide stay-out cycle; convertWorkingHours applies the per-working-hours
			 // variant through applyLocalStayOutCycleDefinition.
			 resource.setStayOutCycleDefinition(definition.cycleLenght(), definition.cycleStart());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyAlternateDestination(IResource resource, com.draravan.jopt.config.types.Position destination)
		{
			// The alternate destination flag is switched on and the destination position is set on
			// the same resource.
			resource.setAlternateDestination(true);
			resource.setDestinationPosition(destination);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addRelationToNode(INode2NodeRelation relation, INode node)
		{
			 // Used by Node2NodeRelationNodeAdder to add a relation to each related node of that
			 // relation.
			 node.addNode2NodeRelation(relation);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static double unboxFirstDouble(Double value)
		{
			// Unboxes one capacity value for completeResource.
			return value.doubleValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static double unboxSecondDouble(Double value)
		{
			// Unboxes one initial load value for completeResource.
			return value.doubleValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static double unboxThirdDouble(Double value)
		{
			// Unboxes one minimal degraded capacity value for completeResource.
			return value.doubleValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static double unboxFourthDouble(Double value)
		{
			// Unboxes one capacity degradation per stop value for completeResource.
			return value.doubleValue();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyStartReductionTime(IResource resource, com.draravan.jopt.config.types.StartReductionTimeDefinition definition)
		{
			 // Resource-wide start reduction time; applyLocalStartReductionTime sets the same pair
			 // of values on a single working hours entry.
			 resource.setMaxRouteStartReductionTime(definition.maxRouteStartReductionTime(), definition.isReductionTimeOnlyUsedForDriving());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyStartReductionTimePillar(IResource resource, com.draravan.jopt.config.types.StartReductionTimePillarDefinition definition)
		{
			 // Resource-wide pillar start reduction time, set together with its driving-only flag.
			 resource.setMaxRouteStartReductionTimePillar(definition.maxRouteStartReductionTimePillar(), definition.isReductionTimeOnlyUsedForDrivingPillar());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyStartReductionTimeInclude(IResource resource, com.draravan.jopt.config.types.StartReductionTimeIncludeDefinition definition)
		{
			// Resource-wide flag for whether the start reduction time counts as working time.
			resource.setReductionTimeIsIncludedInWorkingTime(definition.isReductionTimeIncludedInWorkingTime());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void registerNode2NodeRelation(INode2NodeRelation relation)
		{
			// The relation is added to its master node here and to each related node through
			// Node2NodeRelationNodeAdder, so every node in the relation holds it.
			relation.getMasterNode().addNode2NodeRelation(relation);
			((Iterable) relation.getRelatedNodes()).forEach(new Node2NodeRelationNodeAdder(relation));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void registerNodeConnectorItem(INodeConnectorItem item)
		{
			// fillOptimization uses this only when the optimization has no node connector: the
			// item is then stored on its from-element.
			item.getFromOptimizationElement().putNodeConnectionFromElement(item);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static org.apache.commons.lang3.tuple.Pair toLongPair(com.draravan.jopt.config.types.LongLongPair pair)
		{
			// Keeps the left and right values in order for a service hours offset of opening
			// hours.
			return org.apache.commons.lang3.tuple.Pair.of(pair.left(), pair.right());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyLocalStayOutCycleDefinition(WorkingHours workingHours, com.draravan.jopt.config.types.StayOutCycleDefinition definition)
		{
			 // Per-working-hours counterpart of applyStayOutCycleDefinition, applied by
			 // StayOutCycleApplier.
			 workingHours.setLocalStayOutCycleDefinition(definition.cycleLenght(), definition.cycleStart());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyLocalStartReductionTime(WorkingHours workingHours, com.draravan.jopt.config.types.StartReductionTimeDefinition definition)
		{
			 // Per-working-hours counterpart of applyStartReductionTime, applied by
			 // StartReductionTimeApplier.
			 workingHours.setLocalMaxRouteStartReductionTime(definition.maxRouteStartReductionTime(), definition.isReductionTimeOnlyUsedForDriving());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyLocalStartReductionTimePillar(WorkingHours workingHours, com.draravan.jopt.config.types.StartReductionTimePillarDefinition definition)
		{
			 // Per-working-hours counterpart of applyStartReductionTimePillar, applied by
			 // StartReductionTimePillarApplier.
			 workingHours.setLocalMaxRouteStartReductionTimePillar(definition.maxRouteStartReductionTimePillar(), definition.isReductionTimeOnlyUsedForDrivingPillar());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyLocalStartReductionTimeInclude(WorkingHours workingHours, com.draravan.jopt.config.types.StartReductionTimeIncludeDefinition definition)
		{
			// Per-working-hours counterpart of applyStartReductionTimeInclude, applied by
			// StartReductionTimeIncludeApplier.
			workingHours.setLocalReductionTimeIsIncludedInWorkingTime(definition.isReductionTimeIncludedInWorkingTime());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyLocalFlexTime(WorkingHours workingHours, java.time.Duration flexTime)
		{
			 // Sets the flex time of a single working hours entry; completeResource sets the
			 // resource-wide flex time through FlexTimeSetter.
			 workingHours.setLocalFlexTime(flexTime);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyLocalPostFlexTime(WorkingHours workingHours, com.draravan.jopt.config.types.WorkingHours workingHoursConfig, java.time.Duration postFlexTime)
		{
			// Unlike applyPostFlexTime, the only-on-overtime flag is read from the working hours
			// config, not from the resource config.
			workingHours.setLocalMaxFreePostWorkDrivingTerminationTime(postFlexTime, workingHoursConfig.localPostFlexTimeOnlyOnOvertime());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void invokeOptimizationOptions(IOptimization optimization, com.draravan.jopt.config.types.OptimizationOptions options)
		{
			// Wrapper so that OptimizationOptionsApplier can call applyOptimizationOptions.
			applyOptimizationOptions(optimization, options);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyLocalMaxPillarAfterHoursTime(WorkingHours workingHours, java.time.Duration afterHoursTime)
		{
			 // Sets the maximum pillar after-hours time of a single working hours entry;
			 // completeResource sets the resource-wide value through PillarAfterHoursTimeSetter.
			 workingHours.setLocalMaxPillarAfterHoursTime(afterHoursTime);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void applyStartTimeHook(WorkingHours workingHours, java.time.Duration startTimeHook)
		{
			// Applied only when the working hours config holds a route start time hook.
			workingHours.setStartTimeHook(startTimeHook);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Optional toEntityOption(Result result)
		{
			// Turns a Result into an Optional through toOption; addWorkingHoursQualifications uses
			// it on qualification Results, and PresentOptionalPredicate then keeps only the
			// present values.
			return result.toOption();
		}

		/// <summary>
		/// Identity mapping that supplies the value side of the hook connection map in
		/// convertWorkingHours.
		/// </summary>
		private static ReducedNodeEdgeConnectorItem passConnectorItem(ReducedNodeEdgeConnectorItem item)
		{
			return item;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void invokeCoreBuildOptions(IOptimization optimization, com.draravan.jopt.config.types.CoreBuildOptions options)
		{
			// Wrapper so that CoreBuildOptionsApplier can call applyCoreBuildOptions.
			applyCoreBuildOptions(optimization, options);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void setRouteElementDetail(ILogicEntityRoute route, ILogicRouteElementDetailItem detail)
		{
			// Each detail is handed to the route's detail controller one at a time, in the order
			// of the converted details list.
			route.getRouteElementsDetailController().setDetails(detail);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Result toRouteWithCache(SetupCache cache, com.draravan.jopt.config.types.Route routeConfig)
		{
			// Swaps the argument order so that RouteConverter can capture the setup cache and pass
			// each route config as the stream value.
			return toRoute(routeConfig, cache);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addBindingResource(BindingResourceConstraint constraint, com.draravan.jopt.config.types.ResourceWithPriority resource)
		{
			 // Adds a resource id with its priority to a binding resource constraint.
			 constraint.addResource(resource.resourceId(), resource.priority());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addExcludingResource(ExcludingResourceConstraint constraint, com.draravan.jopt.config.types.ResourceWithPriority resource)
		{
			 // Adds a resource id with its priority to an excluding resource constraint.
			 constraint.addResource(resource.resourceId(), resource.priority());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addTypeWithExpertiseToConstraint(TypeWithExpertiseConstraint constraint, com.draravan.jopt.config.types.TypeWithExpertise type)
		{
			 // Adds the type name, its expertise level and its min flag to the node constraint.
			 constraint.addType(type.type(), type.level(), type.isMin());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static TimeWindowGeoNode toPillarTimeWindowGeoNode(com.draravan.jopt.config.types.Node nodeConfig, com.draravan.jopt.config.types.Position position, Map resources, com.draravan.jopt.config.types.GeoPillarNode pillarConfig)
		{
			// Only the first opening hours entry is used: get(0) throws IndexOutOfBoundsException
			// on an empty list, and further entries are ignored, whereas the plain
			// TimeWindowGeoNode in toINode takes the whole list.
			PillarTimeWindowGeoNode node = new PillarTimeWindowGeoNode(nodeConfig.id(), position, (IOpeningHours) toOpeningHours(nodeConfig.openingHours()).get(0), nodeConfig.visitDuration(), nodeConfig.isOpeningHoursIncludesDuration());

			// Importance is set here from the config priority; completeNode later sets the first
			// and last route importance again from the same config fields.
			node.setImportance(nodeConfig.priority());
			node.setFirstNodeInRouteImportance(nodeConfig.priorityFirst());
			node.setLastNodeInRouteImportance(nodeConfig.priorityLast());

			// The pillar's attached resource is resolved only when the config names one.
			pillarConfig.attachedResourceId().ifPresent(new GeoNodeResourceAttacher(node, resources));

			node.setIsOnlyScheduledInCompany(pillarConfig.onlyScheduledInCompany());

			// The before and after flags are passed together in a single setter call.
			node.setIsSchedulableOutsideWorkingHours(pillarConfig.isSchedulableBeforeWorkingHours(), pillarConfig.isSchedulableAfterWorkingHours());
			// Route termination and route start overwriting both use the same time-adjustable
			// anchor flag from the pillar config.
			node.setIsOverwritingRouteTermination(pillarConfig.isOverwritingRouteTermination(), pillarConfig.isTimeAdjustableAnchor());
			node.setIsOverwritingRouteStart(pillarConfig.isOverwritingRouteStart(), pillarConfig.isTimeAdjustableAnchor());

			node.setAutoTransformable2StartAnchor(pillarConfig.isAutoTransformable2StartAnchor());
			node.setIsForcedStayNode(pillarConfig.isForcedStayNode());

			// The connection-related late margin is applied only when the pillar config holds one.
			pillarConfig.connectionRelatedLateMargin().ifPresent(new ConnectionRelatedLateMarginApplier(node));

			return node;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static EventNode toPillarEventNode(com.draravan.jopt.config.types.Node nodeConfig, Map resources, com.draravan.jopt.config.types.EventPillarNode pillarConfig)
		{
			PillarEventNode node;
			// An extendable end builds a PillarExtenbdableEventNode, whose constructor takes no
			// visit duration; otherwise the node config's visit duration is passed to
			// PillarEventNode.
			if (pillarConfig.isExtendableEnd())
			{
				// As with geo pillars, only the first opening hours entry is used, so the node
				// config must list at least one.
				node = new PillarExtenbdableEventNode(nodeConfig.id(), (IOpeningHours) toOpeningHours(nodeConfig.openingHours()).get(0));
			} 
			else
			{
				node = new PillarEventNode(nodeConfig.id(), (IOpeningHours) toOpeningHours(nodeConfig.openingHours()).get(0), nodeConfig.visitDuration());
			}
			node.setImportance(nodeConfig.priority());
			node.setFirstNodeInRouteImportance(nodeConfig.priorityFirst());
			node.setLastNodeInRouteImportance(nodeConfig.priorityLast());
			// The node color is rebuilt from the config's color code, color id and count value.
			node.setNodeColor(new NodeColor(nodeConfig.nodeColor().colorCode(), nodeConfig.nodeColor().colorId(), nodeConfig.nodeColor().countValue()));
			// Used by toINode for idle event nodes that carry a pillar config; the idle-specific
			// settings of that config are not read here.
			pillarConfig.attachedResourceId().ifPresent(new PillarEventResourceAttacher(node, resources));
			return node;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static EventNode toInducedIdleEventNode(com.draravan.jopt.config.types.IdleEventNode idleConfig, com.draravan.jopt.config.types.Node nodeConfig)
		{
			// The node's id comes from InducedIdleEventNode.getPartialNodeId applied to the master
			// and related ids, not from the node config id; an absent id is passed as an empty
			// string.
			string partialNodeId = InducedIdleEventNode.getPartialNodeId((!idleConfig.masterId().isPresent()) ? "" : (string) idleConfig.masterId().get(), (!idleConfig.relatedId().isPresent()) ? "" : (string) idleConfig.relatedId().get());

			// Only the first opening hours entry is used, together with the node config's visit
			// duration.
			InducedIdleEventNode node = new InducedIdleEventNode(partialNodeId, (IOpeningHours) toOpeningHours(nodeConfig.openingHours()).get(0), nodeConfig.visitDuration());
			// An absent creation time stamp is stored as 0.
			node.setCreationTimeStamp(!idleConfig.creationTimeStamp().isPresent() ? 0L : ((Long) idleConfig.creationTimeStamp().get()).longValue());
			// The master and related ids are also stored on the node, using the same empty-string
			// fallback as the partial id.
			node.setMasterNodeId((!idleConfig.masterId().isPresent()) ? "" : (string) idleConfig.masterId().get());
			node.setRelatedNodeId((!idleConfig.relatedId().isPresent()) ? "" : (string) idleConfig.relatedId().get());
			return node;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static EventNode toExtendedPillarEventNode(com.draravan.jopt.config.types.Node nodeConfig, Map resources, com.draravan.jopt.config.types.EventNode eventConfig, com.draravan.jopt.config.types.EventPillarNode pillarConfig)
		{
			PillarEventNode node;
			// Used by toINode for event nodes that carry a pillar config; the constructor choice
			// matches toPillarEventNode.
			if (pillarConfig.isExtendableEnd())
			{
				node = new PillarExtenbdableEventNode(nodeConfig.id(), (IOpeningHours) toOpeningHours(nodeConfig.openingHours()).get(0));
			} 
			else
			{
				node = new PillarEventNode(nodeConfig.id(), (IOpeningHours) toOpeningHours(nodeConfig.openingHours()).get(0), nodeConfig.visitDuration());
			}
			node.setImportance(nodeConfig.priority());
			node.setFirstNodeInRouteImportance(nodeConfig.priorityFirst());
			node.setLastNodeInRouteImportance(nodeConfig.priorityLast());

			node.setNodeColor(new NodeColor(nodeConfig.nodeColor().colorCode(), nodeConfig.nodeColor().colorId(), nodeConfig.nodeColor().countValue()));

			// Resolves the attached resource id through PillarEventResourceIdAttacher, only when
			// the pillar config names one.
			pillarConfig.attachedResourceId().ifPresent(new PillarEventResourceIdAttacher(node, resources));

			node.setIsOnlyScheduledInCompany(pillarConfig.onlyScheduledInCompany());

			node.setIsOnlyScheduledInCompany(pillarConfig.onlyScheduledInCompany());
			// The schedulable-outside-working-hours flags and the route termination settings are
			// taken from the pillar config.
			node.setIsSchedulableOutsideWorkingHours(pillarConfig.isSchedulableBeforeWorkingHours(), pillarConfig.isSchedulableAfterWorkingHours());
			node.setIsOverwritingRouteTermination(pillarConfig.isOverwritingRouteTermination(), pillarConfig.isTimeAdjustableAnchor());

			// The partial idle-for-driving exchange flag comes from the event node config, not
			// from the pillar config.
			node.setIsPartialExchangeIdleForDrivingTime(eventConfig.isPartialExchangeIdleForDrivingTime());

			return node;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static EventNode toEventNode(com.draravan.jopt.config.types.Node nodeConfig, com.draravan.jopt.config.types.EventNode eventConfig)
		{
			// A plain event node takes the whole converted opening hours list and its priority
			// through the constructor.
			EventNode node = new EventNode(nodeConfig.id(), toOpeningHours(nodeConfig.openingHours()), nodeConfig.visitDuration(), nodeConfig.priority());
			// The same partial exchange flag as in toExtendedPillarEventNode is applied to the
			// non-pillar event node.
			node.setIsPartialExchangeIdleForDrivingTime(eventConfig.isPartialExchangeIdleForDrivingTime());
			return node;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Result applyNodeConstraints(com.draravan.jopt.config.types.Node nodeConfig, INode node, List qualifications)
		{
			// Node constraints are converted with toIConstraint; completeNode then finishes the
			// node with those constraints and the qualifications that toINode already converted.
			return Result.sequence(nodeConfig.constraints().stream().map(new ConstraintConverter())).map(new NodeConstraintsMapper(node, nodeConfig, qualifications));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Result applyResourceConstraints(com.draravan.jopt.config.types.Resource resourceConfig, IResource resource, List qualifications)
		{
			// Resource constraints are converted with toIResourceLevelConstraint; completeResource
			// then finishes the resource with those constraints and the already converted
			// qualifications.
			return Result.sequence(resourceConfig.constraints().stream().map(new ResourceLevelConstraintConverter())).map(new ResourceConstraintsMapper(resource, resourceConfig, qualifications));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static org.apache.commons.lang3.tuple.Pair toStringIntegerPair(com.draravan.jopt.config.types.StringIntegerPair pair)
		{
			// Used for the mirror pairs of a NodeColorMultiRouteConstraint.
			return org.apache.commons.lang3.tuple.Pair.of(pair.left(), pair.right());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static org.apache.commons.lang3.tuple.Pair mapStringIntegerPair(com.draravan.jopt.config.types.StringIntegerPair pair)
		{
			// Used for the mirror pairs of an AbsoluteNodeColorMultiRouteConstraint; the
			// conversion is the same as in toStringIntegerPair.
			return org.apache.commons.lang3.tuple.Pair.of(pair.left(), pair.right());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static OpeningHours convertOpeningHours(com.draravan.jopt.config.types.OpeningHours openingHoursConfig)
		{
			// Begin, end and zone id are passed to the constructor; the preferred and solo-access
			// flags are set afterwards.
			OpeningHours oh = new OpeningHours(openingHoursConfig.begin(), openingHoursConfig.end(), openingHoursConfig.zoneId());

			oh.setIsPrefferedHour(openingHoursConfig.isPreffered());
			oh.setIsSoloAccessHour(openingHoursConfig.isSoloAccessHours());

			// Each service hours offset pair becomes an Apache Commons Pair, in config order.
			List nodeServicesBeginOffsets = (List) openingHoursConfig.serviceHoursOffsets().stream().map(new LongLongPairConverter()).collect(Collectors.toList());
			oh.setServiceHoursOffsets(nodeServicesBeginOffsets);

			return oh;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Result toOptimizationElements(com.draravan.jopt.config.types.OptimizationConfig config, com.draravan.jopt.config.types.ext.IConfigExtensionManifest manifest, List resources)
		{
			// Resources are indexed by id; a duplicate resource id makes Collectors.toMap throw
			// IllegalStateException.
			CheckedMap resourceMap = new CheckedMap((Map) resources.stream().collect(Collectors.toMap(new ResourceIdSelector(), Function.identity())));

			// Nodes are converted only once this map exists, because pillar nodes attach resources
			// from it; buildOptimization then receives the map and the converted node list.
			return Result.sequence(config.nodes().stream().map(new NodeResolver(resourceMap))).flatMap(new OptimizationBuilder(resourceMap, config, manifest));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addTypeWithExpertiseToQualification(TypeWithExpertiseQualification qualification, com.draravan.jopt.config.types.TypeWithExpertise type)
		{
			 // Adds the type name, its expertise level and its min flag to the qualification.
			 qualification.addType(type.type(), type.level(), type.isMin());
		}

		private static com.draravan.jopt.config.types.UKPostCode castQualificationZoneCodeToUKPostCode(com.draravan.jopt.config.types.ZoneCodeType zoneCode)
		{
			// Unchecked downcast: a zone code of any other type makes the cast throw
			// InvalidCastException.
			return (com.draravan.jopt.config.types.UKPostCode) zoneCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode toQualificationUKPostCode(com.draravan.jopt.config.types.UKPostCode postCode)
		{
			// Copies the area, district, sector and unit parts into the domain post code used by
			// UK post code qualifications.
			return new com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode(postCode.areaIdent(), postCode.districtIdentOpt(), postCode.sectorIdentOpt(), postCode.unitIdentOpt());
		}

		private static com.draravan.jopt.config.types.ZoneNumber castQualificationZoneCodeToZoneNumber(com.draravan.jopt.config.types.ZoneCodeType zoneCode)
		{
			// Unchecked downcast for zone number qualification codes; a zone code of any other
			// type fails the cast.
			return (com.draravan.jopt.config.types.ZoneNumber) zoneCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber toQualificationZoneNumber(com.draravan.jopt.config.types.ZoneNumber zoneNumber)
		{
			// Copies the zone number into the domain type used by zone number qualifications.
			return new com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber(zoneNumber.zoneNumber());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Result toRouteDetailItemWithCache(SetupCache cache, com.draravan.jopt.config.types.RouteElementDetail detailConfig)
		{
			// Swaps the argument order so that RouteElementDetailConverter can capture the setup
			// cache and pass each detail config as the stream value.
			return toRouteDetailItem(detailConfig, cache);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Function createRouteDetailsMapper(com.draravan.jopt.config.types.Route routeConfig, IResource resource, SetupCache cache, Integer workingHoursIndex)
		{
			// Second link of the curried route build: the working hours index is fixed here, and
			// the returned function waits for the list of converted detail items.
			return new RouteDetailsItemMapper(routeConfig, resource, workingHoursIndex, cache);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static ILogicRouteElementDetailItem toLogicRouteElementDetailItem(com.draravan.jopt.config.types.RouteElementDetail detailConfig, IOptimizationElement element, Integer workingHoursIndex)
		{
			// Both depots stay null when the detail config has none.
			INodeDepot beforeVisitNodeDepot = null;
			INodeDepot afterVisitNodeDepot = null;

			Optional aux1 = detailConfig.beforeVisitNodeDepot();
			Optional aux2 = detailConfig.afterVisitNodeDepot();

			if (aux1.isPresent())
			{
				beforeVisitNodeDepot = (INodeDepot) aux1.get();
			}
			if (aux2.isPresent())
			{
				afterVisitNodeDepot = (INodeDepot) aux2.get();
			}

			// A position at 0, 0 is used whenever the detail config has no effective position.
			com.draravan.jopt.config.types.Position tmpPosition = com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractPosition.of(0f, 0f);
			if (detailConfig.effectivePosition().isPresent())
			{
				tmpPosition = (com.draravan.jopt.config.types.Position) detailConfig.effectivePosition().get();
			}

			long correctedArrivalTime = detailConfig.arrivalTime().toEpochMilli();

			// For unlocated idle time, the arrival moves back by the idle time: an arrival at
			// 10:00:00 with 15 minutes of idle time becomes 09:45:00, that is 900000 ms earlier.
			if (detailConfig.isUnlocatedIdleTime())
			{
				correctedArrivalTime -= detailConfig.idleTime().toMillis();
			}

			// Instants and durations are passed as milliseconds and the transition distance in
			// metres. Both the domain working hours index found by findDutyHourIndex and the
			// config's own chosen working hours index are passed.
			return new LogicRouteElementDetailItem(element, correctedArrivalTime, detailConfig.departureTime().toEpochMilli(), detailConfig.transitionTime().toMillis(), detailConfig.idleTime().toMillis(), detailConfig.isUnlocatedIdleTime(), detailConfig.whiteSpaceIdleTime().toMillis(), detailConfig.durationTime().toMillis(), detailConfig.transitionDistance().to(tec.units.ri.unit.Units.METRE).getValue().doubleValue(), detailConfig.earlyDeviation().toMillis(), detailConfig.lateDeviation().toMillis(), workingHoursIndex.intValue(), detailConfig.choosenWorkingHoursIndex(), detailConfig.visitorId(), detailConfig.scheduleStatus(), detailConfig.loadChange(), detailConfig.curCapacity(), beforeVisitNodeDepot, afterVisitNodeDepot, tmpPosition);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static WorkingHours convertWorkingHours(com.draravan.jopt.config.types.WorkingHours workingHoursConfig)
		{
			// The begin, end, zone id, maximum time and maximum distance go into the constructor;
			// everything below is optional or a flag.
			WorkingHours wh = new WorkingHours(workingHoursConfig.begin(), workingHoursConfig.end(), workingHoursConfig.zoneId(), workingHoursConfig.maxTime(), workingHoursConfig.maxDistance());

			wh.setIsAvailableForStay(workingHoursConfig.isAvailableForStay());
			wh.setIsClosedRoute(workingHoursConfig.isClosedRoute());

			// Each optional part is applied only when present, through an applier that calls one
			// of the local setters above.
			workingHoursConfig.stayOutCycleDefinition().ifPresent(new StayOutCycleApplier(wh));
			workingHoursConfig.startReductionTimeDefinition().ifPresent(new StartReductionTimeApplier(wh));
			workingHoursConfig.startReductionTimePillarDefinition().ifPresent(new StartReductionTimePillarApplier(wh));
			workingHoursConfig.startReductionTimeIncludeDefinition().ifPresent(new StartReductionTimeIncludeApplier(wh));

			workingHoursConfig.localFlexTime().ifPresent(new FlexTimeApplier(wh));
			workingHoursConfig.localPostFlexTime().ifPresent(new PostFlexTimeApplier(wh, workingHoursConfig));

			workingHoursConfig.maxLocalPillarAfterHoursTime().ifPresent(new PillarAfterHoursApplier(wh));

			workingHoursConfig.routeStartTimeHook().ifPresent(new StartTimeHookApplier(wh));

			// Relative node color capacities become NodeColorLimit entries on these working hours.
			workingHoursConfig.nodeColorCapacities().ifPresent(new NodeColorCapacityApplier(wh));

			workingHoursConfig.workingHoursConstraints().ifPresent(new WorkingHoursConstraintApplier(wh));

			// Multi working hours constraints come from a list separate from the plain working
			// hours constraints and go through toMultiWorkingHoursLevelConstraint.
			workingHoursConfig.multiWorkingHoursConstraints().ifPresent(new MultiWorkingHoursConstraintApplier(wh));

			workingHoursConfig.qualifications().ifPresent(new QualificationApplier(wh));

			// Hook connections are keyed by their to-element id, so two hooks to the same element
			// make Collectors.toMap throw IllegalStateException. Without any hooks, no map is set.
			if (!(workingHoursConfig.hookElementConnections().isEmpty()))
			{
				wh.setConnectionHooks((Map) workingHoursConfig.hookElementConnections().stream().collect(Collectors.toMap(new ConnectorElementIdSelector(), new ReducedConnectorIdentity())));
			}

			return wh;
		}

		private static com.draravan.jopt.config.types.UKPostCode castZoneCodeToUKPostCode(com.draravan.jopt.config.types.ZoneCodeType zoneCode)
		{
			// Unchecked downcast for UK post code constraint zone codes; a zone code of any other
			// type fails the cast.
			return (com.draravan.jopt.config.types.UKPostCode) zoneCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode toUKPostCode(com.draravan.jopt.config.types.UKPostCode postCode)
		{
			// Copies the area, district, sector and unit parts into the domain post code used by
			// UK post code constraints.
			return new com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode(postCode.areaIdent(), postCode.districtIdentOpt(), postCode.sectorIdentOpt(), postCode.unitIdentOpt());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addUKPostCodeZone(com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint constraint, com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode postCode)
		{
			 // Adds one converted post code to the constraint built in
			 // toWorkingHoursLevelConstraint.
			 constraint.addZoneCode(postCode);
		}

		private static com.draravan.jopt.config.types.ZoneNumber castZoneCodeToZoneNumber(com.draravan.jopt.config.types.ZoneCodeType zoneCode)
		{
			// Unchecked downcast for zone number constraint codes; a zone code of any other type
			// fails the cast.
			return (com.draravan.jopt.config.types.ZoneNumber) zoneCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber toZoneNumber(com.draravan.jopt.config.types.ZoneNumber zoneNumber)
		{
			// Copies the zone number into the domain type used by zone number constraints.
			return new com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber(zoneNumber.zoneNumber());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addZoneNumberZone(com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint constraint, com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber zoneNumber)
		{
			 // Adds one converted zone number to the constraint built in
			 // toWorkingHoursLevelConstraint.
			 constraint.addZoneCode(zoneNumber);
		}

		// Convert absolute NCC-Item
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static NodeColorCounter toAbsoluteNodeColorCapacityItem(com.draravan.jopt.config.types.AbsoluteNodeColorCapacity ancc)
		{
			// Keeps both the minimum and the maximum usage, whereas toNodeColorCapacityItem keeps
			// only the maximum.
			return new NodeColorCounter(new NodeColor(ancc.nodeColor().colorCode(), ancc.nodeColor().colorId(), ancc.nodeColor().countValue()), ancc.minUsage(), ancc.maxUsage());
		}

		// Returns a fully configured Entity DOM created based on the given
		// Solution DOM.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toEntity(com.draravan.jopt.config.types.Solution s, SetupCache sc)
		{
			// Routes are converted in solution order, and EntityFactory then adds them to a new
			// Entity in that order.
			return Result.sequence((List) s.routes().stream().map(new RouteConverter(sc)).collect(Collectors.toList())).map(new EntityFactory());
		}

		// Returns a DOM resource level constraint build according to the given constraint config.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toIResourceLevelConstraint(com.draravan.jopt.config.types.Constraint c)
		{
			ResourceLocationConstraint rlc;

			// Only ResourceLocationConstraint is known at resource level; every other type returns
			// a failure.
			if (c.type() is com.draravan.jopt.config.types.ResourceLocationConstraint)
			{
				com.draravan.jopt.config.types.ResourceLocationConstraint tmp = (com.draravan.jopt.config.types.ResourceLocationConstraint) c.type();
				Optional radiusMeters = tmp.maxRadiusDistance();
				Optional radiusTime = tmp.maxRadiusTime();

				ResourceLocationConstraint locationConstraint;

				// A radius distance together with a radius time uses the two-argument constructor;
				// only one of them uses the matching single-argument constructor; neither gives a
				// failure.
				if (radiusMeters.isPresent() && radiusTime.isPresent())
				{
					locationConstraint = new ResourceLocationConstraint((javax.measure.Quantity) radiusMeters.get(), (java.time.Duration) radiusTime.get());
				} 
				else if (radiusMeters.isPresent())
				{
					locationConstraint = new ResourceLocationConstraint((javax.measure.Quantity) radiusMeters.get());
				} 
				else if (radiusTime.isPresent())
				{
					locationConstraint = new ResourceLocationConstraint((java.time.Duration) radiusTime.get());
				} 
				else
				{
					return Result.failure("No valid parameters as argument found: " + c);
				}

				rlc = locationConstraint;

			} 
			else
			{
				return Result.failure("Unknown Constraint type in Config: " + c);
			}
			((IConstraint) rlc).setIsHard(c.isHard());
			return Result.success(rlc);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toNode2NodeRelation(com.draravan.jopt.config.types.NodeRelation nr, SetupCache sc)
		{
			// Only the node map of the setup cache is needed for relations.
			return toNode2NodeRelation(nr, sc.nodeEntries);
		}

		// Convert relative NCC-Item (all-specified)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static NodeColorLimit toNodeColorCapacityItem(com.draravan.jopt.config.types.NodeColorCapacity ncc)
		{
			// Relative item: only the maximum usage is carried over, along with the rebuilt node
			// color.
			return new NodeColorLimit(new NodeColor(ncc.nodeColor().colorCode(), ncc.nodeColor().colorId(), ncc.nodeColor().countValue()), ncc.maxUsage());
		}

		// Returns a connector item created from the given element connection config,
		// linking the optimization elements found in the setup cache.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toNodeConnectorItem(com.draravan.jopt.config.types.ElementConnection ec, SetupCache sc)
		{
			INodeConnectorItem dItem;

			// Only edge connections are converted; any other connection type returns a failure.
			if (ec.type() is com.draravan.jopt.config.types.EdgeElementConnection)
			{
				com.draravan.jopt.config.types.EdgeElementConnection tmp = (com.draravan.jopt.config.types.EdgeElementConnection) ec.type();
				INodeConnectorItem item = new NodeEdgeConnectorItem();
				item.setDistance(tmp.distance());

				Optional optTime = tmp.time();

				// When no driving time is configured, the item is switched to compute its driving
				// time itself; the distance is always taken from the config.
				if (optTime.isPresent())
				{
					item.setDrivingTime((java.time.Duration) optTime.get());
				}
				else
				{
					item.doAutoCalculateTime(true);
				}

				Optional connectionByTimeOpt = tmp.connectionByTime();

				// A connection-by-time entry adds a time-indexed store built from the config's
				// time definitions and its matching time and distance values.
				if (connectionByTimeOpt.isPresent())
				{
					com.draravan.jopt.config.types.ConnectionByTime connectionByTime = (com.draravan.jopt.config.types.ConnectionByTime) connectionByTimeOpt.get();
					item.setConnectionByTimeStore(new com.draravan.jopt.member.unit.nodeedge.TimeIndexedNodeEdge(new com.draravan.jopt.member.unit.nodeedge.time.TimeIndexer(connectionByTime.timeDefinitions()), connectionByTime.timeMillis(), connectionByTime.distanceMeters()));
				}

				dItem = item;

			} 
			else
			{
				return Result.failure("Unknown ElementConnection type in config: " + ec);
			}

			// Both ends are resolved by id in the setup cache's element map, and only after the
			// type check has passed.
			dItem.setFromOptimizationElement((IOptimizationElement) sc.elementEntries.get(ec.fromElementId()));
			dItem.setToOptimizationElement((IOptimizationElement) sc.elementEntries.get(ec.toElementId()));
			return Result.success(dItem);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List toOpeningHours(List l)
		{
			// Converts each entry in list order; an empty list gives an empty list.
			return (List) l.stream().map(new OpeningHoursConverter()).collect(Collectors.toList());
		}

		// Returns a route built from the given route config for the resource found in the setup cache.
		// The working hours index is looked up in the resource's (already converted) duty hours,
		// so it refers to the optimization DOM and not to the Config DOM.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toRoute(com.draravan.jopt.config.types.Route r, SetupCache sc)
		{
			// The resource is looked up by the route's resource id in the setup cache.
			IResource wr = (IResource) sc.resourceEntries.get(r.resourceId());

			// A route start time that matches no duty hour begin of the resource yields a failure
			// whose message names both the time and the resource.
			Result res = Result.fromOption(findDutyHourIndex(r.startTime(), wr.getDutyHours()), String.format("Cannot find working hour with begin '%s' for resource '%s'", r.startTime(), r.resourceId()));

			// The duty hour index and the converted details are combined by the curried
			// RouteItemFactory, which in the end builds the route through toLogicEntityRoute.
			return Result.map(res, Result.sequence(r.elementDetails().stream().map(new RouteElementDetailConverter(sc))), new RouteItemFactory(r, wr, sc));
		}

		// Returns a ILogicRouteElementDetailItem created from the given config element including a
		// lookup for optimization elements to resolve the detail item's element properly on Optimization side.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toRouteDetailItem(com.draravan.jopt.config.types.RouteElementDetail red, SetupCache sc)
		{
			// The element is resolved by id in the setup cache's element map.
			IOptimizationElement ioe = (IOptimizationElement) sc.elementEntries.get(red.elementId());

			return toRouteDetailItem(red, ioe);
		}

		// Returns a ILogicRouteElementDetailItem created from the given config element including using the given IOptimizationElement
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toRouteDetailItem(com.draravan.jopt.config.types.RouteElementDetail red, IOptimizationElement ioe)
		{
			// The index is looked up in the element's own duty hours; a start time that matches
			// none of them yields a failure that names the time and the element.
			return Result.fromOption(findDutyHourIndex(red.startTime(), ioe.getDutyHours()), String.format("Cannot find working hour with begin '%s' for element '%s'", red.startTime(), red.elementId())).map(new RouteElementDetailItemFactory(red, ioe));
		}

		// Transforms the given List to a list of working hours
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List toWorkingHours(List l)
		{
			// Keeps config order, so each converted entry keeps the list index it had in the
			// config.
			return (List) l.stream().map(new WorkingHoursConverter()).collect(Collectors.toList());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static IWorkingHoursLevelConstraint toWorkingHoursLevelConstraint(com.draravan.jopt.config.types.Constraint c)
		{
			IWorkingHoursLevelConstraint whlc;

			List zoneCodes;

			// UK post code branch: each zone code is cast to the config post code type, copied
			// into a domain post code and then added to a new constraint.
			if (c.type() is com.draravan.jopt.config.types.UKPostCodeConstraint)
			{
				com.draravan.jopt.config.types.UKPostCodeConstraint tmp = (com.draravan.jopt.config.types.UKPostCodeConstraint) c.type();

				zoneCodes = (List) tmp.zoneCodes().stream().map(new UKPostCodeZoneCodeCaster()).map(new UKPostCodeCopier()).collect(Collectors.toList());

				com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint tmp2 = new com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint();
				zoneCodes.stream().forEach(new UKPostCodeZoneAdder(tmp2));

				whlc = tmp2;

			} 
			else if (c.type() is com.draravan.jopt.config.types.ZoneNumberConstraint)
			{
				com.draravan.jopt.config.types.ZoneNumberConstraint tmp = (com.draravan.jopt.config.types.ZoneNumberConstraint) c.type();

				zoneCodes = (List) tmp.zoneCodes().stream().map(new ZoneNumberTypeCaster()).map(new ZoneNumberCopier()).collect(Collectors.toList());

				com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint tmp2 = new com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint();
				zoneCodes.stream().forEach(new ZoneNumberZoneAdder(tmp2));

				whlc = tmp2;

			} 
			else
			{
				// Any other constraint type returns null instead of a failure, and the callers
				// filter the nulls out.
				return null;
			}

			// The hard or soft flag is set only on a constraint that was built.
			whlc.setIsHard(c.isHard());
			return whlc;
		}

		// Copies the given string map into Properties, entry by entry.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Properties toProperties(Map m)
		{
			Properties properties = new Properties();
			// PropertySetter casts each key and value to string, so an entry that is not a string
			// fails the cast.
			m.forEach(new PropertySetter(properties));
			return properties;
		}

		/// <summary>
		/// Returns a node created from the given node config, completed by its qualifications and
		/// constraints. Attached resource ids of pillars are resolved in the given resource map. </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toINode(com.draravan.jopt.config.types.Node n, Map resources)
		{
			INode node;
			com.draravan.jopt.config.types.NodeType type = n.type();
			// Node type decides the domain class; an unknown type returns a failure before
			// qualifications are converted.
			if (type is com.draravan.jopt.config.types.GeoNode)
			{
				com.draravan.jopt.config.types.GeoNode tmp = (com.draravan.jopt.config.types.GeoNode) type;
				// A pillar config turns the geo node into a pillar; otherwise every opening hours
				// entry goes into a plain time window node.
				if (tmp.pillarNode().isPresent())
				{
					// GeoPillarNodeCaster uses Class.cast, so a geo node whose pillar config is
					// not a GeoPillarNode throws ClassCastException.
					node = (INode) tmp.pillarNode().map(new GeoPillarNodeCaster(ikvm.@internal.ClassLiteral<com.draravan.jopt.config.types.GeoPillarNode>.Value)).map(new TimeWindowGeoNodeFactory(n, tmp.position(), resources)).get();
				}
				else
				{
					node = new TimeWindowGeoNode(n.id(), tmp.position(), toOpeningHours(n.openingHours()), n.visitDuration(), n.priority());
				}
			}
			else if (type is com.draravan.jopt.config.types.EventNode)
			{
				com.draravan.jopt.config.types.EventNode tmp = (com.draravan.jopt.config.types.EventNode) type;
				// With a pillar config, the event node becomes a pillar event node built by
				// toExtendedPillarEventNode; without one, EventNodeSupplier builds a plain
				// EventNode.
				node = (INode) tmp.pillarNode().map(new EventPillarNodeCaster(ikvm.@internal.ClassLiteral<com.draravan.jopt.config.types.EventPillarNode>.Value)).map(new ExtendedEventNodeFactory(n, resources, tmp)).orElseGet(new EventNodeSupplier(n, tmp));
			}
			else if (type is com.draravan.jopt.config.types.IdleEventNode)
			{
				com.draravan.jopt.config.types.IdleEventNode tmp = (com.draravan.jopt.config.types.IdleEventNode) type;
				// An idle event node with a pillar config becomes a pillar event node from
				// toPillarEventNode, which does not read the idle settings; without one, an
				// InducedIdleEventNode is built.
				node = (INode) tmp.pillarNode().map(new EventPillarNodeCaster(ikvm.@internal.ClassLiteral<com.draravan.jopt.config.types.EventPillarNode>.Value)).map(new PillarEventNodeFactory(n, resources)).orElseGet(new InducedIdleEventNodeSupplier(tmp, n));
			}
			else
			{
				return Result.failure("Unknown Node type in Config: " + n);
			}

			// As for resources: all qualifications first, then the constraints, then the node's
			// remaining settings.
			return Result.sequence(n.qualifications().stream().map(new QualificationConverter())).flatMap(new NodeConstraintsBinder(n, node));
		}

		// Applies the settings every node type shares, and adds the converted qualifications and
		// constraints.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static INode completeNode(INode node, com.draravan.jopt.config.types.Node n, List qualifications, List constraints)
		{
			// These settings are applied to every node type after construction, so they replace
			// any value a type-specific factory set for the same field.
			node.setFirstNodeInRouteImportance(n.priorityFirst());
			node.setLastNodeInRouteImportance(n.priorityLast());
			node.setIsDutyHoursIncludesVisitDuration(n.isOpeningHoursIncludesDuration());
			node.setWaitOnEarlyArrivalFirstNode(n.isWaitOnEarlyArrivalFirstNode());
			node.setNodeColor(new NodeColor(n.nodeColor().colorCode(), n.nodeColor().colorId(), n.nodeColor().countValue()));
			// The minimal visit duration is set only when the config holds one.
			n.minVisitDuration().ifPresent(new NodeMinimalVisitDurationSetter(node));
			// An empty load list keeps the node's own load.
			if (!n.load().isEmpty())
			{
				// Load values are unboxed, in list order, into a double array.
				node.setLoad(n.load().stream().mapToDouble(new FifthDoubleUnboxer()).toArray());
			}
			// The remaining optional node settings are applied only when present; absent ones
			// leave the constructor values.
			n.offeredNode().ifPresent(new OfferedNodeApplier(node));
			n.loadDimension().ifPresent(new LoadDimensionApplier(node));
			n.lockdownTime().ifPresent(new LockdownTimeSetter(node));
			n.nodeDepot().ifPresent(new NodeDepotSetter(node));
			n.locationId().ifPresent(new NodeLocationIdSetter(node));
			n.constraintAliasId().ifPresent(new NodeConstraintAliasSetter(node));
			n.extraInfo().ifPresent(new NodeExtraInfoSetter(node));
			// Qualifications are added before constraints, both in list order.
			qualifications.forEach(new NodeQualificationAdder(node));
			constraints.forEach(new NodeConstraintAdder(node));
			return node;
		}

		// Applies the optional resource settings of the config, and adds the converted
		// qualifications and resource level constraints.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static IResource completeResource(IResource resource, com.draravan.jopt.config.types.Resource r, List qualifications, List constraints)
		{
			// Empty lists keep the resource's own capacities and loads.
			if (!r.capacity().isEmpty())
			{
				// The capacity values are unboxed into a double array, in list order.
				resource.setCapacity(r.capacity().stream().mapToDouble(new FirstDoubleUnboxer()).toArray());
			}
			if (!r.initialLoad().isEmpty())
			{
				// The initial load values are unboxed into a double array, in list order.
				resource.setInitialLoad(r.initialLoad().stream().mapToDouble(new SecondDoubleUnboxer()).toArray());
			}
			if (!r.minimalDegratedCapacity().isEmpty())
			{
				// The minimal degraded capacity values are unboxed into a double array, in list
				// order.
				resource.setMinimalDegratedCapacity(r.minimalDegratedCapacity().stream().mapToDouble(new ThirdDoubleUnboxer()).toArray());
			}
			if (!r.capacityDegradationPerStop().isEmpty())
			{
				// The capacity degradation per stop values are unboxed into a double array, in
				// list order.
				resource.setCapacityDegradationPerStop(r.capacityDegradationPerStop().stream().mapToDouble(new FourthDoubleUnboxer()).toArray());
			}
			// Each optional setting is applied only when present; absent ones leave the values the
			// resource got from its constructor.
			r.flexTime().ifPresent(new FlexTimeSetter(resource));
			r.postFlexTime().ifPresent(new PostFlexTimeSetter(resource, r));
			r.maxPillarAfterHoursTime().ifPresent(new PillarAfterHoursTimeSetter(resource));
			r.stayOutDefinition().ifPresent(new StayOutDefinitionApplier(resource));
			r.stayOutReturnTime().ifPresent(new StayOutReturnTimeSetter(resource));
			r.stayOutReturnDistance().ifPresent(new StayOutReturnDistanceSetter(resource));
			r.stayOutCycleDefinition().ifPresent(new StayOutCycleSetter(resource));
			r.alternateDestination().ifPresent(new AlternateDestinationSetter(resource));
			r.startReductionTimeDefinition().ifPresent(new StartReductionTimeResourceSetter(resource));
			r.startReductionTimePillarDefinition().ifPresent(new StartReductionTimePillarResourceSetter(resource));
			r.startReductionTimeIncludeDefinition().ifPresent(new StartReductionTimeIncludeResourceSetter(resource));
			r.maxDrivingDistanceFirstNode().ifPresent(new MaxDrivingDistanceFirstNodeSetter(resource));
			r.maxDrivingDistanceLastNode().ifPresent(new MaxDrivingDistanceLastNodeSetter(resource));
			r.maxDrivingTimeFirstNode().ifPresent(new MaxDrivingTimeFirstNodeSetter(resource));
			r.maxDrivingTimeLastNode().ifPresent(new MaxDrivingTimeLastNodeSetter(resource));
			r.resourceDepot().ifPresent(new ResourceDepotSetter(resource));
			r.averageCO2EmissionFactor().ifPresent(new Co2EmissionFactorSetter(resource));
			r.locationId().ifPresent(new ResourceLocationIdSetter(resource));
			r.constraintAliasId().ifPresent(new ResourceConstraintAliasSetter(resource));
			r.extraInfo().ifPresent(new ResourceExtraInfoSetter(resource));
			// Qualifications are added before the resource level constraints, both in list order.
			qualifications.forEach(new ResourceQualificationAdder(resource));
			constraints.forEach(new ResourceLevelConstraintAdder(resource));
			return resource;
		}

		// Returns a DOM qualification built according to the given qualification config.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toQualification(com.draravan.jopt.config.types.Qualification q)
		{
			IQualification iq;
			if (q.type() is com.draravan.jopt.config.types.TypeQualification)
			{
				// Type names are added in config order.
				TypeQualification tq = new TypeQualification();
				((com.draravan.jopt.config.types.TypeQualification) q.type()).typeNames().forEach(new TypeQualificationAdder(tq));
				iq = tq;
			}
			else if (q.type() is com.draravan.jopt.config.types.TypeWithExpertiseQualification)
			{
				TypeWithExpertiseQualification twq = new TypeWithExpertiseQualification();
				((com.draravan.jopt.config.types.TypeWithExpertiseQualification) q.type()).typesWithExpertise().forEach(new TypeWithExpertiseQualificationAdder(twq));
				iq = twq;
			}
			else if (q.type() is com.draravan.jopt.config.types.UKPostCodeQualification)
			{
				com.draravan.jopt.config.types.UKPostCodeQualification tmp = (com.draravan.jopt.config.types.UKPostCodeQualification) q.type();
				// The main code and each extra code are cast and copied into domain UK post codes;
				// a code of another zone type fails the cast.
				com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification upq = new com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification(toQualificationUKPostCode(castQualificationZoneCodeToUKPostCode(tmp.myCode())));
				tmp.myExtraCodes().stream().map(new ZoneCodeToUKPostCodeCaster()).map(new UKPostCodeConverter()).forEach(new UKPostCodeExtraCodeAdder(upq));
				iq = upq;
			}
			else if (q.type() is com.draravan.jopt.config.types.ZoneNumberQualification)
			{
				com.draravan.jopt.config.types.ZoneNumberQualification tmp = (com.draravan.jopt.config.types.ZoneNumberQualification) q.type();
				// The main code and each extra code are cast and copied into domain zone numbers;
				// a code of another zone type fails the cast.
				com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification znq = new com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification(toQualificationZoneNumber(castQualificationZoneCodeToZoneNumber(tmp.myCode())));
				tmp.myExtraCodes().stream().map(new ZoneNumberCaster()).map(new ZoneNumberConverter()).forEach(new ZoneNumberExtraCodeAdder(znq));
				iq = znq;
			}
			else
			{
				// An unknown qualification type returns a failure instead of throwing.
				return Result.failure("Unknown Qualification type in Config: " + q);
			}
			return Result.success(iq);
		}

		// Returns a DOM node level constraint build according to the given constraint config.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toIConstraint(com.draravan.jopt.config.types.Constraint c)
		{
			IConstraint ic;
			if (c.type() is com.draravan.jopt.config.types.BindingResourceConstraint)
			{
				// Each resource with its priority is added in config order.
				BindingResourceConstraint brc = new BindingResourceConstraint();
				((com.draravan.jopt.config.types.BindingResourceConstraint) c.type()).resources().forEach(new BindingResourceConstraintAdder(brc));
				ic = brc;
			}
			else if (c.type() is com.draravan.jopt.config.types.ExcludingResourceConstraint)
			{
				// Each excluded resource with its priority is added in config order.
				ExcludingResourceConstraint erc = new ExcludingResourceConstraint();
				((com.draravan.jopt.config.types.ExcludingResourceConstraint) c.type()).resources().forEach(new ExcludingResourceConstraintAdder(erc));
				ic = erc;
			}
			else if (c.type() is com.draravan.jopt.config.types.TypeWithExpertiseConstraint)
			{
				com.draravan.jopt.config.types.TypeWithExpertiseConstraint tmp = (com.draravan.jopt.config.types.TypeWithExpertiseConstraint) c.type();
				// The cost model goes into the constructor; each type with expertise is added with
				// its level and its min flag.
				TypeWithExpertiseConstraint twec = new TypeWithExpertiseConstraint(tmp.costModel());
				tmp.typesWithExpertise().forEach(new TypeWithExpertiseConstraintAdder(twec));
				ic = twec;
			}
			else if (c.type() is com.draravan.jopt.config.types.TypeConstraint)
			{
				// Type names are added in config order.
				TypeConstraint tc = new TypeConstraint();
				((com.draravan.jopt.config.types.TypeConstraint) c.type()).typeNames().forEach(new TypeConstraintAdder(tc));
				ic = tc;
			}
			else if (c.type() is com.draravan.jopt.config.types.ConnectedConstraint)
			{
				// Both parts are converted first; either failing fails the connected constraint.
				com.draravan.jopt.config.types.ConnectedConstraint tmp = (com.draravan.jopt.config.types.ConnectedConstraint) c.type();
				// Both inner constraints take their hard flag from their own configs; the
				// connected constraint's flag is set inside ConnectedConstraintFactory, so this
				// branch returns before the shared setIsHard below.
				return Result.map(toIConstraint(tmp.constraintOne()), toIConstraint(tmp.constraintTwo()), new ConnectedConstraintFactory(tmp.connectionType(), c.isHard()));
			}
			else
			{
				return Result.failure("Unknown Constraint type in Config: " + c);
			}
			// Shared by the four simple branches; an unknown type has already returned its
			// failure.
			ic.setIsHard(c.isHard());
			return Result.success(ic);
		}

		// Returns a DOM multi working hours constraint, or null for a constraint type that is no
		// multi constraint.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static IWorkingHoursMultiConstraint toMultiWorkingHoursLevelConstraint(com.draravan.jopt.config.types.Constraint c)
		{
			if (c.type() is com.draravan.jopt.config.types.NodeColorMultiRouteConstraint)
			{
				com.draravan.jopt.config.types.NodeColorMultiRouteConstraint tmp = (com.draravan.jopt.config.types.NodeColorMultiRouteConstraint) c.type();
				// Mirror pairs become Apache Commons pairs, in config order, and go into the
				// constructor; each relative node color capacity is then added as a
				// NodeColorLimit.
				MultiRouteColorConstraint mrcc = new MultiRouteColorConstraint((List) tmp.mirrorItem().pairs().stream().map(new StringIntegerPairConverter()).collect(Collectors.toList()));
				tmp.nodeColorCapacities().stream().map(new NodeColorCapacityItemConverter()).forEach(new NodeColorCapacityItemAdder(mrcc));
				return mrcc;
			}
			if (c.type() is com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint)
			{
				com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint tmp = (com.draravan.jopt.config.types.AbsoluteNodeColorMultiRouteConstraint) c.type();
				// The absolute variant uses the same pair conversion but adds NodeColorCounter
				// items, which carry both a minimum and a maximum usage.
				AbsoluteNodeColorMultiRouteConstraint2 ancmrc = new AbsoluteNodeColorMultiRouteConstraint2((List) tmp.mirrorItem().pairs().stream().map(new StringIntegerPairMapper()).collect(Collectors.toList()));
				tmp.absoluteNodeColorCapacities().stream().map(new AbsoluteNodeColorCapacityItemConverter()).forEach(new AbsoluteNodeColorCapacityItemAdder(ancmrc));
				return ancmrc;
			}
			// Any other constraint type returns null, which addMultiWorkingHoursConstraints
			// filters out.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addNodeColorCapacities(WorkingHours wh, List nodeColorCapacities)
		{
			// Each relative capacity becomes a NodeColorLimit and is added to the working hours in
			// list order.
			nodeColorCapacities.stream().map(new NodeColorCapacityItemConverter()).forEach(new NodeColorCapacityAdder(wh));
		}

		// Constraint types that are no working hours constraints convert to null and are skipped.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addWorkingHoursLevelConstraints(WorkingHours wh, List constraints)
		{
			// Surviving constraints are added in list order.
			constraints.stream().map(new WorkingHoursConstraintConverter()).filter(new NonNullPredicate()).forEach(new WorkingHoursLevelConstraintAdder(wh));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addMultiWorkingHoursConstraints(WorkingHours wh, List constraints)
		{
			// As with the level constraints, types that are not multi constraints convert to null
			// and are filtered out before anything is added.
			constraints.stream().map(new MultiWorkingHoursConstraintConverter()).filter(new NonNullPredicate()).forEach(new WorkingHoursConstraintAdder(wh));
		}

		// A qualification that fails to convert is left out instead of failing the working hours.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void addWorkingHoursQualifications(WorkingHours wh, List qualifications)
		{
			// Each qualification goes through toQualification, then to an Optional; only present
			// values are unwrapped and added, in list order.
			qualifications.stream().map(new QualificationConverter()).map(new ResultOptionConverter()).filter(new PresentOptionalPredicate()).map(new OptionalQualificationUnwrapper()).forEach(new WorkingHoursQualificationAdder(wh));
		}

		// Builds the route of the given resource and working hours from the route config; the
		// element ids are resolved in the setup cache.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static ILogicEntityRoute toLogicEntityRoute(com.draravan.jopt.config.types.Route r, IResource resource, Integer workingHoursIndex, SetupCache cache, List details)
		{
			// One lookup function resolves every element id of the route in the setup cache's
			// element map.
			OptimizationElementLookup lookup = new OptimizationElementLookup(cache.elementEntries);
			LogicEntityRoute route = new LogicEntityRoute();
			route.setRouteId(r.id());
			// The resource and the duty hour index found in toRoute together fix the working hours
			// that the route belongs to.
			route.setCurrentVisitingResource(resource, workingHoursIndex.intValue());
			route.setRouteStart((IOptimizationElement) lookup.apply(r.startElementId()));
			route.setRouteTermination((IOptimizationElement) lookup.apply(r.endElementId()));
			// The optimizable, non-optimizable and optional element lists each keep the order of
			// their config ids.
			route.setRouteOptimizableElements((List) r.optimizableElementIds().stream().map(lookup).collect(Collectors.toList()));
			route.setRouteNoneOptimizableElements((List) r.nonOptimizableElementIds().stream().map(lookup).collect(Collectors.toList()));
			route.setRouteOptionalOptimizableElements((List) r.optionalOptimizableElementIds().stream().map(lookup).collect(Collectors.toList()));
			// Pillar ids are resolved and then cast to IPillarNode with Class.cast, which throws
			// ClassCastException for an element that is not a pillar.
			route.setRoutePillars((List) r.pillarElementIds().stream().map(lookup).map(new PillarNodeCaster(ikvm.@internal.ClassLiteral<IPillarNode>.Value)).collect(Collectors.toList()));
			route.setIsLockedDown(r.isLockedDown());
			route.setIsInactive(r.isInactive());
			// The offset map is copied into a new HashMap, so later changes to the config map do
			// not reach the route.
			route.setEffectivePillarLatestArrivalOffsetMap(new HashMap(r.pillarLatestEffectiveArrivalOffsetMap()));
			route.setAdditionalRouteStartOffset(r.additionalRouteStartOffset());
			r.flags().forEach(new RouteFlagAdder(route));
			// Details are set after all other route settings, in the order of the converted detail
			// list.
			details.forEach(new RouteElementDetailSetter(route));
			return route;
		}

		// The entity holds the routes in the order of the solution.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static IEntity toEntityFromRoutes(List routes)
		{
			IEntity entity = new Entity();
			// Routes are added through EntityRouteAdder, one at a time.
			routes.forEach(new EntityRouteAdder(entity));
			return entity;
		}

		// Returns a DOM node relation built according to the given relation config, with its nodes
		// looked up by id in the given node map.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Result toNode2NodeRelation(com.draravan.jopt.config.types.NodeRelation nr, Map nodes)
		{
			AbstracNode2NodeRelation relation;
			com.draravan.jopt.config.types.NodeRelationType type = nr.type();
			if (type is com.draravan.jopt.config.types.TimeWindowNodeRelation)
			{
				com.draravan.jopt.config.types.TimeWindowNodeRelation tmp = (com.draravan.jopt.config.types.TimeWindowNodeRelation) type;
				// The time window relation keeps the minimum and maximum deviation; the two
				// juncture flags of the config are passed as the master and related flags.
				com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation twr = new com.draravan.jopt.member.unit.relation.node2node.tempus.RelativeTimeWindow2RelatedNodeRelation(tmp.minTimeDeviation(), tmp.maxTimeDeviation());
				twr.setTimeComparisonJuncture(tmp.timeComparisonJuncture().isMasterNodeWorkingStart(), tmp.timeComparisonJuncture().isRelatedNodeWorkingStart());
				relation = twr;
			}
			else if (type is com.draravan.jopt.config.types.SameVisitorNodeRelation)
			{
				// The same relation class serves both visitor relations; only the forced-visitor
				// setter differs from the next branch.
				com.draravan.jopt.member.unit.relation.node2node.visitor.RelativeVisitor2RelatedNodeRelation vr = new com.draravan.jopt.member.unit.relation.node2node.visitor.RelativeVisitor2RelatedNodeRelation();
				vr.setIsForcedSameVisitor();
				relation = vr;
			}
			else if (type is com.draravan.jopt.config.types.DifferentVisitorNodeRelation)
			{
				// Forced different visitor, in the same relation class as the branch above.
				com.draravan.jopt.member.unit.relation.node2node.visitor.RelativeVisitor2RelatedNodeRelation vr = new com.draravan.jopt.member.unit.relation.node2node.visitor.RelativeVisitor2RelatedNodeRelation();
				vr.setIsForcedDifferentVisitor();
				relation = vr;
			}
			else if (type is com.draravan.jopt.config.types.MultiTimeWindowNodeRelation)
			{
				com.draravan.jopt.config.types.MultiTimeWindowNodeRelation tmp = (com.draravan.jopt.config.types.MultiTimeWindowNodeRelation) type;
				// The multi-day relation sets its anchor details only when present, then its
				// same-visitor and overlap flags.
				Node2NodesMultiDayRelation mdr = new Node2NodesMultiDayRelation();
				tmp.anchorDetails().ifPresent(new MultiDayRelationAnchorSetter(mdr));
				mdr.setIsForcedSameVisitor(tmp.isNeedSameVisitor());
				mdr.setIsOverlapAllowed(tmp.isOverlapAllowed());
				relation = mdr;
			}
			else
			{
				return Result.failure("Unknown NodeRelation type in Config: " + nr);
			}
			// Nodes are looked up only after the type check, so an unknown type fails before any
			// lookup.
			relation.setMasterNode((INode) nodes.get(nr.masterNodeId()));
			// Related nodes keep the order of their ids in the config.
			relation.setRelatedNodes((List) nr.relatedNodeIds().stream().map(new NodeLookup(nodes)).collect(Collectors.toList()));
			relation.setRelationMode(nr.relationMode());
			return Result.success(relation);
		}

		// Fills the given optimization with everything converted from the config. Called once per
		// optimization by the consumer that toOptimization returns.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void fillOptimization(List nodes, Map nodeMap, Map resourceMap, List relations, List connectors, Optional entity, com.draravan.jopt.config.types.OptimizationConfig config, Consumer extension, IOptimization io)
		{
			// Resources go in config order, as the map does not keep it.
			config.resources().stream().map(new ResourceConfigIdSelector()).map(new OptimizationElementLookup(resourceMap)).forEach(new ResourceElementAdder(io));
			// Nodes are added after all resources, in the order they were converted.
			nodes.forEach(new NodeElementAdder(io));
			// Each relation is registered on its master node and on each related node.
			relations.forEach(new Node2NodeRelationRegistrar());
			// Without a connector of the optimization the items are cached on their from-elements,
			// where a connector created later finds them.
			INodeEdgeConnector connector = io.getNodeConnector();
			if (connector != null)
			{
				connectors.forEach(new NodeConnectionRegistrar(connector));
			}
			else
			{
				connectors.forEach(new NodeConnectorItemRegistrar());
			}
			// The initial entity is set only when the config held a solution.
			entity.ifPresent(new InitialEntitySetter(io));
			// Options, core build options, run ident and creator are each applied only when
			// present in the config.
			config.optimizationOptions().ifPresent(new OptimizationOptionsApplier(io));
			config.coreBuildOptions().ifPresent(new CoreBuildOptionsApplier(io));
			config.ident().ifPresent(new OptimizationRunIdentSetter(io));
			config.creator().ifPresent(new OptimizationCreatorSetter(io));
			// The extension goes last, so it sees the fully filled optimization.
			extension.accept(io);
		}

		/// <summary>
		/// Stream mapper used by toOptimization: each resource config goes through toIResource.
		/// </summary>
		private sealed class ResourceConverter : Function
		{
			public object apply(object value)
			{
				return toIResource((com.draravan.jopt.config.types.Resource) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// flatMap step of toOptimization: the converted resource list continues into
		/// toOptimizationElements together with the captured config and manifest.
		/// </summary>
		private sealed class OptimizationElementsMapper : Function
		{
			private readonly com.draravan.jopt.config.types.OptimizationConfig config;
			private readonly com.draravan.jopt.config.types.ext.IConfigExtensionManifest manifest;

			internal OptimizationElementsMapper(com.draravan.jopt.config.types.OptimizationConfig config, com.draravan.jopt.config.types.ext.IConfigExtensionManifest manifest)
			{
				this.config = config;
				this.manifest = manifest;
			}

			public object apply(object value)
			{
				return toOptimizationElements(config, manifest, (List) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Copies one map entry into the captured Properties; used by toProperties through
		/// Map.forEach.
		/// </summary>
		private sealed class PropertySetter : BiConsumer
		{
			private readonly Properties properties;

			internal PropertySetter(Properties properties)
			{
				this.properties = properties;
			}

			public void accept(object key, object value)
			{
				// Both the key and the value are cast to string, so an entry of any other type
				// fails here.
				properties.setProperty((string) key, (string) value);
			}

			public BiConsumer andThen(BiConsumer after)
			{
				return BiConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Narrows a geo node's pillar type with Class.cast, using the class passed in by toINode.
		/// </summary>
		private sealed class GeoPillarNodeCaster : Function
		{
			private readonly Class type;

			internal GeoPillarNodeCaster(Class type)
			{
				this.type = type;
			}

			public object apply(object value)
			{
				return (com.draravan.jopt.config.types.GeoPillarNode) type.cast((com.draravan.jopt.config.types.PillarType) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Builds a PillarTimeWindowGeoNode from the captured node config, position and resource
		/// map once toINode has the geo pillar config.
		/// </summary>
		private sealed class TimeWindowGeoNodeFactory : Function
		{
			private readonly com.draravan.jopt.config.types.Node nodeConfig;
			private readonly com.draravan.jopt.config.types.Position position;
			private readonly Map resources;

			internal TimeWindowGeoNodeFactory(com.draravan.jopt.config.types.Node nodeConfig, com.draravan.jopt.config.types.Position position, Map resources)
			{
				this.nodeConfig = nodeConfig;
				this.position = position;
				this.resources = resources;
			}

			public object apply(object value)
			{
				return toPillarTimeWindowGeoNode(nodeConfig, position, resources, (com.draravan.jopt.config.types.GeoPillarNode) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Narrows an event or idle event node's pillar type with Class.cast, using the class
		/// passed in by toINode.
		/// </summary>
		private sealed class EventPillarNodeCaster : Function
		{
			private readonly Class type;

			internal EventPillarNodeCaster(Class type)
			{
				this.type = type;
			}

			public object apply(object value)
			{
				return (com.draravan.jopt.config.types.EventPillarNode) type.cast((com.draravan.jopt.config.types.PillarType) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Builds a pillar event node for an idle event node that carries a pillar config.
		/// </summary>
		private sealed class PillarEventNodeFactory : Function
		{
			private readonly com.draravan.jopt.config.types.Node nodeConfig;
			private readonly Map resources;

			internal PillarEventNodeFactory(com.draravan.jopt.config.types.Node nodeConfig, Map resources)
			{
				this.nodeConfig = nodeConfig;
				this.resources = resources;
			}

			public object apply(object value)
			{
				return toPillarEventNode(nodeConfig, resources, (com.draravan.jopt.config.types.EventPillarNode) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Fallback for idle event nodes without a pillar config; orElseGet calls it only when the
		/// pillar Optional is empty.
		/// </summary>
		private sealed class InducedIdleEventNodeSupplier : Supplier
		{
			private readonly com.draravan.jopt.config.types.IdleEventNode idleConfig;
			private readonly com.draravan.jopt.config.types.Node nodeConfig;

			internal InducedIdleEventNodeSupplier(com.draravan.jopt.config.types.IdleEventNode idleConfig, com.draravan.jopt.config.types.Node nodeConfig)
			{
				this.idleConfig = idleConfig;
				this.nodeConfig = nodeConfig;
			}

			public object get()
			{
				return toInducedIdleEventNode(idleConfig, nodeConfig);
			}
		}

		/// <summary>
		/// Builds an extended pillar event node for an event node that carries a pillar config,
		/// keeping the event config for its partial exchange flag.
		/// </summary>
		private sealed class ExtendedEventNodeFactory : Function
		{
			private readonly com.draravan.jopt.config.types.Node nodeConfig;
			private readonly Map resources;
			private readonly com.draravan.jopt.config.types.EventNode eventConfig;

			internal ExtendedEventNodeFactory(com.draravan.jopt.config.types.Node nodeConfig, Map resources, com.draravan.jopt.config.types.EventNode eventConfig)
			{
				this.nodeConfig = nodeConfig;
				this.resources = resources;
				this.eventConfig = eventConfig;
			}

			public object apply(object value)
			{
				return toExtendedPillarEventNode(nodeConfig, resources, eventConfig, (com.draravan.jopt.config.types.EventPillarNode) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Fallback for event nodes without a pillar config; orElseGet calls it only when the
		/// pillar Optional is empty.
		/// </summary>
		private sealed class EventNodeSupplier : Supplier
		{
			private readonly com.draravan.jopt.config.types.Node nodeConfig;
			private readonly com.draravan.jopt.config.types.EventNode eventConfig;

			internal EventNodeSupplier(com.draravan.jopt.config.types.Node nodeConfig, com.draravan.jopt.config.types.EventNode eventConfig)
			{
				this.nodeConfig = nodeConfig;
				this.eventConfig = eventConfig;
			}

			public object get()
			{
				return toEventNode(nodeConfig, eventConfig);
			}
		}

		/// <summary>
		/// Stream mapper shared by resources, nodes and working hours: each qualification config
		/// goes through toQualification.
		/// </summary>
		private sealed class QualificationConverter : Function
		{
			public object apply(object value)
			{
				return toQualification((com.draravan.jopt.config.types.Qualification) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// flatMap step of toINode: the converted qualification list continues into
		/// applyNodeConstraints with the captured node and node config.
		/// </summary>
		private sealed class NodeConstraintsBinder : Function
		{
			private readonly com.draravan.jopt.config.types.Node nodeConfig;
			private readonly INode node;

			internal NodeConstraintsBinder(com.draravan.jopt.config.types.Node nodeConfig, INode node)
			{
				this.nodeConfig = nodeConfig;
				this.node = node;
			}

			public object apply(object value)
			{
				return applyNodeConstraints(nodeConfig, node, (List) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each configured resource with its priority to the captured binding constraint.
		/// </summary>
		private sealed class BindingResourceConstraintAdder : Consumer
		{
			private readonly BindingResourceConstraint constraint;

			internal BindingResourceConstraintAdder(BindingResourceConstraint constraint)
			{
				this.constraint = constraint;
			}

			public void accept(object value)
			{
				addBindingResource(constraint, (com.draravan.jopt.config.types.ResourceWithPriority) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each configured resource with its priority to the captured excluding constraint.
		/// </summary>
		private sealed class ExcludingResourceConstraintAdder : Consumer
		{
			private readonly ExcludingResourceConstraint constraint;

			internal ExcludingResourceConstraintAdder(ExcludingResourceConstraint constraint)
			{
				this.constraint = constraint;
			}

			public void accept(object value)
			{
				addExcludingResource(constraint, (com.draravan.jopt.config.types.ResourceWithPriority) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each configured type with expertise to the captured node constraint.
		/// </summary>
		private sealed class TypeWithExpertiseConstraintAdder : Consumer
		{
			private readonly TypeWithExpertiseConstraint constraint;

			internal TypeWithExpertiseConstraintAdder(TypeWithExpertiseConstraint constraint)
			{
				this.constraint = constraint;
			}

			public void accept(object value)
			{
				addTypeWithExpertiseToConstraint(constraint, (com.draravan.jopt.config.types.TypeWithExpertise) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each type name, cast to string, to the captured type constraint.
		/// </summary>
		private sealed class TypeConstraintAdder : Consumer
		{
			private readonly TypeConstraint constraint;

			internal TypeConstraintAdder(TypeConstraint constraint)
			{
				this.constraint = constraint;
			}

			public void accept(object value)
			{
				constraint.addType((string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// flatMap step of toIResource: the converted qualification list continues into
		/// applyResourceConstraints with the captured resource and resource config.
		/// </summary>
		private sealed class ResourceConstraintsBinder : Function
		{
			private readonly com.draravan.jopt.config.types.Resource resourceConfig;
			private readonly IResource resource;

			internal ResourceConstraintsBinder(com.draravan.jopt.config.types.Resource resourceConfig, IResource resource)
			{
				this.resourceConfig = resourceConfig;
				this.resource = resource;
			}

			public object apply(object value)
			{
				return applyResourceConstraints(resourceConfig, resource, (List) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each type name, cast to string, to the captured type qualification.
		/// </summary>
		private sealed class TypeQualificationAdder : Consumer
		{
			private readonly TypeQualification qualification;

			internal TypeQualificationAdder(TypeQualification qualification)
			{
				this.qualification = qualification;
			}

			public void accept(object value)
			{
				qualification.addType((string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each configured type with expertise to the captured qualification.
		/// </summary>
		private sealed class TypeWithExpertiseQualificationAdder : Consumer
		{
			private readonly TypeWithExpertiseQualification qualification;

			internal TypeWithExpertiseQualificationAdder(TypeWithExpertiseQualification qualification)
			{
				this.qualification = qualification;
			}

			public void accept(object value)
			{
				addTypeWithExpertiseToQualification(qualification, (com.draravan.jopt.config.types.TypeWithExpertise) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Qualification side: casts each extra zone code to the config UK post code type.
		/// </summary>
		private sealed class ZoneCodeToUKPostCodeCaster : Function
		{
			public object apply(object value)
			{
				return castQualificationZoneCodeToUKPostCode((com.draravan.jopt.config.types.ZoneCodeType) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Qualification side: copies a config UK post code into the domain post code.
		/// </summary>
		private sealed class UKPostCodeConverter : Function
		{
			public object apply(object value)
			{
				return toQualificationUKPostCode((com.draravan.jopt.config.types.UKPostCode) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each converted extra post code to the captured UK post code qualification.
		/// </summary>
		private sealed class UKPostCodeExtraCodeAdder : Consumer
		{
			private readonly com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification qualification;

			internal UKPostCodeExtraCodeAdder(com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeQualification qualification)
			{
				this.qualification = qualification;
			}

			public void accept(object value)
			{
				qualification.addExtraCode((com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Qualification side: casts each extra zone code to the config zone number type.
		/// </summary>
		private sealed class ZoneNumberCaster : Function
		{
			public object apply(object value)
			{
				return castQualificationZoneCodeToZoneNumber((com.draravan.jopt.config.types.ZoneCodeType) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Qualification side: copies a config zone number into the domain zone number.
		/// </summary>
		private sealed class ZoneNumberConverter : Function
		{
			public object apply(object value)
			{
				return toQualificationZoneNumber((com.draravan.jopt.config.types.ZoneNumber) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each converted extra zone number to the captured zone number qualification.
		/// </summary>
		private sealed class ZoneNumberExtraCodeAdder : Consumer
		{
			private readonly com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification qualification;

			internal ZoneNumberExtraCodeAdder(com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberQualification qualification)
			{
				this.qualification = qualification;
			}

			public void accept(object value)
			{
				qualification.addExtraCode((com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Constraint side: casts each zone code of a UK post code constraint to the config post
		/// code type.
		/// </summary>
		private sealed class UKPostCodeZoneCodeCaster : Function
		{
			public object apply(object value)
			{
				return castZoneCodeToUKPostCode((com.draravan.jopt.config.types.ZoneCodeType) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Constraint side: copies a config UK post code into the domain post code.
		/// </summary>
		private sealed class UKPostCodeCopier : Function
		{
			public object apply(object value)
			{
				return toUKPostCode((com.draravan.jopt.config.types.UKPostCode) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each converted post code to the captured UK post code constraint.
		/// </summary>
		private sealed class UKPostCodeZoneAdder : Consumer
		{
			private readonly com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint constraint;

			internal UKPostCodeZoneAdder(com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCodeConstraint constraint)
			{
				this.constraint = constraint;
			}

			public void accept(object value)
			{
				addUKPostCodeZone(constraint, (com.draravan.jopt.member.unit.condition.workinghour.zone.ukpostcode.UKPostCode) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Constraint side: casts each zone code of a zone number constraint to the config zone
		/// number type.
		/// </summary>
		private sealed class ZoneNumberTypeCaster : Function
		{
			public object apply(object value)
			{
				return castZoneCodeToZoneNumber((com.draravan.jopt.config.types.ZoneCodeType) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Constraint side: copies a config zone number into the domain zone number.
		/// </summary>
		private sealed class ZoneNumberCopier : Function
		{
			public object apply(object value)
			{
				return toZoneNumber((com.draravan.jopt.config.types.ZoneNumber) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each converted zone number to the captured zone number constraint.
		/// </summary>
		private sealed class ZoneNumberZoneAdder : Consumer
		{
			private readonly com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint constraint;

			internal ZoneNumberZoneAdder(com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumberConstraint constraint)
			{
				this.constraint = constraint;
			}

			public void accept(object value)
			{
				addZoneNumberZone(constraint, (com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber.ZoneNumber) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Converts relative node color capacities to NodeColorLimit, both for multi route color
		/// constraints and for working hours capacities.
		/// </summary>
		private sealed class NodeColorCapacityItemConverter : Function
		{
			public object apply(object value)
			{
				return toNodeColorCapacityItem((com.draravan.jopt.config.types.NodeColorCapacity) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Converts the mirror pairs of a NodeColorMultiRouteConstraint.
		/// </summary>
		private sealed class StringIntegerPairConverter : Function
		{
			public object apply(object value)
			{
				return toStringIntegerPair((com.draravan.jopt.config.types.StringIntegerPair) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each NodeColorLimit to the captured multi route color constraint.
		/// </summary>
		private sealed class NodeColorCapacityItemAdder : Consumer
		{
			private readonly MultiRouteColorConstraint constraint;

			internal NodeColorCapacityItemAdder(MultiRouteColorConstraint constraint)
			{
				this.constraint = constraint;
			}

			public void accept(object value)
			{
				constraint.AddRouteColor((NodeColorLimit) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Converts absolute node color capacities to NodeColorCounter items.
		/// </summary>
		private sealed class AbsoluteNodeColorCapacityItemConverter : Function
		{
			public object apply(object value)
			{
				return toAbsoluteNodeColorCapacityItem((com.draravan.jopt.config.types.AbsoluteNodeColorCapacity) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Converts the mirror pairs of an AbsoluteNodeColorMultiRouteConstraint.
		/// </summary>
		private sealed class StringIntegerPairMapper : Function
		{
			public object apply(object value)
			{
				return mapStringIntegerPair((com.draravan.jopt.config.types.StringIntegerPair) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each NodeColorCounter to the captured absolute multi route constraint.
		/// </summary>
		private sealed class AbsoluteNodeColorCapacityItemAdder : Consumer
		{
			private readonly AbsoluteNodeColorMultiRouteConstraint2 constraint;

			internal AbsoluteNodeColorCapacityItemAdder(AbsoluteNodeColorMultiRouteConstraint2 constraint)
			{
				this.constraint = constraint;
			}

			public void accept(object value)
			{
				constraint.AddColor((NodeColorCounter) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper for toOpeningHours: each opening hours config goes through
		/// convertOpeningHours.
		/// </summary>
		private sealed class OpeningHoursConverter : Function
		{
			public object apply(object value)
			{
				return convertOpeningHours((com.draravan.jopt.config.types.OpeningHours) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper for toWorkingHours: each working hours config goes through
		/// convertWorkingHours.
		/// </summary>
		private sealed class WorkingHoursConverter : Function
		{
			public object apply(object value)
			{
				return convertWorkingHours((com.draravan.jopt.config.types.WorkingHours) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper in toRoute: each detail config is converted against the captured setup
		/// cache.
		/// </summary>
		private sealed class RouteElementDetailConverter : Function
		{
			private readonly SetupCache cache;

			internal RouteElementDetailConverter(SetupCache cache)
			{
				this.cache = cache;
			}

			public object apply(object value)
			{
				return toRouteDetailItemWithCache(cache, (com.draravan.jopt.config.types.RouteElementDetail) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// First link of the curried route build: it receives the duty hour index and returns a
		/// RouteDetailsItemMapper that waits for the details.
		/// </summary>
		private sealed class RouteItemFactory : Function
		{
			private readonly com.draravan.jopt.config.types.Route routeConfig;
			private readonly IResource resource;
			private readonly SetupCache cache;

			internal RouteItemFactory(com.draravan.jopt.config.types.Route routeConfig, IResource resource, SetupCache cache)
			{
				this.routeConfig = routeConfig;
				this.resource = resource;
				this.cache = cache;
			}

			public object apply(object value)
			{
				return createRouteDetailsMapper(routeConfig, resource, cache, (Integer) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// map step of toRouteDetailItem: once the duty hour index is found, it builds the detail
		/// item for the captured config and element.
		/// </summary>
		private sealed class RouteElementDetailItemFactory : Function
		{
			private readonly com.draravan.jopt.config.types.RouteElementDetail detailConfig;
			private readonly IOptimizationElement element;

			internal RouteElementDetailItemFactory(com.draravan.jopt.config.types.RouteElementDetail detailConfig, IOptimizationElement element)
			{
				this.detailConfig = detailConfig;
				this.element = element;
			}

			public object apply(object value)
			{
				return toLogicRouteElementDetailItem(detailConfig, element, (Integer) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper in toEntity: each route config is converted against the captured setup
		/// cache.
		/// </summary>
		private sealed class RouteConverter : Function
		{
			private readonly SetupCache cache;

			internal RouteConverter(SetupCache cache)
			{
				this.cache = cache;
			}

			public object apply(object value)
			{
				return toRouteWithCache(cache, (com.draravan.jopt.config.types.Route) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// map step of toEntity: the list of converted routes becomes a new entity.
		/// </summary>
		private sealed class EntityFactory : Function
		{
			public object apply(object value)
			{
				return toEntityFromRoutes((List) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the anchor details on the captured multi-day relation when the config holds them.
		/// </summary>
		private sealed class MultiDayRelationAnchorSetter : Consumer
		{
			private readonly Node2NodesMultiDayRelation relation;

			internal MultiDayRelationAnchorSetter(Node2NodesMultiDayRelation relation)
			{
				this.relation = relation;
			}

			public void accept(object value)
			{
				relation.setAnchorDetails((List) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Resolves a related node id in the captured node map for toNode2NodeRelation.
		/// </summary>
		private sealed class NodeLookup : Function
		{
			private readonly Map nodes;

			internal NodeLookup(Map nodes)
			{
				this.nodes = nodes;
			}

			public object apply(object value)
			{
				return (INode) nodes.get((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each converted route to the captured entity.
		/// </summary>
		private sealed class EntityRouteAdder : Consumer
		{
			private readonly IEntity entity;

			internal EntityRouteAdder(IEntity entity)
			{
				this.entity = entity;
			}

			public void accept(object value)
			{
				entity.addRoute((ILogicEntityRoute) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Last link of the curried route build: with the details list it calls toLogicEntityRoute
		/// using the captured route config, resource, index and cache.
		/// </summary>
		private sealed class RouteDetailsItemMapper : Function
		{
			private readonly com.draravan.jopt.config.types.Route routeConfig;
			private readonly IResource resource;
			private readonly Integer workingHoursIndex;
			private readonly SetupCache cache;

			internal RouteDetailsItemMapper(com.draravan.jopt.config.types.Route routeConfig, IResource resource, Integer workingHoursIndex, SetupCache cache)
			{
				this.routeConfig = routeConfig;
				this.resource = resource;
				this.workingHoursIndex = workingHoursIndex;
				this.cache = cache;
			}

			public object apply(object value)
			{
				return toLogicEntityRoute(routeConfig, resource, workingHoursIndex, cache, (List) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Resolves an id in the captured map; used for route element ids and, in fillOptimization,
		/// for resources in config order.
		/// </summary>
		private sealed class OptimizationElementLookup : Function
		{
			private readonly Map elements;

			internal OptimizationElementLookup(Map elements)
			{
				this.elements = elements;
			}

			public object apply(object value)
			{
				return (IOptimizationElement) elements.get((string) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Narrows a resolved route pillar element with Class.cast to the class passed in by
		/// toLogicEntityRoute.
		/// </summary>
		private sealed class PillarNodeCaster : Function
		{
			private readonly Class type;

			internal PillarNodeCaster(Class type)
			{
				this.type = type;
			}

			public object apply(object value)
			{
				return (IPillarNode) type.cast((IOptimizationElement) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each route flag from the config to the captured route.
		/// </summary>
		private sealed class RouteFlagAdder : Consumer
		{
			private readonly ILogicEntityRoute route;

			internal RouteFlagAdder(ILogicEntityRoute route)
			{
				this.route = route;
			}

			public void accept(object value)
			{
				route.addFlag((LogicEntityRouteFlag) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets each converted detail item on the captured route.
		/// </summary>
		private sealed class RouteElementDetailSetter : Consumer
		{
			private readonly ILogicEntityRoute route;

			internal RouteElementDetailSetter(ILogicEntityRoute route)
			{
				this.route = route;
			}

			public void accept(object value)
			{
				setRouteElementDetail(route, (ILogicRouteElementDetailItem) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional stay-out cycle of a working hours config to the captured working
		/// hours.
		/// </summary>
		private sealed class StayOutCycleApplier : Consumer
		{
			private readonly WorkingHours workingHours;

			internal StayOutCycleApplier(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				applyLocalStayOutCycleDefinition(workingHours, (com.draravan.jopt.config.types.StayOutCycleDefinition) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional start reduction time of a working hours config.
		/// </summary>
		private sealed class StartReductionTimeApplier : Consumer
		{
			private readonly WorkingHours workingHours;

			internal StartReductionTimeApplier(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				applyLocalStartReductionTime(workingHours, (com.draravan.jopt.config.types.StartReductionTimeDefinition) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional pillar start reduction time of a working hours config.
		/// </summary>
		private sealed class StartReductionTimePillarApplier : Consumer
		{
			private readonly WorkingHours workingHours;

			internal StartReductionTimePillarApplier(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				applyLocalStartReductionTimePillar(workingHours, (com.draravan.jopt.config.types.StartReductionTimePillarDefinition) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional start reduction time include flag of a working hours config.
		/// </summary>
		private sealed class StartReductionTimeIncludeApplier : Consumer
		{
			private readonly WorkingHours workingHours;

			internal StartReductionTimeIncludeApplier(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				applyLocalStartReductionTimeInclude(workingHours, (com.draravan.jopt.config.types.StartReductionTimeIncludeDefinition) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional local flex time of a working hours config.
		/// </summary>
		private sealed class FlexTimeApplier : Consumer
		{
			private readonly WorkingHours workingHours;

			internal FlexTimeApplier(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				applyLocalFlexTime(workingHours, (java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional local post flex time; it keeps the working hours config because the
		/// only-on-overtime flag is read from it.
		/// </summary>
		private sealed class PostFlexTimeApplier : Consumer
		{
			private readonly WorkingHours workingHours;
			private readonly com.draravan.jopt.config.types.WorkingHours workingHoursConfig;

			internal PostFlexTimeApplier(WorkingHours workingHours, com.draravan.jopt.config.types.WorkingHours workingHoursConfig)
			{
				this.workingHours = workingHours;
				this.workingHoursConfig = workingHoursConfig;
			}

			public void accept(object value)
			{
				applyLocalPostFlexTime(workingHours, workingHoursConfig, (java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional local maximum pillar after-hours time.
		/// </summary>
		private sealed class PillarAfterHoursApplier : Consumer
		{
			private readonly WorkingHours workingHours;

			internal PillarAfterHoursApplier(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				applyLocalMaxPillarAfterHoursTime(workingHours, (java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional route start time hook.
		/// </summary>
		private sealed class StartTimeHookApplier : Consumer
		{
			private readonly WorkingHours workingHours;

			internal StartTimeHookApplier(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				applyStartTimeHook(workingHours, (java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds the optional list of relative node color capacities to the captured working hours.
		/// </summary>
		private sealed class NodeColorCapacityApplier : Consumer
		{
			private readonly WorkingHours workingHours;

			internal NodeColorCapacityApplier(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				addNodeColorCapacities(workingHours, (List) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds the optional list of working hours level constraints, where unknown types are
		/// skipped.
		/// </summary>
		private sealed class WorkingHoursConstraintApplier : Consumer
		{
			private readonly WorkingHours workingHours;

			internal WorkingHoursConstraintApplier(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				addWorkingHoursLevelConstraints(workingHours, (List) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds the optional list of multi working hours constraints, where unknown types are
		/// skipped.
		/// </summary>
		private sealed class MultiWorkingHoursConstraintApplier : Consumer
		{
			private readonly WorkingHours workingHours;

			internal MultiWorkingHoursConstraintApplier(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				addMultiWorkingHoursConstraints(workingHours, (List) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds the optional list of qualifications, where failed conversions are skipped.
		/// </summary>
		private sealed class QualificationApplier : Consumer
		{
			private readonly WorkingHours workingHours;

			internal QualificationApplier(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				addWorkingHoursQualifications(workingHours, (List) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Key function for the hook connection map: the item's to-element id.
		/// </summary>
		private sealed class ConnectorElementIdSelector : Function
		{
			public object apply(object value)
			{
				return ((ReducedNodeEdgeConnectorItem) value).toElementId();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Value function for the hook connection map: the item itself.
		/// </summary>
		private sealed class ReducedConnectorIdentity : Function
		{
			public object apply(object value)
			{
				return passConnectorItem((ReducedNodeEdgeConnectorItem) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Turns each qualification Result into an Optional for addWorkingHoursQualifications.
		/// </summary>
		private sealed class ResultOptionConverter : Function
		{
			public object apply(object value)
			{
				return toEntityOption((Result) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Keeps only present Optionals, so OptionalQualificationUnwrapper never calls get on an
		/// empty one.
		/// </summary>
		private sealed class PresentOptionalPredicate : Predicate
		{
			public bool test(object value)
			{
				return ((Optional) value).isPresent();
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Unwraps a present Optional to its qualification.
		/// </summary>
		private sealed class OptionalQualificationUnwrapper : Function
		{
			public object apply(object value)
			{
				return (IQualification) ((Optional) value).get();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each surviving qualification to the captured working hours.
		/// </summary>
		private sealed class WorkingHoursQualificationAdder : Consumer
		{
			private readonly WorkingHours workingHours;

			internal WorkingHoursQualificationAdder(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				workingHours.addQualification((IQualification) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper: each constraint config goes through toMultiWorkingHoursLevelConstraint,
		/// which can give null.
		/// </summary>
		private sealed class MultiWorkingHoursConstraintConverter : Function
		{
			public object apply(object value)
			{
				return toMultiWorkingHoursLevelConstraint((com.draravan.jopt.config.types.Constraint) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each non-null multi constraint to the captured working hours.
		/// </summary>
		private sealed class WorkingHoursConstraintAdder : Consumer
		{
			private readonly WorkingHours workingHours;

			internal WorkingHoursConstraintAdder(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				workingHours.addConstraint((IWorkingHoursMultiConstraint) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper: each constraint config goes through toWorkingHoursLevelConstraint, which
		/// can give null.
		/// </summary>
		private sealed class WorkingHoursConstraintConverter : Function
		{
			public object apply(object value)
			{
				return toWorkingHoursLevelConstraint((com.draravan.jopt.config.types.Constraint) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each non-null working hours level constraint to the captured working hours.
		/// </summary>
		private sealed class WorkingHoursLevelConstraintAdder : Consumer
		{
			private readonly WorkingHours workingHours;

			internal WorkingHoursLevelConstraintAdder(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				workingHours.addConstraint((IWorkingHoursLevelConstraint) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each NodeColorLimit to the captured working hours.
		/// </summary>
		private sealed class NodeColorCapacityAdder : Consumer
		{
			private readonly WorkingHours workingHours;

			internal NodeColorCapacityAdder(WorkingHours workingHours)
			{
				this.workingHours = workingHours;
			}

			public void accept(object value)
			{
				workingHours.addNodeColorCapacity((NodeColorLimit) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper for the service hours offsets of opening hours.
		/// </summary>
		private sealed class LongLongPairConverter : Function
		{
			public object apply(object value)
			{
				return toLongPair((com.draravan.jopt.config.types.LongLongPair) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper in applyResourceConstraints: each constraint config goes through
		/// toIResourceLevelConstraint.
		/// </summary>
		private sealed class ResourceLevelConstraintConverter : Function
		{
			public object apply(object value)
			{
				return toIResourceLevelConstraint((com.draravan.jopt.config.types.Constraint) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// map step of applyResourceConstraints: with the converted constraints it calls
		/// completeResource using the captured resource, config and qualifications.
		/// </summary>
		private sealed class ResourceConstraintsMapper : Function
		{
			private readonly IResource resource;
			private readonly com.draravan.jopt.config.types.Resource resourceConfig;
			private readonly List qualifications;

			internal ResourceConstraintsMapper(IResource resource, com.draravan.jopt.config.types.Resource resourceConfig, List qualifications)
			{
				this.resource = resource;
				this.resourceConfig = resourceConfig;
				this.qualifications = qualifications;
			}

			public object apply(object value)
			{
				return completeResource(resource, resourceConfig, qualifications, (List) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional stay-out definition to the captured resource.
		/// </summary>
		private sealed class StayOutDefinitionApplier : Consumer
		{
			private readonly IResource resource;

			internal StayOutDefinitionApplier(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				applyStayOutDefinition(resource, (com.draravan.jopt.config.types.StayOutDefinition) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional resource flex time.
		/// </summary>
		private sealed class FlexTimeSetter : Consumer
		{
			private readonly IResource resource;

			internal FlexTimeSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				((IBasicResource) resource).setFlexTime((java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional post flex time; it keeps the resource config for the
		/// only-on-overtime flag.
		/// </summary>
		private sealed class PostFlexTimeSetter : Consumer
		{
			private readonly IResource resource;
			private readonly com.draravan.jopt.config.types.Resource resourceConfig;

			internal PostFlexTimeSetter(IResource resource, com.draravan.jopt.config.types.Resource resourceConfig)
			{
				this.resource = resource;
				this.resourceConfig = resourceConfig;
			}

			public void accept(object value)
			{
				applyPostFlexTime(resource, resourceConfig, (java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional maximum pillar after-hours time of the resource.
		/// </summary>
		private sealed class PillarAfterHoursTimeSetter : Consumer
		{
			private readonly IResource resource;

			internal PillarAfterHoursTimeSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				resource.setMaxPillarAfterHoursTime((java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional stay-out return time, which also switches that policy on.
		/// </summary>
		private sealed class StayOutReturnTimeSetter : Consumer
		{
			private readonly IResource resource;

			internal StayOutReturnTimeSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				applyStayOutReturnTime(resource, (java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional stay-out return distance, which also switches that policy on.
		/// </summary>
		private sealed class StayOutReturnDistanceSetter : Consumer
		{
			private readonly IResource resource;

			internal StayOutReturnDistanceSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				applyStayOutReturnDistance(resource, (javax.measure.Quantity) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional resource-wide stay-out cycle.
		/// </summary>
		private sealed class StayOutCycleSetter : Consumer
		{
			private readonly IResource resource;

			internal StayOutCycleSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				applyStayOutCycleDefinition(resource, (com.draravan.jopt.config.types.StayOutCycleDefinition) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional alternate destination position.
		/// </summary>
		private sealed class AlternateDestinationSetter : Consumer
		{
			private readonly IResource resource;

			internal AlternateDestinationSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				applyAlternateDestination(resource, (com.draravan.jopt.config.types.Position) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Unboxer for the capacity values in completeResource.
		/// </summary>
		private sealed class FirstDoubleUnboxer : ToDoubleFunction
		{
			public double applyAsDouble(object value)
			{
				return unboxFirstDouble((Double) value);
			}
		}

		/// <summary>
		/// Unboxer for the initial load values in completeResource.
		/// </summary>
		private sealed class SecondDoubleUnboxer : ToDoubleFunction
		{
			public double applyAsDouble(object value)
			{
				return unboxSecondDouble((Double) value);
			}
		}

		/// <summary>
		/// Unboxer for the minimal degraded capacity values in completeResource.
		/// </summary>
		private sealed class ThirdDoubleUnboxer : ToDoubleFunction
		{
			public double applyAsDouble(object value)
			{
				return unboxThirdDouble((Double) value);
			}
		}

		/// <summary>
		/// Unboxer for the capacity degradation per stop values in completeResource.
		/// </summary>
		private sealed class FourthDoubleUnboxer : ToDoubleFunction
		{
			public double applyAsDouble(object value)
			{
				return unboxFourthDouble((Double) value);
			}
		}

		/// <summary>
		/// Adds each converted qualification to the captured resource.
		/// </summary>
		private sealed class ResourceQualificationAdder : Consumer
		{
			private readonly IResource resource;

			internal ResourceQualificationAdder(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				((IBasicResource) resource).addQualification((IQualification) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional resource-wide start reduction time.
		/// </summary>
		private sealed class StartReductionTimeResourceSetter : Consumer
		{
			private readonly IResource resource;

			internal StartReductionTimeResourceSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				applyStartReductionTime(resource, (com.draravan.jopt.config.types.StartReductionTimeDefinition) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional resource-wide pillar start reduction time.
		/// </summary>
		private sealed class StartReductionTimePillarResourceSetter : Consumer
		{
			private readonly IResource resource;

			internal StartReductionTimePillarResourceSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				applyStartReductionTimePillar(resource, (com.draravan.jopt.config.types.StartReductionTimePillarDefinition) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional resource-wide start reduction time include flag.
		/// </summary>
		private sealed class StartReductionTimeIncludeResourceSetter : Consumer
		{
			private readonly IResource resource;

			internal StartReductionTimeIncludeResourceSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				applyStartReductionTimeInclude(resource, (com.draravan.jopt.config.types.StartReductionTimeIncludeDefinition) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional maximum driving distance to the first node.
		/// </summary>
		private sealed class MaxDrivingDistanceFirstNodeSetter : Consumer
		{
			private readonly IResource resource;

			internal MaxDrivingDistanceFirstNodeSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				resource.setMaxDrivingDistanceFirstNode((javax.measure.Quantity) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional maximum driving distance from the last node.
		/// </summary>
		private sealed class MaxDrivingDistanceLastNodeSetter : Consumer
		{
			private readonly IResource resource;

			internal MaxDrivingDistanceLastNodeSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				resource.setMaxDrivingDistanceLastNode((javax.measure.Quantity) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional maximum driving time to the first node.
		/// </summary>
		private sealed class MaxDrivingTimeFirstNodeSetter : Consumer
		{
			private readonly IResource resource;

			internal MaxDrivingTimeFirstNodeSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				resource.setMaxDrivingTimeFirstNode((java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional maximum driving time from the last node.
		/// </summary>
		private sealed class MaxDrivingTimeLastNodeSetter : Consumer
		{
			private readonly IResource resource;

			internal MaxDrivingTimeLastNodeSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				resource.setMaxDrivingTimeLastNode((java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional resource depot, cast from the Optional's content.
		/// </summary>
		private sealed class ResourceDepotSetter : Consumer
		{
			private readonly IResource resource;

			internal ResourceDepotSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				resource.setResourceDepot((IResourceDepot) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Unboxes and sets the optional average CO2 emission factor.
		/// </summary>
		private sealed class Co2EmissionFactorSetter : Consumer
		{
			private readonly IResource resource;

			internal Co2EmissionFactorSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				resource.setAverageCO2EmissionFactor(((Double) value).doubleValue());
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each converted resource level constraint to the captured resource.
		/// </summary>
		private sealed class ResourceLevelConstraintAdder : Consumer
		{
			private readonly IResource resource;

			internal ResourceLevelConstraintAdder(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				resource.addConstraint((IResourceLevelConstraint) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional extra info; the resource is cast to IOptimizationElement to reach the
		/// setter.
		/// </summary>
		private sealed class ResourceExtraInfoSetter : Consumer
		{
			private readonly IResource resource;

			internal ResourceExtraInfoSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				((IOptimizationElement) resource).setExtraInfo((string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional location id through the resource's IOptimizationElement side.
		/// </summary>
		private sealed class ResourceLocationIdSetter : Consumer
		{
			private readonly IResource resource;

			internal ResourceLocationIdSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				((IOptimizationElement) resource).setLocationId((string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional constraint alias id through the resource's IOptimizationElement side.
		/// </summary>
		private sealed class ResourceConstraintAliasSetter : Consumer
		{
			private readonly IResource resource;

			internal ResourceConstraintAliasSetter(IResource resource)
			{
				this.resource = resource;
			}

			public void accept(object value)
			{
				((IOptimizationElement) resource).setConstraintAliasId((string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper in applyNodeConstraints: each constraint config goes through
		/// toIConstraint.
		/// </summary>
		private sealed class ConstraintConverter : Function
		{
			public object apply(object value)
			{
				return toIConstraint((com.draravan.jopt.config.types.Constraint) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// map step of applyNodeConstraints: with the converted constraints it calls completeNode
		/// using the captured node, config and qualifications.
		/// </summary>
		private sealed class NodeConstraintsMapper : Function
		{
			private readonly INode node;
			private readonly com.draravan.jopt.config.types.Node nodeConfig;
			private readonly List qualifications;

			internal NodeConstraintsMapper(INode node, com.draravan.jopt.config.types.Node nodeConfig, List qualifications)
			{
				this.node = node;
				this.nodeConfig = nodeConfig;
				this.qualifications = qualifications;
			}

			public object apply(object value)
			{
				return completeNode(node, nodeConfig, qualifications, (List) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional offered node settings to the captured node.
		/// </summary>
		private sealed class OfferedNodeApplier : Consumer
		{
			private readonly INode node;

			internal OfferedNodeApplier(INode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				applyOfferedNode(node, (com.draravan.jopt.config.types.OfferedNode) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Unboxer for the load values in completeNode.
		/// </summary>
		private sealed class FifthDoubleUnboxer : ToDoubleFunction
		{
			public double applyAsDouble(object value)
			{
				return unboxFifthDouble((Double) value);
			}
		}

		/// <summary>
		/// Applies the optional load dimension settings to the captured node.
		/// </summary>
		private sealed class LoadDimensionApplier : Consumer
		{
			private readonly INode node;

			internal LoadDimensionApplier(INode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				applyLoadDimension(node, (com.draravan.jopt.config.types.LoadDimension) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional lockdown time to the captured node.
		/// </summary>
		private sealed class LockdownTimeSetter : Consumer
		{
			private readonly INode node;

			internal LockdownTimeSetter(INode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				applyLockdownTime(node, (Long) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional node depot, cast from the Optional's content.
		/// </summary>
		private sealed class NodeDepotSetter : Consumer
		{
			private readonly INode node;

			internal NodeDepotSetter(INode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				node.setNodeDepot((INodeDepot) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each converted constraint to the captured node.
		/// </summary>
		private sealed class NodeConstraintAdder : Consumer
		{
			private readonly INode node;

			internal NodeConstraintAdder(INode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				node.addConstraint((IConstraint) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each converted qualification to the captured node.
		/// </summary>
		private sealed class NodeQualificationAdder : Consumer
		{
			private readonly INode node;

			internal NodeQualificationAdder(INode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				node.addQualification((IQualification) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional location id through the node's IOptimizationElement side.
		/// </summary>
		private sealed class NodeLocationIdSetter : Consumer
		{
			private readonly INode node;

			internal NodeLocationIdSetter(INode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				((IOptimizationElement) node).setLocationId((string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional constraint alias id through the node's IOptimizationElement side.
		/// </summary>
		private sealed class NodeConstraintAliasSetter : Consumer
		{
			private readonly INode node;

			internal NodeConstraintAliasSetter(INode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				((IOptimizationElement) node).setConstraintAliasId((string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class NodeReturnStartSetter : Consumer
		{
			private readonly INode node;

			internal NodeReturnStartSetter(INode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				node.setIsReturnStart((java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional extra info through the node's IOptimizationElement side.
		/// </summary>
		private sealed class NodeExtraInfoSetter : Consumer
		{
			private readonly INode node;

			internal NodeExtraInfoSetter(INode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				((IOptimizationElement) node).setExtraInfo((string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Resolves the attached resource id for pillar event nodes built by
		/// toExtendedPillarEventNode.
		/// </summary>
		private sealed class PillarEventResourceIdAttacher : Consumer
		{
			private readonly PillarEventNode node;
			private readonly Map resources;

			internal PillarEventResourceIdAttacher(PillarEventNode node, Map resources)
			{
				this.node = node;
				this.resources = resources;
			}

			public void accept(object value)
			{
				attachResourceToExtendedEventNode(node, resources, (string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Resolves the attached resource id for pillar event nodes built by toPillarEventNode.
		/// </summary>
		private sealed class PillarEventResourceAttacher : Consumer
		{
			private readonly PillarEventNode node;
			private readonly Map resources;

			internal PillarEventResourceAttacher(PillarEventNode node, Map resources)
			{
				this.node = node;
				this.resources = resources;
			}

			public void accept(object value)
			{
				attachResourceToPillarEventNode(node, resources, (string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Resolves the attached resource id for geo pillar nodes.
		/// </summary>
		private sealed class GeoNodeResourceAttacher : Consumer
		{
			private readonly PillarTimeWindowGeoNode node;
			private readonly Map resources;

			internal GeoNodeResourceAttacher(PillarTimeWindowGeoNode node, Map resources)
			{
				this.node = node;
				this.resources = resources;
			}

			public void accept(object value)
			{
				attachResourceToGeoNode(node, resources, (string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the optional connection-related late margin to the captured geo pillar node.
		/// </summary>
		private sealed class ConnectionRelatedLateMarginApplier : Consumer
		{
			private readonly PillarTimeWindowGeoNode node;

			internal ConnectionRelatedLateMarginApplier(PillarTimeWindowGeoNode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				applyConnectionRelatedLateMargin(node, (com.draravan.jopt.config.types.ConnectionRelatedLateMargin) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Key function for the resource map in toOptimizationElements: the converted resource's
		/// id.
		/// </summary>
		private sealed class ResourceIdSelector : Function
		{
			public object apply(object value)
			{
				return ((IOptimizationElement) (IResource) value).getId();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper in toOptimizationElements: each node config is converted against the
		/// captured resource map.
		/// </summary>
		private sealed class NodeResolver : Function
		{
			private readonly Map resources;

			internal NodeResolver(Map resources)
			{
				this.resources = resources;
			}

			public object apply(object value)
			{
				return toINodeWithResources(resources, (com.draravan.jopt.config.types.Node) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// flatMap step of toOptimizationElements: the converted node list continues into
		/// buildOptimization with the captured resource map, config and manifest.
		/// </summary>
		private sealed class OptimizationBuilder : Function
		{
			private readonly Map resources;
			private readonly com.draravan.jopt.config.types.OptimizationConfig config;
			private readonly com.draravan.jopt.config.types.ext.IConfigExtensionManifest manifest;

			internal OptimizationBuilder(Map resources, com.draravan.jopt.config.types.OptimizationConfig config, com.draravan.jopt.config.types.ext.IConfigExtensionManifest manifest)
			{
				this.resources = resources;
				this.config = config;
				this.manifest = manifest;
			}

			public object apply(object value)
			{
				return buildOptimization(resources, config, manifest, (List) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Key function for the node map in buildOptimization: the converted node's id.
		/// </summary>
		private sealed class NodeIdSelector : Function
		{
			public object apply(object value)
			{
				return ((IOptimizationElement) (INode) value).getId();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper in buildOptimization: each relation config is converted against the
		/// captured setup cache.
		/// </summary>
		private sealed class NodeRelationConverter : Function
		{
			private readonly SetupCache cache;

			internal NodeRelationConverter(SetupCache cache)
			{
				this.cache = cache;
			}

			public object apply(object value)
			{
				return toNode2NodeRelationWithCache(cache, (com.draravan.jopt.config.types.NodeRelation) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream mapper in buildOptimization: each element connection config is converted against
		/// the captured setup cache.
		/// </summary>
		private sealed class ElementConnectionConverter : Function
		{
			private readonly SetupCache cache;

			internal ElementConnectionConverter(SetupCache cache)
			{
				this.cache = cache;
			}

			public object apply(object value)
			{
				return toNodeConnectorItemWithCache(cache, (com.draravan.jopt.config.types.ElementConnection) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Mapper for the config's optional solution: the solution is converted into a Result of an
		/// Optional entity.
		/// </summary>
		private sealed class SolutionConverter : Function
		{
			private readonly SetupCache cache;

			internal SolutionConverter(SetupCache cache)
			{
				this.cache = cache;
			}

			public object apply(object value)
			{
				return toOptionalEntity(cache, (com.draravan.jopt.config.types.Solution) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Entry of the curried build in buildOptimization: it receives the converted relations and
		/// returns the function that waits for connectors.
		/// </summary>
		private sealed class OptimizationElementsBinder : Function
		{
			private readonly List nodes;
			private readonly Map nodeMap;
			private readonly Map resourceMap;
			private readonly com.draravan.jopt.config.types.OptimizationConfig config;

			internal OptimizationElementsBinder(List nodes, Map nodeMap, Map resourceMap, com.draravan.jopt.config.types.OptimizationConfig config)
			{
				this.nodes = nodes;
				this.nodeMap = nodeMap;
				this.resourceMap = resourceMap;
				this.config = config;
			}

			public object apply(object value)
			{
				return createElementConnectionsBinder(nodes, nodeMap, resourceMap, config, (List) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// It receives the converted connector items and returns the function that waits for the
		/// extension consumer.
		/// </summary>
		private sealed class ElementConnectionsBinder : Function
		{
			private readonly List nodes;
			private readonly Map nodeMap;
			private readonly Map resourceMap;
			private readonly List relations;
			private readonly com.draravan.jopt.config.types.OptimizationConfig config;

			internal ElementConnectionsBinder(List nodes, Map nodeMap, Map resourceMap, List relations, com.draravan.jopt.config.types.OptimizationConfig config)
			{
				this.nodes = nodes;
				this.nodeMap = nodeMap;
				this.resourceMap = resourceMap;
				this.relations = relations;
				this.config = config;
			}

			public object apply(object value)
			{
				return createOptimizationBuildBinder(nodes, nodeMap, resourceMap, relations, config, (List) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// It receives the manifest's extension consumer and returns the function that waits for
		/// the optional entity.
		/// </summary>
		private sealed class OptimizationBuildBinder : Function
		{
			private readonly List nodes;
			private readonly Map nodeMap;
			private readonly Map resourceMap;
			private readonly List relations;
			private readonly List connectors;
			private readonly com.draravan.jopt.config.types.OptimizationConfig config;

			internal OptimizationBuildBinder(List nodes, Map nodeMap, Map resourceMap, List relations, List connectors, com.draravan.jopt.config.types.OptimizationConfig config)
			{
				this.nodes = nodes;
				this.nodeMap = nodeMap;
				this.resourceMap = resourceMap;
				this.relations = relations;
				this.connectors = connectors;
				this.config = config;
			}

			public object apply(object value)
			{
				return createOptimizationCompletionBinder(nodes, nodeMap, resourceMap, relations, connectors, config, (Consumer) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// It receives the optional entity and returns the OptimizationFinalizer, which completes
		/// the build value.
		/// </summary>
		private sealed class OptimizationCompletionBinder : Function
		{
			private readonly List nodes;
			private readonly Map nodeMap;
			private readonly Map resourceMap;
			private readonly List relations;
			private readonly List connectors;
			private readonly com.draravan.jopt.config.types.OptimizationConfig config;
			private readonly Consumer extension;

			internal OptimizationCompletionBinder(List nodes, Map nodeMap, Map resourceMap, List relations, List connectors, com.draravan.jopt.config.types.OptimizationConfig config, Consumer extension)
			{
				this.nodes = nodes;
				this.nodeMap = nodeMap;
				this.resourceMap = resourceMap;
				this.relations = relations;
				this.connectors = connectors;
				this.config = config;
				this.extension = extension;
			}

			public object apply(object value)
			{
				return createOptimizationFinalizer(nodes, nodeMap, resourceMap, relations, connectors, config, extension, (Optional) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// The value of toOptimization's Result: each accept fills the given optimization through
		/// fillOptimization with everything captured.
		/// </summary>
		private sealed class OptimizationFinalizer : Consumer
		{
			private readonly List nodes;
			private readonly Map nodeMap;
			private readonly Map resourceMap;
			private readonly List relations;
			private readonly List connectors;
			private readonly Optional entity;
			private readonly com.draravan.jopt.config.types.OptimizationConfig config;
			private readonly Consumer extension;

			internal OptimizationFinalizer(List nodes, Map nodeMap, Map resourceMap, List relations, List connectors, Optional entity, com.draravan.jopt.config.types.OptimizationConfig config, Consumer extension)
			{
				this.nodes = nodes;
				this.nodeMap = nodeMap;
				this.resourceMap = resourceMap;
				this.relations = relations;
				this.connectors = connectors;
				this.entity = entity;
				this.config = config;
				this.extension = extension;
			}

			public void accept(object value)
			{
				fillOptimization(nodes, nodeMap, resourceMap, relations, connectors, entity, config, extension, (IOptimization) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class UnassignedNodePredicate : Predicate
		{
			public bool test(object value)
			{
				return ((INode) value).isUnassigned();
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Adds each converted node to the captured optimization.
		/// </summary>
		private sealed class NodeElementAdder : Consumer
		{
			private readonly IOptimization optimization;

			internal NodeElementAdder(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object value)
			{
				optimization.addElement((INode) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each converted resource to the captured optimization, in config order.
		/// </summary>
		private sealed class ResourceElementAdder : Consumer
		{
			private readonly IOptimization optimization;

			internal ResourceElementAdder(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object value)
			{
				optimization.addElement((IResource) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Registers each converted relation on its master node and related nodes.
		/// </summary>
		private sealed class Node2NodeRelationRegistrar : Consumer
		{
			public void accept(object value)
			{
				registerNode2NodeRelation((INode2NodeRelation) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Puts each connector item into the optimization's existing node connector.
		/// </summary>
		private sealed class NodeConnectionRegistrar : Consumer
		{
			private readonly INodeEdgeConnector connector;

			internal NodeConnectionRegistrar(INodeEdgeConnector connector)
			{
				this.connector = connector;
			}

			public void accept(object value)
			{
				connector.putNodeConnection((INodeConnectorItem) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stores each connector item on its from-element when the optimization has no node
		/// connector.
		/// </summary>
		private sealed class NodeConnectorItemRegistrar : Consumer
		{
			public void accept(object value)
			{
				registerNodeConnectorItem((INodeConnectorItem) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the converted entity as the optimization's initial entity.
		/// </summary>
		private sealed class InitialEntitySetter : Consumer
		{
			private readonly IOptimization optimization;

			internal InitialEntitySetter(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object value)
			{
				optimization.setInitialEntity((IEntity) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the config's optimization options to the captured optimization.
		/// </summary>
		private sealed class OptimizationOptionsApplier : Consumer
		{
			private readonly IOptimization optimization;

			internal OptimizationOptionsApplier(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object value)
			{
				invokeOptimizationOptions(optimization, (com.draravan.jopt.config.types.OptimizationOptions) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Applies the config's core build options to the captured optimization.
		/// </summary>
		private sealed class CoreBuildOptionsApplier : Consumer
		{
			private readonly IOptimization optimization;

			internal CoreBuildOptionsApplier(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object value)
			{
				invokeCoreBuildOptions(optimization, (com.draravan.jopt.config.types.CoreBuildOptions) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the config's run ident on the captured optimization.
		/// </summary>
		private sealed class OptimizationRunIdentSetter : Consumer
		{
			private readonly IOptimization optimization;

			internal OptimizationRunIdentSetter(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object value)
			{
				optimization.setOptimizationRunIdent((string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the config's creator on the captured optimization.
		/// </summary>
		private sealed class OptimizationCreatorSetter : Consumer
		{
			private readonly IOptimization optimization;

			internal OptimizationCreatorSetter(IOptimization optimization)
			{
				this.optimization = optimization;
			}

			public void accept(object value)
			{
				optimization.setOptimizationCreator((string) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds the captured relation to each related node of that relation.
		/// </summary>
		private sealed class Node2NodeRelationNodeAdder : Consumer
		{
			private readonly INode2NodeRelation relation;

			internal Node2NodeRelationNodeAdder(INode2NodeRelation relation)
			{
				this.relation = relation;
			}

			public void accept(object value)
			{
				addRelationToNode(relation, (INode) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Wraps a converted entity in an Optional for toOptionalEntity.
		/// </summary>
		private sealed class EntityOptionalWrapper : Function
		{
			public object apply(object value)
			{
				return Optional.of((IEntity) value);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sets the optional minimal visit duration on the captured node.
		/// </summary>
		private sealed class NodeMinimalVisitDurationSetter : Consumer
		{
			private readonly INode node;

			internal NodeMinimalVisitDurationSetter(INode node)
			{
				this.node = node;
			}

			public void accept(object value)
			{
				node.setMinimalVisitDuration((java.time.Duration) value);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Drops the nulls that the working hours constraint converters return for types they do
		/// not handle.
		/// </summary>
		private sealed class NonNullPredicate : Predicate
		{
			public bool test(object value)
			{
				return value != null;
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.@and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.@or(this, other);
			}
		}

		// Curried: takes the first converted constraint and returns the function taking the second.
		private sealed class ConnectedConstraintFactory : Function
		{
			private readonly com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType;
			private readonly bool isHard;
			/// <summary>
			/// Null until the first constraint arrives; whether it is null decides if apply returns
			/// another factory or the finished constraint.
			/// </summary>
			private readonly IConstraint first;

			/// <summary>
			/// Entry point for toIConstraint: it starts without a first constraint.
			/// </summary>
			internal ConnectedConstraintFactory(com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType, bool isHard) : this(connectionType, isHard, null)
			{
			}

			private ConnectedConstraintFactory(com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint.ConnectionType connectionType, bool isHard, IConstraint first)
			{
				this.connectionType = connectionType;
				this.isHard = isHard;
				this.first = first;
			}

			public object apply(object value)
			{
				if (first == null)
				{
					// A new factory is returned instead of changing this one, since every field is
					// readonly.
					return new ConnectedConstraintFactory(connectionType, isHard, (IConstraint) value);
				}
				// The held constraint goes first and the incoming value second, with the captured
				// connection type and hard flag.
				com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint cc = new com.draravan.jopt.member.unit.condition.connectedconstraint.ConnectedConstraint(first, (IConstraint) value, connectionType);
				cc.setIsHard(isHard);
				return cc;
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps each resource config to its id so that fillOptimization can add resources from the
		/// map in config order.
		/// </summary>
		private sealed class ResourceConfigIdSelector : Function
		{
			public object apply(object value)
			{
				return ((com.draravan.jopt.config.types.Resource) value).id();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}
	}

}
