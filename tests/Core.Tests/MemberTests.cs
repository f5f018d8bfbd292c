/*
 * Checks the member units one at a time: opening and duty hours on time-window nodes, calendar
 * date ranges, node connections, finding a route's start, substitution groups, and redistribution
 * across entities. The helpers build on one another. At and Noon give fixed instants. NodeOpen
 * wraps one opening-hours value into a geo node. RouteOf places nodes on a route of the demo's
 * first resource. AssessedCost assesses a one-node entity with the shared assessor and reads its
 * joined cost.
 */
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.filter.auto;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.nodeedge.time;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.routing;
using com.draravan.jopt.revision.@operator.a.e;
using java.time;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Routes, opening hours, connections and date ranges of the member units.
    public class MemberTests
    {
        private static readonly ZoneId Berlin = ZoneId.of("Europe/Berlin");

        /// <summary>
        /// All test instants fall on one day in the Berlin zone, so windows differ only by hour.
        /// </summary>
        private static ZonedDateTime At(int hour) => ZonedDateTime.of(2020, 5, 6, hour, 0, 0, 0, Berlin);

        private static LocalDateTime Noon(int year, int month, int day) => LocalDateTime.of(year, month, day, 12, 0, 0, 0);

        private static TimeWindowGeoNode NodeOpen(string id, double lat, double lon, IOpeningHours hours)
        {
            ArrayList openingHours = new ArrayList();
            openingHours.add(hours);
            // Every node gets a 20-minute visit, and its hours list holds only the one value
            // passed in.
            return new TimeWindowGeoNode(id, lat, lon, openingHours, Duration.ofMinutes(20), 1);
        }

        // One route of the demo's first resource visiting the given nodes.
        private static LogicEntityRoute RouteOf(params IOptimizationElement[] nodes)
        {
            var resource = (IResource)RouteExchangeOperator2.CreateDemoResources().get(0);
            var route = new LogicEntityRoute();
            // The resource is both start and termination, so the route runs from it through the
            // given nodes and back.
            route.setCurrentVisitingResource(resource, 0);
            route.setRouteStart(resource);
            route.setRouteTermination(resource);
            ArrayList list = new ArrayList();
            foreach (var node in nodes)
            {
                list.add(node);
            }
            route.addAllToOptimizableElements(list);
            route.setRouteId(0);
            return route;
        }

        private static double AssessedCost(IOpeningHours hours)
        {
            var entity = new Entity();
            entity.addRoute(RouteOf(NodeOpen("Koeln", 50.9333, 6.95, hours)));
            JobTests.NewAssessor().assess(entity, true);
            return entity.getJoinedCost();
        }

        [Fact]
        public void SoloAccessHoursCostNothingExtraWhenVisitedInTime()
        {
            // The two hour values differ only in the added true flag and share the 9 to 11 window,
            // so the costs must agree to six decimal places.
            double plain = AssessedCost(new com.draravan.jopt.member.unit.hours.OpeningHours(At(9), At(11)));
            double solo = AssessedCost(new com.draravan.jopt.member.unit.hours.OpeningHours(At(9), At(11), true));
            Assert.True(plain > 0 && !double.IsInfinity(plain), "cost " + plain);
            Assert.Equal(plain, solo, 6);
        }

        [Fact]
        public void DutyHoursAreSortedByTheirEnd()
        {
            ArrayList hours = new ArrayList();
            hours.add(new com.draravan.jopt.member.unit.hours.OpeningHours(At(8), At(20)));
            hours.add(new com.draravan.jopt.member.unit.hours.OpeningHours(At(9), At(12)));
            var node = new TimeWindowGeoNode("Koeln", 50.9333, 6.95, hours, Duration.ofMinutes(20), 1);
            // The 9–12 hours were added second but come first, because the node orders its duty
            // hours by end: 12 comes before 20.
            Assert.Equal(At(12).toInstant().toEpochMilli(), ((IDutyHours)node.getDutyHours().get(0)).getTimeWindow().getHoursEndInMillis());
            // The comparer orders by begin instead: 8 before 9 gives a negative result for the
            // list's own order.
            Assert.True(DutyHoursOrderings.BeginTimeComparer.compare(hours.get(0), hours.get(1)) < 0);
        }

        [Fact]
        public void DateRangesMatchDatesBetweenTheirBounds()
        {
            var spring = RangeDef.of(DayDef.of(Month.MARCH, 15), DayDef.of(Month.MAY, 10));
            Assert.True(spring.isOn(Noon(2024, 4, 20)));
            Assert.False(spring.isOn(Noon(2024, 5, 11)));

            // This range crosses the year end, so late December and early January both count,
            // while January 11 lies one day past the end.
            var turn = RangeDef.of(DayDef.of(2024, Month.DECEMBER, 20), DayDef.of(2025, Month.JANUARY, 10));
            Assert.True(turn.isOn(Noon(2024, 12, 28)));
            Assert.True(turn.isOn(Noon(2025, 1, 5)));
            Assert.False(turn.isOn(Noon(2025, 1, 11)));
        }

        [Fact]
        public void ALocationWithOnlyOutgoingConnectionsHasAConnection()
        {
            var from = NodeOpen("Koeln", 50.9333, 6.95, new com.draravan.jopt.member.unit.hours.OpeningHours(At(8), At(18)));
            var to = NodeOpen("Aachen", 50.775346, 6.083887, new com.draravan.jopt.member.unit.hours.OpeningHours(At(8), At(18)));
            var item = new NodeEdgeConnectorItem();
            item.setFromOptimizationElement(from);
            item.setToOptimizationElement(to);
            item.setDistanceMeter(70000);
            var connector = new NodeEdgeConnector();
            connector.putNodeConnection(item);
            // Only one connection, from Koeln to Aachen, is put, yet both ends must report a
            // connection: the destination through the incoming edge and the source through the
            // outgoing one.
            Assert.True(connector.hasConnectionToOrFrom(to.getLocationId()));
            Assert.True(connector.hasConnectionToOrFrom(from.getLocationId()));
        }

        [Fact]
        public void TheStartOfARouteIsFoundWithSubsequentNodes()
        {
            var depot = NodeOpen("Depot", 50.9, 6.9, new com.draravan.jopt.member.unit.hours.OpeningHours(At(7), At(19)));
            var route = RouteOf(NodeOpen("Koeln", 50.9333, 6.95, new com.draravan.jopt.member.unit.hours.OpeningHours(At(8), At(18))));
            route.setRouteStart(depot);
            // The depot replaces the resource as start and must be found with either value of the
            // flag.
            Assert.Same(depot, route.getElement("Depot", false).get());
            Assert.Same(depot, route.getElement("Depot", true).get());
        }

        [Fact]
        public void ARouteWithOneStopGivesOneSubstitutionGroup()
        {
            var route = RouteOf(NodeOpen("Koeln", 50.9333, 6.95, new com.draravan.jopt.member.unit.hours.OpeningHours(At(8), At(18))));
            var entity = new Entity();
            entity.addRoute(route);
            // Element details are requested before assessing, so the assessment fills the arrival
            // list read below.
            route.setRequestElementDetails(true);
            JobTests.NewAssessor().assess(entity, true);
            Assert.Equal(1, route.getRouteElementsDetailController().getAsSortedListByArrival().size());

            var groups = (List)AutoFilterSupport.GetSubstitutionGroups(route, 500).get();
            Assert.Equal(1, groups.size());
        }

        [Fact]
        public void RedistributingKeepsTheVariantEntities()
        {
            IEntity master = RouteExchangeOperator2.CreateDemoEntity();
            var variant = new Entity();
            // The variant holds the same route object as the master's first route, so both
            // entities share it during redistribution.
            variant.addRoute(master.getRoute(0));
            ArrayList entities = new ArrayList();
            entities.add(master);
            entities.add(variant);

            // With nothing to move and no optional targets, redistribution must still leave both
            // entities in the list.
            new RouteRedistributor().RedistributeElements(entities, master.getRoute(0), new ArrayList(), new ArrayList(), Optional.empty(), Optional.empty());
            Assert.Equal(2, entities.size());
            Assert.Contains(variant, entities.toArray());
            Assert.Contains(master, entities.toArray());
        }
    }
}
