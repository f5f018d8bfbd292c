/*
 * Holds the shared state for a savings-style greedy run over one resource: a set of elements,
 * their one-element starting routes, and a sorted list of pair candidates. A subclass supplies the
 * resource, the resource set and the element set through the setters. It then calls
 * InitializeRoutes to give each element its own route, and BuildCandidates to visit every ordered
 * element pair with the JointVisitSavings model built in the constructor. Routes are joined with
 * MergeInto, which also keeps routeByElement pointing each element at the route that now holds it,
 * or with MergeCopy, which leaves that lookup untouched. settleRun writes the routes' elements
 * back into the entity's routes.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.algorithm.greedy.CandidateFactories;

namespace com.draravan.jopt.revision.algorithm.greedy.Savings
{
	public abstract class GreedyAlgorithmBase : global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm
	{

		private global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector nodeConnector;

		private global::java.util.Set resourceSet;

		private global::java.util.Set elementSet;

		private global::com.draravan.jopt.member.unit.resource.IResource currentResource;

		private global::java.util.List candidates;

		private global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidateFactory costModel;

		private global::java.util.ArrayList routes;

		/// <summary>
		/// Maps each element to the route that currently contains it; it is filled by
		/// InitializeRoutes and repointed by MergeInto.
		/// </summary>
		private global::java.util.HashMap routeByElement;

		private global::com.draravan.jopt.member.bucket.entity.IEntity entity;

		private int totalIterations;

		/// <summary>
		/// Has no body, but calling it forces the static constructor below to run first, because C#
		/// runs a type's static constructor before any of its static members is used.
		/// </summary>
		protected internal static void EnsureInitialized()
		{
		}

		protected internal virtual global::java.util.List GetCandidates()
		{
			return this.candidates;
		}
		
		protected internal virtual global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidateFactory GetCostModel()
		{
			return this.costModel;
		}
		
		protected internal virtual global::com.draravan.jopt.member.unit.resource.IResource GetCurrentResource()
		{
			return this.currentResource;
		}
		
		protected internal virtual global::java.util.Set GetResourceSet()
		{
			return this.resourceSet;
		}
		
		protected internal virtual global::java.util.Set GetElementSet()
		{
			return this.elementSet;
		}

        public GreedyAlgorithmBase(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca) : base(ieca)
		{
			this.routeByElement = new global::java.util.HashMap();
			// The connector is taken from the assessor and the same reference is given to the cost
			// model, so both work on one connector.
			this.nodeConnector = ieca.getNodeConnector();
			this.costModel = new global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.JointVisitSavings(ieca, this.nodeConnector);
			this.candidates = new global::java.util.ArrayList();
		}
		
		/// <summary>
		/// Needs SetElementSet and SetCurrentResource to have been called first. Each call replaces
		/// the route list but only adds to or overwrites routeByElement, so entries for elements no
		/// longer in the set remain.
		/// </summary>
		protected internal virtual void InitializeRoutes()
		{
			this.routes = new global::java.util.ArrayList();
			// Ids follow the set's iteration order: with three elements the routes get ids 0, 1
			// and 2.
			int id = 0;
			global::java.util.Iterator enumItemEle = this.GetElementSet().iterator();
			while (enumItemEle.hasNext())
			{
				global::com.draravan.jopt.member.unit.IOptimizationElement itemEle = (global::com.draravan.jopt.member.unit.IOptimizationElement)enumItemEle.next();
				global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute ler = new global::com.draravan.jopt.member.bucket.route.LogicEntityRoute();
				ler.setRouteId(id++);
				// Each route starts and ends at the current resource and visits it under duty hour
				// index 0, so before any merge every route runs resource, element, resource.
				ler.setRouteStart(this.GetCurrentResource());
				ler.setRouteTermination(this.GetCurrentResource());
				ler.setCurrentVisitingResource(this.GetCurrentResource(), 0);
				ler.addOptimizableElement(itemEle);
				this.routes.add((object)ler);
				this.routeByElement.put((object)itemEle, (object)ler);
			}
		}
		
		/// <summary>
		/// Pairs every element with every element, itself included, in both orders, so n elements
		/// add n times n entries; for 3 elements that is 9. The candidate list is not cleared
		/// first, so repeated calls keep earlier entries.
		/// </summary>
		protected internal virtual void BuildCandidates(global::com.draravan.jopt.member.unit.resource.IResource ir)
		{
			global::java.util.Iterator enumItemEle = this.GetElementSet().iterator();
			while (enumItemEle.hasNext())
			{
				global::com.draravan.jopt.member.unit.IOptimizationElement ele1 = (global::com.draravan.jopt.member.unit.IOptimizationElement)enumItemEle.next();
				global::java.util.Iterator enumEle2 = this.GetElementSet().iterator();
				while (enumEle2.hasNext())
				{
					global::com.draravan.jopt.member.unit.IOptimizationElement ele2 = (global::com.draravan.jopt.member.unit.IOptimizationElement)enumEle2.next();
					this.GetCostModel().CreateCandidate(ele1, ele2, ir);
					// Each pair adds one entry: the value the cost model's CreateEmptyCandidate
					// returns at that point.
					this.GetCandidates().add((object)this.GetCostModel().CreateEmptyCandidate());
				}
			}
			// Sorts by the candidates' natural ordering, so every entry must be comparable with
			// the others.
			global::java.util.Collections.sort(this.GetCandidates());
		}
		
		/// <summary>
		/// Builds the joined route from route1.copy() rather than from route1: route2's elements
		/// are appended after route1's, and the end point becomes route2's termination.
		/// routeByElement is not updated here.
		/// </summary>
		protected internal virtual global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute MergeCopy(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route2)
		{
			global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute result = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route1.copy();
			result.addAllToOptimizableElements(route2.getRouteOptimizableElements());
			result.setRouteTermination(route2.getRouteTermination());
			return result;
		}
		
		/// <summary>
		/// Joins route2 onto the end of route1 in place, then points every element of route2 at
		/// route1 in routeByElement; the routes list itself is not changed.
		/// </summary>
		protected internal virtual void MergeInto(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route1, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route2)
		{
			route1.addAllToOptimizableElements(route2.getRouteOptimizableElements());
			route1.setRouteTermination(route2.getRouteTermination());
			global::java.util.Iterator enumItemEle = route2.getRouteOptimizableElements().iterator();
			while (enumItemEle.hasNext())
			{
				global::com.draravan.jopt.member.unit.IOptimizationElement itemEle = (global::com.draravan.jopt.member.unit.IOptimizationElement)enumItemEle.next();
				this.routeByElement.put((object)itemEle, (object)route1);
			}
		}
		
		public override void settleRun()
		{
			// The copy-back runs only when the resource set has at least as many members as there
			// are routes. For example, with 3 resources and 2 routes dif is 1 and the copy
			// proceeds, while with 4 routes nothing changes.
			int dif = this.GetResourceSet().size() - this.routes.size();
			if (dif >= 0)
			{
				int i = 0;
				global::java.util.Iterator enumRoute = this.entity.getRoutes().iterator();
				while (enumRoute.hasNext())
				{
					global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)enumRoute.next();
					// Every entity route is emptied, and the i-th one is refilled from the i-th
					// route held here; entity routes past the end of that list stay empty.
					route.clearOptimizableElements();
					if (this.routes.size() > i)
					{
						global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute element = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)this.routes.get(i);
						route.addAllToOptimizableElements(element.getRouteOptimizableElements());
					}
					i++;
				}
			}
		}
		
		protected internal virtual void SetCurrentResource(global::com.draravan.jopt.member.unit.resource.IResource ir)
		{
			this.currentResource = ir;
		}
		
		protected internal virtual void SetResourceSet(global::java.util.Set res)
		{
			this.resourceSet = res;
		}
		
		protected internal virtual void SetElementSet(global::java.util.Set optEle)
		{
			this.elementSet = optEle;
		}
		
		public override int getNumTotalIterations()
		{
			return this.totalIterations;
		}
		
		/// <summary>
		/// Reports a single repetition.
		/// </summary>
		public override int getNumRepetions()
		{
			return 1;
		}
		
		/// <summary>
		/// No debug data is produced; an empty string is returned.
		/// </summary>
		public override string getDebugData()
		{
			return "";
		}

		/// <summary>
		/// Runs the base class's static setup once, before this type is first used.
		/// </summary>
		static GreedyAlgorithmBase()
		{
			global::com.draravan.jopt.revision.algorithm.AbstractOptimizationAlgorithm.InitializeStatics();
		}
	}
}
