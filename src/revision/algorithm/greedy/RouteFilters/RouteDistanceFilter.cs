/*
 * Accepts a route only when its cost-and-violation controller reports no route-distance
 * violations; other violation kinds are not consulted.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.bucket.route;

namespace com.draravan.jopt.revision.algorithm.greedy.RouteFilters
{
    public class RouteDistanceFilter : java.lang.Object, IRouteFilter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteDistanceFilter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Accepts(ILogicEntityRoute iler)
        {
            int violationsRouteDistance = iler.getRouteCostAndViolationController().getNumViolationsRouteDistance();
            // A count of zero or less passes; any positive count rejects the route.
            return violationsRouteDistance <= 0;
        }
    }
}
