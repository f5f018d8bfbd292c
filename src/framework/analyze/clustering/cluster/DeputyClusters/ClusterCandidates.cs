using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.@operator.helper.condition;

namespace com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters
{
	/// <summary>
	/// Narrows a deputy's resources down to those that may visit a node, and then to the duty
	/// periods of each of them that can hold the visit.
	/// </summary>
	public sealed class ClusterCandidates : java.lang.Object
	{
		private ClusterCandidates()
		{
		}

		/// <summary>
		/// Resources for which the hard constraints of node and resource are met in at least one
		/// duty period, in list order.
		/// </summary>
		public static java.util.List GetFeasibleResources(IEntityCostAssessor costAssessor, java.util.List resources, INode node)
		{
			java.util.ArrayList result = new java.util.ArrayList();
			for (java.util.Iterator it = resources.iterator(); it.hasNext();)
			{
				IResource resource = (IResource)it.next();
				for (int i = 0; i < ((IOptimizationElement)resource).getDutyHours().size(); i++)
				{
					if (ConditionWatchdog.auditNode2Resource(costAssessor, node, resource, i, true))
					{
						result.add(resource);
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Maps each resource to its duty periods that overlap one of the node's duty hours. A
		/// resource without such a period is left out; keys keep the list order.
		/// </summary>
		public static java.util.Map GetOverlappingDutyHours(java.util.List resources, INode node)
		{
			java.util.LinkedHashMap map = new java.util.LinkedHashMap();
			for (java.util.Iterator it = resources.iterator(); it.hasNext();)
			{
				IResource resource = (IResource)it.next();
				java.util.ArrayList fitting = new java.util.ArrayList();
				for (java.util.Iterator hours = ((IOptimizationElement)resource).getDutyHours().iterator(); hours.hasNext();)
				{
					IDutyHours dutyHours = (IDutyHours)hours.next();
					if (Overlaps(dutyHours, node))
					{
						fitting.add(dutyHours);
					}
				}
				if (!fitting.isEmpty())
				{
					map.put(resource, fitting);
				}
			}
			return map;
		}

		/// <summary>
		/// A node without duty hours of its own can be visited at any time.
		/// </summary>
		private static bool Overlaps(IDutyHours dutyHours, INode node)
		{
			java.util.List nodeHours = ((IOptimizationElement)node).getDutyHours();
			if (nodeHours.isEmpty())
			{
				return true;
			}
			for (java.util.Iterator it = nodeHours.iterator(); it.hasNext();)
			{
				if (TimeWindow.hasOverlap(dutyHours.getTimeWindow(), ((IDutyHours)it.next()).getTimeWindow()))
				{
					return true;
				}
			}
			return false;
		}
	}
}
