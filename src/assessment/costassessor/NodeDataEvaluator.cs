/*
 * Chooses the element a route visits next and returns a trial evaluation of it.
 * getEvaluatedNodeFromRoute first takes any pillar recorded as an invalid predecessor of the
 * queued element. Otherwise it evaluates the queued element through finishWork. When pillars
 * remain and the queued element is not one of them, it tests the earliest pillar as if visited
 * right after it, and swaps the pillar in if that test is late. finishWork builds a fresh holder
 * and leaves the arrival-window work to CostAssessorHelper.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using java.time;
using java.util;
using java.util.function;
namespace com.draravan.jopt.assessment.costassessor
{
	public class NodeDataEvaluator : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EvaluatedNodeDataHolder finishWork(IPropertyProvider ip1, ILogicEntityRoute sl2, INodeEdgeConnector cnip1, CostAssessorHelper dr1, IOptimizationElement ioe1, IOptimizationElement ioe2, IOptimizationElement ioe3, EvaluatedNodeDataHolder enodh, bool isFirstNode, bool isLast, bool isDelocatedJumpTargetIdleTimeRidden)
		{
			int num = isFirstNode ? 1 : 0;
			int num2 = isLast ? 1 : 0;
			int num3 = isDelocatedJumpTargetIdleTimeRidden ? 1 : 0;
			// The leg runs from ioe2 to ioe1, which callers pass as the last geo element and the
			// element to evaluate; ioe3 and enodh, the current element and its data, go to the
			// helper as the predecessor. Distance and time are both read at the route's current
			// absolute clock time.
			INodeConnectorItem nodeConnection = cnip1.getNodeConnection(ioe2, ioe1, sl2);
			Instant of = Instant.ofEpochMilli(sl2.getJoinedDetailController().getCurAbsoluteClockTime());
			double distanceMeter = nodeConnection.getDistanceMeter(of);
			long timeMillis = nodeConnection.getTimeMillis(sl2.getCurrentVisitingResource(), of);
			EvaluatedNodeDataHolder evaluatedNodeDataHolder = new EvaluatedNodeDataHolder();
			// setIsFirstNode receives isLast and setIsDelocatedIdleTime receives isFirstNode, as
			// the code has it; changing these flags changes what EvaluateArrivalWindow sees.
			evaluatedNodeDataHolder.setIsFirstNode(num2 != 0);
			evaluatedNodeDataHolder.setVisitorId(sl2.getCurrentVisitingResource().getId());
			evaluatedNodeDataHolder.setIsDelocatedIdleTime(num != 0);
			return dr1.EvaluateArrivalWindow(ip1, sl2, distanceMeter, timeMillis, ioe3, enodh, (INode)ioe1, evaluatedNodeDataHolder, sl2.getJoinedDetailController().getCurAbsoluteClockTime(), num2 != 0, num3 != 0, true);
		}

		/// <summary>
		/// Decides what a route with pillars visits next: the queued element or the earliest
		/// remaining pillar. The pillar goes first when it was late after the queued element before
		/// (it is recorded in invalidPredecessors under that element), or when a trial shows it
		/// would be late if the queued element were visited first. The returned holder is a trial
		/// evaluation whose node is the chosen element.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EvaluatedNodeDataHolder getEvaluatedNodeFromRoute(IPropertyProvider ipp, ILogicEntityRoute iler, INodeEdgeConnector inec, CostAssessorHelper helper, IOptimizationElement next, IOptimizationElement lastGeoElement, List pillars, IOptimizationElement current, EvaluatedNodeDataHolder currentData, bool delocatedIdleTime, bool isFirstNode, bool force, Map invalidPredecessors)
		{
			// invalidPredecessors may be null; a missing entry for next goes straight to the
			// normal evaluation.
			if (invalidPredecessors != null && invalidPredecessors.containsKey(next))
			{
				// Only recorded elements still present in pillars qualify, and findFirst takes the
				// first in the collection's iteration order.
				Optional forced = ((Collection)invalidPredecessors.get(next)).stream().filter(new PillarNodeFilter(pillars)).findFirst();
				if (forced.isPresent())
				{
					// A recorded pillar is taken without any trial of next.
					return finishWork(ipp, iler, inec, helper, (IOptimizationElement)forced.get(), lastGeoElement, current, currentData, isFirstNode, false, delocatedIdleTime);
				}
			}
			EvaluatedNodeDataHolder nextData = finishWork(ipp, iler, inec, helper, next, lastGeoElement, current, currentData, isFirstNode, false, delocatedIdleTime);
			// With no pillars, or when next is itself a pillar, there is nothing to compete with,
			// so the trial of next is returned.
			if (pillars.isEmpty() || pillars.contains(next))
			{
				return nextData;
			}
			IOptimizationElement pillar = EarliestPillar(pillars);
			// When next has no real geo location, the leg to the pillar is measured from
			// lastGeoElement instead.
			IOptimizationElement from = next.hasRealGeoLocation() ? next : lastGeoElement;
			INodeConnectorItem connection = inec.getNodeConnection(from, pillar, iler);
			Instant departure = Instant.ofEpochMilli(nextData.getDepartureTime());
			EvaluatedNodeDataHolder pillarData = new EvaluatedNodeDataHolder();
			pillarData.setVisitorId(((IOptimizationElement)iler.getCurrentVisitingResource()).getId());
			pillarData.setIsDelocatedIdleTime(delocatedIdleTime);
			// The pillar is evaluated into pillarData with next and nextData as its predecessor,
			// starting at next's trial departure time; lateness is then read from pillarData, not
			// from the call's return.
			helper.EvaluateArrivalWindow(ipp, iler, connection.getDistanceMeter(departure), connection.getTimeMillis(iler.getCurrentVisitingResource(), departure), next, nextData, (INode)pillar, pillarData, nextData.getDepartureTime(), false, false, true);
			if (pillarData.isLate())
			{
				// The pillar is re-evaluated from current, so the returned holder reflects
				// visiting it instead of next.
				return finishWork(ipp, iler, inec, helper, pillar, lastGeoElement, current, currentData, isFirstNode, false, delocatedIdleTime);
			}
			return nextData;
		}

		// The pillar whose first duty hours begin first.
		private static IOptimizationElement EarliestPillar(List pillars)
		{
			IOptimizationElement earliest = null;
			long earliestBegin = long.MaxValue;
			for (Iterator it = pillars.iterator(); it.hasNext();)
			{
				IOptimizationElement pillar = (IOptimizationElement)it.next();
				// Each pillar needs at least one duty-hours entry, and only the first is read.
				// Strict less-than keeps the earlier pillar on ties: begins of 8:00, 7:00 and 7:00
				// pick the second.
				long begin = ((com.draravan.jopt.member.unit.hours.IDutyHours)pillar.getDutyHours().get(0)).getTimeWindow().getHoursBeginInMillis();
				if (earliest == null || begin < earliestBegin)
				{
					earliest = pillar;
					earliestBegin = begin;
				}
			}
			return earliest;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeDataEvaluator()
		{
		}

		/// <summary>
		/// Each candidate is cast to IPillarNode, so one of another type throws ClassCastException;
		/// it passes only if the captured pillar list contains it.
		/// </summary>
		private sealed class PillarNodeFilter : Predicate
		{
			private readonly List pillarNodes;

			internal PillarNodeFilter(List pillarNodes)
			{
				this.pillarNodes = pillarNodes;
			}

			public bool test(object candidate)
			{
				return pillarNodes.contains((IPillarNode)candidate);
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
