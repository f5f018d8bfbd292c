/*
 * Builds a first solution with a cluster-wise savings heuristic. prepareRun clusters the source
 * entity's elements and builds a new working entity with one empty route per resource duty-hours
 * slot. It drops pillars into that entity, computes sorted pair savings for each cluster and gives
 * every cluster node its own single-element route in the cluster's node2route map. Each
 * performSingleStep seeds every cluster's target route from its best acceptable saving, then grows
 * the route at either end and removes merged nodes from node2route. When ProcessCluster returns
 * false for all clusters, a round ends and preferred-day nodes may use more duty hours; after
 * MaxRounds rounds the step does nothing. settleRun passes the nodes still in node2route, plus the
 * unclustered elements, to RunUnassignmentPhase, which reassigns them and improves the working
 * entity.
 */
namespace com.draravan.jopt.revision.algorithm.greedy.Savings
{
	/// <summary> Savings Algorithm as in extended Clark-Wright algorithm.
	/// 
	/// </summary>
	public class MultiClusteringHybridSavingsAlgorithm : AbstractOptimizationAlgorithm
	{
		/// <summary>
		/// Entity passed to prepareRun; it is read again in settleRun and as the fallback in
		/// getDistinctEntityWorkingList.
		/// </summary>
		private com.draravan.jopt.member.bucket.entity.IEntity sourceEntity;
		
		/// <summary>
		/// Entity built by CreateEntity and later replaced in RunUnassignmentPhase;
		/// getCurrentBestEntity returns it, so every improvement helper works on this entity.
		/// </summary>
		private com.draravan.jopt.member.bucket.entity.IEntity workingEntity;
		
		private const int ImprovementLimit = 100;
		
		/// <summary>
		/// Only elements that are IResource instances are added here, in the order the clusterer
		/// returned them, which fixes the route order in CreateEntity.
		/// </summary>
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private java.util.List resources;
		
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private java.util.List nodes;
		
		/// <summary>
		/// Clusters from the ResourceClusterer; each one carries its own savings list and
		/// node2route map, which are the working state of the savings phase.
		/// </summary>
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
		private java.util.List clusters;
		
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		private java.util.List pillars;
		
		/// <summary>
		/// RatioSavings built in the constructor; it scores each directed element pair for
		/// CalculatePairSavings.
		/// </summary>
		private com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidateFactory candidateFactory;
		
		private com.draravan.jopt.framework.firstentitycreation.IEntityConditionArranger conditionArranger;
		
		/// <summary>
		/// Created at the start of prepareRun, so prepareRun must run before any ProcessCluster or
		/// SeedClusterRoute call uses it.
		/// </summary>
		private com.draravan.jopt.revision.algorithm.greedy.RouteFilters.IRouteFilter routeFilter;
		
		private int totalIterations;
		
		/// <summary>
		/// Maps each resource to the index of its first route in the working entity; a resource's
		/// routes are contiguous, one per duty-hours index.
		/// </summary>
		[IKVM.Attributes.Signature("Ljava/util/Map<Lcom/draravan/jopt/member/unit/resource/IResource;Ljava/lang/Integer;>;")]
		private java.util.Map resourceRouteIndex;
		
		/// <summary>
		/// Elements the clusterer left out; settleRun adds them to the leftovers to be reassigned.
		/// </summary>
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private java.util.List unclusteredElements;
		
		/// <summary>
		/// Pillars that PillarDroper could not place; RunUnassignmentPhase hands them to the
		/// unassign manager.
		/// </summary>
		[IKVM.Attributes.Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		private java.util.List nonDroppedPillars;
		
		private com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder reassignPointFinder;
		
		/// <summary>
		/// Counts finished rounds; ApplyPreferredDayHours uses it as the allowed preferred-day
		/// delta.
		/// </summary>
		private int currentRound;
		
		/// <summary>
		/// Number of rounds performSingleStep runs; it also sets the last round, in which
		/// preferred-day restrictions are lifted.
		/// </summary>
		internal int MaxRounds;

		public const string TitleText = "MultiClusteringHybridSavingsAlgo";
		
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static org.apache.logging.log4j.Logger logger;
		
		static MultiClusteringHybridSavingsAlgorithm()
		{
			// The base statics are set up before this class's logger is created.
			AbstractOptimizationAlgorithm.InitializeStatics();
			logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<MultiClusteringHybridSavingsAlgorithm>.Value);
		}
		
		public static void InitializeStatics4()
		{
		}
		
		/// <summary>
		/// Creates empty working lists and sets MaxRounds to 10; the route filter is not set until
		/// prepareRun.
		/// </summary>
		public MultiClusteringHybridSavingsAlgorithm(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io) : base(ieca, io)
		{
			resources = new java.util.ArrayList();
			nodes = new java.util.ArrayList();
			this.clusters = new java.util.ArrayList();
			this.pillars = new java.util.ArrayList();
			conditionArranger = new com.draravan.jopt.framework.firstentitycreation.EntityConditionArranger();
			unclusteredElements = new java.util.ArrayList();
			nonDroppedPillars = new java.util.ArrayList();
			reassignPointFinder = new com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder();
			currentRound = 0;
			MaxRounds = 10;
			this.candidateFactory = new com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.RatioSavings(ieca, ieca.getNodeConnector());
		}
		
		/// <summary>
		/// Gives each cluster node a route of its own that holds just that node. The route starts
		/// and ends at the deputy's b() value, and node2route maps the node to it. An element that
		/// stays in node2route has not been merged; settleRun treats such elements as leftovers.
		/// </summary>
		private void CreateShuttleRoutes(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			java.util.Iterator iterator = cluster.getNodes().iterator();
			while (iterator.hasNext())
			{
				com.draravan.jopt.member.unit.IOptimizationElement element = (com.draravan.jopt.member.unit.IOptimizationElement) iterator.next();
				com.draravan.jopt.member.bucket.route.LogicEntityRoute route = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) route).setRouteStart(cluster.getDeputyResource().b());
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) route).setRouteTermination(cluster.getDeputyResource().b());
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) route).addOptimizableElement(element);
				cluster.getNode2route().put(element, route);
			}
		}
		
		/// <summary>
		/// Applies the per-element preferred-day rule to every node of the cluster, for the given
		/// round.
		/// </summary>
		private void ApplyPreferredDayHours(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, int round, int maxRounds)
		{
			java.util.Iterator iterator = cluster.getNodes().iterator();
			while (iterator.hasNext())
			{
				com.draravan.jopt.member.unit.IOptimizationElement element = (com.draravan.jopt.member.unit.IOptimizationElement) iterator.next();
				ApplyPreferredDayHours(element, round, maxRounds);
			}
		}
		
		/// <summary>
		/// Returns the working-entity route at routeIndex. If that route is still empty, it first
		/// tries to fill it with the best acceptable saving of the cluster.
		/// </summary>
		private com.draravan.jopt.member.bucket.route.ILogicEntityRoute SeedClusterRoute(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, com.draravan.jopt.member.unit.resource.IResource resource, int hoursIndex, int routeIndex)
		{
			int found = 0;
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute = this.GetWorkingEntity().getRoute(routeIndex);
			// A route that already holds elements or pillars (for example pillars placed by
			// PillarDroper) counts as seeded and is returned unchanged.
			if (!targetRoute.getRouteOptimizableElements().isEmpty() || !targetRoute.getRouteNoneOptimizableElements().isEmpty() || !targetRoute.getRoutePillars().isEmpty())
			{
				return targetRoute;
			}
			com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate selected = null;
			// Savings are sorted in CalculateClusterSavings, so the first accepted candidate is
			// the best-ranked one that passes the filter.
			java.util.Iterator iterator = cluster.getSavings().iterator();
			while (iterator.hasNext())
			{
				com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving = (com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate) iterator.next();
				selected = saving;
				com.draravan.jopt.member.unit.IOptimizationElement first = saving.GetElement();
				com.draravan.jopt.member.unit.IOptimizationElement second = saving.c();
				if (first != second)
				{
					com.draravan.jopt.member.bucket.route.ILogicEntityRoute firstRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) cluster.getNode2route().get(first);
					com.draravan.jopt.member.bucket.route.ILogicEntityRoute secondRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) cluster.getNode2route().get(second);
					// Both elements must still be unmerged, which means both are still keys of
					// node2route.
					if (firstRoute != null && secondRoute != null)
					{
						// The resource and hours index are set before the join, so JoinRoutes and
						// the assessment use this resource. Both routes keep the setting even if
						// the join is rejected.
						firstRoute.setCurrentVisitingResource(resource, hoursIndex);
						secondRoute.setCurrentVisitingResource(resource, hoursIndex);
						if (firstRoute != secondRoute)
						{
							// The end-to-start check is what a savings merge requires. For the
							// single-element shuttle routes stored in node2route, both checks
							// pass.
							int firstIsLast = firstRoute.isLastOptimizableElementInRoute(first)?1:0;
							int secondIsFirst = secondRoute.isFirstOptimizableElementInRoute(second)?1:0;
							if (firstIsLast != 0 && secondIsFirst != 0)
							{
								// The joined route takes its resource, start and end from
								// secondRoute. The elements come in order: first's elements, then
								// second's.
								com.draravan.jopt.member.bucket.route.ILogicEntityRoute joined = this.JoinRoutes(firstRoute, secondRoute, true);
								getAssessor().assessRouteIgnoreEntity(joined);
								int accepted = routeFilter.Accepts(joined)?1:0;
								// The joined route is only a temporary candidate; marking it
								// unassessed after the filter check keeps its assessment from
								// being reused.
								joined.setIsUnassessed(true);
								if (accepted != 0)
								{
									// Both elements leave the unmerged pool; their content now
									// lives in targetRoute.
									cluster.getNode2route().remove(first);
									cluster.getNode2route().remove(second);
									// keepTargetResource is true, so targetRoute keeps its own
									// resource, start and end, and only its element lists are
									// replaced.
									this.CopyRouteInto(joined, targetRoute, true);
									found = 1;
									break;
								}
							}
						}
					}
				}
			}
			// Only the accepted candidate is removed. If none was accepted, the list stays whole
			// and the route stays empty.
			if (found != 0)
			{
				cluster.getSavings().remove(selected);
			}
			return targetRoute;
		}
		
		/// <summary>
		/// Removes a used saving and also the candidate returned by its Clone(), when that is
		/// non-null.
		/// </summary>
		private static void RemoveSaving(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving)
		{
			cluster.getSavings().remove(saving);
			com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate partner = saving.Clone();
			if (partner != null)
			{
				cluster.getSavings().remove(partner);
			}
		}
		
		private void SetSourceEntity(com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			sourceEntity = entity;
		}
		
		private static void AddRoute(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			entity.addRoute(route);
		}
		
		/// <summary>
		/// Counts the routes of ie for which SegmentReversal.IsAllowed with limit 100 returns true;
		/// an entity with no routes gives 0.
		/// </summary>
		protected internal virtual int CountImprovedRoutes(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.revision.@operator.a.SegmentReversal reversal)
		{
			int routeCount = ie.getRouteCount();
			if (routeCount > 0)
			{
				int improved = 0;
				for (int index = 0; index < routeCount; index++)
				{
					if (IsTrue(IsRouteImproved(reversal, ie, index)))
					{
						improved++;
					}
				}
				return improved;
			}
			return 0;
		}
		
		/// <summary>
		/// Replaces target's element lists with the source's lists. Target's resource, start and
		/// end are copied only when keepTargetResource is false.
		/// </summary>
		private void CopyRouteInto(com.draravan.jopt.member.bucket.route.ILogicEntityRoute source, com.draravan.jopt.member.bucket.route.ILogicEntityRoute target, bool keepTargetResource)
		{
			int keep = keepTargetResource?1:0;
			// All three element lists are cleared first, so elements from before are not kept
			// alongside the copied ones.
			target.clearNoneOptimizableElements();
			target.clearOptimizableElements();
			target.clearOptionalOptimizableElements();
			if (keep == 0)
			{
				target.setCurrentVisitingResource(source.getCurrentVisitingResource(), source.getCurrentVisitingResourceWorkingHoursIndex());
				target.setRouteStart(source.getRouteStart());
				target.setRouteTermination(source.getRouteTermination());
			}
			target.addAllToNoneOptimizableElements(source.getRouteNoneOptimizableElements());
			target.addAllToOptimizableElements(source.getRouteOptimizableElements());
		}
		
		/// <summary>
		/// Only INode elements are recorded; other element types are ignored.
		/// </summary>
		private void RegisterNode(com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			if (element is com.draravan.jopt.member.unit.node.INode)
			{
				nodes.add((com.draravan.jopt.member.unit.node.INode) element);
			}
		}
		
		/// <summary>
		/// Narrows a preferred-day node's active duty hours for the current round. An index stays
		/// active when its preferred-index delta is at most the round number. With MaxRounds 10,
		/// round 0 keeps only delta-0 indices and round 3 keeps deltas 0 to 3. From round 9 on, the
		/// temporary activation is reset.
		/// </summary>
		private static void ApplyPreferredDayHours(com.draravan.jopt.member.unit.IOptimizationElement element, int round, int maxRounds)
		{
			if (element is com.draravan.jopt.member.unit.node.INode)
			{
				com.draravan.jopt.member.unit.node.INode node = (com.draravan.jopt.member.unit.node.INode) element;
				if (((com.draravan.jopt.member.unit.IOptimizationElement) node).getPreferredHoursInteractionController().hasPreferredDay() && round < maxRounds - 1)
				{
					// The earlier temporary activation is cleared before the new set is computed,
					// so a round never builds on the previous round's subset.
					node.resetDutyHoursTempActivation();
					java.util.List originalHours = node.getOriginalDutyHours();
					int limit = GetPreferredDayLimit(node, round, maxRounds);
					
					java.util.List activeIndices = new java.util.ArrayList();
					// All original duty-hours indices are tested, not only the ones active at
					// present.
					for (int index = 0; index < originalHours.size(); index++)
					{
						java.lang.Integer boxedIndex = java.lang.Integer.valueOf(index);
						if (IsWithinPreferredDelta(node, limit, boxedIndex))
						{
							activeIndices.add(boxedIndex);
						}
					}
					
					node.tempSetActiveDutyHours(new java.util.HashSet(activeIndices));
				}
				else if (((com.draravan.jopt.member.unit.IOptimizationElement) node).getPreferredHoursInteractionController().hasPreferredDay())
				{
					node.resetDutyHoursTempActivation();
				}
			}
		}
		
		/// <summary>
		/// Builds candidates for both directions of a pair. A direction is kept only if
		/// IsSavingsCandidate accepts it and its score is above zero, so a pair adds zero, one or
		/// two candidates.
		/// </summary>
		private void CalculatePairSavings(com.draravan.jopt.member.unit.IOptimizationElement first, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, com.draravan.jopt.member.unit.IOptimizationElement second)
		{
			int forwardAdded = 0;
			int backwardAdded = 0;
			com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate forward = null;
			com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate backward = null;
			if (this.IsSavingsCandidate(first, second, cluster))
			{
				forward = this.GetCandidateFactory().CreateCandidate(first, second, cluster.getDeputyResource().b());
				if (forward.GetScore() > 0f)
				{
					cluster.addSavings(forward);
					forwardAdded = 1;
				}
			}
			if (this.IsSavingsCandidate(second, first, cluster))
			{
				backward = this.GetCandidateFactory().CreateCandidate(second, first, cluster.getDeputyResource().b());
				if (backward.GetScore() > 0f)
				{
					backwardAdded = 1;
					cluster.addSavings(backward);
				}
			}
			// CopyFrom is called each way only when both directions were stored.
			if (forwardAdded != 0 && backwardAdded != 0)
			{
				forward.CopyFrom(backward);
				backward.CopyFrom(forward);
			}
		}
		
		/// <summary>
		/// Rejects a pair when the elements are the same, when their duty-hours spans do not
		/// overlap, or when they are too far apart. The span runs from the begin of the first duty
		/// hours to the end of the last, so both lists must be non-empty.
		/// </summary>
		private bool IsSavingsCandidate(com.draravan.jopt.member.unit.IOptimizationElement first, com.draravan.jopt.member.unit.IOptimizationElement second, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			if (first == second)
			{
				return false;
			}
			com.draravan.jopt.member.unit.hours.IDutyHours firstStart = (com.draravan.jopt.member.unit.hours.IDutyHours) first.getDutyHours().get(0);
			com.draravan.jopt.member.unit.hours.IDutyHours secondStart = (com.draravan.jopt.member.unit.hours.IDutyHours) second.getDutyHours().get(0);
			com.draravan.jopt.member.unit.hours.IDutyHours firstEnd = (com.draravan.jopt.member.unit.hours.IDutyHours) first.getDutyHours().get(first.getDutyHours().size() - 1);
			com.draravan.jopt.member.unit.hours.IDutyHours secondEnd = (com.draravan.jopt.member.unit.hours.IDutyHours) second.getDutyHours().get(second.getDutyHours().size() - 1);
			// Touching spans count as disjoint: if first ends exactly when second begins, the pair
			// is rejected.
			if (firstEnd.getTimeWindow().getHoursEndInMillis() <= secondStart.getTimeWindow().getHoursBeginInMillis())
			{
				return false;
			}
			if (secondEnd.getTimeWindow().getHoursEndInMillis() <= firstStart.getTimeWindow().getHoursBeginInMillis())
			{
				return false;
			}
			
			// The flat-earth distance limit is twice the b() value of the cluster's global COG;
			// for a value of 5, pairs more than 10 apart are rejected.
			if (com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarth(first, second) > cluster.getGlobalNodeClusterCOG().b() * 2d)
			{
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Returns the round number while the preferred-day restriction applies. Otherwise it
		/// returns the duty-hours count, a limit that every delta up to that count passes.
		/// </summary>
		private static int GetPreferredDayLimit(com.draravan.jopt.member.unit.node.INode node, int round, int maxRounds)
		{
			if (((com.draravan.jopt.member.unit.IOptimizationElement) node).getPreferredHoursInteractionController().hasPreferredDay() && round < maxRounds - 1)
			{
				return round;
			}
			return ((com.draravan.jopt.member.unit.IOptimizationElement) node).getDutyHours().size();
		}
		
		private static bool IsWithinPreferredDelta(com.draravan.jopt.member.unit.node.INode node, int limit, java.lang.Integer index)
		{
			return ((com.draravan.jopt.member.unit.IOptimizationElement) node).getPreferredHoursInteractionController().getDeltaPreferreIndex(index.intValue()) <= limit;
		}
		
		/// <summary>
		/// Boxes the result of SegmentReversal.IsAllowed with limit 100 for CountImprovedRoutes.
		/// </summary>
		private static java.lang.Boolean IsRouteImproved(com.draravan.jopt.revision.@operator.a.SegmentReversal reversal, com.draravan.jopt.member.bucket.entity.IEntity entity, int routeIndex)
		{
			return java.lang.Boolean.valueOf(reversal.IsAllowed(entity, routeIndex, 100));
		}
		
		private static bool IsTrue(java.lang.Boolean value)
		{
			return value.booleanValue();
		}
		
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		private void CreateEntity(java.util.List resourceElements)
		{
			com.draravan.jopt.member.bucket.entity.Entity entity = new com.draravan.jopt.member.bucket.entity.Entity();

			java.util.Iterator iterator = resourceElements.iterator();
			while (iterator.hasNext())
			{
				java.util.List resourceRoutes = CreateResourceRoutes((com.draravan.jopt.member.unit.IOptimizationElement) iterator.next());
				java.util.Iterator routeIterator = resourceRoutes.iterator();
				while (routeIterator.hasNext())
				{
					AddRoute(entity, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) routeIterator.next());
				}
			}
			
			for (int index = 0; index < ((com.draravan.jopt.member.bucket.entity.IEntity) entity).getRouteCount(); index++)
			{
				com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = ((com.draravan.jopt.member.bucket.entity.IEntity) entity).getRoute(index);
				route.setRouteId(index);
				// Only the first route seen for a resource is stored, which is what lets
				// ProcessCluster add the hours index to find a slot.
				if (!resourceRouteIndex.containsKey(route.getCurrentVisitingResource()))
				{
					resourceRouteIndex.put(route.getCurrentVisitingResource(), java.lang.Integer.valueOf(index));
				}
			}
			this.SetWorkingEntity(entity);
		}
		
		/// <summary>
		/// Nodes still in node2route were never merged into a target route, so they are added to
		/// the leftover set.
		/// </summary>
		private static void CollectLeftoverNodes(java.util.Set leftover, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			logger.debug("Initial number of nodes in cluster: " + cluster.getNodes().size());
			logger.debug("Number of left nodes in cluster: " + cluster.getNode2route().keySet().size());
			leftover.addAll(cluster.getNode2route().keySet());
		}
		
		[IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
		public virtual void RunUnassignmentPhase(java.util.Set leftoverElements, java.util.List pillarsToUnassign)
		{
			com.draravan.jopt.revision.algorithm.greedy.util.GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), getCurrentBestEntity(), 100, 100);
			com.draravan.jopt.revision.algorithm.greedy.util.GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), getCurrentBestEntity(), 100, 100);
			com.draravan.jopt.revision.algorithm.greedy.util.GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), getCurrentBestEntity(), 100, 100);
			// 200 or more leftovers set the large-problem flag for ReassignNodes and
			// SelectBestEntityCopy.
			int largeProblem = 1;
			if (leftoverElements.size() < 200)
			{
				largeProblem = 0;
			}
			// With no optimization set, a null unassign manager is passed.
			com.draravan.jopt.revision.algorithm.greedy.util.GreedySearchHelpers.ReassignNodes(getCurrentBestEntity(), getAssessor(), getOptimization() != null ? getOptimization().getUnassignNodeManager() : null, reassignPointFinder, leftoverElements, largeProblem != 0, false);
			com.draravan.jopt.revision.algorithm.greedy.util.GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), getCurrentBestEntity(), 100, 100);
			com.draravan.jopt.revision.algorithm.greedy.util.GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), getCurrentBestEntity(), 100, 100);
			com.draravan.jopt.revision.algorithm.greedy.util.GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), getCurrentBestEntity(), 100, 100);
			// Pillars are handed over only when an unassign manager exists and there are pillars
			// to unassign.
			if (getOptimization() != null && getOptimization().getUnassignNodeManager() != null && !pillarsToUnassign.isEmpty())
			{
				logger.debug("Unassining pillars");
				com.draravan.jopt.member.unit.unassign.INodeUnassigner unassigner = getOptimization().getUnassignNodeManager();
				unassigner.unassignNodes(new java.util.ArrayList(java.util.Collections.singletonList(getCurrentBestEntity())), new java.util.ArrayList(pillarsToUnassign));
			}
			this.SetWorkingEntity(com.draravan.jopt.revision.algorithm.greedy.util.GreedySearchHelpers.SelectBestEntityCopy(getCurrentBestEntity(), getAssessor(), getOptimization() != null ? getOptimization().getUnassignNodeManager() : null, reassignPointFinder, largeProblem != 0, false, 100));
		}
		
		private com.draravan.jopt.member.bucket.entity.IEntity GetSourceEntity()
		{
			return sourceEntity;
		}
		
		/// <summary>
		/// Visits each unordered pair once. For the element at position i, the partners come from
		/// position i to the end, and CalculatePairSavings tries both directions. The element
		/// itself is included and then rejected by IsSavingsCandidate. For 3 nodes this makes 6
		/// calls, 3 of them self-pairs.
		/// </summary>
		private void CalculateClusterSavings(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			int offset = 0;
			java.util.List clusterNodes = cluster.getNodes();
			int size = clusterNodes.size();
			logger.debug("Calculate individual cluster savings. Cluster size: " + size);
			java.util.Iterator iterator = clusterNodes.iterator();
			while (iterator.hasNext())
			{
				com.draravan.jopt.member.unit.IOptimizationElement element = (com.draravan.jopt.member.unit.IOptimizationElement) iterator.next();
				
				java.util.Iterator partnerIterator = clusterNodes.subList(offset, size).iterator();
				while (partnerIterator.hasNext())
				{
					CalculatePairSavings(element, cluster, (com.draravan.jopt.member.unit.IOptimizationElement) partnerIterator.next());
				}
				offset++;
			}
			
			// SeedClusterRoute and ProcessCluster rely on this order when they walk the savings
			// list.
			java.util.Collections.sort(cluster.getSavings(), com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.SavingsEdge.SavingsOrder);

			logger.debug("Done calculate individual cluster savings...");
		}
		
		private void SetWorkingEntity(com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			workingEntity = entity;
		}
		
		/// <summary>
		/// Builds a new route whose resource, start and end come from second when useSecondResource
		/// is true, and from first otherwise. Elements are concatenated as first's then second's:
		/// joining [a, b] with [c] gives [a, b, c].
		/// </summary>
		private com.draravan.jopt.member.bucket.route.ILogicEntityRoute JoinRoutes(com.draravan.jopt.member.bucket.route.ILogicEntityRoute first, com.draravan.jopt.member.bucket.route.ILogicEntityRoute second, bool useSecondResource)
		{
			int useSecond = useSecondResource?1:0;
			com.draravan.jopt.member.bucket.route.LogicEntityRoute joined = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
			if (useSecond != 0)
			{
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) joined).setCurrentVisitingResource(second.getCurrentVisitingResource(), second.getCurrentVisitingResourceWorkingHoursIndex());
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) joined).setRouteStart(second.getRouteStart());
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) joined).setRouteTermination(second.getRouteTermination());
			}
			else
			{
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) joined).setCurrentVisitingResource(first.getCurrentVisitingResource(), first.getCurrentVisitingResourceWorkingHoursIndex());
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) joined).setRouteStart(first.getRouteStart());
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) joined).setRouteTermination(first.getRouteTermination());
			}
			((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) joined).addAllToNoneOptimizableElements(first.getRouteNoneOptimizableElements());
			((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) joined).addAllToNoneOptimizableElements(second.getRouteNoneOptimizableElements());
			((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) joined).addAllToOptimizableElements(first.getRouteOptimizableElements());
			((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) joined).addAllToOptimizableElements(second.getRouteOptimizableElements());
			return joined;
		}
		
		private void RegisterResource(com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			if (element is com.draravan.jopt.member.unit.resource.IResource)
			{
				resources.add((com.draravan.jopt.member.unit.resource.IResource) element);
			}
		}
		
		/// <summary>
		/// Returns true when the value is false; performSingleStep uses it to test each cluster
		/// result.
		/// </summary>
		private static bool IsFalse(java.lang.Boolean value)
		{
			return (value.booleanValue()?0:1) != 0;
		}
		
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		private void RegisterResources(java.util.List elements)
		{
			java.util.Iterator iterator = elements.iterator();
			while (iterator.hasNext())
				RegisterResource((com.draravan.jopt.member.unit.IOptimizationElement) iterator.next());
		}
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private java.util.List GetResources()
		{
			return resources;
		}
		
		/// <summary>
		/// Runs one step for a cluster. It returns false only when the deputy's c() is false;
		/// otherwise it seeds and extends the cluster's target route and returns true.
		/// </summary>
		private bool ProcessCluster(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			int active = cluster.getDeputyResource().c()?1:0;
			if (active == 0)
			{
				return false;
			}
			com.draravan.jopt.revision.@operator.a.SegmentReversal reversal = new com.draravan.jopt.revision.@operator.a.SegmentReversal(getAssessor());
			java.util.ArrayList usedSavings = new java.util.ArrayList();
			com.draravan.jopt.member.unit.resource.IResource resource = cluster.getDeputyResource().d();
			int hoursIndex = cluster.getDeputyResource().e();
			// The target slot is the resource's first route plus the deputy's hours index; with
			// first route 3 and hours index 1, route 4 is used.
			int firstRouteIndex = ((java.lang.Integer) resourceRouteIndex.get(resource)).intValue();
			int routeIndex = firstRouteIndex + hoursIndex;
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute = null;
			
			try
			{
				// An IndexOutOfBoundsException leaves targetRoute null, so the extension below is
				// skipped for this step.
				targetRoute = this.SeedClusterRoute(cluster, resource, hoursIndex, routeIndex);
			}
			catch (java.lang.IndexOutOfBoundsException)
			{
				java.lang.System.@out.print("WHY");
			}

			// An empty target route means no saving could be seeded yet, so there is no end to
			// extend.
			if (targetRoute != null && targetRoute.getRouteOptimizableElementCount() > 0)
			{
				java.util.Iterator iterator = cluster.getSavings().iterator();
				while (iterator.hasNext())
				{
					com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate saving = (com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate) iterator.next();
					com.draravan.jopt.member.unit.IOptimizationElement first = saving.GetElement();
					com.draravan.jopt.member.unit.IOptimizationElement second = saving.c();
					if (first != second)
					{
						com.draravan.jopt.member.bucket.route.ILogicEntityRoute firstRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) cluster.getNode2route().get(first);
						com.draravan.jopt.member.bucket.route.ILogicEntityRoute secondRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) cluster.getNode2route().get(second);
						com.draravan.jopt.member.bucket.route.ILogicEntityRoute joined;
						int accepted;
						// Prepend case: the unmerged first element goes in front when second is
						// the first element of the target route.
						if (firstRoute != null && targetRoute.isFirstOptimizableElementInRoute(second))
						{
							firstRoute.setCurrentVisitingResource(resource, hoursIndex);
							// Joining with false uses firstRoute's resource, which was just set to
							// this cluster's resource; CopyRouteInto keeps targetRoute's own
							// resource, start and end anyway.
							joined = this.JoinRoutes(firstRoute, targetRoute, false);
							getAssessor().assessRouteIgnoreEntity(joined);
							accepted = routeFilter.Accepts(joined)?1:0;
							if (accepted != 0)
							{
								usedSavings.add(saving);
								this.CopyRouteInto(joined, targetRoute, true);
								cluster.getNode2route().remove(first);
							}
						} 
						else if (secondRoute != null && targetRoute.isLastOptimizableElementInRoute(first))
						{
							secondRoute.setCurrentVisitingResource(resource, hoursIndex);
							joined = this.JoinRoutes(targetRoute, secondRoute, true);
							getAssessor().assessRouteIgnoreEntity(joined);
							accepted = routeFilter.Accepts(joined)?1:0;
							joined.setIsUnassessed(true);
							if (accepted != 0)
							{
								usedSavings.add(saving);
								this.CopyRouteInto(joined, targetRoute, true);
								cluster.getNode2route().remove(second);
								// After an append, SegmentReversal.IsAllowed is called with limit
								// 100 on this route of the working entity.
								reversal.IsAllowed(this.GetWorkingEntity(), routeIndex, 100);
							}
						}
					}
				}
			}

			// Used savings are removed after the loop, because removing from the list while its
			// iterator is open would throw ConcurrentModificationException.
			java.util.Iterator usedIterator = usedSavings.iterator();
			while (usedIterator.hasNext())
			{
				RemoveSaving(cluster, (com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate) usedIterator.next());
			}

			return true;
		}
		
		/// <summary>
		/// One route per duty-hours entry of the resource, each starting and ending at the
		/// resource; a resource without duty hours yields no routes and gets no resourceRouteIndex
		/// entry.
		/// </summary>
		private static java.util.List CreateResourceRoutes(com.draravan.jopt.member.unit.IOptimizationElement resource)
		{
			java.util.ArrayList routes = new java.util.ArrayList();
			for (int hoursIndex = 0; hoursIndex < resource.getDutyHours().size(); hoursIndex++)
			{
				com.draravan.jopt.member.bucket.route.LogicEntityRoute route = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setCurrentVisitingResource((com.draravan.jopt.member.unit.resource.IResource)resource, hoursIndex);
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteStart(resource);
				((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route).setRouteTermination(resource);
				routes.add(route);
			}
			return routes;
		}
		
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		private void RegisterNodes(java.util.List elements)
		{
			java.util.Iterator iterator = elements.iterator();
			while (iterator.hasNext())
				RegisterNode((com.draravan.jopt.member.unit.IOptimizationElement) iterator.next());
		}
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
		private java.util.List GetPillars()
		{
			return this.pillars;
		}
		
		private void RefreshClusterPreferredDayHours(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			this.ApplyPreferredDayHours(cluster, currentRound, MaxRounds);
		}
		
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)V")]
		private void SetPillars(java.util.List pillarList)
		{
			this.pillars = pillarList;
		}
		
		private com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidateFactory GetCandidateFactory()
		{
			return this.candidateFactory;
		}
		
		/// <summary>
		/// Calls h() on the cluster's deputy between rounds.
		/// </summary>
		private static void ResetClusterDeputy(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			cluster.getDeputyResource().h();
		}
		
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;)V")]
		private void SetClusters(java.util.List clusterList)
		{
			this.clusters = clusterList;
		}
		
		private com.draravan.jopt.member.bucket.entity.IEntity GetWorkingEntity()
		{
			return workingEntity;
		}

		private void AssignClusterPreferredDayHours(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			this.ApplyPreferredDayHours(cluster, currentRound, MaxRounds);
		}
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
		private java.util.List GetClusters()
		{
			return this.clusters;
		}
		
		private static void LogClusterCount(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			logger.debug("Current Cluster count: " + cluster.getNodes().size());
		}
		
		/// <summary>
		/// The working entity counts as the best entity, so outside callers and the helper methods
		/// all see the same object.
		/// </summary>
		public override com.draravan.jopt.member.bucket.entity.IEntity getCurrentBestEntity()
		{
			return this.GetWorkingEntity();
		}
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override java.util.List getDistinctEntityWorkingList()
		{
			java.util.ArrayList entities = new java.util.ArrayList();
			if (this.GetWorkingEntity() != null)
			{
				entities.add(this.GetWorkingEntity());
			}
			else
			{
				entities.add(this.GetSourceEntity());
			}
			return entities;
		}
		
		public override string getTitle()
		{
			return "MultiClusteringHybridSavingsAlgo";
		}
		
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		public override void prepareRun(java.util.List entities)
		{
			logger.debug("Preparing run of " + this.GetType().Name);
			this.routeFilter = new com.draravan.jopt.revision.algorithm.greedy.RouteFilters.RouteViolationFilter(getAssessor());
			// Exactly one source entity with a non-null EntityArranger is accepted; anything else
			// throws IllegalArgumentException.
			if (entities == null || entities.isEmpty())
			{
				string emptyMessage = "Entities can not be empty or null.";
				throw new java.lang.IllegalArgumentException(emptyMessage);
			}
			if (entities.size() > 1)
			{
				string multipleMessage = "Only one entity can be used as soure at a time.";
				throw new java.lang.IllegalArgumentException(multipleMessage);
			}
			if (((com.draravan.jopt.member.bucket.entity.IEntity) entities.get(0)).getEntityArranger() == null)
			{
				string arrangerMessage = "Underlying EntityArranger can not be null.";
				throw new java.lang.IllegalArgumentException(arrangerMessage);
			}
			com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer clusterer;
			// Without an optimization, the clusterer falls back to default properties.
			if (getOptimization() != null)
			{
				clusterer = new com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer(getOptimization().getPropertyProvider());
			}
			else
			{
				clusterer = new com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer(new com.draravan.jopt.framework.inputplausibility.properties.DefaultPropertyProvider());
			}
			this.SetSourceEntity((com.draravan.jopt.member.bucket.entity.IEntity) entities.get(0));
			logger.debug("Analyizing problem set...");
			this.SetClusters(((com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource) clusterer).BuildClusters(getAssessor(), this.GetSourceEntity()));
			logger.debug("Picker found " + this.GetClusters().size() + " clusters");
			java.util.Iterator clusterIterator = this.GetClusters().iterator();
			while (clusterIterator.hasNext())
			{
				LogClusterCount((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster) clusterIterator.next());
			}
			// Elements reported by the assembler's a() list are kept so that settleRun can add
			// them to the leftovers.
			if (!clusterer.Assembler().a().isEmpty())
			{
				logger.debug("Picker found " + clusterer.Assembler().a().size() + " elements that were not assigned. This elemets will be added to unassigner.");
				unclusteredElements = clusterer.Assembler().a();
			}
			logger.debug("Creating entity...");
			
			this.RegisterNodes(new java.util.ArrayList(this.GetSourceEntity().getEntityArranger().getNodesSet()));
			this.RegisterResources(new java.util.ArrayList(((com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource) clusterer).GetResources()));
			this.SetPillars(new java.util.ArrayList(this.GetSourceEntity().getEntityArranger().getPillars()));

			// Sized to the resource count; CreateEntity adds at most one entry per resource.
			resourceRouteIndex = new java.util.HashMap(this.GetResources().size());
			this.CreateEntity(this.GetResources());
			if (!this.GetPillars().isEmpty())
			{
				logger.debug("Dropping pillars...");
				com.draravan.jopt.framework.firstentitycreation.PillarDroper dropper = new com.draravan.jopt.framework.firstentitycreation.PillarDroper();
				// If dropPillars returns false, the pillars missing from the working entity are
				// recorded for RunUnassignmentPhase.
				int allDropped = ((com.draravan.jopt.framework.firstentitycreation.IPillarDropper) dropper).dropPillars(this.GetWorkingEntity(), this.GetPillars(), getAssessor(), com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting.builder().build())?1:0;
				if (allDropped == 0)
				{
					logger.debug("Not all pillars were dropped...");
					this.nonDroppedPillars = com.draravan.jopt.framework.firstentitycreation.PillarDroper.getNonDroppedPillars(this.GetWorkingEntity(), this.GetPillars());
					logger.debug("Non-dropped pillars: " + this.nonDroppedPillars);
				}
			}
			logger.debug("Trigger calculate cluster savings...");
			clusterIterator = this.GetClusters().iterator();
			while (clusterIterator.hasNext())
			{
				this.CalculateClusterSavings((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster) clusterIterator.next());
			}
			logger.debug("Creating shuttle routes...");
			clusterIterator = this.GetClusters().iterator();
			while (clusterIterator.hasNext())
			{
				this.CreateShuttleRoutes((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster) clusterIterator.next());
			}
			java.lang.System.@out.print("done");
			logger.debug("Assining preferred day hours...");
			clusterIterator = this.GetClusters().iterator();
			while (clusterIterator.hasNext())
			{
				// Round 0 applies here, so preferred-day nodes start with only their delta-0 duty
				// hours.
				this.AssignClusterPreferredDayHours((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster) clusterIterator.next());
			}
			java.lang.System.@out.print("done");
			totalIterations = 0;
			logger.debug("Define number of iterations..");
			java.util.Iterator iterator = this.GetClusters().iterator();
			while (iterator.hasNext())
			{
				com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster = (com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster) iterator.next();
				int clusterIterations = cluster.getDeputyResource().f();
				if (clusterIterations > totalIterations)
				{
					totalIterations = clusterIterations;
				}
			}
			// After prepareRun, getNumTotalIterations returns this fixed 100000.
			totalIterations = 100000;
		}
		
		/// <summary>
		/// Processes every cluster once. When every cluster returns false, the round counter goes
		/// up, every deputy is reset with h(), and preferred-day hours are recomputed for the new
		/// round.
		/// </summary>
		public override void performSingleStep()
		{
			if (currentRound < MaxRounds)
			{
				java.util.List results = new java.util.ArrayList();
				java.util.Iterator clusterIterator = this.GetClusters().iterator();
				while (clusterIterator.hasNext())
				{
					results.add(java.lang.Boolean.valueOf(this.ProcessCluster((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster) clusterIterator.next())));
				}
				bool allIdle = true;
				java.util.Iterator resultIterator = results.iterator();
				while (resultIterator.hasNext())
				{
					// A single true result keeps the current round going.
					if (!IsFalse((java.lang.Boolean) resultIterator.next()))
					{
						allIdle = false;
						break;
					}
				}
				if (allIdle)
				{
					currentRound++;
					logger.debug("Done with current round: " + currentRound + " of " + MaxRounds);
					java.util.Iterator iterator = this.GetClusters().iterator();
					while (iterator.hasNext())
					{
						ResetClusterDeputy((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster) iterator.next());
					}
					iterator = this.GetClusters().iterator();
					while (iterator.hasNext())
					{
						this.RefreshClusterPreferredDayHours((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster) iterator.next());
					}
				}
			}
		}
		
		public override int getNumTotalIterations()
		{
			return totalIterations;
		}
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override java.util.List getEntityWorkingList()
		{
			return getDistinctEntityWorkingList();
		}
		
		/// <summary>
		/// The algorithm runs a single repetition.
		/// </summary>
		public override int getNumRepetions()
		{
			return 1;
		}
		
		public override string getDebugData()
		{
			return "";
		}
		
		public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.constructionInstance;
		}
		
		public override void reset()
		{}
		
		/// <summary>
		/// Gathers leftovers from all clusters and from the clusterer into a HashSet, which drops
		/// duplicates, and reassigns them through RunUnassignmentPhase. It then arranges conditions
		/// on the source entity, passing the unassign manager and property provider only when an
		/// optimization is set.
		/// </summary>
		public override void settleRun()
		{
			java.util.HashSet leftover = new java.util.HashSet();
			java.util.Iterator clusterIterator = this.GetClusters().iterator();
			while (clusterIterator.hasNext())
			{
				CollectLeftoverNodes(leftover, (com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster) clusterIterator.next());
			}
			logger.debug("Total number of left over nodes by SavingsAlgo: " + leftover.size());
			logger.debug("Total number of left over nodes by ClusteAlgo: " + unclusteredElements.size());
			logger.debug("Joining unscheduable nodes lists");
			leftover.addAll(unclusteredElements);
			this.RunUnassignmentPhase(leftover, nonDroppedPillars);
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
		{}
		
		public override com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector getOperatorSelector()
		{
			return null;
		}
	}
}
