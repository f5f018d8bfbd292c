/*
 * Decides whether a route is feasible by adding up the violation counts from its
 * cost-and-violation controller and requiring the total to be zero. Route distance and route time
 * violations get a tolerance first: if the excess over the route's limit is small, that count is
 * reset to zero before summing. All other violation kinds count in full: late and early time
 * windows, node type, color node capacity and route capacity.
 */
namespace com.draravan.jopt.revision.algorithm.greedy.Feasibility
{
	using System.Runtime.CompilerServices;
	using com.draravan.jopt.assessment.costassessor;
	using com.draravan.jopt.member.bucket.route;
	using com.draravan.jopt.member.bucket.shared;
	using com.draravan.jopt.member.unit.resource;
	using com.draravan.jopt.revision.algorithm.greedy.RouteFilters;
	using java.lang;

	public class RouteFeasibilityChecker : Object, IRouteFilter
	{
		private IEntityCostAssessor costAssessor;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteFeasibilityChecker(IEntityCostAssessor ieca)
		{
			costAssessor = ieca;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool Accepts(ILogicEntityRoute iler)
		{
			int lateViolations = iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate();
			int distanceViolations = iler.getRouteCostAndViolationController().getNumViolationsRouteDistance();
			if (distanceViolations > 0)
			{
				// The tolerance is in meters because the current distance is measured in meters,
				// which is also why the kilometer limit is multiplied by 1000 below.
				double distanceToleranceMeter = 50000.0;
				double currentDistance = (double)((IJoinedDetailController)iler.getJoinedDetailController()).getCurDistance();
				double excessDistance = (double)(currentDistance - iler.getMaxDistanceKilometer() * 1000.0);
				if (excessDistance <= distanceToleranceMeter)
				{
					distanceViolations = 0;
				}
			}
			int timeViolations = iler.getRouteCostAndViolationController().getNumViolationsRouteTime();
			if (timeViolations > 0)
			{
				// The overtime allowance, in seconds, comes from the resource currently visiting
				// the route.
				double acceptableOvertime = (double)((IBasicResource)iler.getCurrentVisitingResource()).getAcceptableOvertimeSeconds();
				double overtimeTolerance = (double)(0.0f + acceptableOvertime);
				// Route time arrives in milliseconds and is turned into hours to compare with the
				// working-hour limit, then the difference is turned back into seconds. Example:
				// 36000000 ms is 10 h; with a 9 h limit that is 3600 s of overtime, so an
				// allowance of 1800 s keeps the violation.
				double routeHours = (double)(iler.getRouteTimeMillis() / 1000.0 / 3600.0);
				double overtimeSeconds = (double)((routeHours - iler.getMaxWorkingHours()) * 3600.0);
				if (overtimeSeconds <= overtimeTolerance)
				{
					timeViolations = 0;
				}
			}
			int earlyViolations = iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowEarly();
			int typeViolations = iler.getRouteCostAndViolationController().getNumViolationsNodeType();
			int colorCapacityViolations = iler.getRouteCostAndViolationController().getNumViolationsColorNodeCapacity();
			int routeCapacityViolations = iler.getRouteCostAndViolationController().getNumViolationsRouteCapacity();
			return distanceViolations + timeViolations + lateViolations + typeViolations + earlyViolations + colorCapacityViolations + routeCapacityViolations <= 0;
		}
	}
}
