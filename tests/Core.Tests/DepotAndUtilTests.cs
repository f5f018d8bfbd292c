/*
 * Exercises several small pieces over demo data: load merging in a node depot, a degrading load
 * capacity and route checks on the demo entity. It also covers the duty-hours cost between two
 * resources, density-based clustering with zero minimum points, and the chunking strategy that
 * spawns groups. Node makes a stop open for one working day with a 20 minute visit, and
 * DemoResource picks a demo resource by index. Every test builds its own objects, so no test
 * shares state with another.
 */
using System;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.pnd.capacity.degrading;
using com.draravan.jopt.member.unit.pnd.depot.node.simple;
using com.draravan.jopt.member.unit.pnd.load;
using com.draravan.jopt.member.unit.pnd.load.simple;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.@operator.a.e;
using com.draravan.jopt.util.cluster.Clusters;
using com.draravan.jopt.util.cluster.Metrics;
using com.draravan.jopt.util.cluster.clustering;
using com.draravan.jopt.util.EntityRouting;
using com.draravan.jopt.util.spawn.Grouping;
using java.time;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Depots, load capacities and the clustering, routing and spawning helpers.
    public class DepotAndUtilTests
    {
        private static readonly ZoneId Berlin = ZoneId.of("Europe/Berlin");

        private static TimeWindowGeoNode Node(string id, double latitude, double longitude)
        {
            ArrayList openingHours = new ArrayList();
            openingHours.add(new OpeningHours(ZonedDateTime.of(2020, 5, 6, 8, 0, 0, 0, Berlin), ZonedDateTime.of(2020, 5, 6, 17, 0, 0, 0, Berlin)));
            return new TimeWindowGeoNode(id, latitude, longitude, openingHours, Duration.ofMinutes(20), 1);
        }

        private static IResource DemoResource(int index) => (IResource)RouteExchangeOperator2.CreateDemoResources().get(index);

        [Fact]
        public void LoadWithKnownIdIsMergedInPlace()
        {
            var depot = new SimpleNodeDepot("Depot");
            // Two loads share the same id, so the depot is expected to keep one item whose value
            // is the sum, 3 + 4 = 7.
            depot.add((ILoad)new SimpleLoad("Bricks", 3, 1, true, false));
            depot.add((ILoad)new SimpleLoad("Bricks", 4, 1, true, false));
            Assert.Equal(1, depot.getItems().size());
            Assert.Equal(7.0, (double)((ILoad)depot.getItems().get(0)).getLoadValue());
        }

        [Fact]
        public void DegradingCapacityShrinksByThePerStopAmount()
        {
            // Maximum 10, load 5, 2 less per delivery stop, never below 3.
            var capacity = new DegradingLoadCapacity("Truck", 10, 5, 2, 3);
            // Visiting with a load of 2 cuts the maximum from 10 by the per-stop 2 to 8, which is
            // still above the floor of 3.
            var exchange = capacity.visit(new SimpleLoad("Bricks", 2, 1, false, false), null, 100.0, null, 0L);
            Assert.Equal(8.0, (double)exchange.LoadCapacity().getMaximalIndividualLoadCapacity());
        }

        [Fact]
        public void RouteChecksOnTheDemoEntity()
        {
            // Both demo resources share their two working-hours objects: only the second uses count.
            IEntity demo = RouteExchangeOperator2.CreateDemoEntity();
            Assert.Equal(2, EntityRouteUtil.DuplicateDutyHours(demo).size());

            // One route on a resource with two working hours is a conflict, not a crash.
            IResource resource = DemoResource(0);
            // A bare route with no nodes, assigned to working-hours index 0 of the first demo
            // resource.
            var route = new LogicEntityRoute();
            route.setCurrentVisitingResource(resource, 0);
            route.setRouteStart(resource);
            route.setRouteTermination(resource);
            route.setRouteId(0);
            var entity = new Entity();
            entity.addRoute(route);
            Assert.Equal(1, EntityRouteUtil.ConflictingRouteResources(entity).size());
        }

        [Fact]
        public void DutyCostCountsAnOverlapWithTheFirstOfSeveralWindows()
        {
            // One day, 8 to 17, against the demo resource's two such days: 9 h shared, 27 h in all.
            ArrayList oneDay = new ArrayList();
            oneDay.add(new WorkingHours(ZonedDateTime.of(2020, 5, 6, 8, 0, 0, 0, Berlin), ZonedDateTime.of(2020, 5, 6, 17, 0, 0, 0, Berlin)));
            var single = new CapacityResource("Jim", 50.775346, 6.083887, Duration.ofHours(13),
                tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(1200d), tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE)), oneDay);
            // Both resources are wrapped as gathered elements, and the cost comes back boxed as a
            // Java Long.
            var cost = (java.lang.Long)ClusterMetrics.dutyCost.apply(new GatheredElement(single), new GatheredElement(DemoResource(0)));
            Assert.Equal(6L, cost.longValue());
        }

        [Fact]
        public void IsolatedElementWithZeroMinimumPointsStartsItsOwnCluster()
        {
            ArrayList elements = new ArrayList();
            elements.add(new GatheredElement(Node("Koeln", 50.9333, 6.95)));
            elements.add(new GatheredElement(Node("Bonn", 50.7333, 7.1)));
            elements.add(new GatheredElement(Node("Muenchen", 48.1372, 11.5756)));
            var threshold = tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(50d), tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE));
            // The threshold is 50 km with minimum points 0. Koeln and Bonn lie within it of each
            // other and Muenchen is far from both, so the two expected clusters are Koeln with
            // Bonn and Muenchen alone.
            var dbscan = new GenericDBSCAN(threshold, 0, new PairRelation(ClusterMetrics.elementDistance, ClusterMetrics.distanceLessOrEqual), ClusterMetrics.distancePairOrder);
            List clusters = dbscan.BuildClusters(new ArrayList(), elements);
            Assert.Equal(2, clusters.size());
        }

        [Fact]
        public void SpawningWithFewNodesOrResourcesDoesNotDivideByZero()
        {
            HashSet resources = new HashSet();
            resources.addAll(RouteExchangeOperator2.CreateDemoResources());
            HashSet nodes = new HashSet();
            nodes.add(Node("Koeln", 50.9333, 6.95));
            // One node against the two demo resources still yields two groups, and no resources
            // yields none, without a division by zero.
            var chunking = new ChunkingStrategy(null, 1);
            Assert.Equal(2, chunking.CreatePairedGroups(null, null, nodes, resources).size());
            Assert.Equal(0, chunking.CreatePairedGroups(null, null, nodes, new HashSet()).size());

            // Strategy 4 with a single resource deals all elements to that resource.
            ArrayList one = new ArrayList();
            one.add(DemoResource(0));
            ArrayList elements = new ArrayList();
            string[] names = { "Koeln", "Bonn", "Essen", "Dortmund" };
            for (int i = 0; i < names.Length; i++)
                elements.add(Node(names[i], 50.9 + i * 0.2, 6.9 + i * 0.2));
            // Four nodes spread diagonally are dealt to one resource; the entity is expected to
            // hold two routes, one for each of that resource's working hours.
            IEntity entity = chunking.BuildEntityByGroupKey(one, elements);
            Assert.Equal(2, entity.getRoutes().size());
        }
    }
}
