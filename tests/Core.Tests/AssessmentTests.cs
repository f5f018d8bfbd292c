/*
 * Builds one-route entities for the first demo resource over Koeln and Essen nodes and assesses
 * them with the shared assessor. It then reads back the route's clock, the per-stop load change
 * and the maximum-distance cost. Node gives every stop the same single opening window, a 20 minute
 * visit and the trailing argument 1. AssessedRoute makes the resource the visitor, start and
 * termination of the route, so every route it builds is closed.
 */
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.@operator.a.e;
using java.time;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Cost assessment of single demo routes: the route clock, load changes and radius limits.
    public class AssessmentTests
    {
        private static readonly ZoneId Berlin = ZoneId.of("Europe/Berlin");

        /// <summary>
        /// The cast matters: the load and radius tests call capacity and distance setters that only
        /// CapacityResource offers.
        /// </summary>
        private static CapacityResource Jack() => (CapacityResource)RouteExchangeOperator2.CreateDemoResources().get(0);

        private static TimeWindowGeoNode Node(string id, double lat, double lon)
        {
            ArrayList openingHours = new ArrayList();
            openingHours.add(new com.draravan.jopt.member.unit.hours.OpeningHours(
                ZonedDateTime.of(2020, 5, 6, 8, 0, 0, 0, Berlin), ZonedDateTime.of(2020, 5, 6, 17, 0, 0, 0, Berlin)));
            return new TimeWindowGeoNode(id, lat, lon, openingHours, Duration.ofMinutes(20), 1);
        }

        private static TimeWindowGeoNode Koeln() => Node("Koeln", 50.9333, 6.95);

        private static TimeWindowGeoNode Essen() => Node("Essen", 51.45, 7.01667);

        // One closed route of the resource over the nodes, assessed as the jobs do.
        private static LogicEntityRoute AssessedRoute(IResource resource, params TimeWindowGeoNode[] nodes)
        {
            var route = new LogicEntityRoute();
            // The same resource as visitor, start and end makes the route closed, and the clock
            // test depends on that.
            route.setCurrentVisitingResource(resource, 0);
            route.setRouteStart(resource);
            route.setRouteTermination(resource);
            ArrayList elements = new ArrayList();
            foreach (var node in nodes)
                elements.add(node);
            route.addAllToOptimizableElements(elements);
            route.setRouteId(0);
            var entity = new Entity();
            entity.addRoute(route);
            // Assessment writes its results into the route's controllers, which the tests read
            // after this returns.
            JobTests.NewAssessor().assess(entity, true);
            return route;
        }

        [Fact]
        public void ClosedRouteClockEndsWhereTheRouteStops()
        {
            LogicEntityRoute route = AssessedRoute(Jack(), Koeln(), Essen());

            // A positive termination transit time shows that the way back to the resource was
            // driven.
            Assert.True(route.getJoinedDetailController().getTerminationTransitTime() > 0);
            // The drive home is counted once: the clock stands at the last departure plus that drive.
            Assert.Equal(route.getEffectiveRouteStopTime(), route.getJoinedDetailController().getCurAbsoluteClockTime());
        }

        /// <summary>
        /// Capacity is 10 on a single dimension; a positive node load is delivered and a negative
        /// one is picked up, as the three cases below show.
        /// </summary>
        private static double LoadChangeAtKoeln(double initialLoad, double nodeLoad)
        {
            CapacityResource jack = Jack();
            jack.setCapacity(new double[] { 10 });
            jack.setInitialLoad(new double[] { initialLoad });
            TimeWindowGeoNode koeln = Koeln();
            koeln.setLoad(new double[] { nodeLoad });
            LogicEntityRoute route = AssessedRoute(jack, koeln);
            // Koeln is the only stop, so the first item by arrival is its detail item.
            var item = (ILogicRouteElementDetailItem)route.getRouteElementsDetailController().getAsSortedListByArrival().get(0);
            return item.getLoadChange()[0];
        }

        [Fact]
        public void LoadChangeIsWhatTheVehicleReallyGainsOrLoses()
        {
            // With 6 aboard and 4 to deliver, the full 4 leaves the vehicle.
            Assert.Equal(-4.0, LoadChangeAtKoeln(6, 4));
            // Delivering 5 with only 3 aboard removes 3.
            Assert.Equal(-3.0, LoadChangeAtKoeln(3, 5));
            // Picking up 4 with 8 of 10 aboard adds 2.
            Assert.Equal(2.0, LoadChangeAtKoeln(8, -4));
        }

        [Fact]
        public void LastNodeRadiusLimitOfTheResourceIsApplied()
        {
            // With no last-node limit on the resource, this cost is expected to be zero.
            double free = AssessedRoute(Jack(), Koeln(), Essen()).getRouteCostAndViolationController().getCostMaxRouteDistance();

            CapacityResource jack = Jack();
            // Essen lies about 100 km from the resource.
            jack.setMaxDrivingDistanceLastNode(tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(10d), tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE)));
            // A 10 km limit on the distance to the last node, far below Essen's distance, must
            // produce a positive cost.
            double limited = AssessedRoute(jack, Koeln(), Essen()).getRouteCostAndViolationController().getCostMaxRouteDistance();

            Assert.Equal(0.0, free);
            Assert.True(limited > 0, "max route distance cost " + limited);
        }
    }
}
