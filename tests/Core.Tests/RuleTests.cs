/*
 * Exercises the rules that jobs depend on, and their failure paths. Time windows are sorted and
 * must not overlap, service hours must lie inside their access window, late arrival raises cost,
 * and an empty entity list is refused. A configuration survives a JSON round trip, and an entity
 * is written both as plain JSON and as bzip2-compressed JSON. Window builds same-day windows in
 * the Berlin zone. AssessedCostWithKoelnOpenFrom builds and assesses a one-stop route whose only
 * window opens at a given hour.
 */
using System;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.config.types;
using com.draravan.jopt.io;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.@event;
using com.draravan.jopt.revision.@operator.a.e;
using java.time;
using java.util;
using Xunit;
using ImmutableList = com.google.common.collect.ImmutableList;
using OpeningHoursConfig = com.draravan.jopt.config.types.OpeningHours;
using WorkingHoursConfig = com.draravan.jopt.config.types.WorkingHours;

namespace Core.Tests
{
    // The rules and error paths that the jobs rest on.
    public class RuleTests
    {
        private static readonly ZoneId Berlin = ZoneId.of("Europe/Berlin");

        private static TimeWindow Window(int fromHour, int toHour) =>
            new TimeWindow(ZonedDateTime.of(2020, 5, 6, fromHour, 0, 0, 0, Berlin), ZonedDateTime.of(2020, 5, 6, toHour, 0, 0, 0, Berlin));

        [Fact]
        public void TimeWindowsAreSortedAndOverlapsRejected()
        {
            ArrayList windows = new ArrayList();
            windows.add(Window(13, 15));
            windows.add(Window(8, 10));
            // The windows go in as 13–15 then 8–10 and come out ordered by begin, so 8–10 is
            // first.
            List sorted = TimeWindow.validateOverlapAndSort(windows);
            Assert.Equal(Window(8, 10).getHoursBeginInMillis(), ((TimeWindow)sorted.get(0)).getHoursBeginInMillis());

            // 9–14 overlaps both 8–10 and 13–15, so validation must throw.
            windows.add(Window(9, 14));
            Assert.ThrowsAny<Exception>(() => TimeWindow.validateOverlapAndSort(windows));
        }

        [Fact]
        public void ServiceHoursMustLieInTheAccessWindow()
        {
            ArrayList inside = new ArrayList();
            inside.add(Window(9, 10));
            Assert.NotNull(new com.draravan.jopt.member.unit.hours.OpeningHours(Window(8, 12), inside));

            ArrayList outside = new ArrayList();
            outside.add(Window(11, 13));
            // 11–13 runs past the 12 o'clock end of the access window and is refused at
            // construction.
            Assert.ThrowsAny<Exception>(() => new com.draravan.jopt.member.unit.hours.OpeningHours(Window(8, 12), outside));
        }

        // One route of the demo's first resource visiting Koeln, open from the given hour for two hours.
        private static double AssessedCostWithKoelnOpenFrom(int hour)
        {
            var resource = (com.draravan.jopt.member.unit.resource.IResource)RouteExchangeOperator2.CreateDemoResources().get(0);
            ArrayList openingHours = new ArrayList();
            // The window always spans two hours, so the cases differ only in when it opens.
            openingHours.add(new com.draravan.jopt.member.unit.hours.OpeningHours(
                ZonedDateTime.of(2020, 5, 6, hour, 0, 0, 0, Berlin), ZonedDateTime.of(2020, 5, 6, hour + 2, 0, 0, 0, Berlin)));
            var route = new com.draravan.jopt.member.bucket.route.LogicEntityRoute();
            route.setCurrentVisitingResource(resource, 0);
            route.setRouteStart(resource);
            route.setRouteTermination(resource);
            ArrayList nodes = new ArrayList();
            nodes.add(new com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode("Koeln", 50.9333, 6.95, openingHours, Duration.ofMinutes(20), 1));
            route.addAllToOptimizableElements(nodes);
            route.setRouteId(0);
            var entity = new Entity();
            entity.addRoute(route);
            JobTests.NewAssessor().assess(entity, true);
            return entity.getJoinedCost();
        }

        [Fact]
        public void ArrivingAfterTheOpeningHoursCostsMore()
        {
            double inTime = AssessedCostWithKoelnOpenFrom(9);
            // A 5 to 7 window closes well before the 9 to 11 one. The test expects the route to
            // reach Koeln only after it closes, so the late case must cost more.
            double late = AssessedCostWithKoelnOpenFrom(5);
            Assert.True(inTime > 0 && !double.IsInfinity(inTime), "cost " + inTime);
            Assert.True(late > inTime, late + " <= " + inTime);
        }

        [Fact]
        public void ExchangeRejectsAnEmptyEntityList()
        {
            var op = new RouteExchangeOperator2(JobTests.NewAssessor());
            // invoke refuses an empty list with an exception instead of returning an empty result.
            Assert.Throws<java.lang.IllegalArgumentException>(() => op.invoke(new ArrayList()));
        }

        [Fact]
        public void ConfigWithNodesResourcesAndSolutionRoundTrips()
        {
            Instant begin = Instant.parse("2020-03-06T07:00:00Z");
            Instant end = Instant.parse("2020-03-06T16:00:00Z");
            // maxDistance takes a quantity with a unit, here 1200 kilometres built from the metre
            // with the kilo prefix.
            var km = tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE);
            var node = Node.builder().id("Aachen")
                .type(GeoNode.of(AbstractOptimizationConfig.AbstractPosition.of(50.775346, 6.083887), Optional.empty()))
                .visitDuration(Duration.ofMinutes(20)).addAllOpeningHours(ImmutableList.of(OpeningHoursConfig.of(begin, end, Berlin))).build();
            var hours = WorkingHoursConfig.builder().begin(begin).end(end).zoneId(Berlin).maxTime(Optional.of(Duration.ofHours(8))).isClosedRoute(false).build();
            var resource = Resource.builder().id("Jack").type(AbstractOptimizationConfig.AbstractCapacityResource.of())
                .position(AbstractOptimizationConfig.AbstractPosition.of(50.9, 6.9)).maxTime(Duration.ofHours(9))
                .maxDistance(tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(1200.0), km))
                .addAllWorkingHours(ImmutableList.of(hours)).build();
            var route = Route.builder().id(1).resourceId("Jack").startTime(begin).startElementId("Jack").endElementId("Jack")
                .addAllOptimizableElementIds(ImmutableList.of("Aachen")).build();
            var config = OptimizationConfig.builder().ident("test").addAllNodes(ImmutableList.of(node)).addAllResources(ImmutableList.of(resource))
                .solution(Optional.of(Solution.builder().addAllRoutes(ImmutableList.of(route)).ident("run").build()))
                .extension(Optional.of(CoreConfig.of())).build();

            string json = ConfigSerialization.serialize(config);
            // Instants are written as ISO-8601 text rather than as numbers.
            Assert.Contains("\"2020-03-06T07:00:00Z\"", json);
            var back = ConfigSerialization.deserialize(json, ikvm.@internal.ClassLiteral<CoreConfig>.Value);
            // Deserializing into the core config type must give an object equal to the one built
            // above.
            Assert.True(config.equals(back), json);

            // A node without its required id is refused.
            string broken = json.Replace("\"id\" : \"Aachen\",", "").Replace("\"id\":\"Aachen\",", "");
            // The replacement covers both pretty and compact JSON. This check proves that one of
            // them matched; otherwise the refusal below would test the unchanged text.
            Assert.NotEqual(json, broken);
            Assert.ThrowsAny<Exception>(() => ConfigSerialization.deserialize(broken, ikvm.@internal.ClassLiteral<CoreConfig>.Value));
        }

        [Fact]
        public void EntityIsWrittenAsJsonAndAsBZip2Json()
        {
            IEntity entity = RouteExchangeOperator2.CreateDemoEntity();
            JobTests.NewAssessor().assess(entity, true);

            var plain = new java.io.ByteArrayOutputStream();
            new JsonOptimizationIO().write(plain, ExportTarget.of(entity));
            string json = plain.toString("UTF-8");
            Assert.Contains("Koeln", json);
            Assert.Contains("Jack", json);

            var zipped = new java.io.ByteArrayOutputStream();
            new BZip2JsonOptimizationIO().write(zipped, ExportTarget.of(entity));
            byte[] bytes = zipped.toByteArray();
            // Bzip2 streams start with the magic bytes B and Z.
            Assert.Equal((byte)'B', bytes[0]);
            Assert.Equal((byte)'Z', bytes[1]);

            // Flipping bits in the middle byte corrupts the compressed data, and reading it back
            // must surface as an IOException.
            bytes[bytes.Length / 2] ^= 0x55;
            Assert.Throws<java.io.IOException>(() => new BZip2JsonOptimizationIO().read(new java.io.ByteArrayInputStream(bytes)));
        }
    }
}
