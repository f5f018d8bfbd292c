/*
 * Accepts a route only when none of six violation counts from its cost-and-violation controller
 * remain, after small distance and working-time overruns have been forgiven.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit.resource;

namespace com.draravan.jopt.revision.algorithm.greedy.RouteFilters
{
    public class RouteViolationFilter : java.lang.Object, IRouteFilter
    {
        private IEntityCostAssessor assessor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteViolationFilter(IEntityCostAssessor ieca)
        {
            assessor = ieca;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Accepts(ILogicEntityRoute iler)
        {
            int num1 = iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate();
            int num5 = iler.getRouteCostAndViolationController().getNumViolationsRouteDistance();
            // A distance violation is dropped when the current distance exceeds the maximum
            // distance times 1000 by at most 50000.
            if (num5 > 0)
            {
                double num6 = 50000.0;
                double num7 = ((IJoinedDetailController)iler.getJoinedDetailController()).getCurDistance();
                double num8 = (double)num7 - (double)iler.getMaxDistanceKilometer() * 1000.0;
                if (num8 <= num6)
                    num5 = 0;
            }
            int num9 = iler.getRouteCostAndViolationController().getNumViolationsRouteTime();
            // A time violation is dropped when the overtime fits within the visiting resource's
            // acceptable overtime seconds.
            if (num9 > 0)
            {
                double num6 = (double)((IBasicResource)iler.getCurrentVisitingResource()).getAcceptableOvertimeSeconds();
                double num7 = num6 + 0.0;
                // Route time goes from millis to hours, and the excess over max working hours goes
                // back to seconds; e.g. 9 h against 8 h gives 3600 s, forgiven if 3600 or more
                // seconds are acceptable.
                double num8 = iler.getRouteTimeMillis() / 1000.0 / 3600.0;
                double num10 = (num8 - iler.getMaxWorkingHours()) * 3600.0;
                if (num10 <= num7)
                    num9 = 0;
            }
            int num11 = iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowEarly();
            int num12 = iler.getRouteCostAndViolationController().getNumViolationsNodeType();
            int num13 = iler.getRouteCostAndViolationController().getNumViolationsColorNodeCapacity();
            // Late, early, node-type and color-capacity counts get no tolerance.
            return num5 + num9 + num1 + num12 + num11 + num13 <= 0;
        }
    }
}
