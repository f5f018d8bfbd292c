/*
 * Applies a list of modification tasks to an optimization entity, one after another, each working
 * on the outcome of the previous one. createModifiedCopy dispatches each task by its type code to
 * a private helper. The helper copies the entity, finds routes by visiting resource and
 * working-hours index, and finds nodes by id through stream pipelines built from the nested
 * Function and Predicate classes. It then edits the copy and marks the changed routes unassessed.
 * Helpers report failure with an empty Optional, and the earlier entity is then kept. Pillar moves
 * recompute latest-arrival maps through PillarDroper, and positioning runs the cost assessor to
 * read arrival order.
 */
using System;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using ikvm.@internal;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.math3.util;
using org.apache.logging.log4j;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper;

public partial class EntityModifier : object
{
	/// <summary>
	/// Set in the static constructor. Every failed step in this class is reported through it at
	/// debug level only.
	/// </summary>
	private static Logger errorlogger;

	/// <summary>
	/// Tests a list of (detail item, arrival index) pairs for exactly two entries with consecutive
	/// indices. Set once in the static constructor.
	/// </summary>
	private static Predicate MOVELEMENT_IS_BEFORE_TESTER;

	public static void DoNothing()
	{
	}

	/// <summary>
	/// Works on a copy of ie and walks l in order. Each task's getTasks code picks one branch, and
	/// the cast in that branch throws if the code and the task class disagree. A branch that
	/// succeeds replaces result, so later tasks see earlier edits. A branch that fails leaves
	/// result as it was and logs the task description. Codes outside 0 to 6 are passed over with no
	/// log. Example: for [move, remove] where the move fails, the result carries only the removal.
	/// ieca reaches only the pillar-move and positioning branches.
	/// </summary>
	public static IEntity createModifiedCopy(IEntity ie, IEntityCostAssessor ieca, List l)
	{
		IEntity result = ie.copy();
		Iterator iterator = l.iterator();
		while (iterator.hasNext())
		{
			IModificationTask task = (IModificationTask)iterator.next();
			int taskType = task.getTasks();
			Optional modified;
			// The branches are separate ifs rather than else-ifs, but each compares the same code
			// with a different value, so at most one runs per task.
			if (taskType == 0)
			{
				MoveOptimizableNodeModificationTask moveTask = (MoveOptimizableNodeModificationTask)task;
				modified = moveOptimizableNodes(result, moveTask.getMoveNodes(), moveTask.getNewResId(), moveTask.getNewResWorkingHoursIndex(), moveTask.getAfterNodeId());
				if (modified.isPresent())
				{
					result = (IEntity)modified.get();
				}
				else
				{
					errorlogger.debug(new java.lang.StringBuilder().append("Moving optimizable nodes was not performed successfully. TASK: ").append(task.getDescription())
						.toString());
				}
			}
			if (taskType == 1)
			{
				RemoveOptimizableNodeModificationTask removeTask = (RemoveOptimizableNodeModificationTask)task;
				modified = removeOptimizableNodes(result, removeTask.getRemoveNodes());
				if (modified.isPresent())
				{
					result = (IEntity)modified.get();
				}
				else
				{
					errorlogger.debug(new java.lang.StringBuilder().append("Removing optimizable nodes was not performed successfully. TASK: ").append(task.getDescription())
						.toString());
				}
			}
			if (taskType == 5)
			{
				SetNewRouteOffsetModificationTask offsetTask = (SetNewRouteOffsetModificationTask)task;
				modified = setNewRouteoffset(result, offsetTask.getResId(), offsetTask.getWorkingHoursIndex(), offsetTask.getNewOffsetMillis(), offsetTask.isAddToExistingOffset());
				if (modified.isPresent())
				{
					result = (IEntity)modified.get();
				}
				else
				{
					errorlogger.debug(new java.lang.StringBuilder().append("Setting new route offset not performed successfully. TASK: ").append(task.getDescription())
						.toString());
				}
			}
			if (taskType == 2)
			{
				ExchangeOptimizableNodesModificationTask exchangeTask = (ExchangeOptimizableNodesModificationTask)task;
				modified = exchangeOptimizableNodes(result, exchangeTask.getNodeOneId(), exchangeTask.getNodeTwoId());
				if (modified.isPresent())
				{
					result = (IEntity)modified.get();
				}
				else
				{
					errorlogger.debug(new java.lang.StringBuilder().append("Exchanging optimizable nodes was not performed successfully. TASK: ").append(task.getDescription())
						.toString());
				}
			}
			if (taskType == 3)
			{
				MovePillarNodeModificationTask movePillarTask = (MovePillarNodeModificationTask)task;
				modified = movePillarNodes(result, movePillarTask.getMoveNodes(), movePillarTask.getNewResId(), movePillarTask.getNewResWorkingHoursIndex(), ieca, movePillarTask.getAfterNodeId());
				if (modified.isPresent())
				{
					result = (IEntity)modified.get();
				}
				else
				{
					errorlogger.debug(new java.lang.StringBuilder().append("Moving pillars was not performed successfully. TASK: ").append(task.getDescription())
						.toString());
				}
			}
			if (taskType == 4)
			{
				PositionNodeModificationTask positionTask = (PositionNodeModificationTask)task;
				modified = positionNode(result, positionTask.getMoveElement(), positionTask.getNewResId(), positionTask.getNewResWorkingHoursIndex(), ieca, positionTask.getAfterNodeId());
				if (modified.isPresent())
				{
					result = (IEntity)modified.get();
				}
				else
				{
					errorlogger.debug(new java.lang.StringBuilder().append("Positioning pillar was not performed successfully. TASK: ").append(task.getDescription())
						.toString());
				}
			}
			if (taskType == 6)
			{
				SetRouteStartTerminationModificationTask startTerminationTask = (SetRouteStartTerminationModificationTask)task;
				modified = setNewStartTerminationElement(result, startTerminationTask.getResId(), startTerminationTask.getWorkingHoursIndex(), startTerminationTask.getNewStartTerminationId(), startTerminationTask.isStartModification());
				if (modified.isPresent())
				{
					result = (IEntity)modified.get();
				}
				else
				{
					errorlogger.debug(new java.lang.StringBuilder().append("Setting new start/end of route was not performed successfully. Is the element already a member of the target route? TASK: ").append(task.getDescription())
						.toString());
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Expects two (detail item, arrival index) pairs and works on a fresh copy. It finds the route
	/// in the copy by its position in the entity's route list, so it relies on the copy listing
	/// routes in the same order. distance is the second index minus the first. A distance of 1
	/// returns the copy unchanged. A negative distance writes a fixed latest-arrival offset for the
	/// second pair's element, which must be a pillar node. Any other distance gives empty. Example:
	/// indices 4 and 2 give -2, so the offset is set; 2 and 5 give 3, so the result is empty.
	/// </summary>
	private static Optional adjustOffset(IEntity entity, ILogicEntityRoute route, Pair beforeNodeDetailPair, Pair moveDetailPair)
	{
		int routeIndex = entity.getRoutes().indexOf(route);
		IEntity entityCopy = entity.copy();
		ILogicEntityRoute routeCopy = entityCopy.getRoute(routeIndex);
		int distance = ((java.lang.Integer)moveDetailPair.getSecond()).intValue() - ((java.lang.Integer)beforeNodeDetailPair.getSecond()).intValue();
		if (distance == 1)
		{
			return Optional.of(entityCopy);
		}
		if (distance < 0)
		{
			routeCopy.putEffectivePillarLatestArrivalOffset((IPillarNode)((ILogicRouteElementDetailItem)moveDetailPair.getFirst()).getElement(), java.lang.Long.valueOf(4611686018427387903L));
			return Optional.of(entityCopy);
		}
		return Optional.empty();
	}

	/// <summary>
	/// A visit put in front of an element on a route must be scheduled directly before it. The
	/// copy is assessed with details; when the two are adjacent in arrival order it is returned as
	/// is, otherwise adjustOffset corrects it (or gives empty).
	/// </summary>
	private static Optional getOffsetCorrectedEntity(IEntity entity, IEntityCostAssessor entityCostAssessor, ILogicEntityRoute route, int routeIndex, IOptimizationElement moved, Optional afterElement)
	{
		// The moved element goes in first and the after element, if any, second. The returned
		// pairs keep that order, so the first pair is the moved element and the second is the
		// after element.
		ArrayList sourceElements = new ArrayList();
		sourceElements.add(moved);
		afterElement.ifPresent(new ElementListCollector(sourceElements));
		List detailPairs = getAbsoluteInterDetailIndices(entityCostAssessor, entity, route, sourceElements);
		// Example: the moved element at arrival index 3 and the after element at 4 pass the test,
		// so the entity is returned with no correction.
		if (MOVELEMENT_IS_BEFORE_TESTER.test(detailPairs))
		{
			return Optional.of(entity);
		}
		// Reached only when the adjacency test failed. Fewer than two pairs means an element got
		// no detail after assessment, or no after element was given. There cannot be more than
		// two, because each of the at most two source elements yields at most one pair.
		if (detailPairs.size() != 2)
		{
			errorlogger.debug("Route " + routeIndex + " has no detail for the moved or the after element.");
			return Optional.empty();
		}
		// The first pair is the moved element, so adjustOffset's distance is the after index minus
		// the moved index. A negative value means the after element arrives earlier than the moved
		// one.
		return adjustOffset(entity, route, (Pair)detailPairs.get(0), (Pair)detailPairs.get(1));
	}

	/// <summary>
	/// Swaps two optimizable elements on a copy, within one route or across two. A null entity or a
	/// null or empty id gives empty, and equal ids give the unchanged copy. Both ids must match,
	/// exactly, an optimizable element of some route; otherwise the size check below fails.
	/// </summary>
	private static Optional exchangeOptimizableNodes(IEntity entity, string nodeOneId, string nodeTwoId)
	{
		if (entity == null || nodeOneId == null || nodeTwoId == null || nodeOneId.Length == 0 || nodeTwoId.Length == 0)
		{
			return Optional.empty();
		}
		IEntity result = entity.copy();
		if (nodeOneId.Equals(nodeTwoId))
		{
			return Optional.of(result);
		}
		ArrayList nodeIds = new ArrayList();
		nodeIds.add(nodeOneId);
		nodeIds.add(nodeTwoId);
		List nodesRoutesMap = getNodesRoutesMap(result, nodeIds, new OptimizableElementsSelector());
		if (nodesRoutesMap.size() != 2)
		{
			return Optional.empty();
		}
		Pair firstPair = (Pair)nodesRoutesMap.get(0);
		Pair secondPair = (Pair)nodesRoutesMap.get(1);
		ILogicEntityRoute firstRoute = (ILogicEntityRoute)firstPair.getSecond();
		ILogicEntityRoute secondRoute = (ILogicEntityRoute)secondPair.getSecond();
		IOptimizationElement firstElement = (IOptimizationElement)firstPair.getFirst();
		IOptimizationElement secondElement = (IOptimizationElement)secondPair.getFirst();
		// Positions are read before either element is removed, so each one is the slot the other
		// element should take.
		int firstIndex = firstRoute.getRouteOptimizableElements().indexOf(firstElement);
		int secondIndex = secondRoute.getRouteOptimizableElements().indexOf(secondElement);
		firstRoute.removeOptimizableElement(firstElement);
		secondRoute.removeOptimizableElement(secondElement);
		// Both elements are removed before any insertion, and the lower position is filled first,
		// which keeps the higher position right when both share a route. Example: in [A,B,C,D],
		// swapping B (1) and D (3) removes both to give [A,C]. D inserted at 1 gives [A,D,C], and
		// B inserted at 3 gives [A,D,C,B].
		if (firstIndex < secondIndex)
		{
			firstRoute.addOptimizableElement(secondElement, firstIndex);
			secondRoute.addOptimizableElement(firstElement, secondIndex);
		}
		else
		{
			secondRoute.addOptimizableElement(firstElement, secondIndex);
			firstRoute.addOptimizableElement(secondElement, firstIndex);
		}
		firstRoute.setIsUnassessed(true);
		secondRoute.setIsUnassessed(true);
		return Optional.of(result);
	}

	/// <summary>
	/// Returns the first route, in entity order, whose current visiting resource id equals resId
	/// exactly (case-sensitive) and whose working-hours index matches. Returns empty if there is
	/// none.
	/// </summary>
	private static Optional extractRoute(IEntity entity, string resId, int workingHoursIndex)
	{
		return ((Collection)entity.getRoutes()).stream().filter(new VisitingResourceMatchPredicate(resId, workingHoursIndex)).findFirst();
	}

	/// <summary>
	/// Marks the target route and the entity unassessed and asks for element details. It then runs
	/// a full assessment so the route's detail controller holds current data, which changes the
	/// entity passed in. For each source element found in the arrival-ordered details, it returns a
	/// pair of that element's detail item and its index in that order, following the order of
	/// sourceElements. Elements without a detail are skipped, so the list can be shorter than the
	/// input.
	/// </summary>
	private static List getAbsoluteInterDetailIndices(IEntityCostAssessor entityCostAssessor, IEntity entity, ILogicEntityRoute targetRoute, List sourceElements)
	{
		targetRoute.setIsUnassessed(true);
		targetRoute.setRequestElementDetails(true);
		entity.setIsUnassessed(true);
		entityCostAssessor.assess(entity, false);
		List asSortedListByArrival = targetRoute.getRouteElementsDetailController().getAsSortedListByArrival();
		// This element list runs parallel to the detail list, so an index found here also
		// addresses asSortedListByArrival.
		List sortedElements = (List)((Collection)asSortedListByArrival).stream().map(new DetailItemElementSelector()).collect(Collectors.toList());
		ArrayList result = new ArrayList();
		Iterator iterator = sourceElements.iterator();
		while (iterator.hasNext())
		{
			IOptimizationElement element = (IOptimizationElement)iterator.next();
			int index = sortedElements.indexOf(element);
			if (index >= 0)
			{
				result.add(Pair.create(asSortedListByArrival.get(index), java.lang.Integer.valueOf(index)));
			}
		}
		return result;
	}

	/// <summary>
	/// Checks routes in entity order. In each route it searches the list that routeToListMapper
	/// selects for the first element whose id equals nodeId exactly, and the first route with a
	/// match wins. The result wraps a Pair of that element and its route.
	/// </summary>
	private static Optional getNodeRoutePair(IEntity entity, string nodeId, Function routeToListMapper)
	{
		return ((Collection)entity.getRoutes()).stream().map(new NodeRouteMatcher(routeToListMapper, nodeId)).filter(new OptionalPresentPredicate()).map(new OptionalValueUnwrapper())
			.findFirst();
	}

	/// <summary>
	/// Resolves each id, in nodeIds order, to an (element, route) pair. Ids with no match are
	/// dropped without notice, and a repeated id yields the same pair twice. Callers compare the
	/// size with their input to detect misses.
	/// </summary>
	private static List getNodesRoutesMap(IEntity entity, List nodeIds, Function routeToListMapper)
	{
		return (List)((Collection)nodeIds).stream().map(new NodeRoutePairMapper(entity, routeToListMapper)).filter(new OptionalPresentPredicate())
			.map(new OptionalPairUnwrapper())
			.collect(Collectors.toList());
	}

	private static List SelectOptimizableElements(ILogicEntityRoute route)
	{
		return route.getRouteOptimizableElements();
	}

	private static bool MatchesVisitingResource(string resId, int workingHoursIndex, ILogicEntityRoute route)
	{
		bool resourceMatches = ((IOptimizationElement)route.getCurrentVisitingResource()).getId().Equals(resId);
		bool workingHoursMatch = route.getCurrentVisitingResourceWorkingHoursIndex() == workingHoursIndex;
		return resourceMatches && workingHoursMatch;
	}

	private static IOptimizationElement SelectDetailItemElement(ILogicRouteElementDetailItem item)
	{
		return item.getElement();
	}

	private static Optional MatchNodeInRoute(Function routeToListMapper, string nodeId, ILogicEntityRoute route)
	{
		Optional optional = ((Collection)(List)routeToListMapper.apply(route)).stream().filter(new ElementIdPredicate(nodeId)).findFirst();
		if (optional.isPresent())
		{
			return Optional.of(Pair.create(optional.get(), route));
		}
		return Optional.empty();
	}

	private static Optional MapNodeToRoutePair(IEntity entity, Function routeToListMapper, string nodeId)
	{
		return getNodeRoutePair(entity, nodeId, routeToListMapper);
	}

	private static List SelectOptimizableElementsOfRoute(ILogicEntityRoute route)
	{
		return route.getRouteOptimizableElements();
	}

	/// <summary>
	/// Takes the element out of the optimizable list of the route it was found in and marks that
	/// route unassessed. It returns the element so the caller can insert it elsewhere.
	/// </summary>
	private static IOptimizationElement DetachPairElement(Pair pair)
	{
		IOptimizationElement optimizationElement = (IOptimizationElement)pair.getFirst();
		ILogicEntityRoute route = (ILogicEntityRoute)pair.getSecond();
		route.removeAllFromOptimizableElements(new ArrayList(Collections.singletonList(optimizationElement)));
		route.setIsUnassessed(true);
		return optimizationElement;
	}

	/// <summary>
	/// Calls get on targetId, so it runs only after the caller has checked that the Optional is
	/// present.
	/// </summary>
	private static bool MatchesTargetId(Optional targetId, IOptimizationElement element)
	{
		return element.getId().Equals(targetId.get());
	}

	private static List GetRoutePillars(ILogicEntityRoute route)
	{
		return route.getRoutePillars();
	}

	private static string SelectPillarId(Pair pair)
	{
		return ((IOptimizationElement)(IPillarNode)pair.getFirst()).getId();
	}

	/// <summary>
	/// Removes the pillar from its source route and returns it for insertion into the target route.
	/// The source route's latest-arrival map is recomputed without that pillar. If no map can be
	/// computed, no new map is set.
	/// </summary>
	private static IPillarNode RepositionPillar(IEntityCostAssessor entityCostAssessor, Pair pair)
	{
		IPillarNode pillarNode = (IPillarNode)pair.getFirst();
		ILogicEntityRoute route = (ILogicEntityRoute)pair.getSecond();
		route.removeRoutePillars(new ArrayList(Collections.singletonList(pillarNode)));
		route.setIsUnassessed(true);
		ArrayList optimizableElements = new ArrayList(route.getRouteOptimizableElements());
		// The elements are put back whatever the result is, so a source route left without
		// pillars (empty result) keeps its optimizable elements.
		route.removeAllFromOptimizableElements(optimizableElements);
		Optional arrivalsMap = PillarDroper.calcEffectiveLatestsPillarArrivalsMap(route, entityCostAssessor);
		route.addAllToOptimizableElements(optimizableElements);
		if (arrivalsMap.isPresent())
		{
			route.setEffectivePillarLatestArrivalMap((Map)arrivalsMap.get());
			route.setIsUnassessed(true);
		}
		return pillarNode;
	}

	private static bool MatchesPillarId(Optional pillarId, IPillarNode pillar)
	{
		return ((IOptimizationElement)pillar).getId().Equals(pillarId.get());
	}

	private static bool MatchesElementId(string nodeId, IOptimizationElement element)
	{
		return element.getId().Equals(nodeId);
	}

	private static List GetOptimizableElementsSource(ILogicEntityRoute route)
	{
		return route.getRouteOptimizableElements();
	}

	private static List SelectRoutePillarList(ILogicEntityRoute route)
	{
		return route.getRoutePillars();
	}

	private static List SelectRemovableElements(ILogicEntityRoute route)
	{
		return route.getRouteOptimizableElements();
	}

	private static IOptimizationElement RemovePairElement(Pair pair)
	{
		IOptimizationElement optimizationElement = (IOptimizationElement)pair.getFirst();
		ILogicEntityRoute route = (ILogicEntityRoute)pair.getSecond();
		route.removeAllFromOptimizableElements(new ArrayList(Collections.singletonList(optimizationElement)));
		route.setIsUnassessed(true);
		return optimizationElement;
	}

	/// <summary>
	/// Uses an ordinal ignore-case comparison, unlike MatchesElementId, so "n1" and "N1" match
	/// here.
	/// </summary>
	private static bool MatchesElementIdIgnoreCase(string elementId, IOptimizationElement element)
	{
		return element.getId().Equals(elementId, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// True only for exactly two pairs whose second index is one more than the first. Example:
	/// indices 3 and 4 give true, while 4 and 3 or 3 and 5 give false.
	/// </summary>
	private static bool AreAdjacentPositions(List detailPairs)
	{
		if (detailPairs.isEmpty() || detailPairs.size() != 2)
		{
			return false;
		}
		int firstPosition = ((java.lang.Integer)((Pair)detailPairs.get(0)).getSecond()).intValue();
		int secondPosition = ((java.lang.Integer)((Pair)detailPairs.get(1)).getSecond()).intValue();
		return firstPosition + 1 == secondPosition;
	}

	/// <summary>
	/// Moves optimizable elements, found by exact id in any route, into the optimizable list of the
	/// route matching resId and workingHoursIndex, working on a copy. The route is checked on the
	/// original first and looked up again in the copy, because the edits must reach the copy's
	/// route objects. Ids that are not found are skipped without a log.
	/// </summary>
	private static Optional moveOptimizableNodes(IEntity entity, List nodeIds, string resId, int workingHoursIndex, Optional afterNodeElementId)
	{
		if (entity == null || nodeIds == null || nodeIds.isEmpty())
		{
			return Optional.empty();
		}
		Optional targetRoute = extractRoute(entity, resId, workingHoursIndex);
		if (!targetRoute.isPresent())
		{
			return Optional.empty();
		}
		IEntity entityCopy = entity.copy();
		List nodesRoutesMap = getNodesRoutesMap(entityCopy, nodeIds, new OptimizableElementsOfRouteSelector());
		Optional targetRouteCopy = extractRoute(entityCopy, resId, workingHoursIndex);
		if (!targetRouteCopy.isPresent())
		{
			return Optional.empty();
		}
		ILogicEntityRoute route = (ILogicEntityRoute)targetRouteCopy.get();
		// Collecting forces the lazy stream to run, so every found element is detached from its
		// source route before the insertion index is read.
		List list = (List)((Collection)nodesRoutesMap).stream().map(new PairElementDetacher()).collect(Collectors.toList());
		int index = -1;
		// The after element is searched among the target's elements after detaching. An after id
		// that is itself one of the moved nodes, or that is absent from the target, leaves index
		// at -1, and the nodes are then appended at the end.
		if (afterNodeElementId.isPresent())
		{
			Optional afterElement = ((Collection)route.getRouteOptimizableElements()).stream().filter(new TargetIdMatchPredicate(afterNodeElementId)).findFirst();
			if (afterElement.isPresent())
			{
				index = route.getRouteOptimizableElements().indexOf(afterElement.get());
			}
		}
		if (index != -1)
		{
			route.addAllToOptimizableElements(index, list);
			route.setIsUnassessed(true);
		}
		else
		{
			route.addAllToOptimizableElements(list);
			route.setIsUnassessed(true);
		}
		return Optional.of(entityCopy);
	}

	/// <summary>
	/// Moves pillar nodes, found by exact id in any route's pillar list, into the target route's
	/// pillar list on a copy. Finding no pillar fails. A partial find is logged, and the pillars
	/// that were found are still moved. PillarRepositioner takes each pillar out of its source
	/// route and recomputes that route's arrival map before the insertion.
	/// </summary>
	private static Optional movePillarNodes(IEntity entity, List nodeIds, string resId, int workingHoursIndex, IEntityCostAssessor entityCostAssessor, Optional afterNodePillarId)
	{
		if (entity == null || nodeIds == null || nodeIds.isEmpty())
		{
			errorlogger.debug("Either entity or movePillars is empty or null.");
			return Optional.empty();
		}
		Optional targetRoute = extractRoute(entity, resId, workingHoursIndex);
		if (!targetRoute.isPresent())
		{
			errorlogger.debug("Targetroute does not exist.");
			return Optional.empty();
		}
		IEntity entityCopy = entity.copy();
		List nodesRoutesMap = getNodesRoutesMap(entityCopy, nodeIds, new RoutePillarsGetter());
		if (nodesRoutesMap.isEmpty())
		{
			errorlogger.debug("Move pillars were not found in entity.");
			return Optional.empty();
		}
		if (nodesRoutesMap.size() < nodeIds.size())
		{
			errorlogger.debug(new java.lang.StringBuilder().append("Not all move pillars were not found in entity. Found pillars which will be moved: ").append(((Collection)nodesRoutesMap).stream().map(new PillarIdSelector()).collect(Collectors.toList()))
				.toString());
		}
		Optional targetRouteCopy = extractRoute(entityCopy, resId, workingHoursIndex);
		if (!targetRouteCopy.isPresent())
		{
			errorlogger.debug("Targetroute after creating safety copy does not exist.");
			return Optional.empty();
		}
		ILogicEntityRoute route = (ILogicEntityRoute)targetRouteCopy.get();
		List list = (List)((Collection)nodesRoutesMap).stream().map(new PillarRepositioner(entityCostAssessor)).collect(Collectors.toList());
		int index = -1;
		// A missing after pillar is logged, and the pillars are appended rather than the move
		// failing.
		if (afterNodePillarId.isPresent())
		{
			Optional afterPillar = ((Collection)route.getRoutePillars()).stream().filter(new PillarIdMatchPredicate(afterNodePillarId)).findFirst();
			if (afterPillar.isPresent())
			{
				index = route.getRoutePillars().indexOf(afterPillar.get());
			}
			else
			{
				errorlogger.debug("After element pillar id not found. After element needs to be a pillar. Move pillars will be putat last pillar position in target route.");
			}
		}
		if (index != -1)
		{
			route.getRoutePillars().addAll(index, list);
			route.setIsUnassessed(true);
		}
		else
		{
			route.getRoutePillars().addAll(list);
			route.setIsUnassessed(true);
			PillarDroper.calcEffectiveLatestsPillarArrivalsMap(route, entityCostAssessor);
		}
		ArrayList optimizableElements = new ArrayList(route.getRouteOptimizableElements());
		// The target map is computed with the optimizable elements removed, and they are restored
		// only if a map is produced. Otherwise a pillar of the target route cannot be reached in
		// time and the move fails.
		route.removeAllFromOptimizableElements(optimizableElements);
		Optional arrivalsMap = PillarDroper.calcEffectiveLatestsPillarArrivalsMap(route, entityCostAssessor);
		if (arrivalsMap.isPresent())
		{
			route.setEffectivePillarLatestArrivalMap((Map)arrivalsMap.get());
			route.addAllToOptimizableElements(optimizableElements);
			route.setIsUnassessed(true);
		}
		else
		{
			errorlogger.debug("Pillars of the target route cannot be reached in time.");
			return Optional.empty();
		}
		// The whole copy is marked for reassessment only after the target route's map has been
		// accepted.
		entityCopy.setIsUnassessed(true);
		return Optional.of(entityCopy);
	}

	/// <summary>
	/// Places one element, optimizable or pillar, relative to an element of the target route on a
	/// copy. moveId is looked up by exact id in the optimizable lists and in the pillar lists, and
	/// a match among optimizable elements takes precedence. The element is removed from its source
	/// route. The target route is then assessed with details, and the after element is found by a
	/// case-insensitive id search in arrival order.
	/// </summary>
	private static Optional positionNode(IEntity entity, string moveId, string resId, int workingHoursIndex, IEntityCostAssessor entityCostAssessor, Optional afterNodeElementId)
	{
		if (entity == null || moveId == null || moveId.Length == 0)
		{
			errorlogger.debug("Either entity or moveId is empty or null.");
			return Optional.empty();
		}
		Optional targetRoute = extractRoute(entity, resId, workingHoursIndex);
		if (!targetRoute.isPresent())
		{
			errorlogger.debug("Targetroute does not exist.");
			return Optional.empty();
		}
		IEntity entityCopy = entity.copy();
		Optional elementRoutePair = getNodeRoutePair(entityCopy, moveId, new OptimizableElementsSource());
		Optional pillarRoutePair = getNodeRoutePair(entityCopy, moveId, new RoutePillarListSelector());
		if (!elementRoutePair.isPresent() && !pillarRoutePair.isPresent())
		{
			errorlogger.debug("MoveElement was not found.");
			return Optional.empty();
		}
		bool movedIsPillar;
		if (elementRoutePair.isPresent())
		{
			ILogicEntityRoute sourceRoute = (ILogicEntityRoute)((Pair)elementRoutePair.get()).getValue();
			IOptimizationElement optimizationElement = (IOptimizationElement)((Pair)elementRoutePair.get()).getKey();
			sourceRoute.removeOptimizableElement(optimizationElement);
			sourceRoute.setIsUnassessed(true);
			movedIsPillar = false;
		}
		else
		{
			// A moved pillar leaves its source route. That route's arrival map is recomputed with
			// its optimizable elements set aside, and the elements are restored either way. No new
			// map is set if none can be computed.
			ILogicEntityRoute sourceRoute = (ILogicEntityRoute)((Pair)pillarRoutePair.get()).getValue();
			IPillarNode pillarNode = (IPillarNode)((Pair)pillarRoutePair.get()).getKey();
			sourceRoute.getRoutePillars().remove(pillarNode);
			sourceRoute.setIsUnassessed(true);
			ArrayList optimizableElements = new ArrayList(sourceRoute.getRouteOptimizableElements());
			sourceRoute.removeAllFromOptimizableElements(optimizableElements);
			Optional arrivalsMap = PillarDroper.calcEffectiveLatestsPillarArrivalsMap(sourceRoute, entityCostAssessor);
			sourceRoute.addAllToOptimizableElements(optimizableElements);
			if (arrivalsMap.isPresent())
			{
				sourceRoute.setEffectivePillarLatestArrivalMap((Map)arrivalsMap.get());
			}
			sourceRoute.setIsUnassessed(true);
			movedIsPillar = true;
		}
		Optional targetRouteCopy = extractRoute(entityCopy, resId, workingHoursIndex);
		if (!targetRouteCopy.isPresent())
		{
			errorlogger.debug("Targetroute after creating safety copy does not exist.");
			return Optional.empty();
		}
		ILogicEntityRoute route = (ILogicEntityRoute)targetRouteCopy.get();
		int routeIndex = entityCopy.getRoutes().indexOf(route);
		route.setIsUnassessed(true);
		route.setRequestElementDetails(true);
		entityCopy.setIsUnassessed(true);
		// The full assessment of the copy fills the target route's details, so the arrival order
		// reflects the removal done above.
		entityCostAssessor.assess(entityCopy, false);
		bool routeIsEmpty = false;
		List asSortedListByArrival = route.getRouteElementsDetailController().getAsSortedListByArrival();
		Optional afterItem = Optional.empty();
		Optional beforeItem = Optional.empty();
		int placement;
		// With an after id, beforeItem is the item arriving just before the after element, or
		// absent if the after element arrives first. With no after id, beforeItem is the last item
		// to arrive.
		if (afterNodeElementId.isPresent())
		{
			placement = 0;
			while (placement < asSortedListByArrival.size())
			{
				ILogicRouteElementDetailItem item = (ILogicRouteElementDetailItem)asSortedListByArrival.get(placement);
				if (item.getElement().getId().Equals((string)afterNodeElementId.get(), StringComparison.OrdinalIgnoreCase))
				{
					afterItem = Optional.of(item);
					if (placement <= 0)
					{
						break;
					}
					beforeItem = Optional.of(asSortedListByArrival.get(placement - 1));
					break;
				}
				placement++;
			}
		}
		else if (!asSortedListByArrival.isEmpty())
		{
			beforeItem = Optional.of(asSortedListByArrival.get(asSortedListByArrival.size() - 1));
		}
		else
		{
			routeIsEmpty = true;
		}
		// Fails when an after id was given but not found. An after id with an empty target route
		// also fails here, because routeIsEmpty is set only when no after id is given.
		if (!afterItem.isPresent() && !beforeItem.isPresent() && !routeIsEmpty)
		{
			errorlogger.debug("Targetroute does not contain after node element.");
			return Optional.empty();
		}
		// placement is derived from the kind of the moved element and the kind of the after
		// element. Traced: a moved optimizable element with a pillar as the after element gives 4,
		// a moved pillar after a pillar gives 1, and with no after item the value is 5 or 6
		// depending on the moved kind.
		placement = -1;
		if (routeIsEmpty)
		{
			placement = 7;
		}
		if (!afterItem.isPresent())
		{
			placement = (movedIsPillar ? 5 : 6);
		}
		if (afterItem.isPresent())
		{
			if (movedIsPillar)
			{
				if (((ILogicRouteElementDetailItem)afterItem.get()).getElement() is IPillarNode)
				{
					placement = 1;
				}
				else
				{
					placement = 3;
				}
			}
			else if (((ILogicRouteElementDetailItem)afterItem.get()).getElement() is IPillarNode)
			{
				placement = 4;
			}
			else
			{
				placement = 2;
			}
		}
		// Placement 4 means a non-pillar was moved, so elementRoutePair is present here. In this
		// case, and only when the target has no optimizable elements, the element is added and the
		// order is checked by getOffsetCorrectedEntity. Every other case returns empty.
		if (placement == 4 && route.getRouteOptimizableElements().isEmpty())
		{
			route.addOptimizableElement((IOptimizationElement)((Pair)elementRoutePair.get()).getKey());
			return getOffsetCorrectedEntity(entityCopy, entityCostAssessor, route, routeIndex, (IOptimizationElement)((Pair)elementRoutePair.get()).getKey(), Optional.of(((ILogicRouteElementDetailItem)afterItem.get()).getElement()));
		}
		return Optional.empty();
	}

	/// <summary>
	/// Removes optimizable elements matched by exact id from whichever route holds them, working on
	/// a copy. Unknown ids are ignored, so the copy is returned even when nothing was removed. Only
	/// a null entity or a null or empty id list gives empty.
	/// </summary>
	private static Optional removeOptimizableNodes(IEntity entity, List nodeIds)
	{
		if (entity == null || nodeIds == null || nodeIds.isEmpty())
		{
			return Optional.empty();
		}
		IEntity result = entity.copy();
		List nodesRoutesMap = getNodesRoutesMap(result, nodeIds, new RemovableElementsSelector());
		((Collection)nodesRoutesMap).stream().map(new PairElementRemover()).collect(Collectors.toList());
		return Optional.of(result);
	}

	/// <summary>
	/// Sets the target route's additional start offset on a copy, either replacing the existing
	/// offset or adding to it, and asks for element details on reassessment. Example: an existing
	/// 60000 and a new 30000 give 90000 when adding and 30000 when replacing. With no existing
	/// offset, adding counts it as 0.
	/// </summary>
	private static Optional setNewRouteoffset(IEntity entity, string resId, int workingHoursIndex, long newOffsetMillis, bool addToExistingOffset)
	{
		IEntity entityCopy = entity.copy();
		Optional targetRoute = extractRoute(entityCopy, resId, workingHoursIndex);
		if (!targetRoute.isPresent())
		{
			errorlogger.debug("Targetroute does not exist.");
			return Optional.empty();
		}
		ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)targetRoute.get();
		if (addToExistingOffset)
		{
			java.lang.Long existingOffset = (java.lang.Long)logicEntityRoute.getAdditionalRouteStartOffset().orElse(java.lang.Long.valueOf(0L));
			java.lang.System.@out.println("Adding to exsting: " + existingOffset);
			logicEntityRoute.setAdditionalRouteStartOffset(Optional.of(java.lang.Long.valueOf(existingOffset.longValue() + newOffsetMillis)));
		}
		else
		{
			logicEntityRoute.setAdditionalRouteStartOffset(Optional.of(java.lang.Long.valueOf(newOffsetMillis)));
		}
		java.lang.System.@out.println("New Offset: " + logicEntityRoute.getAdditionalRouteStartOffset().orElse(java.lang.Long.valueOf(0L)));
		logicEntityRoute.setIsUnassessed(true);
		logicEntityRoute.setRequestElementDetails(true);
		entityCopy.setIsUnassessed(true);
		return Optional.of(entityCopy);
	}

	/// <summary>
	/// Sets the target route's start or termination element on a copy. The element is searched
	/// among all elements of the entity, not only those of the route, and the first
	/// case-insensitive id match is used. If no element is found, the result is empty.
	/// </summary>
	private static Optional setNewStartTerminationElement(IEntity entity, string resId, int workingHoursIndex, string newStartTerminationId, bool isStartModification)
	{
		if (entity == null || newStartTerminationId == null || newStartTerminationId.Length == 0)
		{
			return Optional.empty();
		}
		IEntity entityCopy = entity.copy();
		Optional targetRoute = extractRoute(entityCopy, resId, workingHoursIndex);
		if (!targetRoute.isPresent())
		{
			errorlogger.debug("Targetroute does not exist.");
			return Optional.empty();
		}
		ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)targetRoute.get();
		Optional newElement = ((Collection)entityCopy.getAllEntityElements()).stream().filter(new ElementIdIgnoreCasePredicate(newStartTerminationId)).findFirst();
		if (!newElement.isPresent())
		{
			errorlogger.debug("Element can not be set as start or termiantion as it is not an element of the route.");
			return Optional.empty();
		}
		IOptimizationElement optimizationElement = (IOptimizationElement)newElement.get();
		if (isStartModification)
		{
			logicEntityRoute.setRouteStart(optimizationElement);
		}
		else
		{
			logicEntityRoute.setRouteTermination(optimizationElement);
		}
		logicEntityRoute.setIsUnassessed(true);
		logicEntityRoute.setRequestElementDetails(true);
		entityCopy.setIsUnassessed(true);
		return Optional.of(entityCopy);
	}

	/// <summary>
	/// The constructor is private, so the class is used only through its static members.
	/// </summary>
	private EntityModifier()
	{
	}

	static EntityModifier()
	{
		errorlogger = LogManager.getLogger(ClassLiteral<EntityModifier>.Value);
		MOVELEMENT_IS_BEFORE_TESTER = new AdjacentPositionPredicate();
	}

	/// <summary>
	/// Each nested class below adapts one static helper to a java.util.function interface for the
	/// stream pipelines. Their compose, andThen, and, negate and or methods defer to the
	/// interfaces' default methods.
	/// </summary>
	private sealed class OptimizableElementsOfRouteSelector : Function
	{
		internal OptimizableElementsOfRouteSelector()
		{
		}

		public object apply(object route)
		{
			return SelectOptimizableElementsOfRoute((ILogicEntityRoute)route);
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
	/// Used only by moveOptimizableNodes. Applying it detaches the element from its route as a side
	/// effect.
	/// </summary>
	private sealed class PairElementDetacher : Function
	{
		internal PairElementDetacher()
		{
		}

		public object apply(object pair)
		{
			return DetachPairElement((Pair)pair);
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

	private sealed class TargetIdMatchPredicate : Predicate
	{
		private readonly Optional targetId;

		internal TargetIdMatchPredicate(Optional targetId)
		{
			this.targetId = targetId;
		}

		public bool test(object element)
		{
			return MatchesTargetId(targetId, (IOptimizationElement)element);
		}

		public Predicate and(Predicate other)
		{
			return Predicate.__DefaultMethods.and(this, other);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		public Predicate or(Predicate other)
		{
			return Predicate.__DefaultMethods.or(this, other);
		}
	}

	private sealed class RemovableElementsSelector : Function
	{
		internal RemovableElementsSelector()
		{
		}

		public object apply(object route)
		{
			return SelectRemovableElements((ILogicEntityRoute)route);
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
	/// Changes the route when applied, so the stream holding it must be consumed for any removal to
	/// happen.
	/// </summary>
	private sealed class PairElementRemover : Function
	{
		internal PairElementRemover()
		{
		}

		public object apply(object pair)
		{
			return RemovePairElement((Pair)pair);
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
	/// Used only by setNewStartTerminationElement for its case-insensitive element lookup.
	/// </summary>
	private sealed class ElementIdIgnoreCasePredicate : Predicate
	{
		private readonly string elementId;

		internal ElementIdIgnoreCasePredicate(string elementId)
		{
			this.elementId = elementId;
		}

		public bool test(object element)
		{
			return MatchesElementIdIgnoreCase(elementId, (IOptimizationElement)element);
		}

		public Predicate and(Predicate other)
		{
			return Predicate.__DefaultMethods.and(this, other);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		public Predicate or(Predicate other)
		{
			return Predicate.__DefaultMethods.or(this, other);
		}
	}

	private sealed class OptimizableElementsSelector : Function
	{
		internal OptimizableElementsSelector()
		{
		}

		public object apply(object route)
		{
			return SelectOptimizableElements((ILogicEntityRoute)route);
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

	private sealed class OptimizableElementsSource : Function
	{
		internal OptimizableElementsSource()
		{
		}

		public object apply(object route)
		{
			return GetOptimizableElementsSource((ILogicEntityRoute)route);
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

	private sealed class RoutePillarListSelector : Function
	{
		internal RoutePillarListSelector()
		{
		}

		public object apply(object route)
		{
			return SelectRoutePillarList((ILogicEntityRoute)route);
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

	private sealed class DetailItemElementSelector : Function
	{
		internal DetailItemElementSelector()
		{
		}

		public object apply(object item)
		{
			return SelectDetailItemElement((ILogicRouteElementDetailItem)item);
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
	/// Appends to the list it was given, so the ifPresent call in getOffsetCorrectedEntity adds the
	/// after element behind the moved one.
	/// </summary>
	private sealed class ElementListCollector : Consumer
	{
		private readonly List elements;

		internal ElementListCollector(List elements)
		{
			this.elements = elements;
		}

		public void accept(object element)
		{
			elements.add((IOptimizationElement)element);
		}

		public Consumer andThen(Consumer after)
		{
			return Consumer.__DefaultMethods.andThen(this, after);
		}
	}

	private sealed class RoutePillarsGetter : Function
	{
		internal RoutePillarsGetter()
		{
		}

		public object apply(object route)
		{
			return GetRoutePillars((ILogicEntityRoute)route);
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

	private sealed class PillarIdSelector : Function
	{
		internal PillarIdSelector()
		{
		}

		public object apply(object pair)
		{
			return SelectPillarId((Pair)pair);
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
	/// Carries the cost assessor into RepositionPillar. Each apply removes one pillar from its
	/// source route.
	/// </summary>
	private sealed class PillarRepositioner : Function
	{
		private readonly IEntityCostAssessor entityCostAssessor;

		internal PillarRepositioner(IEntityCostAssessor entityCostAssessor)
		{
			this.entityCostAssessor = entityCostAssessor;
		}

		public object apply(object pair)
		{
			return RepositionPillar(entityCostAssessor, (Pair)pair);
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

	private sealed class PillarIdMatchPredicate : Predicate
	{
		private readonly Optional pillarId;

		internal PillarIdMatchPredicate(Optional pillarId)
		{
			this.pillarId = pillarId;
		}

		public bool test(object pillar)
		{
			return MatchesPillarId(pillarId, (IPillarNode)pillar);
		}

		public Predicate and(Predicate other)
		{
			return Predicate.__DefaultMethods.and(this, other);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		public Predicate or(Predicate other)
		{
			return Predicate.__DefaultMethods.or(this, other);
		}
	}

	private sealed class VisitingResourceMatchPredicate : Predicate
	{
		private readonly string resId;

		private readonly int workingHoursIndex;

		internal VisitingResourceMatchPredicate(string resId, int workingHoursIndex)
		{
			this.resId = resId;
			this.workingHoursIndex = workingHoursIndex;
		}

		public bool test(object route)
		{
			return MatchesVisitingResource(resId, workingHoursIndex, (ILogicEntityRoute)route);
		}

		public Predicate and(Predicate other)
		{
			return Predicate.__DefaultMethods.and(this, other);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		public Predicate or(Predicate other)
		{
			return Predicate.__DefaultMethods.or(this, other);
		}
	}

	/// <summary>
	/// Maps an id to the Optional pair from getNodeRoutePair, searching the entity it was built
	/// with. It must therefore be built on the copy that is being edited.
	/// </summary>
	private sealed class NodeRoutePairMapper : Function
	{
		private readonly IEntity entity;

		private readonly Function routeToListMapper;

		internal NodeRoutePairMapper(IEntity entity, Function routeToListMapper)
		{
			this.entity = entity;
			this.routeToListMapper = routeToListMapper;
		}

		public object apply(object nodeId)
		{
			return MapNodeToRoutePair(entity, routeToListMapper, (string)nodeId);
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
	/// Filters out empty Optionals, so the unwrapper that follows never calls get on an empty one.
	/// </summary>
	private sealed class OptionalPresentPredicate : Predicate
	{
		internal OptionalPresentPredicate()
		{
		}

		public bool test(object optional)
		{
			return ((Optional)optional).isPresent();
		}

		public Predicate and(Predicate other)
		{
			return Predicate.__DefaultMethods.and(this, other);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		public Predicate or(Predicate other)
		{
			return Predicate.__DefaultMethods.or(this, other);
		}
	}

	/// <summary>
	/// The cast to Pair holds because only results of getNodeRoutePair reach this class.
	/// </summary>
	private sealed class OptionalPairUnwrapper : Function
	{
		internal OptionalPairUnwrapper()
		{
		}

		public object apply(object optional)
		{
			return (Pair)((Optional)optional).get();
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
	/// Yields one Optional per route, which is empty when the id is not in the route's selected
	/// list.
	/// </summary>
	private sealed class NodeRouteMatcher : Function
	{
		private readonly Function routeToListMapper;

		private readonly string nodeId;

		internal NodeRouteMatcher(Function routeToListMapper, string nodeId)
		{
			this.routeToListMapper = routeToListMapper;
			this.nodeId = nodeId;
		}

		public object apply(object route)
		{
			return MatchNodeInRoute(routeToListMapper, nodeId, (ILogicEntityRoute)route);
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

	private sealed class OptionalValueUnwrapper : Function
	{
		internal OptionalValueUnwrapper()
		{
		}

		public object apply(object optional)
		{
			return ((Optional)optional).get();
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
	/// Exact, case-sensitive id match used by every by-id node lookup that goes through
	/// getNodeRoutePair.
	/// </summary>
	private sealed class ElementIdPredicate : Predicate
	{
		private readonly string nodeId;

		internal ElementIdPredicate(string nodeId)
		{
			this.nodeId = nodeId;
		}

		public bool test(object element)
		{
			return MatchesElementId(nodeId, (IOptimizationElement)element);
		}

		public Predicate and(Predicate other)
		{
			return Predicate.__DefaultMethods.and(this, other);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		public Predicate or(Predicate other)
		{
			return Predicate.__DefaultMethods.or(this, other);
		}
	}

	/// <summary>
	/// Backs MOVELEMENT_IS_BEFORE_TESTER. The tested object must be a List of (detail item, index)
	/// pairs.
	/// </summary>
	private sealed class AdjacentPositionPredicate : Predicate
	{
		internal AdjacentPositionPredicate()
		{
		}

		public bool test(object detailPairs)
		{
			return AreAdjacentPositions((List)detailPairs);
		}

		public Predicate and(Predicate other)
		{
			return Predicate.__DefaultMethods.and(this, other);
		}

		public Predicate negate()
		{
			return Predicate.__DefaultMethods.negate(this);
		}

		public Predicate or(Predicate other)
		{
			return Predicate.__DefaultMethods.or(this, other);
		}
	}
}
