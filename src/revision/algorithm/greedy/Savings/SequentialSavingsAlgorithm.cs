/*
 * Builds a first solution for one entity with a sequential savings construction. Every node starts
 * as its own one-node route, candidate pairs are sorted, and routes are joined end to start while
 * a violation filter accepts the merged route. prepareRun must run first: it takes the first
 * entity, fills the node and resource sets, seeds the route registry and builds the sorted pair
 * list for the first route's resource. Each performSingleStep seeds one route from the pair list,
 * grows it at both ends, appends it to the finished list and moves on to the next route's
 * resource. settleRun copies the finished routes into the entity by position, runs 2-opt passes,
 * hands the nodes still keyed in the registry to reassignment and arranges the remaining
 * conditions.
 */
namespace com.draravan.jopt.revision.algorithm.greedy.Savings
{
	using LogicEntityRoute = com.draravan.jopt.member.bucket.route.LogicEntityRoute;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IResource = com.draravan.jopt.member.unit.resource.IResource;
	using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
	using INodeEdgeConnector = com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector;
	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using AbstractOptimizationAlgorithm = com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm;
	using IOperatorSelector = com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector;
	using OptimizationAlgorithmFlavour = com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm.OptimizationAlgorithmFlavour;
	using IRouteFilter = com.draravan.jopt.revision.algorithm.greedy.RouteFilters.IRouteFilter;
	using RouteViolationFilter = com.draravan.jopt.revision.algorithm.greedy.RouteFilters.RouteViolationFilter;
	using ICandidate = com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate;
	using ICandidateFactory = com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidateFactory;
	using JointVisitSavings = com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.JointVisitSavings;
	using EntityConditionArranger = com.draravan.jopt.framework.firstentitycreation.EntityConditionArranger;
	using IEntityConditionArranger = com.draravan.jopt.framework.firstentitycreation.IEntityConditionArranger;
	using ReassignPointFinder = com.draravan.jopt.framework.firstentitycreation.reassign.ReassignPointFinder;
	using GreedySearchHelpers = com.draravan.jopt.revision.algorithm.greedy.util.GreedySearchHelpers;
	using List = java.util.List;
	using HashMap = java.util.HashMap;
	using ArrayList = java.util.ArrayList;
	using Set = java.util.Set;
	using Collections = java.util.Collections;

	/// <summary>
	/// Steps share state through the registry (node to its current route), the pair list and the
	/// finished route list, so steps must run in order after prepareRun.
	/// </summary>
	public class SequentialSavingsAlgorithm : AbstractOptimizationAlgorithm
	{
		// The schemes call this before using the class, so its static state is set up first.
		public static void Initialize()
		{
		}


		private IRouteFilter routeFilter;

		public const string Title = "SequentialSavings";

        private INodeEdgeConnector nodeEdgeConnector;

		private Set resourceSet;

		private Set nodeSet;

		private IResource dummyResource;

		private List savingsPairList;

		private ICandidateFactory combinator;

        private ArrayList finishedRouteList;

        private HashMap routeRegistry;

        private List distinctEntityList;

		private IEntity bestEntity;

		private int numTotalIterations;

		private int currentProcessStepResourceIndex;

		private ReassignPointFinder reassignPointFinder;

		private IEntityConditionArranger entityConditionArranger;

		public SequentialSavingsAlgorithm(IEntityCostAssessor ieca, IOptimization io) : base(ieca, io)
		{
            this.reassignPointFinder = new ReassignPointFinder();
            this.entityConditionArranger = new EntityConditionArranger();
            this.nodeEdgeConnector = ieca.getNodeConnector();
            // The candidate factory uses the assessor's node connector, the same one stored in
            // nodeEdgeConnector.
            this.combinator = new JointVisitSavings(ieca, this.nodeEdgeConnector);
            // The pair list is created once here, and _assessSavingsPairImpl only ever appends to
            // it.
            this.savingsPairList = new ArrayList();
		}

		/// <summary>
		/// With no optimization, settleRun passes null for the unassigned-node manager and the
		/// property provider.
		/// </summary>
		public SequentialSavingsAlgorithm(IEntityCostAssessor ieca) : this(ieca, null)
		{
		}

		private void _setCurrentProcessStepResourceIndex(int currentProcessStepResourceIndex)
		{
			this.currentProcessStepResourceIndex = currentProcessStepResourceIndex;
		}

		/// <summary>
		/// The merged route takes resource, start and termination from route2, and route1's
		/// elements come before route2's. Callers pass the route that starts the chain as route1.
		/// </summary>
		private ILogicEntityRoute _mergeRoutes(ILogicEntityRoute route1, ILogicEntityRoute route2)
		{
			ILogicEntityRoute newRoute = new LogicEntityRoute();
			newRoute.setCurrentVisitingResource(route2.getCurrentVisitingResource(), route2.getCurrentVisitingResourceWorkingHoursIndex());
			newRoute.setRouteStart(route2.getRouteStart());
			// Adding route1's elements before route2's fixes the order. For example, route1 [a]
			// and route2 [b, c] give [a, b, c].
			newRoute.addAllToOptimizableElements(route1.getRouteOptimizableElements());
			newRoute.addAllToOptimizableElements(route2.getRouteOptimizableElements());
			newRoute.setRouteTermination(route2.getRouteTermination());
			return newRoute;
		}

		private void _setDummyResource(IResource dummyResource)
		{
			this.dummyResource = dummyResource;
		}

		public virtual void SetResources(Set resourceSet)
		{
			this.resourceSet = resourceSet;
		}

		public virtual Set GetResources()
		{
			return resourceSet;
		}

		public virtual void SetElements(Set nodeSet)
		{
			this.nodeSet = nodeSet;
		}

		public virtual Set GetElements()
		{
			return nodeSet;
		}

		private List getSavingsPairList()
		{
			return savingsPairList;
		}

		private int getCurrentProcessStepResourceIndex()
		{
			return currentProcessStepResourceIndex;
		}

		private ICandidateFactory getOptimizationCombinator()
		{
			return combinator;
		}

		private IResource getDummyResource()
		{
			return dummyResource;
		}

		/// <summary>
		/// Route ids run from 0 to n-1 in set iteration order. The routes start and end at the
		/// resource read by getDummyResource, so that field must be set before this runs. A node
		/// that is later missing from the map has been merged into a built route.
		/// </summary>
		private void _initializeRouteRegistry()
		{
			int id = 0;
			foreach (IOptimizationElement aNode in this.GetElements())
			{
				ILogicEntityRoute aRoute = new LogicEntityRoute();
				aRoute.setRouteId(id++);
				aRoute.setRouteStart(this.getDummyResource());
				aRoute.setRouteTermination(this.getDummyResource());
				aRoute.addOptimizableElement(aNode);
				this.routeRegistry.put(aNode, aRoute);
			}
		}

		/// <summary>
		/// Scans pairs in sorted order and takes the first one where from ends its route, to starts
		/// a different route, and the merge passes the filter. That pair is removed from the list.
		/// If no pair qualifies, the result is an empty route that carries only the resource and
		/// working-hours index.
		/// </summary>
		private ILogicEntityRoute _generateRoute(IResource resource, int resourceWorkingHoursIndex)
		{
			bool foundNewRoute = false;
			ILogicEntityRoute aNewRoute = new LogicEntityRoute();
			aNewRoute.setCurrentVisitingResource(resource, resourceWorkingHoursIndex);
			ICandidate foundPair = null;
			foreach (ICandidate aPair in this.getSavingsPairList())
			{
				// foundPair changes on every pass, but the break after a match leaves it on the
				// accepted pair, and it is only used when foundNewRoute is true.
				foundPair = aPair;
				IOptimizationElement from = aPair.GetElement();
				IOptimizationElement to = aPair.GetSecondElement();
				if (from != to) // cant connect the same nodes
				{
					ILogicEntityRoute fromRoute = (ILogicEntityRoute) this.routeRegistry.get(from);
					ILogicEntityRoute toRoute = (ILogicEntityRoute) this.routeRegistry.get(to);

					if (fromRoute != null && toRoute != null)
					{
						// Both routes get this step's resource even if the merge is later
						// rejected. The merged route copies its resource from toRoute.
						fromRoute.setCurrentVisitingResource(resource, resourceWorkingHoursIndex);
						toRoute.setCurrentVisitingResource(resource, resourceWorkingHoursIndex);
						if (fromRoute != toRoute) // cant connect routes with same id
						{
							// For one-node routes both checks are true, because the single node is
							// both first and last.
							int isFromReached = fromRoute.isLastOptimizableElementInRoute(from) ? 1 : 0;
							int isToReached = toRoute.isFirstOptimizableElementInRoute(to) ? 1 : 0;

							// can route be plugged into this pair!
							if (isFromReached != 0 && isToReached != 0)
							{
								ILogicEntityRoute newRoute = _mergeRoutes(fromRoute, toRoute);
								// The route is assessed before the filter runs, because the filter
								// judges the assessed route. It is then flagged unassessed.
								getAssessor().assessRouteIgnoreEntity(newRoute);
								int pluggable = this.routeFilter.Accepts(newRoute) ? 1 : 0;
								newRoute.setIsUnassessed(true);
								if (pluggable != 0)
								{
									foundNewRoute = true;
									// Only the two joined endpoints leave the registry, so both
									// nodes count as assigned.
									routeRegistry.remove(from);
									routeRegistry.remove(to);
									aNewRoute = newRoute;
									break;
								}
							}
						}
					}
				}
			}
			if (foundNewRoute)
			{
				this.getSavingsPairList().remove(foundPair);
			}
			return aNewRoute;
		}

		/// <summary>
		/// Creates one entry for each ordered pair of distinct nodes, so 4 nodes give 4·3 = 12
		/// entries. The resource argument reaches only the factory.
		/// </summary>
		private void _assessSavingsPairImpl(IResource resource)
		{
			List nodeList = new ArrayList(this.GetElements());
			for (int i = 0; i < nodeList.size(); ++i)
			{
				IOptimizationElement nodeEdgeI = (IOptimizationElement) nodeList.get(i);
				for (int j = 0; j < nodeList.size(); ++j)
				{
					IOptimizationElement nodeEdgeJ = (IOptimizationElement) nodeList.get(j);
					if (nodeEdgeI != nodeEdgeJ)
					{
						this.getOptimizationCombinator().CreateCandidate(nodeEdgeI, nodeEdgeJ, resource);
						this.getSavingsPairList().add(this.getOptimizationCombinator().CreateEmptyCandidate());
					}
				}
			}
			// Collections.sort uses the candidates' own comparison, so _generateRoute and
			// performSingleStep take pairs in that order.
			Collections.sort(this.getSavingsPairList());
		}

		/// <summary>
		/// Looks at the route after the current step. If it uses the same resource id, the
		/// working-hours index goes up by one. Otherwise that resource becomes current and the
		/// index resets to 0. For routes on resources A, A, B, steps use (A,0), (A,1), (B,0).
		/// </summary>
		private void _nextResource()
		{
			// No route follows the current step, so the resource and index stay as they are.
			if (this.bestEntity.getRouteCount() <= getCurrentProcessStep() + 1)
			{
				return;
			}
			IResource res = this.bestEntity.getRoute(getCurrentProcessStep() + 1).getCurrentVisitingResource();
			if (res.getId().Equals(this.getDummyResource().getId()))
			{
				this._setCurrentProcessStepResourceIndex(this.getCurrentProcessStepResourceIndex() + 1);
			}
			else
			{
				this._setDummyResource(res);
				this._setCurrentProcessStepResourceIndex(0);
			}
		}

        /// <summary>
        /// Returns the list given to prepareRun. It is null before that call.
        /// </summary>
        public override List getDistinctEntityWorkingList()
		{
			return distinctEntityList;
		}

		public override void prepareRun(List entities)
		{
			// The filter is rebuilt on each prepareRun from the current assessor.
			this.routeFilter = new RouteViolationFilter(this.getAssessor());
			if (entities == null || entities.isEmpty())
			{
				throw new java.lang.IllegalArgumentException("Entities can not be empty or null.");
			}
            if (((IEntity) entities.get(0)).getEntityArranger() == null)
            {
                throw new java.lang.IllegalArgumentException("Underlying EntityArranger can not be null.");
            }
			this.distinctEntityList = entities;
			// Only the first entity is built. The others are kept only as the working list.
			this.bestEntity = (IEntity) entities.get(0);
			
			// nodes will be set
			this.SetElements(this.bestEntity.getEntityArranger().getNodesSet());
			// resources too
			this.SetResources(this.bestEntity.getEntityArranger().getResourcesSet());
			// init routeRegistry map with appropriate initial capacity.
			int initialCapacity = (int) java.lang.Math.pow((double) this.GetElements().size() + (double) this.bestEntity.getRouteCount(), 2);
			// A new registry is created here, so a repeated prepareRun starts with fresh routes,
			// although the pair list is appended to.
			this.routeRegistry = new HashMap(initialCapacity);
			// save dummy resource
			this._setDummyResource(this.bestEntity.getRoute(0).getCurrentVisitingResource());
			// set current resource index to 0
			this._setCurrentProcessStepResourceIndex(0);
			// one route per node
			this._initializeRouteRegistry();
			// compute the savings pairs for the first resource
			this._assessSavingsPairImpl(this.bestEntity.getRoute(0).getCurrentVisitingResource());
			// One iteration per route of the entity, matching the one generated route per step.
			this.numTotalIterations = this.bestEntity.getRouteCount();
			this.finishedRouteList = new ArrayList();
		}

		/// <summary>
		/// Seeds a route, then makes one pass over the remaining pairs. A pair extends the front
		/// when its to node starts the route and its from node still has a registered route.
		/// Otherwise it extends the back when its from node ends the route and its to node is
		/// registered. Accepted pairs are removed only after the loop.
		/// </summary>
		public override void performSingleStep()
		{
			ArrayList assessedSavingsPairs = new ArrayList();
			ILogicEntityRoute generatedRoute = this._generateRoute(this.getDummyResource(), this.getCurrentProcessStepResourceIndex());
			if (generatedRoute.getRouteOptimizableElementCount() > 0)
			{
				foreach (ICandidate aPair in this.getSavingsPairList())
				{
					IOptimizationElement from = aPair.GetElement();
					IOptimizationElement to = aPair.GetSecondElement();
					if (from != to)
					{
						ILogicEntityRoute fromRoute = (ILogicEntityRoute) this.routeRegistry.get(from);
						ILogicEntityRoute toRoute = (ILogicEntityRoute) this.routeRegistry.get(to);
						// Front extension: with the route [b, c] and the pair (a, b), the
						// registered route [a] is put first, giving [a, b, c].
						if (fromRoute != null && generatedRoute.isFirstOptimizableElementInRoute(to))
						{
							fromRoute.setCurrentVisitingResource(this.getDummyResource(), this.getCurrentProcessStepResourceIndex());
							ILogicEntityRoute newRoute = _mergeRoutes(fromRoute, generatedRoute);
							getAssessor().assessRouteIgnoreEntity(newRoute);
							int pluggable = this.routeFilter.Accepts(newRoute) ? 1 : 0;
							if (pluggable != 0)
							{
								assessedSavingsPairs.add(aPair);
								generatedRoute = newRoute;
								this.routeRegistry.remove(from);
							}
						}
						else if (toRoute != null && generatedRoute.isLastOptimizableElementInRoute(from))
						{
							toRoute.setCurrentVisitingResource(this.getDummyResource(), this.getCurrentProcessStepResourceIndex());
							ILogicEntityRoute newRoute = _mergeRoutes(generatedRoute, toRoute);
							getAssessor().assessRouteIgnoreEntity(newRoute);
							int pluggable = this.routeFilter.Accepts(newRoute) ? 1 : 0;
							newRoute.setIsUnassessed(true);
							if (pluggable != 0)
							{
								assessedSavingsPairs.add(aPair);
								generatedRoute = newRoute;
								this.routeRegistry.remove(to);
							}
						}
					}
				}
			}
			else
			{
				// An empty route is still appended, so finishedRouteList keeps one entry per step
				// and settleRun's position i lines up with route i.
				this.finishedRouteList.add(generatedRoute);
			}
			this.getSavingsPairList().removeAll(assessedSavingsPairs);
			if (generatedRoute.getRouteOptimizableElementCount() > 0)
			{
				this.finishedRouteList.add(generatedRoute);
			}
			// Sets the resource and working-hours index for the next step's route.
			this._nextResource();
		}

		public override void settleRun()
		{
			int i = 0;
			// Each entity route is cleared and then refilled from the finished route at the same
			// position. Routes past the end of the finished list stay empty.
			foreach (ILogicEntityRoute aRoute in this.bestEntity.getRoutes())
			{
				// first clear the route's list
				aRoute.clearOptimizableElements();
				aRoute.clearOptionalOptimizableElements();

				// copy each node edge
				if (this.finishedRouteList.size() > i)
				{
					ILogicEntityRoute copiedNodeRoute = (ILogicEntityRoute) this.finishedRouteList.get(i);
					aRoute.addAllToOptimizableElements(copiedNodeRoute.getRouteOptimizableElements());
				}
				++i;
			}

			// Two identical 2-opt passes run on the copied routes before the unassigned nodes are
			// reinserted.
			GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), this.bestEntity, 100, 100);
			GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), this.bestEntity, 100, 100);

			// now handle unassigned node linking
			Set keys = this.routeRegistry.keySet();
			bool isLargeNodeSet = true;
			// Fewer than 200 remaining keys marks the node set as not large for reassignment.
			if (keys.size() < 200)
			{
				isLargeNodeSet = false;
			}
			// With no optimization, a null unassigned-node manager is passed.
			GreedySearchHelpers.ReassignUnassignedNodes(this.bestEntity, getAssessor(), getOptimization() != null ? getOptimization().getUnassignNodeManager() : null, this.reassignPointFinder, keys, isLargeNodeSet, false);

			// handle remaining day conditioning
			if (getOptimization() != null)
			{
				this.entityConditionArranger.arrangeConditions(this.bestEntity, getAssessor(), getOptimization().getUnassignNodeManager(), getOptimization().getPropertyProvider());
			}
			else
			{
				this.entityConditionArranger.arrangeConditions(this.bestEntity, getAssessor(), null, null);
			}

			// Two more 2-opt passes run after reassignment and condition arranging have changed
			// the routes.
			GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), this.bestEntity, 100, 100);
			GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), this.bestEntity, 100, 100);
		}

		public override string getTitle()
		{
			return Title;
		}

		public override int getNumTotalIterations()
		{
			return numTotalIterations;
		}

		public override int getNumRepetions()
		{
			// The construction runs as a single repetition.
			return 1;
		}

		/// <returns> the entities </returns>
        public override List getEntityWorkingList()
		{
			// Same list as getDistinctEntityWorkingList, the entities given to prepareRun.
			return getDistinctEntityWorkingList();
		}

		public override IEntity getCurrentBestEntity()
		{
			// This is the first entity from prepareRun, which the steps and settleRun fill in
			// place.
			return bestEntity;
		}

		public override string getDebugData()
		{
			return "";
		}

		public override OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			// Reported as a construction algorithm.
			return OptimizationAlgorithmFlavour.constructionInstance;
		}

		public override void reset()
		{
		}

		public override void forceResortEntityWorkingList()
		{
		}

		public override IOperatorSelector getOperatorSelector()
		{
			return null;
		}

	}

}
