using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.unassign;
using java.util;
using java.util.stream;

namespace com.draravan.jopt.framework.firstentitycreation.reassign
{
	public partial class ReassignPointFinder
	{
		/// <summary>
		/// Puts the node into the entity where it costs least: every route with a matching duty
		/// hour and no more than the allowed overtime is probed at every position, and the cheapest
		/// valid point wins. With largeProblem only routes already in use are probed (all of them
		/// when none is); with forceInsertion the cheapest point is taken even when no point is
		/// valid. A pillar is dropped by the pillar dropper instead. A node that finds no place is
		/// handed to the unassigner; one that is placed leaves its unassigned list.
		/// </summary>
		public virtual void ReassignNode(IEntity ie, INode node, IEntityCostAssessor ieca, INodeUnassigner inu, bool largeProblem, bool forceInsertion)
		{
			bool placed;
			if (node is IPillarNode)
			{
				PillarDropper.dropSinglePillarInRoutes(ie, (IPillarNode)node, 0L, ieca, ErrorCodeValidationSetting.builder().build());
				placed = PillarDroper.getNonDroppedPillars(ie, Collections.singletonList(node)).isEmpty() && ie.getRouteCount() > 0;
			}
			else
			{
				List candidates = FindCandidates(ie, node);
				if (largeProblem)
				{
					List used = (List)((Collection)candidates).stream().filter(new RouteNotEmptyPredicate()).collect(Collectors.toList());
					if (!used.isEmpty())
					{
						candidates = used;
					}
				}
				List points = (List)((Collection)candidates).stream().mapToInt(new RouteIndexSelector()).mapToObj(new ReassignPointListFactory(this, ieca, node, ie)).filter(new NonNullListPredicate()).flatMap(new ListToStreamFunction()).sorted(new ReassignPointComparerAdapter(JoinedCostOrder)).collect(Collectors.toList());
				Optional best = ((Collection)points).stream().filter(new ValidPointPredicate()).findFirst();
				if (!best.isPresent() && forceInsertion && !points.isEmpty())
				{
					best = Optional.of(points.get(0));
				}
				placed = best.isPresent();
				if (placed)
				{
					InsertAtReassignPoint(ieca, ie, node, (IReassignPoint)best.get());
					if (Enabled)
					{
						Log.debug("Reassigned " + ((IOptimizationElement)node).getId() + " to route " + ((IReassignPoint)best.get()).getRouteIndex());
					}
				}
			}
			if (inu == null)
			{
				return;
			}
			if (placed)
			{
				inu.removeUnassignedNode((IOptimizationElement)node);
			}
			else if (!inu.getUnassignedNodes().contains(node))
			{
				inu.addUnassignedNodes(Collections.singletonList(node));
			}
		}
	}
}
