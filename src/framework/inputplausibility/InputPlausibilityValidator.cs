/*
 * Validates and repairs an optimization entity before optimization, in two stages followed by a
 * route repair. ValidateEntityRoutes runs a fixed chain of checks on routes, resources, duty
 * hours, route ids and route links, and most of them follow the same pattern: detect, warn,
 * correct, search again, then fail or report success. ValidateEntityCapacity rates working-time
 * stress and removes node-to-node relations whose nodes are not all in the entity. Most
 * uncorrectable problems are reported through the property provider's error streamer and end the
 * check with an empty Optional. If both stages pass, Check hands each route to the repair, which
 * removes nodes and pillars that break a hard constraint and, when no effective latest-arrival map
 * can be computed, pillars reached too late; the removed nodes are unassigned and reported to the
 * auto-filter streamer. The nested classes adapt the private static helpers to the
 * java.util.function interfaces the streams need.
 */
using java.util;
using java.util.function;
using java.util.stream;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.pillar;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.util.EntityRouting;
using org.apache.commons.math3.util;

namespace com.draravan.jopt.framework.inputplausibility
{
	public partial class InputPlausibilityValidator : java.lang.Object, IPlausibilityChecker
	{
		/// <summary>
		/// Input stress from which a warning is reported. </summary>
		public const double WarningThreshold = 0.7;
		/// <summary>
		/// Input stress from which the capacity check fails or the performance mode is used. </summary>
		public const double ErrorThreshold = 2d;
		/// <summary>
		/// Used by auto-filter </summary>
		public const string ViolatingNodePillarsReason = "SYSTEM_HEALTH_VIOLATING_NODESPILLARS";

		/// <summary>
		/// Instances carry no state; apart from Check, every method here is static.
		/// </summary>
		public InputPlausibilityValidator()
		{
		}

		/// <summary>
		/// Returns a pair of the node and one hard constraint it violates on this route, or empty
		/// when the node has no constraints or satisfies every hard one. Soft constraints are
		/// filtered out before the cost-assessor test, so they never cause removal. Only one
		/// violated constraint is kept, and findAny does not promise which one when several fail.
		/// </summary>
		private static Optional FindViolatedHardConstraint(IEntityCostAssessor costAssessor, ILogicEntityRoute route, INode node)
		{
			List constraints = node.getConstraints();
			if (constraints.isEmpty())
			{
				return Optional.empty();
			}
			Optional violated = constraints.stream().filter(new HardConstraintPredicate()).filter(new ViolatedConstraintPredicate(costAssessor, node, route)).findAny();
			if (violated.isPresent())
			{
				// Pair.create comes from Commons Math; PairFirstFunction and PairSecondFunction
				// later split the pair into map key and value.
				Pair pair = Pair.create(node, violated.get());
				return Optional.of(pair);
			}
			return Optional.empty();
		}

		/// <summary>
		/// Maps each node in the given list that violates a hard constraint to that constraint.
		/// Non-node elements are dropped first, so the cast in ElementToNodeFunction cannot fail.
		/// Collectors.toMap throws IllegalStateException if the same node occurs twice in the list,
		/// and an empty list yields an empty map.
		/// </summary>
		private static Map FindViolatingNodes(IEntityCostAssessor costAssessor, ILogicEntityRoute route, List elements)
		{
			return (Map)elements.stream().filter(new NodePredicate()).map(new ElementToNodeFunction()).map(new NodeConstraintFinder(costAssessor, route)).filter(new PresentOptionalPredicate()).map(new OptionalValueFunction()).map(new PairCastFunction()).collect(Collectors.toMap(new PairFirstFunction(), new PairSecondFunction()));
		}

		/// <summary>
		/// A constraint counts as violated exactly when the assessor reports it unsatisfied for
		/// this node on this route.
		/// </summary>
		private static bool IsConstraintViolated(IEntityCostAssessor costAssessor, INode node, ILogicEntityRoute route, IConstraint constraint)
		{
			return !constraint.isSatisfied(costAssessor, node, route);
		}

		/// <summary>
		/// The message of the wrapping IllegalStateException is the code's text, a space, then the
		/// message; a stress of 2.5 gives the code name followed by " 2.5". A null provider or a
		/// missing error streamer drops the report silently, and callers still return their empty
		/// result.
		/// </summary>
		private static void ReportError(IPropertyProvider ipp, ErrorCode code, string message)
		{
			if (ipp != null && ipp.getErrorStreamer() != null)
			{
				ErrorEvent errorEvent = new ErrorEvent(code, new java.lang.IllegalStateException(new java.lang.StringBuilder().append(code.toString()).append(" ").append(message).toString()));
				ipp.getErrorStreamer().stream(errorEvent);
			}
		}

		/// <summary>
		/// Public so other code can emit status events; like the other report helpers it does
		/// nothing when the provider or its status streamer is null.
		/// </summary>
		public static void ReportStatus(IPropertyProvider ipp, StatusCode sc, string str)
		{
			if (ipp != null && ipp.getStatusStreamer() != null)
			{
				StatusEvent statusEvent = new StatusEvent(sc, str);
				ipp.getStatusStreamer().stream(statusEvent);
			}
		}

		/// <summary>
		/// Warnings carry the code and the raw message text and are dropped silently when no
		/// warning streamer is set.
		/// </summary>
		private static void ReportWarning(IPropertyProvider ipp, WarningCode code, string message)
		{
			if (ipp != null && ipp.getWarningStreamer() != null)
			{
				WarningEvent warningEvent = new WarningEvent(code, message);
				ipp.getWarningStreamer().stream(warningEvent);
			}
		}

		/// <summary>
		/// Per-route repair used by RouteRepairConsumer; the route returned by
		/// RemoveViolatingElements is not needed because the route is edited in place.
		/// </summary>
		private static void RepairRoute(IEntity entity, IEntityCostAssessor costAssessor, INodeUnassigner unassigner, IPropertyProvider propertyProvider, ILogicEntityRoute route)
		{
			RemoveViolatingElements(entity, route, costAssessor, unassigner, propertyProvider);
		}

		/// <summary>
		/// Runs the structural route checks, then the capacity check on the entity they return; an
		/// empty Optional from the first stage skips the second. Both stages mutate the entity when
		/// they correct problems, so a present result holds the same, possibly altered, entity.
		/// </summary>
		public static Optional CheckEntityPlausibility(IEntity ie, IPropertyProvider ipp)
		{
			// The guard throws instead of reporting because the capacity stage reads and sets
			// flags on the helper.
			if (ipp == null || ipp.getPropertyProviderHelper() == null)
			{
				throw new java.lang.IllegalStateException("Property provider (or its helper) cannot be null.");
			}
			Optional checkedEntity = ValidateEntityRoutes(ie, ipp);
			if (!checkedEntity.isPresent())
			{
				return checkedEntity;
			}
			Optional result = ValidateEntityCapacity((IEntity)checkedEntity.get(), ipp);
			return result;
		}

		/// <summary>
		/// Removes from a route every optimizable node and pillar that breaks a hard constraint,
		/// then every pillar reached too late, and unassigns all removed nodes from the entity. It
		/// always returns the route it was given. Finalized routes, and routes with neither
		/// optimizable elements nor pillars, are left untouched.
		/// </summary>
		private static ILogicEntityRoute RemoveViolatingElements(IEntity entity, ILogicEntityRoute route, IEntityCostAssessor costAssessor, INodeUnassigner unassigner, IPropertyProvider propertyProvider)
		{
			if (route.isFinalized())
			{
				return route;
			}
			if (route.getRouteOptimizableElementCount() == 0 && route.getRoutePillars().isEmpty())
			{
				return route;
			}
			// Both maps are computed before anything is removed, so each node is judged against
			// the route as it was on entry.
			Map violatingElements = FindViolatingNodes(costAssessor, route, route.getRouteOptimizableElements());
			Map violatingPillars = FindViolatingNodes(costAssessor, route, route.getRoutePillars());
			// Even without a hard-constraint violation the late pillars are still checked; the
			// entity is flagged and nodes unassigned only when that removed something.
			if (violatingElements.isEmpty() && violatingPillars.isEmpty())
			{
				Map onlyLatePillars = RemoveLatePillars(entity, route, costAssessor, unassigner, propertyProvider, new HashMap());
				if (!onlyLatePillars.isEmpty())
				{
					entity.setIsUnassessed(true);
					UnassignViolatingNodes(entity, onlyLatePillars, unassigner, propertyProvider);
				}
				return route;
			}
			ArrayList elementsToRemove = new ArrayList(violatingElements.keySet());
			if (!elementsToRemove.isEmpty())
			{
				// The route is flagged unassessed only when something was actually removed from
				// it.
				route.removeAllFromOptimizableElements(elementsToRemove);
				route.setIsUnassessed(true);
			}
			// Violating pillars were found through their INode view and are cast back to
			// IPillarNode before removal, which relies on every entry of getRoutePillars being a
			// pillar node.
			List pillarsToRemove = (List)new ArrayList(violatingPillars.keySet()).stream().map(new NodeToPillarFunction()).collect(Collectors.toList());
			if (!pillarsToRemove.isEmpty())
			{
				route.removeRoutePillars(pillarsToRemove);
				route.setIsUnassessed(true);
			}
			// Late pillars are searched only after the violating pillars are gone, so they are
			// judged on the trimmed route and cannot repeat a key of violatingPillars.
			Map latePillars = RemoveLatePillars(entity, route, costAssessor, unassigner, propertyProvider, new HashMap());
			// Reaching this point means at least one violating node or pillar was removed, so the
			// entity is flagged without a further test.
			entity.setIsUnassessed(true);
			// The three maps are flattened into one node-to-constraint map; Collectors.toMap
			// throws IllegalStateException if the same node were a key in two of them.
			Map removedNodes = (Map)Stream.of(new Map[] { violatingElements, violatingPillars, latePillars }).flatMap(new MapEntryStreamFunction()).collect(Collectors.toMap(new EntryNodeKeyFunction(), new EntryConstraintValueFunction()));
			UnassignViolatingNodes(entity, removedNodes, unassigner, propertyProvider);
			return route;
		}

		/// <summary>
		/// Recursively strips pillars whose departure exceeds their chosen duty hours, adding each
		/// removed pillar and its constraint to removedNodesPillars, which is also the return
		/// value. It changes nothing when the route has no pillars, is finalized, or holds
		/// non-optimizable elements. When an effective latest-arrival map can be computed, that map
		/// is stored on the route instead and no pillar is removed.
		/// </summary>
		private static Map RemoveLatePillars(IEntity entity, ILogicEntityRoute route, IEntityCostAssessor costAssessor, INodeUnassigner unassigner, IPropertyProvider propertyProvider, Map removedNodesPillars)
		{
			if (!route.hasRoutePillars())
			{
				return removedNodesPillars;
			}
			if (route.isFinalized())
			{
				return removedNodesPillars;
			}
			if (!route.getRouteNoneOptimizableElements().isEmpty())
			{
				return removedNodesPillars;
			}
			// The optimizable elements are taken out only while the arrival map is computed and
			// then put back, so the calculation sees the pillars alone; the copy is needed because
			// the route's own list is emptied in between.
			ArrayList originalOptimizableElements = new ArrayList(route.getRouteOptimizableElements());
			route.removeAllFromOptimizableElements(originalOptimizableElements);
			Optional pillarArrivalMap = PillarDroper.calcEffectiveLatestsPillarArrivalsMap(route, costAssessor);
			route.addAllToOptimizableElements(originalOptimizableElements);
			// A present map settles the pillars through adjusted latest arrivals, so route and
			// entity are flagged unassessed and nothing is dropped.
			if (pillarArrivalMap.isPresent())
			{
				route.setEffectivePillarLatestArrivalMap((Map)pillarArrivalMap.get());
				route.setIsUnassessed(true);
				entity.setIsUnassessed(true);
				return removedNodesPillars;
			}
			// Without such a map, each pillar's departure time from the route's element details is
			// compared with its latest allowed departure.
			List latePillars = (List)route.getRoutePillars().stream().filter(new LateArrivalPredicate(route)).collect(Collectors.toList());
			if (latePillars.isEmpty())
			{
				return removedNodesPillars;
			}
			// Each late pillar is tied to a new PillarLateConstraint so its auto-filter reason has
			// a title; toMap would throw if the same pillar appeared twice.
			Map latePillarConstraints = (Map)latePillars.stream().collect(Collectors.toMap(new PillarToNodeFunction(), new PillarLateConstraintFunction()));
			removedNodesPillars.putAll(latePillarConstraints);
			List pillarsToRemove = (List)new ArrayList(latePillarConstraints.keySet()).stream().map(new NodeToPillarCastFunction()).collect(Collectors.toList());
			route.removeRoutePillars(pillarsToRemove);
			route.setIsUnassessed(true);
			// The recursion re-evaluates the shorter route and ends because each pass removes at
			// least one pillar, stopping once none are late, none remain or a map can be computed.
			// With pillars P1 and P2 where only P2 is late, the first pass drops P2 and the second
			// checks P1 alone.
			RemoveLatePillars(entity, route, costAssessor, unassigner, propertyProvider, removedNodesPillars);
			return removedNodesPillars;
		}

		private static bool IsNodeInEntity(IEntity entity, INode node)
		{
			return entity.hasNode(node.getId());
		}

		/// <summary>
		/// A relation is broken unless its master node and every related node are in the entity,
		/// matched by id. allMatch is true for an empty list, so a relation with a contained master
		/// and no related nodes is kept.
		/// </summary>
		private static bool IsBrokenRelation(IEntity entity, INode2NodeRelation relation)
		{
			INode masterNode = relation.getMasterNode();
			List relatedNodes = relation.getRelatedNodes();
			bool masterContained = entity.hasNode(masterNode.getId());
			return !(masterContained && relatedNodes.stream().allMatch(new NodeInEntityPredicate(entity)));
		}

		/// <summary>
		/// Replaces the resource's duty hours with the duty hours of its routes, one per route in
		/// entity route order, matching routes by resource id. A resource with three routes ends up
		/// with exactly three duty-hours entries, so the count equals its route count.
		/// </summary>
		public static void SetResourceDutyHoursFromRoutes(IEntity ie, IResource ir)
		{
			List resourceRoutes = (List)ie.getRoutes().stream().filter(new RouteOnResourcePredicate(ir)).collect(Collectors.toList());
			List dutyHours = (List)resourceRoutes.stream().map(new RouteDutyHoursSelector()).collect(Collectors.toList());
			ir.setDutyHours(dutyHours);
		}

		/// <summary>
		/// Detaches every given relation from its master and from its related nodes through
		/// RelationDetacher.
		/// </summary>
		public static void RemoveNode2NodeRelations(IEntity ie, List relations)
		{
			relations.stream().forEach(new RelationDetacher());
		}

		/// <summary>
		/// Unassigns the removed nodes from the entity and streams one auto-filter reason per node,
		/// carrying the title of the constraint that caused the removal and a quotient of 1.
		/// Without an unassigner nothing is unassigned or streamed, and reasons are streamed only
		/// when an auto-filter streamer exists. The node list is returned in every case.
		/// </summary>
		private static List UnassignViolatingNodes(IEntity entity, Map removedNodes, INodeUnassigner unassigner, IPropertyProvider propertyProvider)
		{
			ArrayList nodes = new ArrayList(removedNodes.keySet());
			if (unassigner != null)
			{
				ArrayList entities = new ArrayList();
				entities.add(entity);
				unassigner.unassignNodes(entities, nodes);
				ArrayList reasons = new ArrayList();
				Iterator iterator = nodes.iterator();
				while (iterator.hasNext())
				{
					// Each key is looked up again in removedNodes to fetch its constraint; the
					// list was built from the key set, so the lookup finds every node.
					IOptimizationElement element = (IOptimizationElement)iterator.next();
					NodeFilterReason reason = new NodeFilterReason(((IConstraint)removedNodes.get(element)).getTitle(), element, ViolatingNodePillarsReason);
					((INodeFilterReason)reason).setQuotient(1f);
					reasons.add(reason);
				}
				if (propertyProvider != null && propertyProvider.getAutoFilterStreamer() != null)
				{
					propertyProvider.getAutoFilterStreamer().stream(StatusCode.AutofilterUnassignedCode, reasons);
				}
			}
			return nodes;
		}

		private static IDutyHours GetRouteDutyHours(ILogicEntityRoute route)
		{
			return route.getRouteDutyHours();
		}

		/// <summary>
		/// Late means the pillar departs after the end of its chosen duty-hours window, extended by
		/// the visit duration when the hours do not already include it. A window ending at
		/// 61,200,000 ms with a 1,800,000 ms visit not included gives a latest departure of
		/// 63,000,000; departing at 63,000,001 is late, departing at exactly 63,000,000 is not.
		/// </summary>
		private static bool IsPillarArrivalTooLate(ILogicEntityRoute route, IPillarNode pillar)
		{
			ILogicRouteElementDetailItem detail = route.getRouteElementsDetailController().getElementDetails(pillar);
			// The detail's chosen opening-hours index selects which of the element's duty hours
			// applies.
			IDutyHours chosenHours = (IDutyHours)detail.getElement().getDutyHours().get(detail.getChosenOpeningHoursIndex());
			long latestDeparture = chosenHours.getTimeWindow().getHoursEndInMillis() + (!pillar.isDutyHoursIncludesVisitDuration() ? pillar.getVisitDurationMillis(route) : 0L);
			return detail.getDepartureTime() > latestDeparture;
		}

		private static INode ToNode(IOptimizationElement element)
		{
			return (INode)element;
		}

		private static IPillarNode AsPillar(INode node)
		{
			return (IPillarNode)node;
		}

		/// <summary>
		/// Every late pillar gets its own fresh PillarLateConstraint, independent of the pillar's
		/// data.
		/// </summary>
		private static IConstraint CreatePillarLateConstraint(IPillarNode pillar)
		{
			return new PillarLateConstraint();
		}

		/// <summary>
		/// Removes the relation from its master and from each related node, skipping a null master
		/// or a null related-node list.
		/// </summary>
		private static void DetachRelation(INode2NodeRelation relation)
		{
			INode masterNode = relation.getMasterNode();
			List relatedNodes = relation.getRelatedNodes();
			if (masterNode != null)
			{
				masterNode.removeNode2NodeRelations(relation);
			}
			if (relatedNodes != null)
			{
				relatedNodes.forEach(new RelationNodeRemover(relation));
			}
		}

		private static void RemoveRelationFromNode(INode2NodeRelation relation, INode node)
		{
			node.removeNode2NodeRelations(relation);
		}

		/// <summary>
		/// A route belongs to a resource when its current visiting resource has an equal id; the
		/// resource objects need not be the same instance.
		/// </summary>
		private static bool IsRouteOfResource(IResource resource, ILogicEntityRoute route)
		{
			return route.getCurrentVisitingResource().getId().Equals(resource.getId());
		}

		/// <summary>
		/// Cast used by PairCastFunction after the Optional has been unwrapped.
		/// </summary>
		private static Pair ToPair(object value)
		{
			return (Pair)value;
		}

		/// <summary>
		/// Each route adds a line that starts with a newline, giving its start id and termination
		/// id.
		/// </summary>
		private static void AppendRouteEnds(java.lang.StringBuilder builder, ILogicEntityRoute route)
		{
			builder.append(new java.lang.StringBuilder().append("\nStart: ").append(route.getRouteStart().getId()).append(" Termination: ").append(route.getRouteTermination().getId()).toString());
		}

		/// <summary>
		/// Produces "Res: id Hours: duty hours" without a separator, so entries for consecutive
		/// resources run together in the message.
		/// </summary>
		private static void AppendResourceHours(java.lang.StringBuilder builder, IResource resource)
		{
			builder.append(new java.lang.StringBuilder().append("Res: ").append(resource.getId()).append(" Hours: ").append(resource.getDutyHours()).toString());
		}

		/// <summary>
		/// Appends the ends of every route of one group, in list order.
		/// </summary>
		private static void AppendRoutes(java.lang.StringBuilder builder, List routes)
		{
			routes.stream().forEach(new RouteEndsAppender(builder));
		}

		/// <summary>
		/// Builds one text over all groups by appending each route's start and termination ids;
		/// used in the route-link warning and error.
		/// </summary>
		public static string DescribeRoutes(List routeGroups)
		{
			java.lang.StringBuilder builder = new java.lang.StringBuilder();
			routeGroups.stream().forEach(new RouteListAppender(builder));
			return builder.toString();
		}

		/// <summary>
		/// Sets the working-hours index of the route at this position to the position itself;
		/// RouteIndexAssigner drives it over a range of indices.
		/// </summary>
		private static void SetWorkingHoursIndex(List routes, int index)
		{
			((ILogicEntityRoute)routes.get(index)).setCurrentVisitingResourceWorkingHoursIndex(index);
		}

		/// <summary>
		/// Turns a node-to-constraint map into its entries so the three removal maps can be
		/// flattened.
		/// </summary>
		private static Stream EntryStream(Map map)
		{
			return map.entrySet().stream();
		}

		/// <summary>
		/// Rates the entity's input stress, then reports it, rejects the entity or switches on
		/// performance mode, and finally removes broken node-to-node relations. Returns the entity,
		/// or empty when stress is too high with the capacity check on, or when broken relations
		/// remain after removal.
		/// </summary>
		public static Optional ValidateEntityCapacity(IEntity ie, IPropertyProvider ipp)
		{
			if (ipp == null || ipp.getPropertyProviderHelper() == null)
			{
				throw new java.lang.IllegalStateException("Property provider (or its helper) cannot be null.");
			}
			// A ratio of 0.5 reports nothing; 1.0 reports only the unhealthy warning; 2.5 with the
			// capacity check on adds an error and returns empty; 2.5 with it off reports the
			// unhealthy, not-checked and performance-mode warnings and turns performance mode on.
			double inputStress = EntityRouteUtil.EntityRatio(ie);
			if (inputStress >= WarningThreshold)
			{
				ReportWarning(ipp, WarningCode.EntityWohOphQUnhealthyCode, java.lang.String.valueOf(inputStress));
			}
			// Both comparisons are inclusive, so exactly 0.7 warns and exactly 2.0 already counts
			// as error-level stress.
			if (inputStress >= ErrorThreshold)
			{
				if (!ipp.getPropertyProviderHelper().isInputPlausibilityCapacityCheck())
				{
					ReportWarning(ipp, WarningCode.EntityCapacityNotCheckedCode, "");
				}
				else
				{
					ReportError(ipp, ErrorCode.EntityNotEnoughWorkingTimeCode, java.lang.String.valueOf(inputStress));
					return Optional.empty();
				}
				// Reached only with the capacity check off, since the other branch returns.
				ReportWarning(ipp, WarningCode.EntityPerformanceModeCode, "");
				ipp.getPropertyProviderHelper().setIsUsePerformanceMode(true);
			}
			// After removal the relations are searched again, and any that are still broken are
			// reported as a failed correction.
			List brokenRelations = FindBrokenRelations(ie);
			if (!brokenRelations.isEmpty())
			{
				ReportWarning(ipp, WarningCode.EntityNrokenRelationCode, brokenRelations.ToString());
				RemoveNode2NodeRelations(ie, brokenRelations);
				List remainingRelations = FindBrokenRelations(ie);
				if (!remainingRelations.isEmpty())
				{
					ReportError(ipp, ErrorCode.EntityCorrectionFailedCode, remainingRelations.ToString());
					return Optional.empty();
				}
				ReportStatus(ipp, StatusCode.EntityCorrectionSuccessCode, " Removed bad relations");
			}
			return Optional.of(ie);
		}

		/// <summary>
		/// Reorders one resource's routes by duty hours and renumbers their working-hours indices.
		/// The routes are sorted with RouteComparators.ByDutyHours, each original position is
		/// exchanged with the route the sorted copy puts there, and the resource's duty hours are
		/// sorted by end time, so index i on a route points at the i-th duty hours after both
		/// sorts. Every route of the entity then reinitialises its working hours, and routes and
		/// entity are flagged unassessed.
		/// </summary>
		private static void SortResourceRoutes(IEntity entity, IResource resource)
		{
			List routes = EntityRouteUtil.RoutesForResource(entity, resource);
			ArrayList sortedRoutes = new ArrayList(routes);
			sortedRoutes.sort(RouteComparators.ByDutyHours);
			// Walks positions from last to first, pairing the route the original list holds at
			// each position with the route the sorted copy holds there.
			for (int index = routes.size() - 1; index >= 0; index--)
			{
				entity.exchangeExistingRouteWithExistingRoute((ILogicEntityRoute)routes.get(index), (ILogicEntityRoute)sortedRoutes.get(index));
			}
			// Sorts the resource's list in place; the indices set below refer to positions in this
			// sorted list.
			resource.getDutyHours().sort(DutyHoursOrderings.EndTimeOrder);
			for (int index = 0; index < sortedRoutes.size(); index++)
			{
				((ILogicEntityRoute)sortedRoutes.get(index)).setCurrentVisitingResourceWorkingHoursIndex(index);
				((ILogicEntityRoute)sortedRoutes.get(index)).setIsUnassessed(true);
			}
			// All routes of the entity reinitialise their working hours, not only this resource's.
			entity.getRoutes().stream().forEach(new RouteWorkingHoursInitializer());
			entity.setIsUnassessed(true);
		}

		/// <summary>
		/// Applies LinkRouteSequence to each group given by the caller; LinkEntityRoutes does the
		/// same after finding the groups itself.
		/// </summary>
		public static void LinkRouteGroups(IEntity ie, List routeGroups)
		{
			routeGroups.forEach(new LinkRoutesConsumer(ie));
		}

		/// <summary>
		/// Formats "Resource: id - RouteId: id" for the multiple-anchors error.
		/// </summary>
		private static string DescribeRoute(ILogicEntityRoute route)
		{
			return new java.lang.StringBuilder().append("Resource: ").append(route.getCurrentVisitingResource().getId()).append(" - RouteId: ").append(route.getRouteId()).toString();
		}

		private static bool IsNode(IOptimizationElement element)
		{
			return element is INode;
		}

		private static IPillarNode ToPillar(INode node)
		{
			return (IPillarNode)node;
		}

		private static INode PillarToNode(IPillarNode pillar)
		{
			return pillar;
		}

		/// <summary>
		/// Same text as AppendResourceHours; used for the working-hours index conflict warning.
		/// </summary>
		private static void AppendResourceDutyReport(java.lang.StringBuilder builder, IResource resource)
		{
			builder.append(new java.lang.StringBuilder().append("Res: ").append(resource.getId()).append(" Hours: ").append(resource.getDutyHours()).toString());
		}

		/// <summary>
		/// Sets the route id of the route at this position to the position; RouteIdAssigner drives
		/// it.
		/// </summary>
		private static void SetRouteId(List routes, int index)
		{
			((ILogicEntityRoute)routes.get(index)).setRouteId(index);
		}

		/// <summary>
		/// Runs the structural checks in a fixed order: a null entity, null routes or null elements
		/// fail at once. Most of the other checks find offenders, warn, correct them, search again,
		/// then report a failed correction and return empty if any remain, or report success. The
		/// order matters because each correction changes the entity the next check inspects.
		/// </summary>
		public static Optional ValidateEntityRoutes(IEntity ie, IPropertyProvider ipp)
		{
			if (EntityRouteUtil.IsNullEntity(ie))
			{
				ReportError(ipp, ErrorCode.EntityNullCode, "");
				return Optional.empty();
			}
			if (EntityRouteUtil.HasNullRoutes(ie))
			{
				ReportError(ipp, ErrorCode.EntityRoutesNullCode, "");
				return Optional.empty();
			}
			if (EntityRouteUtil.HasNullElements(ie))
			{
				ReportError(ipp, ErrorCode.EntityRoutesNullElementCode, "");
				return Optional.empty();
			}
			List resourcesToCheck = EntityRouteUtil.ResourcesWithRouteChecks(ie);
			List remainingResources;
			if (!resourcesToCheck.isEmpty())
			{
				// Both the warning and the mismatch error list the resources found before
				// correction.
				ReportWarning(ipp, WarningCode.EntityNumDutyhoursNotFittingRoutecountCode, java.lang.String.valueOf(resourcesToCheck));
				// Each listed resource's duty hours are rebuilt from its routes, one entry per
				// route.
				ApplyAllResourceDutyHours(ie, resourcesToCheck);
				remainingResources = EntityRouteUtil.ResourcesWithRouteChecks(ie);
				if (!remainingResources.isEmpty())
				{
					ReportError(ipp, ErrorCode.EntityDutyHoursRouteCountMismatchCode, java.lang.String.valueOf(resourcesToCheck));
					return Optional.empty();
				}
				ReportStatus(ipp, StatusCode.EntityCorrectionSuccessCode, "");
			}
			// Duplicate duty-hours objects and the elements listed by GeoLocatedElements are only
			// warned about; nothing is changed and validation continues.
			List duplicateDutyHours = EntityRouteUtil.DuplicateDutyHours(ie);
			if (!duplicateDutyHours.isEmpty())
			{
				ReportWarning(ipp, WarningCode.EntityMultiUsageOfSameWorkingHoursObjectCode, duplicateDutyHours.ToString());
			}
			List geoElements = EntityRouteUtil.GeoLocatedElements(ie);
			if (!geoElements.isEmpty())
			{
				ReportWarning(ipp, WarningCode.EntityZeroPositionGeoElementsCode, geoElements.ToString());
			}
			// Resources listed here are reported as an error, but the method does not return and
			// goes on with the next check.
			List resourcesWithoutHours = EntityRouteUtil.ResourcesWithoutHours(ie);
			if (!resourcesWithoutHours.isEmpty())
			{
				java.lang.StringBuilder builder = new java.lang.StringBuilder();
				resourcesWithoutHours.stream().forEach(new ResourceIdAppender(builder));
				ReportError(ipp, ErrorCode.EntityWohMixedZoneIdsCode, builder.toString());
			}
			List hoursIssues = EntityRouteUtil.ResourcesWithHoursIssues(ie);
			if (!hoursIssues.isEmpty())
			{
				java.lang.StringBuilder builder = new java.lang.StringBuilder();
				hoursIssues.stream().forEach(new ResourceInfoAppender(builder));
				ReportWarning(ipp, WarningCode.EntityCorruptDutyhoursOrderCode, builder.toString());
				// The offending resources get their routes re-sorted by duty hours and re-indexed
				// through ResourceRouteSorter.
				IndexResourcesWorkingHours(ie, hoursIssues);
				List remainingHoursIssues = EntityRouteUtil.ResourcesWithHoursIssues(ie);
				if (!remainingHoursIssues.isEmpty())
				{
					ReportError(ipp, ErrorCode.EntityCorrectionFailedCode, java.lang.String.valueOf(remainingHoursIssues));
					return Optional.empty();
				}
				ReportStatus(ipp, StatusCode.EntityCorrectionSuccessCode, "");
			}
			List sequenceIssues = EntityRouteUtil.ResourcesWithSequenceIssues(ie);
			if (!sequenceIssues.isEmpty())
			{
				java.lang.StringBuilder builder = new java.lang.StringBuilder();
				sequenceIssues.stream().forEach(new ResourceDutyDetailAppender(builder));
				ReportWarning(ipp, WarningCode.EntityCorruptDutyhoursOfRoutesOrderCode, builder.toString());
				// Sequence issues are corrected with the same re-sorting used for hours issues.
				IndexResourcesWorkingHours(ie, sequenceIssues);
				List remainingSequenceIssues = EntityRouteUtil.ResourcesWithHoursIssues(ie);
				if (!remainingSequenceIssues.isEmpty())
				{
					ReportError(ipp, ErrorCode.EntityCorrectionFailedCode, java.lang.String.valueOf(remainingSequenceIssues));
					return Optional.empty();
				}
				ReportStatus(ipp, StatusCode.EntityCorrectionSuccessCode, "");
			}
			List conflictingResources = EntityRouteUtil.ConflictingRouteResources(ie);
			if (!conflictingResources.isEmpty())
			{
				java.lang.StringBuilder builder = new java.lang.StringBuilder();
				conflictingResources.stream().forEach(new ResourceDutyReportAppender(builder));
				ReportWarning(ipp, WarningCode.EntityCorruptDutyhoursOfRoutesGapedIndexCode, builder.toString());
				// Each conflicting resource has its routes' working-hours indices reset to their
				// positions.
				ReindexResourceRoutes(ie, conflictingResources);
				List remainingConflicts = EntityRouteUtil.ConflictingRouteResources(ie);
				if (!remainingConflicts.isEmpty())
				{
					ReportError(ipp, ErrorCode.EntityCorrectionFailedCode, java.lang.String.valueOf(remainingConflicts));
					return Optional.empty();
				}
				ReportStatus(ipp, StatusCode.EntityCorrectionSuccessCode, "");
			}
			List mismatchedResources = EntityRouteUtil.MismatchedRouteResources(ie);
			if (!mismatchedResources.isEmpty())
			{
				java.lang.StringBuilder builder = new java.lang.StringBuilder();
				mismatchedResources.stream().forEach(new ResourceHoursAppender(builder));
				ReportWarning(ipp, WarningCode.EntityCorruptDutyhoursOfRoutesIdWrongCode, builder.toString());
				// The route ids of all entity routes are renumbered by list position.
				AssignRouteIds(ie, mismatchedResources);
				List remainingMismatches = EntityRouteUtil.ConflictingRouteResources(ie);
				if (!remainingMismatches.isEmpty())
				{
					ReportError(ipp, ErrorCode.EntityCorrectionFailedCode, java.lang.String.valueOf(remainingMismatches));
					return Optional.empty();
				}
				ReportStatus(ipp, StatusCode.EntityCorrectionSuccessCode, "");
			}
			// Conflicting route groups are relinked so each route starts where the previous one
			// ends, unless overrides on both sides prevent it.
			List conflictingRouteGroups = EntityRouteUtil.RouteGroupsWithConflicts(ie);
			if (!conflictingRouteGroups.isEmpty())
			{
				ReportWarning(ipp, WarningCode.EntityCorruptOnsConnectionCode, DescribeRoutes(conflictingRouteGroups));
				LinkRouteGroups(ie, conflictingRouteGroups);
				List remainingRouteGroups = EntityRouteUtil.RouteGroupsWithConflicts(ie);
				if (!remainingRouteGroups.isEmpty())
				{
					ReportError(ipp, ErrorCode.EntityCorrectionFailedCode, DescribeRoutes(remainingRouteGroups));
					return Optional.empty();
				}
				ReportStatus(ipp, StatusCode.EntityCorrectionSuccessCode, "");
			}
			// Routes with overridden boundaries end validation with an error listing resource and
			// route ids; no correction is tried.
			List overriddenRoutes = EntityRouteUtil.RoutesWithOverriddenBoundaries(ie);
			if (!overriddenRoutes.isEmpty())
			{
				ReportError(ipp, ErrorCode.EntityMultipleAnchorsCode, overriddenRoutes.stream().map(new RouteDescriptionFunction()).collect(Collectors.toList()).ToString());
				return Optional.empty();
			}
			return Optional.of(ie);
		}

		/// <summary>
		/// Gives each route of the resource the working-hours index equal to its position, for as
		/// many positions as the resource has duty hours. Duty hours are read through the first
		/// route, so an empty route list makes get(0) throw, and fewer routes than duty hours makes
		/// a later get throw. Routes beyond the duty-hours count keep their old index.
		/// </summary>
		private static void IndexResourceWorkingHours(IEntity entity, IResource resource)
		{
			List routes = EntityRouteUtil.RoutesForResource(entity, resource);
			List dutyHours = ((ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource().getDutyHours();
			IntStream.range(0, dutyHours.size()).forEach(new RouteIndexAssigner(routes));
		}

		/// <summary>
		/// Re-sorts each given resource's routes through SortResourceRoutes.
		/// </summary>
		public static void IndexResourcesWorkingHours(IEntity ie, List resources)
		{
			resources.forEach(new ResourceRouteSorter(ie));
		}

		/// <summary>
		/// Same text as AppendResourceHours; used for the route sequence warning.
		/// </summary>
		private static void AppendResourceDutyDetail(java.lang.StringBuilder builder, IResource resource)
		{
			builder.append(new java.lang.StringBuilder().append("Res: ").append(resource.getId()).append(" Hours: ").append(resource.getDutyHours()).toString());
		}

		private static void ApplyResourceDutyHours(IEntity entity, IResource resource)
		{
			SetResourceDutyHoursFromRoutes(entity, resource);
		}

		/// <summary>
		/// Rebuilds each given resource's duty hours from its routes.
		/// </summary>
		public static void ApplyAllResourceDutyHours(IEntity ie, List resources)
		{
			resources.forEach(new ResourceDutyHoursApplier(ie));
		}

		/// <summary>
		/// Same text as AppendResourceHours; used for the hours-order warning.
		/// </summary>
		private static void AppendResourceInfo(java.lang.StringBuilder builder, IResource resource)
		{
			builder.append(new java.lang.StringBuilder().append("Res: ").append(resource.getId()).append(" Hours: ").append(resource.getDutyHours()).toString());
		}

		private static void SortRoutesOfResource(IEntity entity, IResource resource)
		{
			SortResourceRoutes(entity, resource);
		}

		/// <summary>
		/// Links one group of routes so each starts where the previous one ends. Ends that are not
		/// overridden are anchored first: the first route starts at, and the last route terminates
		/// at, its visiting resource. A single route only gets these anchors, and an empty list
		/// does nothing.
		/// </summary>
		private static void LinkRouteSequence(IEntity entity, List routes)
		{
			if (routes.isEmpty())
			{
				return;
			}
			if (!((ILogicEntityRoute)routes.get(0)).hasOverriddenRouteStart())
			{
				((ILogicEntityRoute)routes.get(0)).setRouteStart(((ILogicEntityRoute)routes.get(0)).getCurrentVisitingResource());
				((ILogicEntityRoute)routes.get(0)).setIsUnassessed(true);
			}
			if (!((ILogicEntityRoute)routes.get(routes.size() - 1)).hasOverriddenRouteTermination())
			{
				((ILogicEntityRoute)routes.get(routes.size() - 1)).setRouteTermination(((ILogicEntityRoute)routes.get(routes.size() - 1)).getCurrentVisitingResource());
				((ILogicEntityRoute)routes.get(routes.size() - 1)).setIsUnassessed(true);
			}
			// Stops one short of the end because each step compares a route with its successor.
			for (int index = 0; index < routes.size() - 1; index++)
			{
				ILogicEntityRoute current = (ILogicEntityRoute)routes.get(index);
				ILogicEntityRoute next = (ILogicEntityRoute)routes.get(index + 1);
				// Ends are compared by reference, so two equal but distinct objects still count as
				// a gap.
				if ((object)current.getRouteTermination() != (object)next.getRouteStart())
				{
					// Relinking is skipped when the gap comes from overrides: an overridden end
					// followed by a start at the next route's resource, two overrides, or an end
					// at the route's own resource followed by an overridden start. If route A ends
					// at its resource and B's start is another, non-overridden object, none of
					// these applies and B is relinked.
					bool relink = true;
					if (current.hasOverriddenRouteTermination() && (object)next.getRouteStart() == (object)next.getCurrentVisitingResource())
					{
						relink = false;
					}
					if (current.hasOverriddenRouteTermination() && next.hasOverriddenRouteStart())
					{
						relink = false;
					}
					if ((object)current.getRouteTermination() == (object)current.getCurrentVisitingResource() && next.hasOverriddenRouteStart())
					{
						relink = false;
					}
					if (relink)
					{
						// The entity swaps the next route for a clone, and the new start is set on
						// the clone it returns.
						ILogicEntityRoute clone = entity.exchangeExistingRouteWithClone(next);
						clone.setRouteStart(current.getRouteTermination());
						clone.setIsUnassessed(true);
					}
				}
			}
		}

		/// <summary>
		/// Produces "Res: id" with no separator between resources.
		/// </summary>
		private static void AppendResourceId(java.lang.StringBuilder builder, IResource resource)
		{
			builder.append(new java.lang.StringBuilder().append("Res: ").append(resource.getId()).toString());
		}

		/// <summary>
		/// Renumbers every route of the entity with its list position as route id, whatever
		/// resources are passed.
		/// </summary>
		private static void AssignRouteIds(IEntity entity, List resources)
		{
			List routes = entity.getRoutes();
			IntStream.range(0, routes.size()).forEach(new RouteIdAssigner(routes));
		}

		/// <summary>
		/// Resets working-hours indices for each listed resource through IndexResourceWorkingHours.
		/// </summary>
		private static void ReindexResourceRoutes(IEntity entity, List resources)
		{
			resources.stream().forEach(new ResourceWorkingHoursIndexer(entity));
		}

		/// <summary>
		/// Delegates to LinkRouteSequence; used through LinkRoutesConsumer.
		/// </summary>
		private static void LinkRouteGroup(IEntity entity, List routes)
		{
			LinkRouteSequence(entity, routes);
		}

		/// <summary>
		/// Delegates to LinkRouteSequence; used through LinkRouteSequenceConsumer.
		/// </summary>
		private static void LinkRouteSequenceGroup(IEntity entity, List routes)
		{
			LinkRouteSequence(entity, routes);
		}

		/// <summary>
		/// IPlausibilityChecker entry point. With the input check disabled the entity is returned
		/// unchecked after one warning. Otherwise the structural and capacity stages run, and only
		/// if both succeed is each route repaired through RouteRepairConsumer; the cost assessor
		/// and unassigner are needed only for that repair.
		/// </summary>
		public virtual Optional Check(IEntity ie, IPropertyProvider ipp, IEntityCostAssessor ieca, INodeUnassigner inu, IOptimization io)
		{
			if (ipp == null || ipp.getPropertyProviderHelper() == null)
			{
				throw new java.lang.IllegalStateException("Property provider (or its helper) cannot be null.");
			}
			if (!ipp.getPropertyProviderHelper().isInputPlausibilityCheck())
			{
				ReportWarning(ipp, WarningCode.EntityNotCheckedCode, string.Empty); // Input check disabled, hence plausibility skipped.
				return Optional.of(ie);
			}
			Optional checkedEntity = CheckEntityPlausibility(ie, ipp);
			if (!checkedEntity.isPresent())
			{
				return Optional.empty();
			}
			// Repair runs only on an entity that passed both stages, and it edits the routes in
			// place.
			ie.getRoutes().forEach(new RouteRepairConsumer(ie, ieca, inu, ipp));
			return Optional.of(ie);
		}

		/// <summary>
		/// Finds the conflicting route groups itself and links each one, with no warnings or
		/// rechecks.
		/// </summary>
		public static void LinkEntityRoutes(IEntity ie)
		{
			List routeGroups = EntityRouteUtil.RouteGroupsWithConflicts(ie);
			routeGroups.forEach(new LinkRouteSequenceConsumer(ie));
		}

		/// <summary>
		/// Holds the entity, assessor, unassigner and provider so each route can be repaired from a
		/// forEach.
		/// </summary>
		private sealed class RouteRepairConsumer : Consumer
		{
			private readonly IEntity entity;
			private readonly IEntityCostAssessor costAssessor;
			private readonly INodeUnassigner unassigner;
			private readonly IPropertyProvider propertyProvider;
			internal RouteRepairConsumer(IEntity entity, IEntityCostAssessor costAssessor, INodeUnassigner unassigner, IPropertyProvider propertyProvider)
			{
				this.entity = entity;
				this.costAssessor = costAssessor;
				this.unassigner = unassigner;
				this.propertyProvider = propertyProvider;
			}
			public void accept(object value)
			{
				RepairRoute(entity, costAssessor, unassigner, propertyProvider, (ILogicEntityRoute)value);
			}
			/// <summary>
			/// Composition defers to the interface's default implementation, as in every adapter
			/// below.
			/// </summary>
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Keeps stream values that are instances of the stored class, tested with
		/// Class.isInstance.
		/// </summary>
		private sealed class InstanceOfPredicate : Predicate
		{
			private readonly java.lang.Class type;
			internal InstanceOfPredicate(java.lang.Class type)
			{
				this.type = type;
			}
			public bool test(object value)
			{
				return type.isInstance(value);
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
		/// Casts a value to the stored class, then to INode; the second cast throws if the class is
		/// not a node type.
		/// </summary>
		private sealed class CastToNodeFunction : Function
		{
			private readonly java.lang.Class type;
			internal CastToNodeFunction(java.lang.Class type)
			{
				this.type = type;
			}
			public object apply(object value)
			{
				return (INode)type.cast(value);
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
		/// Maps a node to its list of node-to-node relations.
		/// </summary>
		private sealed class NodeRelationsSelector : Function
		{
			public object apply(object value)
			{
				return ((INode)value).getNode2NodeRelations();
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
		/// Turns a list into its stream so nested lists can be flattened.
		/// </summary>
		private sealed class ListToStreamFunction : Function
		{
			public object apply(object value)
			{
				return ((List)value).stream();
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
		/// Keeps relations that IsBrokenRelation judges broken for the stored entity.
		/// </summary>
		private sealed class BrokenRelationPredicate : Predicate
		{
			private readonly IEntity entity;
			internal BrokenRelationPredicate(IEntity entity)
			{
				this.entity = entity;
			}
			public bool test(object value)
			{
				return IsBrokenRelation(entity, (INode2NodeRelation)value);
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
		/// forEach adapter that detaches each relation from its nodes.
		/// </summary>
		private sealed class RelationDetacher : Consumer
		{
			public void accept(object value)
			{
				DetachRelation((INode2NodeRelation)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Appends the id of each resource without hours to the shared builder.
		/// </summary>
		private sealed class ResourceIdAppender : Consumer
		{
			private readonly java.lang.StringBuilder builder;
			internal ResourceIdAppender(java.lang.StringBuilder builder)
			{
				this.builder = builder;
			}
			public void accept(object value)
			{
				AppendResourceId(builder, (IResource)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Appends each resource with hours issues to the shared builder.
		/// </summary>
		private sealed class ResourceInfoAppender : Consumer
		{
			private readonly java.lang.StringBuilder builder;
			internal ResourceInfoAppender(java.lang.StringBuilder builder)
			{
				this.builder = builder;
			}
			public void accept(object value)
			{
				AppendResourceInfo(builder, (IResource)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Appends each resource with sequence issues to the shared builder.
		/// </summary>
		private sealed class ResourceDutyDetailAppender : Consumer
		{
			private readonly java.lang.StringBuilder builder;
			internal ResourceDutyDetailAppender(java.lang.StringBuilder builder)
			{
				this.builder = builder;
			}
			public void accept(object value)
			{
				AppendResourceDutyDetail(builder, (IResource)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Appends each resource with conflicting indices to the shared builder.
		/// </summary>
		private sealed class ResourceDutyReportAppender : Consumer
		{
			private readonly java.lang.StringBuilder builder;
			internal ResourceDutyReportAppender(java.lang.StringBuilder builder)
			{
				this.builder = builder;
			}
			public void accept(object value)
			{
				AppendResourceDutyReport(builder, (IResource)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Appends each resource with mismatched route ids to the shared builder.
		/// </summary>
		private sealed class ResourceHoursAppender : Consumer
		{
			private readonly java.lang.StringBuilder builder;
			internal ResourceHoursAppender(java.lang.StringBuilder builder)
			{
				this.builder = builder;
			}
			public void accept(object value)
			{
				AppendResourceHours(builder, (IResource)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Maps a route to its description text for the multiple-anchors error.
		/// </summary>
		private sealed class RouteDescriptionFunction : Function
		{
			public object apply(object value)
			{
				return DescribeRoute((ILogicEntityRoute)value);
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
		/// Appends every route of one group to the shared builder.
		/// </summary>
		private sealed class RouteListAppender : Consumer
		{
			private readonly java.lang.StringBuilder builder;
			internal RouteListAppender(java.lang.StringBuilder builder)
			{
				this.builder = builder;
			}
			public void accept(object value)
			{
				AppendRoutes(builder, (List)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Links one route group for LinkEntityRoutes.
		/// </summary>
		private sealed class LinkRouteSequenceConsumer : Consumer
		{
			private readonly IEntity entity;
			internal LinkRouteSequenceConsumer(IEntity entity)
			{
				this.entity = entity;
			}
			public void accept(object value)
			{
				LinkRouteSequenceGroup(entity, (List)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Links one route group for LinkRouteGroups.
		/// </summary>
		private sealed class LinkRoutesConsumer : Consumer
		{
			private readonly IEntity entity;
			internal LinkRoutesConsumer(IEntity entity)
			{
				this.entity = entity;
			}
			public void accept(object value)
			{
				LinkRouteGroup(entity, (List)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Re-sorts the routes of one resource of the stored entity.
		/// </summary>
		private sealed class ResourceRouteSorter : Consumer
		{
			private readonly IEntity entity;
			internal ResourceRouteSorter(IEntity entity)
			{
				this.entity = entity;
			}
			public void accept(object value)
			{
				SortRoutesOfResource(entity, (IResource)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Rebuilds one resource's duty hours from the stored entity's routes.
		/// </summary>
		private sealed class ResourceDutyHoursApplier : Consumer
		{
			private readonly IEntity entity;
			internal ResourceDutyHoursApplier(IEntity entity)
			{
				this.entity = entity;
			}
			public void accept(object value)
			{
				ApplyResourceDutyHours(entity, (IResource)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Keeps routes whose visiting resource has the stored resource's id.
		/// </summary>
		private sealed class RouteOnResourcePredicate : Predicate
		{
			private readonly IResource resource;
			internal RouteOnResourcePredicate(IResource resource)
			{
				this.resource = resource;
			}
			public bool test(object value)
			{
				return IsRouteOfResource(resource, (ILogicEntityRoute)value);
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
		/// Maps a route to its route duty hours.
		/// </summary>
		private sealed class RouteDutyHoursSelector : Function
		{
			public object apply(object value)
			{
				return GetRouteDutyHours((ILogicEntityRoute)value);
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
		/// Sets the route id at each index it receives.
		/// </summary>
		private sealed class RouteIdAssigner : IntConsumer
		{
			private readonly List routes;
			internal RouteIdAssigner(List routes)
			{
				this.routes = routes;
			}
			public void accept(int index)
			{
				SetRouteId(routes, index);
			}
			public IntConsumer andThen(IntConsumer next)
			{
				return IntConsumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Resets working-hours indices for one resource of the stored entity.
		/// </summary>
		private sealed class ResourceWorkingHoursIndexer : Consumer
		{
			private readonly IEntity entity;
			internal ResourceWorkingHoursIndexer(IEntity entity)
			{
				this.entity = entity;
			}
			public void accept(object value)
			{
				IndexResourceWorkingHours(entity, (IResource)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Makes a route reinitialise its working hours after re-sorting.
		/// </summary>
		private sealed class RouteWorkingHoursInitializer : Consumer
		{
			public void accept(object value)
			{
				((ILogicEntityRoute)value).initRouteWorkingHours();
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Casts a violating node back to a pillar before removal.
		/// </summary>
		private sealed class NodeToPillarFunction : Function
		{
			public object apply(object value)
			{
				return ToPillar((INode)value);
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
		/// Maps a node-to-constraint map to a stream of its entries for flatMap.
		/// </summary>
		private sealed class MapEntryStreamFunction : Function
		{
			public object apply(object value)
			{
				return EntryStream((Map)value);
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
		/// Takes the node key of a map entry.
		/// </summary>
		private sealed class EntryNodeKeyFunction : Function
		{
			public object apply(object value)
			{
				return (INode)((Map.Entry)value).getKey();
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
		/// Takes the constraint value of a map entry.
		/// </summary>
		private sealed class EntryConstraintValueFunction : Function
		{
			public object apply(object value)
			{
				return (IConstraint)((Map.Entry)value).getValue();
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
		/// Keeps pillars the stored route reaches too late.
		/// </summary>
		private sealed class LateArrivalPredicate : Predicate
		{
			private readonly ILogicEntityRoute route;
			internal LateArrivalPredicate(ILogicEntityRoute route)
			{
				this.route = route;
			}
			public bool test(object value)
			{
				return IsPillarArrivalTooLate(route, (IPillarNode)value);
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
		/// Uses a late pillar itself as the node key.
		/// </summary>
		private sealed class PillarToNodeFunction : Function
		{
			public object apply(object value)
			{
				return PillarToNode((IPillarNode)value);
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
		/// Supplies the constraint value for each late pillar.
		/// </summary>
		private sealed class PillarLateConstraintFunction : Function
		{
			public object apply(object value)
			{
				return CreatePillarLateConstraint((IPillarNode)value);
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
		/// Casts late pillar keys back to pillars for removal.
		/// </summary>
		private sealed class NodeToPillarCastFunction : Function
		{
			public object apply(object value)
			{
				return AsPillar((INode)value);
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
		/// Keeps only optimization elements that are nodes.
		/// </summary>
		private sealed class NodePredicate : Predicate
		{
			public bool test(object value)
			{
				return IsNode((IOptimizationElement)value);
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
		/// Casts an element already known to be a node.
		/// </summary>
		private sealed class ElementToNodeFunction : Function
		{
			public object apply(object value)
			{
				return ToNode((IOptimizationElement)value);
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
		/// Looks for a violated hard constraint of each node on the stored route, yielding an
		/// Optional pair.
		/// </summary>
		private sealed class NodeConstraintFinder : Function
		{
			private readonly IEntityCostAssessor costAssessor;
			private readonly ILogicEntityRoute route;
			internal NodeConstraintFinder(IEntityCostAssessor costAssessor, ILogicEntityRoute route)
			{
				this.costAssessor = costAssessor;
				this.route = route;
			}
			public object apply(object value)
			{
				return FindViolatedHardConstraint(costAssessor, route, (INode)value);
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
		/// Keeps only Optionals that hold a pair.
		/// </summary>
		private sealed class PresentOptionalPredicate : Predicate
		{
			public bool test(object value)
			{
				return ((Optional)value).isPresent();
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
		/// Applied only after PresentOptionalPredicate, so get never meets an empty Optional.
		/// </summary>
		private sealed class OptionalValueFunction : Function
		{
			public object apply(object value)
			{
				return ((Optional)value).get();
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
		/// Casts the unwrapped value to Pair.
		/// </summary>
		private sealed class PairCastFunction : Function
		{
			public object apply(object value)
			{
				return ToPair(value);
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
		/// Takes the node from a pair as the map key.
		/// </summary>
		private sealed class PairFirstFunction : Function
		{
			public object apply(object value)
			{
				return (INode)((Pair)value).getFirst();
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
		/// Takes the constraint from a pair as the map value.
		/// </summary>
		private sealed class PairSecondFunction : Function
		{
			public object apply(object value)
			{
				return (IConstraint)((Pair)value).getSecond();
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
		/// Keeps only hard constraints.
		/// </summary>
		private sealed class HardConstraintPredicate : Predicate
		{
			public bool test(object value)
			{
				return ((IConstraint)value).isHard();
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
		/// Tests each constraint against the stored node and route.
		/// </summary>
		private sealed class ViolatedConstraintPredicate : Predicate
		{
			private readonly IEntityCostAssessor costAssessor;
			private readonly INode node;
			private readonly ILogicEntityRoute route;
			internal ViolatedConstraintPredicate(IEntityCostAssessor costAssessor, INode node, ILogicEntityRoute route)
			{
				this.costAssessor = costAssessor;
				this.node = node;
				this.route = route;
			}
			public bool test(object value)
			{
				return IsConstraintViolated(costAssessor, node, route, (IConstraint)value);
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
		/// Sets the working-hours index at each index it receives.
		/// </summary>
		private sealed class RouteIndexAssigner : IntConsumer
		{
			private readonly List routes;
			internal RouteIndexAssigner(List routes)
			{
				this.routes = routes;
			}
			public void accept(int index)
			{
				SetWorkingHoursIndex(routes, index);
			}
			public IntConsumer andThen(IntConsumer next)
			{
				return IntConsumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Appends one route's ends to the shared builder.
		/// </summary>
		private sealed class RouteEndsAppender : Consumer
		{
			private readonly java.lang.StringBuilder builder;
			internal RouteEndsAppender(java.lang.StringBuilder builder)
			{
				this.builder = builder;
			}
			public void accept(object value)
			{
				AppendRouteEnds(builder, (ILogicEntityRoute)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Removes the stored relation from each related node.
		/// </summary>
		private sealed class RelationNodeRemover : Consumer
		{
			private readonly INode2NodeRelation relation;
			internal RelationNodeRemover(INode2NodeRelation relation)
			{
				this.relation = relation;
			}
			public void accept(object value)
			{
				RemoveRelationFromNode(relation, (INode)value);
			}
			public Consumer andThen(Consumer next)
			{
				return Consumer.__DefaultMethods.andThen(this, next);
			}
		}

		/// <summary>
		/// Tests whether a related node is contained in the stored entity.
		/// </summary>
		private sealed class NodeInEntityPredicate : Predicate
		{
			private readonly IEntity entity;
			internal NodeInEntityPredicate(IEntity entity)
			{
				this.entity = entity;
			}
			public bool test(object value)
			{
				return IsNodeInEntity(entity, (INode)value);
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
}
