/*
 * Finds route elements that break hard conditions and takes them out of their routes. Every check
 * goes through the single watchdog created in the constructor. auditNode2Route yields the violated
 * constraint, or null when the node fits the route. Each violation becomes a NodeFilterReason
 * tagged FILTER_IDENT with a quotient of 1. The two extract methods only report violations.
 * reArrangeHardConditions and arrangeConditions also pass the offending elements to the optional
 * INodeUnassigner and stream the combined reasons through the property provider's auto-filter
 * streamer. arrangeConditions first tries to re-insert removed elements into an open route of the
 * same entity, so only elements that fit nowhere are unassigned.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using java.util.function;
using java.util.stream;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.@operator.helper.condition;
using com.draravan.jopt.framework;

namespace com.draravan.jopt.framework.firstentitycreation
{
	[Implements(new string[]
	{
		"com.draravan.jopt.framework.firstentitycreation.IEntityConditionArranger"
	})]
	[Serializable]
	public class EntityConditionArranger : java.lang.Object, IEntityConditionArranger, java.io.Serializable.__Interface
	{
		private const long serialVersionUID = 4401325325979431813L;

		// Assigned once in the constructor and never replaced; every audit call in this class goes
		// through it.
		private IConditionWatchdog operatorConditionWatchdog;

		// Tag set on every NodeFilterReason this class builds itself; reasons returned by the
		// unassigner are appended as they come.
		public const string FILTER_IDENT = "SYSTEM_HARD_VIOLATING_NODES";

		public EntityConditionArranger()
		{
			this.operatorConditionWatchdog = new ConditionWatchdog();
		}

		// Maps a reason to its node for ReasonElementSelector, which arrangeConditions uses.
		private static IOptimizationElement GetReasonElement(INodeFilterReason obj)
		{
			return obj.getNode();
		}

		// Same mapping as GetReasonElement, here for ReasonNodeSelector, which
		// reArrangeHardConditions uses.
		private static IOptimizationElement GetReasonNode(INodeFilterReason obj)
		{
			return obj.getNode();
		}

		// Tries the entity's non-finalized routes in iteration order and adds the element to the
		// first route whose audit yields no constraint, then returns null. If every open route
		// rejects it, the constraint from the last rejecting route is returned. With no open route
		// at all, the result is also null and nothing is inserted. The element is cast to INode,
		// so a non-node element throws here.
		private IConstraint lazyInjectHardNode(IEntity ie, IEntityCostAssessor ieca, IOptimizationElement el)
		{
			IConstraint result = null;
			for (Iterator enumerator = ie.getRoutes().iterator(); enumerator.hasNext(); )
			{
				ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)enumerator.next();
				if (!logicEntityRoute.isFinalized())
				{
					IConstraint constraint = this.operatorConditionWatchdog.auditNode2Route(ieca, logicEntityRoute, (INode)el, true);
					if (constraint == null)
					{
						// Insertion happens only here, and the early return keeps the element from
						// being added to a second route.
						logicEntityRoute.addOptimizableElement(el);
						return null;
					}
					result = constraint;
				}
			}
			return result;
		}

		// Reports violations without changing any route: each optimizable element of each route is
		// audited against its own current route. Unlike arrangeConditions, it includes finalized
		// routes. Returns one reason per failing element in route-then-element order, and an empty
		// list when nothing fails.
		public virtual List extractHardViolatingNodes(IEntity ie, IEntityCostAssessor ieca)
		{
			ArrayList arrayList = new ArrayList();
			ArrayList arrayList2 = new ArrayList();
			for (Iterator enumerator = ie.getRoutes().iterator();
			enumerator.hasNext(); )
			{
				ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)enumerator.next();
				for (Iterator enumerator2 = logicEntityRoute.getRouteOptimizableElements().iterator();
				enumerator2.hasNext(); )
				{
					IOptimizationElement optimizationElement = (IOptimizationElement)enumerator2.next();
					IConstraint constraint = this.operatorConditionWatchdog.auditNode2Route(ieca, logicEntityRoute, (INode)optimizationElement, true);
					if (constraint != null)
					{
						// The reason carries the constraint title, the element and FILTER_IDENT,
						// and the next line fixes its quotient at 1.
						INodeFilterReason nodeFilterReason = new NodeFilterReason(constraint.getTitle(), optimizationElement, EntityConditionArranger.FILTER_IDENT);
						nodeFilterReason.setQuotient(1f);
						arrayList2.add(nodeFilterReason);
						arrayList.add(optimizationElement);
					}
				}
			}
			return arrayList2;
		}

		// Same audit as the entity overload, but over a given list whose items must be
		// ILogicEntityRoute. With inlcludingPillars set, each route's pillars are audited too. A
		// failing pillar is reported only if it is optimizable, so non-optimizable pillars are
		// audited but never appear in the result.
		public virtual List extractHardViolatingNodes(List l, IEntityCostAssessor ieca, bool inlcludingPillars)
		{
			ArrayList arrayList = new ArrayList();
			ArrayList arrayList2 = new ArrayList();
			for (Iterator enumerator = l.iterator();
			enumerator.hasNext(); )
			{
				ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)enumerator.next();
				for (Iterator enumerator2 = logicEntityRoute.getRouteOptimizableElements().iterator();
				enumerator2.hasNext(); )
				{
					IOptimizationElement optimizationElement = (IOptimizationElement)enumerator2.next();
					IConstraint constraint = this.operatorConditionWatchdog.auditNode2Route(ieca, logicEntityRoute, (INode)optimizationElement, true);
					if (constraint != null)
					{
						INodeFilterReason nodeFilterReason = new NodeFilterReason(constraint.getTitle(), optimizationElement, EntityConditionArranger.FILTER_IDENT);
						nodeFilterReason.setQuotient(1f);
						arrayList2.add(nodeFilterReason);
						arrayList.add(optimizationElement);
					}
				}
				if (inlcludingPillars)
				{
					for (Iterator enumerator3 = logicEntityRoute.getRoutePillars().iterator();
					enumerator3.hasNext(); )
					{
						IPillarNode pillarNode = (IPillarNode)enumerator3.next();
						IConstraint constraint2 = this.operatorConditionWatchdog.auditNode2Route(ieca, logicEntityRoute, pillarNode, true);
						if (constraint2 != null && pillarNode.isOptimizable())
						{
							INodeFilterReason nodeFilterReason2 = new NodeFilterReason(constraint2.getTitle(), pillarNode, EntityConditionArranger.FILTER_IDENT);
							nodeFilterReason2.setQuotient(1f);
							arrayList2.add(nodeFilterReason2);
							arrayList.add(pillarNode);
						}
					}
				}
			}
			return arrayList2;
		}

		// Audits every optimizable element of every route of every entity, finalized routes
		// included. If any element fails and an unassigner is given, the failing elements and the
		// whole entity list go to it. The unassigner's reasons are appended after the audit
		// reasons before streaming. This method removes nothing from routes itself, and with no
		// violations or no unassigner it has no effect.
		public virtual void reArrangeHardConditions(List entityList, IEntityCostAssessor ieca, INodeUnassigner inu, IPropertyProvider ipp)
		{
			ArrayList arrayList = new ArrayList();
			ArrayList arrayList2 = new ArrayList();
			// The routes of every entity in the list are audited, and the whole list goes to the
			// unassigner.
			for (Iterator entityIterator = entityList.iterator(); entityIterator.hasNext(); )
			{
			for (Iterator enumerator = ((IEntity)entityIterator.next()).getRoutes().iterator(); enumerator.hasNext(); )
			{
				ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)enumerator.next();
				for (Iterator enumerator2 = logicEntityRoute.getRouteOptimizableElements().iterator();
				enumerator2.hasNext(); )
				{
					IOptimizationElement optimizationElement = (IOptimizationElement)enumerator2.next();
					IConstraint constraint = this.operatorConditionWatchdog.auditNode2Route(ieca, logicEntityRoute, (INode)optimizationElement, true);
					if (constraint != null)
					{
						INodeFilterReason nodeFilterReason = new NodeFilterReason(constraint.getTitle(), optimizationElement, EntityConditionArranger.FILTER_IDENT);
						nodeFilterReason.setQuotient(1f);
						arrayList2.add(nodeFilterReason);
						arrayList.add(optimizationElement);
					}
				}
			}
			}
			if (!arrayList.isEmpty() && inu != null)
			{
				List list = inu.unassignNodes(entityList, arrayList);
				arrayList2.addAll(list);
				arrayList.addAll((Collection)list.stream().map(new EntityConditionArranger.ReasonNodeSelector()).collect(Collectors.toList()));
				if (ipp != null && ipp.getAutoFilterStreamer() != null)
				{
					ipp.getAutoFilterStreamer().stream(StatusCode.AutofilterUnassignedCode, arrayList2);
				}
			}
		}

		// Works in two passes over the entity. First, each non-finalized route drops the elements
		// that auditRoute2Route rejects, called with null as its second argument, and is marked
		// unassessed. Second, each dropped element is offered to the open routes again through
		// lazyInjectHardNode, which may put it back into the very route it left. Elements placed
		// nowhere are returned. If an unassigner is given, they are also unassigned, and the nodes
		// from its reasons are appended to the returned list.
		public virtual List arrangeConditions(IEntity ie, IEntityCostAssessor ieca, INodeUnassigner inu, IPropertyProvider ipp)
		{
			ArrayList arrayList = new ArrayList();
			for (Iterator enumerator = ie.getRoutes().iterator(); enumerator.hasNext(); )
			{
				ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)enumerator.next();
				if (logicEntityRoute.isFinalized())
				{
					continue;
				}
				ArrayList arrayList2 = new ArrayList();
				for (Iterator enumerator2 = logicEntityRoute.getRouteOptimizableElements().iterator(); enumerator2.hasNext(); )
				{
					IOptimizationElement optimizationElement = (IOptimizationElement)enumerator2.next();
					if (!this.operatorConditionWatchdog.auditRoute2Route(ieca, null, logicEntityRoute, optimizationElement, true))
					{
						arrayList2.add(optimizationElement);
					}
				}
				// Removal comes after the scan of this route is finished, not while its element
				// iterator is still in use.
				if (!arrayList2.isEmpty())
				{
					arrayList.addAll(arrayList2);
					logicEntityRoute.removeAllFromOptimizableElements(arrayList2);
					// Only routes that actually lost elements are marked unassessed.
					logicEntityRoute.setIsUnassessed(true);
				}
			}
			ArrayList arrayList3 = new ArrayList();
			ArrayList arrayList4 = new ArrayList();
			// All removals finish before any re-insertion, so each element is offered to routes
			// that have already shed their failing elements.
			for (Iterator enumerator3 = arrayList.iterator(); enumerator3.hasNext(); )
			{
				IOptimizationElement optimizationElement2 = (IOptimizationElement)enumerator3.next();
				IConstraint constraint = this.lazyInjectHardNode(ie, ieca, optimizationElement2);
				if (constraint != null)
				{
					INodeFilterReason nodeFilterReason = new NodeFilterReason(constraint.getTitle(), optimizationElement2, EntityConditionArranger.FILTER_IDENT);
					nodeFilterReason.setQuotient(1f);
					arrayList4.add(nodeFilterReason);
					arrayList3.add(optimizationElement2);
				}
			}
			if (!arrayList3.isEmpty())
			{
				// The unassigner is given a list that holds only this entity.
				ArrayList entityList = new ArrayList();
				entityList.add(ie);
				if (inu != null)
				{
					List list = inu.unassignNodes(entityList, arrayList3);
					arrayList4.addAll(list);
					arrayList3.addAll((Collection)list.stream().map(new EntityConditionArranger.ReasonElementSelector()).collect(Collectors.toList()));
					if (ipp != null && ipp.getAutoFilterStreamer() != null)
					{
						ipp.getAutoFilterStreamer().stream(StatusCode.AutofilterUnassignedCode, arrayList4);
					}
				}
			}
			// With no unassigner, this holds just the elements that no open route accepted.
			return arrayList3;
		}

		// java/util/function/Function
		private sealed class ReasonNodeSelector : Function
		{
			internal ReasonNodeSelector()
			{
			}

			/// <summary>
			/// Casts each stream item to INodeFilterReason, so any other item type throws.
			/// </summary>
			public object apply(object obj)
			{
				return EntityConditionArranger.GetReasonNode((INodeFilterReason)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		// java/util/function/Function
		private sealed class ReasonElementSelector : Function
		{
			internal ReasonElementSelector()
			{
			}

			/// <summary>
			/// Same cast-and-extract as ReasonNodeSelector.apply, returning the reason's node.
			/// </summary>
			public object apply(object obj)
			{
				return EntityConditionArranger.GetReasonElement((INodeFilterReason)obj);
			}

			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}
	}
}
