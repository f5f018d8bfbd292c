/*
 * Turns one optimization's nodes and resources into several entities with pre-built routes, and
 * wraps each entity in a new optimization. CreateOptimizations asks the subclass for groups,
 * merges them, turns each merged pair of resource list and element list into an entity through
 * BuildEntity, and maps each entity to an optimization made by the injected spawn factory. The
 * virtual BuildEntityBy methods are alternative ways to deal a list of elements over a list of
 * resources. Each copies the elements into a queue, creates routes per resource and duty hour, and
 * pulls elements from that queue into those routes. Small private nested classes capture arguments
 * so that each step can be passed to Java forEach, IntStream and stream collectors.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.util.spawn.Grouping;

/// <summary>
/// Subclasses supply CreatePairedGroups and may override the virtual entity-building methods; the
/// spawn factory given to the constructor is used for every optimization this class creates.
/// </summary>
public abstract class EntitySpawner : java.lang.Object
{
	/// <summary>
	/// Called once per index of source by SampledElementAdder. It keeps every step-th index and
	/// reads at index + offset, clamped to the last element. Example: offset 1, step 2, source
	/// [a,b,c]: index 0 reads b; index 2 reads position 3, which is clamped to c; index 1 is
	/// skipped.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddSampledElement(int offset, int step, java.util.List target, java.util.List source, int index)
	{
		var position = index + offset;
		var dividend = index;
		var divisor = step;
		// A step of -1 selects every index.
		var flag = divisor == -1;
		int remainder;
		if (flag)
		{
			remainder = 0;
		}
		else
		{
			remainder = dividend % divisor;
		}
		var flag2 = remainder == 0;
		if (flag2)
		{
			// Positions past the end read the last element, so that element can land in more than
			// one route. source is never empty here, because the caller only iterates over its
			// indices.
			var obj = source.get((position >= source.size()) ? (source.size() - 1) : position);
			target.add(obj);
		}
	}

	/// <summary>
	/// Uses the same index selection as AddSampledElement, but casts the picked element to
	/// IOptimizationElement. After adding it to target, it also removes one equal element from the
	/// shared queue.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void MoveSampledElement(int offset, int step, java.util.List source, java.util.List target, java.util.concurrent.ConcurrentLinkedQueue queue, int index)
	{
		var position = index + offset;
		var dividend = index;
		var divisor = step;
		var flag = divisor == -1;
		int remainder;
		if (flag)
		{
			remainder = 0;
		}
		else
		{
			remainder = dividend % divisor;
		}
		var flag2 = remainder == 0;
		if (flag2)
		{
			var optimizationElement = (com.draravan.jopt.member.unit.IOptimizationElement)source.get((position >= source.size()) ? (source.size() - 1) : position);
			target.add(optimizationElement);
			// The elements in source were already polled from this queue by
			// AllocateResourceRoutes, so this removal only finds something when an equal element
			// is still queued.
			queue.remove(optimizationElement);
		}
	}

	/// <summary>
	/// Builds the route for one duty hour of a resource in the group strategy. The route starts and
	/// ends at the resource, visits it at dutyHourIndex, and takes the whole subgroup at position
	/// dutyHourIndex of groups. Every duty hour of a resource gets the same route id, which is the
	/// resource's index.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddGroupedRoute(
		int routeId,
		com.draravan.jopt.member.unit.resource.IResource resource,
		java.util.ArrayList groups,
		java.util.concurrent.ConcurrentLinkedQueue queue,
		com.draravan.jopt.member.bucket.entity.IEntity entity,
		int dutyHourIndex
	)
	{
		var logicEntityRoute = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
		logicEntityRoute.setRouteId(routeId);
		logicEntityRoute.setIsUnassessed(true);
		// The same duty-hour index also picks this route's subgroup below, so hour h and subgroup
		// h stay paired.
		logicEntityRoute.setCurrentVisitingResource(resource, dutyHourIndex);
		logicEntityRoute.setRouteStart(resource);
		logicEntityRoute.setRouteTermination(resource);
		var list = (java.util.List)groups.get(dutyHourIndex);
		logicEntityRoute.addAllToOptimizableElements(list);
		// Removing the placed elements from the shared queue leaves in it only the elements that
		// got no route.
		queue.removeAll(list);
		entity.addRoute(logicEntityRoute);
	}

	/// <summary>
	/// Builds one route for duty hour dutyHourIndex of a resource. Its id is routeIdBase plus the
	/// hour index, and its elements are every step-th entry of elements, shifted by the hour index.
	/// Example with [a,b,c,d] and step 2: hour 0 gets a and c, hour 1 gets b and d.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddResourceRangeRoute(int routeIdBase, com.draravan.jopt.member.unit.resource.IResource resource, java.util.List elements, int step, com.draravan.jopt.member.bucket.entity.IEntity entity, int dutyHourIndex)
	{
		var logicEntityRoute = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
		// Example: resource ordinal 2 and duty hour 1 give route id 3.
		logicEntityRoute.setRouteId(routeIdBase + dutyHourIndex);
		logicEntityRoute.setIsUnassessed(true);
		logicEntityRoute.setCurrentVisitingResource(resource, dutyHourIndex);
		logicEntityRoute.setRouteStart(resource);
		logicEntityRoute.setRouteTermination(resource);
		// A fresh list per route; SampledElementAdder appends to it in index order.
		var linkedList = new java.util.LinkedList();
		java.util.stream.IntStream.range(0, elements.size()).forEach(
			(java.util.function.IntConsumer)new SampledElementAdder(dutyHourIndex, step, linkedList, elements)
		);
		logicEntityRoute.addAllToOptimizableElements(linkedList);
		entity.addRoute(logicEntityRoute);
	}

	/// <summary>
	/// Uses the same route layout, id and sampling as AddResourceRangeRoute, but goes through
	/// SampledElementMover, which also removes an equal element from the queue for each element
	/// placed.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddResourceRoute(
		int routeIdBase,
		com.draravan.jopt.member.unit.resource.IResource resource,
		java.util.List elements,
		int step,
		java.util.concurrent.ConcurrentLinkedQueue queue,
		com.draravan.jopt.member.bucket.entity.IEntity entity,
		int dutyHourIndex
	)
	{
		var logicEntityRoute = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
		logicEntityRoute.setRouteId(routeIdBase + dutyHourIndex);
		logicEntityRoute.setIsUnassessed(true);
		logicEntityRoute.setCurrentVisitingResource(resource, dutyHourIndex);
		logicEntityRoute.setRouteStart(resource);
		logicEntityRoute.setRouteTermination(resource);
		var linkedList = new java.util.LinkedList();
		java.util.stream.IntStream.range(0, elements.size()).forEach(
			(java.util.function.IntConsumer)new SampledElementMover(dutyHourIndex, step, elements, linkedList, queue)
		);
		logicEntityRoute.addAllToOptimizableElements(linkedList);
		entity.addRoute(logicEntityRoute);
	}

	/// <summary>
	/// Fills in a default unassign manager, node connector and scheme only where the optimization
	/// has none, then initialises the scheme's assessor and calls create. The defaults must come
	/// first, because initAssessor receives the connector and unassign manager, and the scheme
	/// getter is dereferenced directly.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void PrepareOptimization(com.draravan.jopt.framework.body.IOptimization optimization)
	{
		if (optimization.getUnassignNodeManager() == null)
		{
			optimization.setUnassignNodeManager(new com.draravan.jopt.member.unit.unassign.NodeUnassigner(optimization));
		}

		if (optimization.getNodeConnector() == null)
		{
			optimization.setNodeConnector(
				new com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector(
					new com.draravan.jopt.member.unit.nodeedge.backupconnector.DefaultFlatEarthAverageSpeedBackupElementConnector(true)
				)
			);
		}

		if (optimization.getOptimizationScheme() == null)
		{
			optimization.setOptimizationScheme(new com.draravan.jopt.framework.body.scheme.DefaultOptimizationScheme(optimization));
		}

		// Runs on every call, even when all three parts were already present.
		optimization.getOptimizationScheme().initAssessor(optimization.getOptimizationSetup().getPropertyProvider(),
			optimization.getNodeConnector(), optimization.getUnassignNodeManager());
		optimization.getOptimizationScheme().create();
	}

	/// <summary>
	/// Casts each element to INode before adding it, so every element reaching BuildEntity must be
	/// a node or the cast fails.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddElement(com.draravan.jopt.framework.body.Optimization optimization, com.draravan.jopt.member.unit.IOptimizationElement element)
	{
		optimization.addElement((com.draravan.jopt.member.unit.node.INode)element);
	}

	/// <summary>
	/// Implemented by subclasses to split the node and resource sets into groups.
	/// CreateOptimizations passes the result to GroupMerger and treats every entry of the merged
	/// list as a Pair of resource list (left) and element list (right).
	/// </summary>
	internal abstract java.util.List CreatePairedGroups(
		com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider iPropertyProvider,
		com.draravan.jopt.assessment.costassessor.IEntityCostAssessor iEntityCostAssessor,
		java.util.Set set,
		java.util.Set set2
	);

	/// <summary>
	/// Polls without checking. RouteElementFiller calls it only as many times as the queue held
	/// elements, so each poll finds one.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddPolledElement(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, java.util.concurrent.ConcurrentLinkedQueue queue, int index)
	{
		route.addOptimizableElement((com.draravan.jopt.member.unit.IOptimizationElement)queue.poll());
	}

	/// <summary>
	/// Creates a route for one duty hour of a resource, without setting a route id. It fills the
	/// route with up to elementCount elements from the shared queue, in queue order. Filling stops
	/// quietly when the queue runs out, so later routes can be shorter or empty.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddQueueRoute(
		com.draravan.jopt.member.unit.resource.IResource resource,
		int elementCount,
		java.util.concurrent.ConcurrentLinkedQueue queue,
		com.draravan.jopt.member.bucket.entity.IEntity entity,
		int dutyHourIndex
	)
	{
		var logicEntityRoute = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
		logicEntityRoute.setIsUnassessed(true);
		logicEntityRoute.setCurrentVisitingResource(resource, dutyHourIndex);
		logicEntityRoute.setRouteStart(resource);
		logicEntityRoute.setRouteTermination(resource);
		java.util.stream.IntStream.range(0, elementCount).forEach(
			(java.util.function.IntConsumer)new QueueRouteFiller(queue, logicEntityRoute)
		);
		entity.addRoute(logicEntityRoute);
	}

	/// <summary>
	/// Wraps one entity in a new optimization. The factory creates the optimization first because
	/// the scheme is created from it. Every scheme made in one CreateOptimizations call receives
	/// the same cost assessor instance.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private com.draravan.jopt.framework.body.IOptimization CreateOptimization(com.draravan.jopt.util.spawn.enums.IOptimizationType optimizationType, com.draravan.jopt.util.spawn.enums.ISchemeType schemeType,
		com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.bucket.entity.IEntity initialEntity)
	{
		var optimization = SpawnFactory.CreateOptimization(optimizationType);
		optimization.setInitialEntity(initialEntity);
		var optimizationScheme = SpawnFactory.CreateScheme(schemeType, optimization);
		optimizationScheme.setCostAssessor(costAssessor);
		optimization.setOptimizationScheme(optimizationScheme);
		return optimization;
	}

	/// <summary>
	/// Handles resource resourceIndex in the group strategy. It takes group resourceIndex, deals
	/// its elements round-robin over the resource's duty hours, and builds one route per duty hour.
	/// Example: 5 elements and 2 duty hours give keys 0,1,0,1,0, so subgroups of 3 and 2.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddGroupRoutes(java.util.List resources, java.util.ArrayList groups, java.util.concurrent.ConcurrentLinkedQueue queue, com.draravan.jopt.member.bucket.entity.IEntity entity, int resourceIndex)
	{
		var resource = (com.draravan.jopt.member.unit.resource.IResource)resources.get(resourceIndex);
		var dutyHours = ((com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours();
		int size = dutyHours.size();
		var list = (java.util.List)((java.util.Map.Entry)groups.get(resourceIndex)).getValue();
		// A new counter for each resource, so the round-robin restarts at key 0 for every group.
		var counter = new java.util.concurrent.atomic.AtomicInteger();
		var groupByCollection = ((java.util.Map)((java.util.Collection)list).stream().collect(
			java.util.stream.Collectors.groupingBy(new GroupIndexMapper(counter, size))
		)).values();
		var arrayList = new java.util.ArrayList(groupByCollection);
		// groupingBy only creates keys that receive an element, so a group with fewer elements
		// than duty hours yields fewer subgroups. That resource then gets no routes, its subgroups
		// are printed as lost, and their elements stay in the queue.
		var flag = size != arrayList.size();
		if (flag)
		{
			java.lang.System.@out.println("lost: " + arrayList);
			return;
		}
		// Subgroup h goes to duty hour h by its position in arrayList.
		java.util.stream.IntStream.range(0, size).forEach(
			(java.util.function.IntConsumer)new GroupedRouteBuilder(resourceIndex, resource, arrayList, queue, entity)
		);
	}

	/// <summary>
	/// Builds an entity for one pair. A fresh Optimization receives the resources and elements and
	/// gets its defaults through PrepareOptimization. Its setup's entity arranger then creates the
	/// entity from the optimization's property provider, cost assessor and unassign manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual com.draravan.jopt.member.bucket.entity.IEntity BuildEntity(java.util.List resourceList, java.util.List optimizableElementList)
	{
		var optimization = new com.draravan.jopt.framework.body.Optimization();
		optimization.addResources(resourceList);
		optimizableElementList.forEach(
			(java.util.function.Consumer)new ElementAdder(optimization)
		);
		PrepareOptimization(optimization);
		var entityArranger = optimization.getOptimizationSetup().getEntityArranger();
		optimization.getOptimizationScheme().create();
		var entity = entityArranger.createEntity(optimization.getPropertyProvider(),
			optimization.getOptimizationScheme().getCostAssessor(), optimization.getUnassignNodeManager(), optimization);
		return entity;
	}

	/// <summary>
	/// Moves the queue head into target. AllocateResourceRoutes caps the calls at the queue size,
	/// so poll finds an element each time.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddPolledItem(java.util.List target, java.util.concurrent.ConcurrentLinkedQueue queue, int index)
	{
		target.add(queue.poll());
	}

	/// <summary>
	/// Per-resource step of BuildEntityWithFallback. A resource is skipped entirely when fewer
	/// elements remain than it has duty hours; otherwise it gets one route per duty hour, each
	/// filled with up to elementCount elements. Example: 3 duty hours and 2 queued elements skip
	/// the resource.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddResourceQueueRoutes(
		java.util.List resources,
		java.util.concurrent.ConcurrentLinkedQueue queue,
		int elementCount,
		com.draravan.jopt.member.bucket.entity.IEntity entity,
		int resourceIndex
	)
	{
		var resource = (com.draravan.jopt.member.unit.resource.IResource)resources.get(resourceIndex);
		var dutyHours = ((com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours();
		int size = dutyHours.size();
		if (queue.size() < size)
		{
			return;
		}
		java.util.stream.IntStream.range(0, size).forEach(
			(java.util.function.IntConsumer)new ResourceQueueRouteBuilder(resource, elementCount, queue, entity)
		);
	}

	/// <summary>
	/// Body of PairCollector: the pair's left side is the resource list and its right side the
	/// element list. The built entity is appended to the caller's list in pair order.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void CollectEntity(java.util.List applicableOptimizations, org.apache.commons.lang3.tuple.Pair resourceElementPair)
	{
		var list = (java.util.List)resourceElementPair.getLeft();
		var optimizableElementList = (java.util.List)resourceElementPair.getRight();
		var entity = BuildEntity(list, optimizableElementList);
		applicableOptimizations.add(entity);
	}

	/// <summary>
	/// The empty check lets a route ask for more elements than remain without adding a null
	/// element.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddPolledElementIfAny(java.util.concurrent.ConcurrentLinkedQueue queue, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, int index)
	{
		var isEmpty = queue.isEmpty();
		if (isEmpty)
		{
			return;
		}
		route.addOptimizableElement((com.draravan.jopt.member.unit.IOptimizationElement)queue.poll());
	}

	/// <summary>
	/// Group key for the duty-hour split in AddGroupRoutes. The n-th element seen gets n modulo the
	/// duty-hour count, so the element itself does not affect its key. A count of -1 maps every
	/// element to key 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static java.lang.Integer GetGroupIndex(java.util.concurrent.atomic.AtomicInteger atomicIdx, int numResources, com.draravan.jopt.member.unit.IOptimizationElement e)
	{
		var andIncrement = atomicIdx.getAndIncrement();
		var num = numResources;
		var flag = numResources == -1;
		int value;
		if (flag)
		{
			value = 0;
		}
		else
		{
			value = andIncrement % num;
		}

		return java.lang.Integer.valueOf(value);
	}

	/// <summary>
	/// Per-resource step of BuildEntityByAtomicIndex. The counter gives the resource's ordinal,
	/// used as the route id base. The resource takes up to numResources elements from the queue
	/// head and splits them over its duty hours. Example: 6 elements and 3 duty hours give hour 0
	/// positions 0 and 3, hour 1 positions 1 and 4, and hour 2 positions 2 and 5.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AllocateResourceRoutes(
		java.util.concurrent.atomic.AtomicInteger atomicIndex,
		int numResources,
		java.util.concurrent.ConcurrentLinkedQueue availableElements,
		com.draravan.jopt.member.bucket.entity.IEntity ie,
		com.draravan.jopt.member.unit.resource.IResource r
	)
	{
		var andIncrement = atomicIndex.getAndIncrement();
		// Takes no more than remain, so the last resources can receive fewer elements or none;
		// their duty-hour routes are still created, then empty.
		var num = numResources < availableElements.size() ? numResources : availableElements.size();
		var linkedList = new java.util.LinkedList();
		java.util.stream.IntStream.range(0, num).forEach(
			(java.util.function.IntConsumer)new QueueItemAdder(linkedList, availableElements)
		);
		var dutyHours = r.getDutyHours();
		int size = dutyHours.size();
		java.util.stream.IntStream.range(0, size).forEach(
			(java.util.function.IntConsumer)new ResourceRouteBuilder(andIncrement, r, linkedList, size, availableElements, ie)
		);
	}

	/// <summary>
	/// Polls without checking. RouteQueueFiller calls it once for each element the queue held when
	/// its loop started.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AppendPolledElement(
		com.draravan.jopt.member.bucket.route.ILogicEntityRoute route,
		java.util.concurrent.ConcurrentLinkedQueue queue,
		int index
	)
	{
		route.addOptimizableElement((com.draravan.jopt.member.unit.IOptimizationElement)queue.poll());
	}

	/// <summary>
	/// Same as AddQueueRoute: a route on res for one duty hour, with no id, filled with up to
	/// elementCount queued elements. BuildEntityByChunks reaches it through AddChunkRoutes.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CreateQueueRoute(
		com.draravan.jopt.member.unit.resource.IResource res,
		int elementCount,
		java.util.concurrent.ConcurrentLinkedQueue queue,
		com.draravan.jopt.member.bucket.entity.IEntity e,
		int dutyHourIndex
	)
	{
		var logicEntityRoute = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
		logicEntityRoute.setIsUnassessed(true);
		logicEntityRoute.setCurrentVisitingResource(res, dutyHourIndex);
		logicEntityRoute.setRouteStart(res);
		logicEntityRoute.setRouteTermination(res);
		java.util.stream.IntStream.range(0, elementCount).forEach(
			(java.util.function.IntConsumer)new QueueRouteElementFiller(queue, logicEntityRoute)
		);
		e.addRoute(logicEntityRoute);
	}

	/// <summary>
	/// Moves the queue head into res. DistributeResourceRoutes caps the calls at the queue size.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void CollectPolledItem(
		java.util.List res,
		java.util.concurrent.ConcurrentLinkedQueue opt,
		int index
	)
	{
		res.add(opt.poll());
	}

	/// <summary>
	/// Per-resource step of BuildEntityByChunks. It uses the same skip rule as
	/// AddResourceQueueRoutes: a resource with more duty hours than queued elements gets no routes.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void AddChunkRoutes(
		java.util.List formerAssignedResources,
		java.util.concurrent.ConcurrentLinkedQueue availableElements,
		int elementCount,
		com.draravan.jopt.member.bucket.entity.IEntity entity,
		int resourceIndex
	)
	{
		var resource = (com.draravan.jopt.member.unit.resource.IResource)formerAssignedResources.get(resourceIndex);
		var dutyHours = ((com.draravan.jopt.member.unit.IOptimizationElement)resource).getDutyHours();
		int size = dutyHours.size();
		var flag = availableElements.size() < size;
		if (flag)
		{
			return;
		}

		java.util.stream.IntStream.range(0, size).forEach(
			(java.util.function.IntConsumer)new QueueRouteBuilder(resource, elementCount, availableElements, entity)
		);
	}

	/// <summary>
	/// Stops adding once the queue is empty, so a chunk larger than what remains leaves the route
	/// short.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void FillRouteFromQueue(
		java.util.concurrent.ConcurrentLinkedQueue queue,
		com.draravan.jopt.member.bucket.route.ILogicEntityRoute route,
		int index
	)
	{
		var flag = queue.isEmpty();
		if (flag)
		{
			return;
		}
		route.addOptimizableElement((com.draravan.jopt.member.unit.IOptimizationElement)queue.poll());
	}

	/// <summary>
	/// Round-robin key for BuildEntityByGroupKey: the n-th element in l2's order gets n modulo the
	/// group count. Example: 7 elements and 3 groups give keys 0,1,2,0,1,2,0, so groups of 3, 2 and
	/// 2.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static java.lang.Integer GetGroupKey(java.util.concurrent.atomic.AtomicInteger ai, int numResources, com.draravan.jopt.member.unit.IOptimizationElement e)
	{
		var andIncrement = ai.getAndIncrement();
		var num = numResources;
		var flag = numResources == -1;
		int value;
		if (flag)
		{
			value = 0;
		}
		else
		{
			value = andIncrement % num;
		}

		return java.lang.Integer.valueOf(value);
	}

	/// <summary>
	/// Per-resource step of BuildEntityByResourceIndex. It works like AllocateResourceRoutes,
	/// except that its routes use AddResourceRangeRoute, which does not touch the queue after the
	/// share is polled.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void DistributeResourceRoutes(
		java.util.concurrent.atomic.AtomicInteger atomicIndex,
		int numResources,
		java.util.concurrent.ConcurrentLinkedQueue availableElements,
		com.draravan.jopt.member.bucket.entity.IEntity ie,
		com.draravan.jopt.member.unit.resource.IResource r
	)
	{
		// getAndIncrement returns the value before incrementing, so the first resource visited
		// gets base 0.
		var andIncrement = atomicIndex.getAndIncrement();
		var num = numResources < availableElements.size() ? numResources : availableElements.size();
		var linkedList = new java.util.LinkedList();
		java.util.stream.IntStream.range(0, num).forEach(
			(java.util.function.IntConsumer)new QueueItemCollector(linkedList, availableElements)
		);
		var dutyHours = r.getDutyHours();
		int size = dutyHours.size();
		java.util.stream.IntStream.range(0, size).forEach(
			(java.util.function.IntConsumer)new ResourceRangeRouteBuilder(andIncrement, r, linkedList, size, ie)
		);
	}

	/// <summary>
	/// Every later call to CreateOptimization uses this factory.
	/// </summary>
	public EntitySpawner(com.draravan.jopt.util.spawn.ISpawnFactory spawnFactory)
	{
		SpawnFactory = spawnFactory;
	}

	/// <summary>
	/// Returns one new optimization per merged group. The entity arranger supplies the node and
	/// resource sets, and the subclass groups them. GroupMerger then merges the groups, BuildEntity
	/// turns each resulting pair into an entity, and CreateOptimization wraps each entity with the
	/// requested optimization and scheme types.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual java.util.List CreateOptimizations(
		com.draravan.jopt.framework.body.IOptimization optimization,
		com.draravan.jopt.util.spawn.enums.IOptimizationType optimizationType,
		com.draravan.jopt.util.spawn.enums.ISchemeType schemeType
	)
	{
		var entityArranger = optimization.getOptimizationSetup().getEntityArranger();
		// The assessor built next is shared by the grouping step and by every optimization
		// returned. It gets a fresh node connector and unassigner instead of the ones held by
		// optimization.
		com.draravan.jopt.assessment.costassessor.EntityCostAssessor.InitializeClassState();
		var entityCostAssessor = new com.draravan.jopt.assessment.costassessor.EntityCostAssessor(optimization.getPropertyProvider(),
			new com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector(),
			new com.draravan.jopt.member.unit.unassign.NodeUnassigner());

		var hashSet = entityArranger.getNodesSet();
		var nodes = hashSet;
		var hashSet2 = entityArranger.getResourcesSet();
		var resources = hashSet2;
		var list = this.CreatePairedGroups(optimization.getPropertyProvider(), entityCostAssessor, nodes, resources);
		// The merged list replaces the subclass result; each of its entries must be a Pair for
		// PairCollector.
		list = new GroupMerger(6).MergeGroups(list);
		var list2 = new java.util.LinkedList();
		// Entities are built in list order into list2, and the sequential stream below keeps that
		// order in the returned list.
		list.forEach(new PairCollector(this, list2));
		return (java.util.List)((java.util.Collection)list2).stream().map(
			new OptimizationMapper(this, optimizationType, schemeType, entityCostAssessor)
		).collect(
			java.util.stream.Collectors.toList()
		);
	}

	/// <summary>
	/// Deals elements in chunks. The chunk size is elements divided by resources when that is at
	/// least 5, otherwise 10. Example: 23 elements and 4 resources give 5; 12 elements and 4
	/// resources give 3, so 10 is used. Each resource with enough queued elements gets one route
	/// per duty hour, each taking the next chunk from the queue.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual com.draravan.jopt.member.bucket.entity.IEntity BuildEntityByChunks(java.util.List l1, java.util.List l2)
	{
		var concurrentLinkedQueue = new java.util.concurrent.ConcurrentLinkedQueue(l2);
		int size = concurrentLinkedQueue.size();
		var size2 = l1.size();
		var flag = size2 == -1;
		int value;
		if (flag)
		{
			value = -size;
		}
		else
		{
			value = size / size2;
		}

		var num = value;
		var ic = (num >= 5) ? num : 10;
		var entity = new com.draravan.jopt.member.bucket.entity.Entity();
		java.util.stream.IntStream.range(0, l1.size()).forEach(
			(java.util.function.IntConsumer)new ChunkRouteBuilder(l1, concurrentLinkedQueue, ic, entity)
		);
		// Leftovers after all resources go to the first route, so no element is dropped as long as
		// any route exists.
		var flag2 = concurrentLinkedQueue.size() > 0 && entity.getRoutes().size() != 0;
		if (flag2)
		{
			var getRouteResult = entity.getRoute(0);
			// The range is fixed at the queue size when the loop starts and nothing else polls
			// meanwhile, so each poll returns an element and the queue ends empty.
			java.util.stream.IntStream.range(0, concurrentLinkedQueue.size()).forEach(
				(java.util.function.IntConsumer)new RouteQueueFiller(getRouteResult, concurrentLinkedQueue)
			);
		}
		// Elements remain here only when no route was created, for example when every resource has
		// more duty hours than there are elements. They are printed and not placed.
		var flag3 = concurrentLinkedQueue.size() > 0;
		if (flag3)
		{
			java.lang.System.@out.println("lost: " + concurrentLinkedQueue);
		}

		return entity;
	}

	/// <summary>
	/// Follows the same chunk size, route building and leftover handling as BuildEntityByChunks,
	/// through AddResourceQueueRoutes, AddQueueRoute and AddPolledElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual com.draravan.jopt.member.bucket.entity.IEntity BuildEntityWithFallback(java.util.List l1, java.util.List l2)
	{
		var concurrentLinkedQueue = new java.util.concurrent.ConcurrentLinkedQueue(l2);
		int size = concurrentLinkedQueue.size();
		var size2 = l1.size();
		var flag = size2 == -1;
		int value;
		if (flag)
		{
			value = -size;
		}
		else
		{
			value = size / size2;
		}

		var num = value;
		// Example: 40 elements and 8 resources give chunks of 5. 9 elements and 3 resources give
		// 3, which is below 5, so chunks of 10 are used.
		var ic = (num >= 5) ? num : 10;
		var entity = new com.draravan.jopt.member.bucket.entity.Entity();
		java.util.stream.IntStream.range(0, l1.size()).forEach(
			(java.util.function.IntConsumer)new EntityRouteBuilder(l1, concurrentLinkedQueue, ic, entity)
		);
		var flag2 = concurrentLinkedQueue.size() > 0 && entity.getRoutes().size() != 0;
		if (flag2)
		{
			var getRouteResult = entity.getRoute(0);
			java.util.stream.IntStream.range(0, concurrentLinkedQueue.size()).forEach(
				(java.util.function.IntConsumer)new RouteElementFiller(getRouteResult, concurrentLinkedQueue)
			);
		}
		var flag3 = concurrentLinkedQueue.size() > 0;
		if (flag3)
		{
			java.lang.System.@out.println("lost: " + concurrentLinkedQueue);
		}

		return entity;
	}

	/// <summary>
	/// Gives each resource, in list order, the next share of elements from the queue, and splits
	/// that share across its duty hours. The share is elements divided by resources, or all
	/// elements when that quotient is 0. Example: 10 elements and 4 resources give 2 each, leaving
	/// 2 queued elements that no route receives. 3 elements and 4 resources give the first resource
	/// all 3.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual com.draravan.jopt.member.bucket.entity.IEntity BuildEntityByResourceIndex(java.util.List l1, java.util.List l2)
	{
		var concurrentLinkedQueue = new java.util.concurrent.ConcurrentLinkedQueue(l2);
		int size = concurrentLinkedQueue.size();
		var size2 = l1.size();
		var flag = size2 == -1;
		int value;
		if (flag)
		{
			value = -size;
		}
		else
		{
			value = size / size2;
		}

		var num = value;
		var x = (num != 0) ? num : concurrentLinkedQueue.size();
		// Shared counter that numbers the resources 0, 1, 2 as forEach visits them; each number
		// becomes that resource's route id base.
		var atomicInteger = new java.util.concurrent.atomic.AtomicInteger(0);
		var entity = new com.draravan.jopt.member.bucket.entity.Entity();
		l1.forEach(
			(java.util.function.Consumer)new ResourceDistributor(atomicInteger, x, concurrentLinkedQueue, entity)
		);
		return entity;
	}

	/// <summary>
	/// Strategy 4: deals the elements round-robin into at least 3 groups, but never into more groups
	/// than there are resources. The group count is the
	/// number of resources, or elements - 1 when there are at least as many resources as elements.
	/// Example: 4 resources and 10 elements give 4 groups. Group i goes to resource i, and is then
	/// split over that resource's duty hours.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual com.draravan.jopt.member.bucket.entity.IEntity BuildEntityByGroupKey(java.util.List l1, java.util.List l2)
	{
		// The queue is not read for grouping; it only records which elements AddGroupedRoute has
		// placed.
		var concurrentLinkedQueue = new java.util.concurrent.ConcurrentLinkedQueue(l2);
		var atomicInteger = new java.util.concurrent.atomic.AtomicInteger();
		// Worked values: 4 resources and 10 elements give 4; 6 resources and 4 elements give 3; 5
		// resources and 5 elements give 4.
		int max = l1.size() >= concurrentLinkedQueue.size() ? concurrentLinkedQueue.size() - 1 : l1.size();
		// A count below 3 is raised toward 3 but capped at the resource count. Example: 2
		// resources and 10 elements give max 2, then min(3, 2) = 2 groups. 1 resource and 1
		// element give max 0, then 1 group.
		var num = (max >= 3) ? max : java.lang.Math.min(3, l1.size());
		// Elements are keyed by arrival order through GetGroupKey; only keys that receive an
		// element appear in the map.
		var set = ((java.util.Map)((java.util.Collection)l2).stream().collect(
			java.util.stream.Collectors.groupingBy(new GroupKeyMapper(atomicInteger, num))
		)).entrySet();
		// Entry i of this list is paired with resource i by AddGroupRoutes.
		var arrayList = new java.util.ArrayList(set);
		var entity = new com.draravan.jopt.member.bucket.entity.Entity();
		// The loop runs over groups, not resources, so resources beyond the number of groups get
		// no routes.
		java.util.stream.IntStream.range(0, arrayList.size()).forEach(
			(java.util.function.IntConsumer)new GroupRouteBuilder(l1, arrayList, concurrentLinkedQueue, entity)
		);
		return entity;
	}

	/// <summary>
	/// Uses the same share computation and per-resource split as BuildEntityByResourceIndex, but
	/// goes through AllocateResourceRoutes and AddResourceRoute. Their sampling also removes an
	/// equal element from the queue for each element placed.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual com.draravan.jopt.member.bucket.entity.IEntity BuildEntityByAtomicIndex(java.util.List l1, java.util.List l2)
	{
		var concurrentLinkedQueue = new java.util.concurrent.ConcurrentLinkedQueue(l2);
		int size = concurrentLinkedQueue.size();
		var size2 = l1.size();
		var flag = size2 == -1;
		int value;
		if (flag)
		{
			value = -size;
		}
		else
		{
			value = size / size2;
		}

		var num = value;
		// Example: 9 elements and 2 resources give 4 per resource, leaving 1 queued element
		// outside every route.
		var num2 = (num != 0) ? num : concurrentLinkedQueue.size();
		var atomicInteger2 = new java.util.concurrent.atomic.AtomicInteger(0);
		var entity = new com.draravan.jopt.member.bucket.entity.Entity();
		l1.forEach(
			(java.util.function.Consumer)new ResourceAllocator(atomicInteger2, num2, concurrentLinkedQueue, entity)
		);
		return entity;
	}

	/// <summary>
	/// Exposes the spawn factory to subclasses; it reads and writes the same field the constructor
	/// sets.
	/// </summary>
	protected internal com.draravan.jopt.util.spawn.ISpawnFactory Factory
	{
		get
		{
			return SpawnFactory;
		}
		private set
		{
			SpawnFactory = value;
		}
	}

	/// <summary>
	/// Read by CreateOptimization for every optimization and scheme it makes.
	/// </summary>
	internal com.draravan.jopt.util.spawn.ISpawnFactory SpawnFactory;

	/// <summary>
	/// Consumer for CreateOptimizations: each accepted value must be a Pair, and the entity built
	/// from it is appended to entities.
	/// </summary>
	private sealed class PairCollector : java.util.function.Consumer
	{
		public void accept(object _val)
		{
			spawner.CollectEntity(entities, (org.apache.commons.lang3.tuple.Pair)_val);
		}

		/// <summary>
		/// This andThen and the compose and andThen methods in the classes below forward to the
		/// interfaces' default implementations, because these classes implement the Java interfaces
		/// directly.
		/// </summary>
		[SpecialName]
		public java.util.function.Consumer andThen(java.util.function.Consumer _val)
		{
			return java.util.function.Consumer.__DefaultMethods.andThen(this, _val);
		}

		internal PairCollector(EntitySpawner spawner, java.util.List entities)
		{
			this.spawner = spawner;
			this.entities = entities;
		}

		private readonly EntitySpawner spawner;
		private readonly java.util.List entities;
	}

	/// <summary>
	/// Stream mapping step that turns each entity into an optimization, using the captured types
	/// and the shared cost assessor.
	/// </summary>
	private sealed class OptimizationMapper : java.util.function.Function
	{
		public object apply(object _val)
		{
			return spawner.CreateOptimization(optimizationType, schemeType, costAssessor, (com.draravan.jopt.member.bucket.entity.IEntity)_val);
		}

		[SpecialName]
		public java.util.function.Function compose(java.util.function.Function _val)
		{
			return java.util.function.Function.__DefaultMethods.compose(this, _val);
		}

		[SpecialName]
		public java.util.function.Function andThen(java.util.function.Function _val)
		{
			return java.util.function.Function.__DefaultMethods.andThen(this, _val);
		}

		internal OptimizationMapper(EntitySpawner spawner, com.draravan.jopt.util.spawn.enums.IOptimizationType optimizationType, com.draravan.jopt.util.spawn.enums.ISchemeType schemeType, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
		{
			this.spawner = spawner;
			this.optimizationType = optimizationType;
			this.schemeType = schemeType;
			this.costAssessor = costAssessor;
		}

		private readonly EntitySpawner spawner;
		private readonly com.draravan.jopt.util.spawn.enums.IOptimizationType optimizationType;
		private readonly com.draravan.jopt.util.spawn.enums.ISchemeType schemeType;
		private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;
	}

	/// <summary>
	/// Adds each element of BuildEntity's list to the optimization through AddElement, in list
	/// order.
	/// </summary>
	private sealed class ElementAdder : java.util.function.Consumer
	{
		public void accept(object _val)
		{
			EntitySpawner.AddElement(optimization, (com.draravan.jopt.member.unit.IOptimizationElement)_val);
		}

		[SpecialName]
		public java.util.function.Consumer andThen(java.util.function.Consumer _val)
		{
			return java.util.function.Consumer.__DefaultMethods.andThen(this, _val);
		}

		internal ElementAdder(com.draravan.jopt.framework.body.Optimization optimization)
		{
			this.optimization = optimization;
		}

		private readonly com.draravan.jopt.framework.body.Optimization optimization;
	}

	/// <summary>
	/// IntStream consumer for BuildEntityByChunks, where index i selects resource i. The queue and
	/// entity are shared by all indices, so resources earlier in the list take elements first.
	/// </summary>
	private sealed class ChunkRouteBuilder : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AddChunkRoutes(resources, queue, chunkSize, entity, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal ChunkRouteBuilder(java.util.List resources, java.util.concurrent.ConcurrentLinkedQueue queue, int chunkSize, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			this.resources = resources;
			this.queue = queue;
			this.chunkSize = chunkSize;
			this.entity = entity;
		}

		private readonly java.util.List resources;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
		private readonly int chunkSize;
		private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
	}

	/// <summary>
	/// Drains leftovers into the captured route, with one poll per index.
	/// </summary>
	private sealed class RouteQueueFiller : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AppendPolledElement(route, queue, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal RouteQueueFiller(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, java.util.concurrent.ConcurrentLinkedQueue queue)
		{
			this.route = route;
			this.queue = queue;
		}

		private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
	}

	/// <summary>
	/// Counterpart of ChunkRouteBuilder for BuildEntityWithFallback, forwarding to
	/// AddResourceQueueRoutes.
	/// </summary>
	private sealed class EntityRouteBuilder : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AddResourceQueueRoutes(resources, queue, chunkSize, entity, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal EntityRouteBuilder(java.util.List resources, java.util.concurrent.ConcurrentLinkedQueue queue, int chunkSize, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			this.resources = resources;
			this.queue = queue;
			this.chunkSize = chunkSize;
			this.entity = entity;
		}

		private readonly java.util.List resources;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
		private readonly int chunkSize;
		private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
	}

	/// <summary>
	/// Leftover drain for BuildEntityWithFallback, with one poll per index through
	/// AddPolledElement.
	/// </summary>
	private sealed class RouteElementFiller : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AddPolledElement(route, queue, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal RouteElementFiller(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, java.util.concurrent.ConcurrentLinkedQueue queue)
		{
			this.route = route;
			this.queue = queue;
		}

		private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
	}

	/// <summary>
	/// Consumer over the resource list for BuildEntityByResourceIndex. The shared counter, not a
	/// loop index, tells each call which resource ordinal it has.
	/// </summary>
	private sealed class ResourceDistributor : java.util.function.Consumer
	{
		public void accept(object _val)
		{
			EntitySpawner.DistributeResourceRoutes(counter, elementsPerResource, queue, entity, (com.draravan.jopt.member.unit.resource.IResource)_val);
		}

		[SpecialName]
		public java.util.function.Consumer andThen(java.util.function.Consumer _val)
		{
			return java.util.function.Consumer.__DefaultMethods.andThen(this, _val);
		}

		internal ResourceDistributor(java.util.concurrent.atomic.AtomicInteger counter, int elementsPerResource, java.util.concurrent.ConcurrentLinkedQueue queue, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			this.counter = counter;
			this.elementsPerResource = elementsPerResource;
			this.queue = queue;
			this.entity = entity;
		}

		private readonly java.util.concurrent.atomic.AtomicInteger counter;
		private readonly int elementsPerResource;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
		private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
	}

	/// <summary>
	/// Classifier for groupingBy in BuildEntityByGroupKey. It keeps its state in the counter, so it
	/// depends on the sequential stream calling it once per element in order.
	/// </summary>
	private sealed class GroupKeyMapper : java.util.function.Function
	{
		public object apply(object _val)
		{
			return EntitySpawner.GetGroupKey(counter, groupCount, (com.draravan.jopt.member.unit.IOptimizationElement)_val);
		}

		[SpecialName]
		public java.util.function.Function compose(java.util.function.Function _val)
		{
			return java.util.function.Function.__DefaultMethods.compose(this, _val);
		}

		[SpecialName]
		public java.util.function.Function andThen(java.util.function.Function _val)
		{
			return java.util.function.Function.__DefaultMethods.andThen(this, _val);
		}

		internal GroupKeyMapper(java.util.concurrent.atomic.AtomicInteger counter, int groupCount)
		{
			this.counter = counter;
			this.groupCount = groupCount;
		}

		private readonly java.util.concurrent.atomic.AtomicInteger counter;
		private readonly int groupCount;
	}

	/// <summary>
	/// Index i selects both resource i and group entry i.
	/// </summary>
	private sealed class GroupRouteBuilder : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AddGroupRoutes(resources, groups, queue, entity, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal GroupRouteBuilder(java.util.List resources, java.util.ArrayList groups, java.util.concurrent.ConcurrentLinkedQueue queue, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			this.resources = resources;
			this.groups = groups;
			this.queue = queue;
			this.entity = entity;
		}

		private readonly java.util.List resources;
		private readonly java.util.ArrayList groups;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
		private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
	}

	/// <summary>
	/// Counterpart of ResourceDistributor for BuildEntityByAtomicIndex.
	/// </summary>
	private sealed class ResourceAllocator : java.util.function.Consumer
	{
		public void accept(object _val)
		{
			EntitySpawner.AllocateResourceRoutes(counter, elementsPerResource, queue, entity, (com.draravan.jopt.member.unit.resource.IResource)_val);
		}

		[SpecialName]
		public java.util.function.Consumer andThen(java.util.function.Consumer _val)
		{
			return java.util.function.Consumer.__DefaultMethods.andThen(this, _val);
		}

		internal ResourceAllocator(java.util.concurrent.atomic.AtomicInteger counter, int elementsPerResource, java.util.concurrent.ConcurrentLinkedQueue queue, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			this.counter = counter;
			this.elementsPerResource = elementsPerResource;
			this.queue = queue;
			this.entity = entity;
		}

		private readonly java.util.concurrent.atomic.AtomicInteger counter;
		private readonly int elementsPerResource;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
		private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
	}

	/// <summary>
	/// Takes one queue element per index into the resource's share.
	/// </summary>
	private sealed class QueueItemAdder : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AddPolledItem(target, queue, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal QueueItemAdder(java.util.List target, java.util.concurrent.ConcurrentLinkedQueue queue)
		{
			this.target = target;
			this.queue = queue;
		}

		private readonly java.util.List target;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
	}

	/// <summary>
	/// Index i is the duty-hour index; every duty hour shares the same elements list and route id
	/// base.
	/// </summary>
	private sealed class ResourceRouteBuilder : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AddResourceRoute(routeIdBase, resource, elements, step, queue, entity, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal ResourceRouteBuilder(int routeIdBase, com.draravan.jopt.member.unit.resource.IResource resource, java.util.List elements, int step, java.util.concurrent.ConcurrentLinkedQueue queue, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			this.routeIdBase = routeIdBase;
			this.resource = resource;
			this.elements = elements;
			this.step = step;
			this.queue = queue;
			this.entity = entity;
		}

		private readonly int routeIdBase;
		private readonly com.draravan.jopt.member.unit.resource.IResource resource;
		private readonly java.util.List elements;
		private readonly int step;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
		private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
	}

	/// <summary>
	/// Index i is a position in source; MoveSampledElement decides whether it is selected.
	/// </summary>
	private sealed class SampledElementMover : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.MoveSampledElement(offset, step, source, target, queue, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal SampledElementMover(int offset, int step, java.util.List source, java.util.List target, java.util.concurrent.ConcurrentLinkedQueue queue)
		{
			this.offset = offset;
			this.step = step;
			this.source = source;
			this.target = target;
			this.queue = queue;
		}

		private readonly int offset;
		private readonly int step;
		private readonly java.util.List source;
		private readonly java.util.List target;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
	}

	/// <summary>
	/// Classifier for groupingBy in the duty-hour split; groupCount is the resource's duty-hour
	/// count.
	/// </summary>
	private sealed class GroupIndexMapper : java.util.function.Function
	{
		public object apply(object _val)
		{
			return EntitySpawner.GetGroupIndex(counter, groupCount, (com.draravan.jopt.member.unit.IOptimizationElement)_val);
		}

		[SpecialName]
		public java.util.function.Function compose(java.util.function.Function _val)
		{
			return java.util.function.Function.__DefaultMethods.compose(this, _val);
		}

		[SpecialName]
		public java.util.function.Function andThen(java.util.function.Function _val)
		{
			return java.util.function.Function.__DefaultMethods.andThen(this, _val);
		}

		internal GroupIndexMapper(java.util.concurrent.atomic.AtomicInteger counter, int groupCount)
		{
			this.counter = counter;
			this.groupCount = groupCount;
		}

		private readonly java.util.concurrent.atomic.AtomicInteger counter;
		private readonly int groupCount;
	}

	/// <summary>
	/// Index i is the duty-hour index; routeId is the resource index and is the same for every
	/// hour.
	/// </summary>
	private sealed class GroupedRouteBuilder : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AddGroupedRoute(routeId, resource, groups, queue, entity, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal GroupedRouteBuilder(int routeId, com.draravan.jopt.member.unit.resource.IResource resource, java.util.ArrayList groups, java.util.concurrent.ConcurrentLinkedQueue queue, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			this.routeId = routeId;
			this.resource = resource;
			this.groups = groups;
			this.queue = queue;
			this.entity = entity;
		}

		private readonly int routeId;
		private readonly com.draravan.jopt.member.unit.resource.IResource resource;
		private readonly java.util.ArrayList groups;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
		private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
	}

	/// <summary>
	/// Collects a resource's share of the queue for DistributeResourceRoutes.
	/// </summary>
	private sealed class QueueItemCollector : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.CollectPolledItem(target, queue, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal QueueItemCollector(java.util.List target, java.util.concurrent.ConcurrentLinkedQueue queue)
		{
			this.target = target;
			this.queue = queue;
		}

		private readonly java.util.List target;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
	}

	/// <summary>
	/// Like ResourceRouteBuilder, but without the queue; index i is the duty-hour index.
	/// </summary>
	private sealed class ResourceRangeRouteBuilder : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AddResourceRangeRoute(routeIdBase, resource, elements, step, entity, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal ResourceRangeRouteBuilder(int routeIdBase, com.draravan.jopt.member.unit.resource.IResource resource, java.util.List elements, int step, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			this.routeIdBase = routeIdBase;
			this.resource = resource;
			this.elements = elements;
			this.step = step;
			this.entity = entity;
		}

		private readonly int routeIdBase;
		private readonly com.draravan.jopt.member.unit.resource.IResource resource;
		private readonly java.util.List elements;
		private readonly int step;
		private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
	}

	/// <summary>
	/// Index over source positions; the selected elements are written into target.
	/// </summary>
	private sealed class SampledElementAdder : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AddSampledElement(offset, step, target, source, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal SampledElementAdder(int offset, int step, java.util.List target, java.util.List source)
		{
			this.offset = offset;
			this.step = step;
			this.target = target;
			this.source = source;
		}

		private readonly int offset;
		private readonly int step;
		private readonly java.util.List target;
		private readonly java.util.List source;
	}

	/// <summary>
	/// Index i is the duty-hour index passed to AddQueueRoute.
	/// </summary>
	private sealed class ResourceQueueRouteBuilder : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AddQueueRoute(resource, elementCount, queue, entity, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal ResourceQueueRouteBuilder(com.draravan.jopt.member.unit.resource.IResource resource, int elementCount, java.util.concurrent.ConcurrentLinkedQueue queue, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			this.resource = resource;
			this.elementCount = elementCount;
			this.queue = queue;
			this.entity = entity;
		}

		private readonly com.draravan.jopt.member.unit.resource.IResource resource;
		private readonly int elementCount;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
		private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
	}

	/// <summary>
	/// Per-slot fill for AddQueueRoute; each index tries one poll.
	/// </summary>
	private sealed class QueueRouteFiller : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.AddPolledElementIfAny(queue, route, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal QueueRouteFiller(java.util.concurrent.ConcurrentLinkedQueue queue, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			this.queue = queue;
			this.route = route;
		}

		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
		private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
	}

	/// <summary>
	/// Duty-hour loop body for AddChunkRoutes.
	/// </summary>
	private sealed class QueueRouteBuilder : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.CreateQueueRoute(resource, elementCount, queue, entity, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal QueueRouteBuilder(com.draravan.jopt.member.unit.resource.IResource resource, int elementCount, java.util.concurrent.ConcurrentLinkedQueue queue, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			this.resource = resource;
			this.elementCount = elementCount;
			this.queue = queue;
			this.entity = entity;
		}

		private readonly com.draravan.jopt.member.unit.resource.IResource resource;
		private readonly int elementCount;
		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
		private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
	}

	/// <summary>
	/// Per-slot fill for CreateQueueRoute; each index tries one poll.
	/// </summary>
	private sealed class QueueRouteElementFiller : java.util.function.IntConsumer
	{
		public void accept(int i)
		{
			EntitySpawner.FillRouteFromQueue(queue, route, i);
		}

		[SpecialName]
		public java.util.function.IntConsumer andThen(java.util.function.IntConsumer _val)
		{
			return java.util.function.IntConsumer.__DefaultMethods.andThen(this, _val);
		}

		internal QueueRouteElementFiller(java.util.concurrent.ConcurrentLinkedQueue queue, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			this.queue = queue;
			this.route = route;
		}

		private readonly java.util.concurrent.ConcurrentLinkedQueue queue;
		private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
	}
}
