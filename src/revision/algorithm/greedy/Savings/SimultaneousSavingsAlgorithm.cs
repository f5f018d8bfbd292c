/*
 * Builds a first solution for the first entity it is given by merging single-element routes in
 * savings order. prepareRun puts every element on its own route at the entity's current resource
 * and sorts candidates made from ordered element pairs. Each process step tries to join the route
 * ending at one element of a candidate to the route starting at the other, keeping the merge only
 * when a distance filter accepts the assessed copy. settleRun copies the surviving routes into the
 * entity when it has room for them and then arranges its conditions. prepareRun must run before
 * any step or settleRun.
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
	public class SimultaneousSavingsAlgorithm : AbstractOptimizationAlgorithm
	{
		// The schemes call this before using the class, so its static state is set up first.
		public static void InitializeStatics7()
		{
		}

		/// <summary>
		/// Distance filter fixed in the constructor; every trial merge must pass it before the
		/// working routes change.
		/// </summary>
		private IRouteFilter routeFilter;

		private const string Title = "SimultaneousSavings";

		private INodeEdgeConnector nodeEdgeConnector;

		private Set resources;

		private Set elements;

		private IResource currentResource;

		/// <summary>
		/// Sorted candidates, indexed by the framework's process step number.
		/// </summary>
		private List candidates;

		private ICandidateFactory candidateFactory;

		/// <summary>
		/// Live working routes; each accepted merge removes the absorbed one, so the count falls
		/// from the element count.
		/// </summary>
		private ArrayList routes;

		/// <summary>
		/// Element to its current working route; kept up to date by InitializeRoutes and
		/// MergeRoutes.
		/// </summary>
		private HashMap routeByElement;

		private List entities;

		private IEntity entity;

		/// <summary>
		/// Set to the candidate count, giving one step per candidate.
		/// </summary>
		private int numTotalIterations;

		private framework.firstentitycreation.IEntityConditionArranger conditionArranger;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimultaneousSavingsAlgorithm(IEntityCostAssessor ieca, IOptimization io)
            : base(ieca, io)
		{
			routeFilter = new RouteDistanceFilter();
			routeByElement = new HashMap();
			conditionArranger = new framework.firstentitycreation.EntityConditionArranger();
			nodeEdgeConnector = ieca.getNodeConnector();
			this.candidateFactory = new JointVisitSavings(ieca, nodeEdgeConnector);
			candidates = new ArrayList();
		}

		/// <summary>
		/// Trial route for the filter: a copy of p extended with q's elements and ending where q
		/// ends, so p and q stay unchanged if it is rejected.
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
		/// Applies the accepted join in place on p and repoints each of q's elements to p; removing
		/// q from routes is left to the caller.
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
		/// Covers every ordered pair of distinct elements, so 3 elements give 3·2 = 6 entries. For
		/// each pair the factory's CreateCandidate runs with resource p, then its
		/// CreateEmptyCandidate result is stored. The natural-order sort decides which join each
		/// step tries.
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
			return this.candidateFactory;
		}

		private IResource GetCurrentResource()
		{
			return currentResource;
		}

		/// <summary>
		/// One route per element with ids from 0, each starting, ending and currently visiting the
		/// current resource.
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
		/// Tries one join per call, using the current step index; past the end of the list nothing
		/// happens.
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

            // Candidates scoring below 0.1 are skipped.
            if (candidate.GetScore() < 0.1)
			{
				return;
			}

			ILogicEntityRoute firstRoute = (ILogicEntityRoute)routeByElement.get(iOptimizationElement);
			ILogicEntityRoute secondRoute = (ILogicEntityRoute)routeByElement.get(iOptimizationElement2);
			if (firstRoute == secondRoute)
			{
				return;
			}

			// The join must run end to start: the first element last on its route and the second
			// first on its route.
			int num = firstRoute.isLastOptimizableElementInRoute(iOptimizationElement) ? 1 : 0;
			int num2 = secondRoute.isFirstOptimizableElementInRoute(iOptimizationElement2) ? 1 : 0;
			if (num == 0 || num2 == 0)
			{
				return;
			}

			// The copy is assessed without the entity and filtered, and it is marked unassessed
			// whatever the outcome.
			ILogicEntityRoute iLogicEntityRoute = this.CreateMergedRoute(firstRoute, secondRoute);
			assessor.assessRouteIgnoreEntity(iLogicEntityRoute);
			int num3 = routeFilter.Accepts(iLogicEntityRoute) ? 1 : 0;
			iLogicEntityRoute.setIsUnassessed(true);
			if (num3 == 0)
			{
				return;
			}

			// Only an accepted merge reaches here; secondRoute is folded into firstRoute and
			// dropped from routes.
			this.MergeRoutes(firstRoute, secondRoute);

            routes.remove(secondRoute);
		}

		public override List getDistinctEntityWorkingList()
		{
			return entities;
		}

		/// <summary>
		/// Only the first entity is used; elements and resources come from its arranger and the
		/// current resource from its first route.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void prepareRun(List entities)
		{
			// Null or empty input, or a first entity with no arranger, throws
			// IllegalArgumentException.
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
			// Candidates are built only when the entity has a route, so with no route no
			// candidates are added.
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
		/// Writes the working routes into the entity's routes by position, then arranges
		/// conditions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void settleRun()
		{
			// Copies only when the entity has at least as many routes as there are working routes:
			// 5 entity routes and 3 working give 2, so routes 0–2 are refilled and 3–4 cleared; 3
			// entity routes and 5 working give −2, and the entity's routes are left unchanged.
			int num = entity.getRouteCount() - (routes.size());
			if (num >= 0)
			{
				int num2 = 0;
				Iterator it = entity.getRoutes().iterator();
				while (it.hasNext())
				{
					ILogicEntityRoute iLogicEntityRoute = (ILogicEntityRoute)it.next();
					iLogicEntityRoute.clearOptimizableElements();
					iLogicEntityRoute.clearOptionalOptimizableElements();
					if (routes.size() > num2)
					{
						ILogicEntityRoute iLogicEntityRoute2 = (ILogicEntityRoute)routes.get(num2);
						iLogicEntityRoute.addAllToOptimizableElements(iLogicEntityRoute2.getRouteOptimizableElements());
					}
					num2++;
				}
			}
			// Passes the optimization's unassign manager and property provider when there is an
			// optimization, otherwise nulls.
			if (getOptimization() != null)
			{
				conditionArranger.arrangeConditions(entity, getAssessor(), getOptimization().getUnassignNodeManager(), getOptimization().getPropertyProvider());
			}
			else
			{
				conditionArranger.arrangeConditions(entity, getAssessor(), null, null);
			}
		}

		public override string getTitle()
		{
			return SimultaneousSavingsAlgorithm.Title;
		}

		public override int getNumTotalIterations()
		{
			return numTotalIterations;
		}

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
		/// The first input entity, which settleRun updates in place.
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
