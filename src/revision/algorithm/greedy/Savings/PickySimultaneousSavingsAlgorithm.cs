/*
 * Builds a first solution for the first entity it is given by merging routes in savings order.
 * prepareRun puts every element on its own one-element route at the entity's current resource and
 * fills a sorted candidate list from ordered element pairs. Each process step then tries to join
 * the route that ends at one element of a candidate to the route that starts at the other. A merge
 * is kept only when the merged copy, assessed without the entity, passes a violation filter.
 * settleRun writes the working routes into the entity, then runs 2-opt passes, element
 * reassignment and condition arrangement on it. prepareRun must run before any step or settleRun.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.algorithm.greedy.RouteFilters;
using com.draravan.jopt.revision.algorithm.greedy.CandidateFactories;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;
using java.lang;
using System.Runtime.CompilerServices;
using java.util;


namespace com.draravan.jopt.revision.algorithm.greedy.Savings
{
	public class PickySimultaneousSavingsAlgorithm : AbstractOptimizationAlgorithm
	{
		// The schemes call this before using the class, so its static state is set up first.
		public static void InitializeStatics6()
		{
		}

		/// <summary>
		/// Set in prepareRun to a violation filter over the current assessor; MergeNextCandidate
		/// calls it on every trial merge, so steps need prepareRun first.
		/// </summary>
		private IRouteFilter routeFilter;

		private const string Title = " PickySimultaneousSpaceSavings";

		private INodeEdgeConnector nodeEdgeConnector;

		private Set resources;

		private Set elements;

		private IResource currentResource;

		/// <summary>
		/// Sorted candidates; the framework's process step number is used as an index into this
		/// list, one candidate per step.
		/// </summary>
		private List candidates;

		private ICandidateFactory candidateFactory;

		/// <summary>
		/// Live working routes: one per element at the start, and each accepted merge removes the
		/// route it absorbed.
		/// </summary>
		private ArrayList routes;

		/// <summary>
		/// Element to the working route that holds it now; MergeRoutes repoints absorbed elements
		/// so later candidates find the merged route.
		/// </summary>
		private HashMap routeByElement;

		private List entities;

		private IEntity entity;

		/// <summary>
		/// Equals the candidate count after prepareRun, so a run takes one step per candidate.
		/// </summary>
		private int numTotalIterations;

		private framework.firstentitycreation.reassign.ReassignPointFinder reassignPointFinder;

		private framework.firstentitycreation.IEntityConditionArranger conditionArranger;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PickySimultaneousSavingsAlgorithm(IEntityCostAssessor ieca, IOptimization io)
            : base(ieca, io)
		{
			this.routeByElement = new HashMap();
			reassignPointFinder = new framework.firstentitycreation.reassign.ReassignPointFinder();
			conditionArranger = new framework.firstentitycreation.EntityConditionArranger();
			nodeEdgeConnector = ieca.getNodeConnector();
			candidateFactory = new JointVisitSavings(ieca, nodeEdgeConnector);
			candidates = new ArrayList();
		}

		/// <summary>
		/// Builds a trial route and leaves both inputs alone: a copy of p with q's elements
		/// appended and q's termination, so a rejected merge leaves the working routes as they
		/// were.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ILogicEntityRoute CreateMergedRoute(ILogicEntityRoute p, ILogicEntityRoute q)
		{
			ILogicEntityRoute iLogicEntityRoute = p.copy();
			iLogicEntityRoute.addAllToOptimizableElements(q.getRouteOptimizableElements());
			iLogicEntityRoute.setRouteTermination(q.getRouteTermination());
			return iLogicEntityRoute;
		}

		private void SetCurrentResource(IResource p)
		{
			currentResource = p;
		}

		public virtual void SetResources(Set s)
		{
			resources = s;
		}

		public virtual Set GetElements()
		{
			return elements;
		}

		/// <summary>
		/// Applies an accepted merge in place on p, matching what CreateMergedRoute built, then
		/// points every element of q at p; the caller must still remove q from routes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MergeRoutes(ILogicEntityRoute p, ILogicEntityRoute q)
		{
			p.addAllToOptimizableElements(q.getRouteOptimizableElements());
			p.setRouteTermination(q.getRouteTermination());
			Iterator it = q.getRouteOptimizableElements().iterator();
			while (it.hasNext())
			{
				IOptimizationElement iOptimizationElement = (IOptimizationElement)it.next();
				routeByElement.put(iOptimizationElement, p);
			}
		}

		/// <summary>
		/// Visits every ordered pair of distinct elements, compared by reference, so both
		/// directions of a pair are included: 4 elements give 4·3 = 12 entries. For each pair the
		/// factory's CreateCandidate runs with resource p, then its CreateEmptyCandidate result is
		/// stored. Sorting uses the candidates' natural order, which fixes the order in which steps
		/// try joins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildCandidates(IResource p)
		{
			Iterator it = this.GetElements().iterator();
			while (it.hasNext())
			{
				IOptimizationElement iOptimizationElement = (IOptimizationElement)it.next();
				Iterator it2 = this.GetElements().iterator();
				while (it2.hasNext())
				{
					IOptimizationElement iOptimizationElement2 = (IOptimizationElement)it2.next();
					if (iOptimizationElement != iOptimizationElement2)
					{
						this.GetCandidateFactory().CreateCandidate(iOptimizationElement, iOptimizationElement2, p);
						this.GetCandidates().add(this.GetCandidateFactory().CreateEmptyCandidate());
					}
				}
			}
			java.util.Collections.sort(this.GetCandidates());
		}

		public virtual void SetElements(Set s)
		{
			elements = s;
		}

		private List GetCandidates()
		{
			return candidates;
		}

		private ICandidateFactory GetCandidateFactory()
		{
			return candidateFactory;
		}

		private IResource GetCurrentResource()
		{
			return currentResource;
		}

		/// <summary>
		/// Starts from one route per element, ids counting up from 0, each starting, ending and
		/// currently visiting the current resource, and records each element's route in
		/// routeByElement.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeRoutes()
		{
			routes = new ArrayList();
			int num = 0;
			Iterator it = this.GetElements().iterator();
			while (it.hasNext())
			{
				IOptimizationElement iOptimizationElement = (IOptimizationElement)it.next();
                ILogicEntityRoute logicEntityRoute = new LogicEntityRoute();
				int num2 = num;
				num = num2 + 1;
				logicEntityRoute.setRouteId(num2);
				logicEntityRoute.setRouteStart(this.GetCurrentResource());
				logicEntityRoute.setRouteTermination(this.GetCurrentResource());
				logicEntityRoute.setCurrentVisitingResource(this.GetCurrentResource(), 0);
				logicEntityRoute.addOptimizableElement(iOptimizationElement);
				routes.add(logicEntityRoute);
				routeByElement.put(iOptimizationElement, logicEntityRoute);
			}
		}

		/// <summary>
		/// Handles only the candidate at the current step index, and returns with no change once
		/// the index passes the end of the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MergeNextCandidate()
		{
			if (this.GetCandidates().size() <= getCurrentProcessStep())
			{
				return;
			}

			ICandidate candidate = (ICandidate)this.GetCandidates().get(getCurrentProcessStep());
			IOptimizationElement iOptimizationElement = candidate.GetElement();
			IOptimizationElement iOptimizationElement2 = candidate.GetSecondElement();
			if (iOptimizationElement == iOptimizationElement2)
			{
				return;
			}

			IEntityCostAssessor assessor = getAssessor();

			// Candidates scoring below 0.1 are skipped without touching any route.
			if (candidate.GetScore() < 0.1)
			{
				return;
			}

			ILogicEntityRoute firstRoute = (ILogicEntityRoute)routeByElement.get(iOptimizationElement);
			ILogicEntityRoute secondRoute = (ILogicEntityRoute)routeByElement.get(iOptimizationElement2);
			// Both elements already lie on one route, so there is nothing to join.
			if (firstRoute == secondRoute)
			{
				return;
			}

			// Only an end-to-start join is allowed: the first element must close its route and the
			// second must open its route, so the pair ends up adjacent in the merged order.
			int num = firstRoute.isLastOptimizableElementInRoute(iOptimizationElement) ? 1 : 0;
			int num2 = secondRoute.isFirstOptimizableElementInRoute(iOptimizationElement2) ? 1 : 0;
			if (num == 0 || num2 == 0)
			{
				return;
			}

			// The trial copy is assessed and filtered first, and it is marked unassessed whatever
			// the filter decides.
			ILogicEntityRoute iLogicEntityRoute = this.CreateMergedRoute(firstRoute, secondRoute);
			assessor.assessRouteIgnoreEntity(iLogicEntityRoute);
			int num3 = routeFilter.Accepts(iLogicEntityRoute) ? 1 : 0;
			iLogicEntityRoute.setIsUnassessed(true);
			if (num3 == 0)
			{
				return;
			}

			// Merging into firstRoute and then dropping secondRoute keeps routes and
			// routeByElement in step.
			this.MergeRoutes(firstRoute, secondRoute);

            routes.remove(secondRoute);
		}

		public override List getDistinctEntityWorkingList()
		{
			return entities;
		}

		/// <summary>
		/// Throws IllegalArgumentException on a null or empty list or a first entity with no
		/// arranger. Only the first entity is used. Routes are always rebuilt, but candidates are
		/// built only when the entity has a route, taking the current resource from its first
		/// route.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void prepareRun(List entities)
		{
			// Created before validation, from the assessor in use for this run.
			routeFilter = new RouteViolationFilter(getAssessor());
			if (entities == null || entities.isEmpty())
			{
				string message = "Entities can't be empty or null.";
				throw new java.lang.IllegalArgumentException(message);
			}
			if (((IEntity)entities.get(0)).getEntityArranger() == null)
			{
				string text = "Underlying EntityArranger can not be null.";
				string message = text;
				throw new java.lang.IllegalArgumentException(message);
			}
			this.entities = entities;
			this.entity = (IEntity)entities.get(0);
			this.SetElements(this.entity.getEntityArranger().getNodesSet());
			this.SetResources(this.entity.getEntityArranger().getResourcesSet());
			if (!this.entity.getRoutes().isEmpty())
			{
				this.SetCurrentResource(this.entity.getRoute(0).getCurrentVisitingResource());
			}
			this.InitializeRoutes();
			if (!this.entity.getRoutes().isEmpty())
			{
				this.BuildCandidates(this.entity.getRoute(0).getCurrentVisitingResource());
			}
			numTotalIterations = this.GetCandidates().size();
		}

		public virtual Set GetResources()
		{
			return resources;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void performSingleStep()
		{
			this.MergeNextCandidate();
		}

		/// <summary>
		/// Clears every entity route and refills the i-th from the i-th working route; entity
		/// routes past the working count stay empty, and working routes past the entity's route
		/// count are not copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void settleRun()
		{
			int num = 0;
			Iterator it = entity.getRoutes().iterator();
			while (it.hasNext())
			{
				ILogicEntityRoute iLogicEntityRoute = (ILogicEntityRoute)it.next();
				iLogicEntityRoute.clearOptimizableElements();
				iLogicEntityRoute.clearOptionalOptimizableElements();
				if (routes.size() > num)
				{
					ILogicEntityRoute iLogicEntityRoute2 = (ILogicEntityRoute)routes.get(num);
					iLogicEntityRoute.addAllToOptimizableElements(iLogicEntityRoute2.getRouteOptimizableElements());
				}
				num++;
			}
			util.GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), entity, 100, 100);
			util.GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), entity, 100, 100);
			Set set = routeByElement.keySet();
			// Flag passed to ReassignElements: true at 200 or more elements, so 150 elements give
			// false and 250 give true.
			int num2 = 1;
			if (set.size() < 200)
			{
				num2 = 0;
			}
			// Without an optimization no unassign node manager is passed, as just below.
			util.GreedySearchHelpers.ReassignElements(entity, getAssessor(), getOptimization() != null ? getOptimization().getUnassignNodeManager() : null, reassignPointFinder, set, num2 != 0, false);
			// Uses the optimization's unassign manager and property provider when there is an
			// optimization, otherwise nulls.
			if (getOptimization() != null)
			{
				conditionArranger.arrangeConditions(entity, getAssessor(), getOptimization().getUnassignNodeManager(), getOptimization().getPropertyProvider());
			}
			else
			{
				conditionArranger.arrangeConditions(entity, getAssessor(), null, null);
			}
			// Two more 2-opt passes follow reassignment and condition arrangement.
			util.GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), entity, 100, 100);
			util.GreedySearchHelpers.RunTwoOptImprovement(getAssessor(), entity, 100, 100);
		}

		public override string getTitle()
		{
			return PickySimultaneousSavingsAlgorithm.Title;
		}

		public override int getNumTotalIterations()
		{
			return numTotalIterations;
		}

		/// <summary>
		/// A construction run happens once.
		/// </summary>
		public override int getNumRepetions()
		{
			return 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List getEntityWorkingList()
		{
			return getDistinctEntityWorkingList();
		}

		/// <summary>
		/// The first input entity, which settleRun fills in place.
		/// </summary>
		public override IEntity getCurrentBestEntity()
		{
			return entity;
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

		public override void forceResortEntityWorkingList()
		{
		}

		public override IOperatorSelector getOperatorSelector()
		{
			return null;
		}
	}
}
