/*
 * Builds the demo entity, optionally adds a pillar to route 0, runs a modification or a
 * redistribution through the library, then reads element ids back per route. DemoWithPillar and
 * MovePillar work as a pair: the move task names the id "Pillar", which must match the id the
 * pillar is created with. Ids turns an untyped Java list into a string array, so xUnit compares
 * both order and content. The last test builds a master and a copy, changes only the master, and
 * checks that the copy ends up holding Koeln exactly once.
 */
using System.Linq;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.routing;
using com.draravan.jopt.revision.@operator.a.e;
using com.draravan.jopt.util.optimizationresultmodifier.helper;
using java.time;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Moving pillars with the result modifier, and syncing a variant with a master route.
    public class ModifierMendTests
    {
        /// <summary>
        /// One zone for every time built here, so opening hours on different objects are compared
        /// on the same offset.
        /// </summary>
        private static readonly ZoneId Berlin = ZoneId.of("Europe/Berlin");

        // The demo entity with one pillar on Jack's first route, open on May 6 from 'from' to 'to'.
        private static IEntity DemoWithPillar(double lat, double lon, int from, int to)
        {
            IEntity entity = RouteExchangeOperator2.CreateDemoEntity();
            var hours = new OpeningHours(ZonedDateTime.of(2020, 5, 6, from, 0, 0, 0, Berlin), ZonedDateTime.of(2020, 5, 6, to, 0, 0, 0, Berlin));
            // The pillar gets a single opening window and a 30-minute duration, and it sits on
            // route 0 before any move.
            entity.getRoute(0).addRoutePillar(new PillarTimeWindowGeoNode("Pillar", lat, lon, hours, Duration.ofMinutes(30)));
            return entity;
        }

        /// <summary>
        /// Builds a modified copy from a single task that names the node "Pillar" and the target
        /// resource id; the tests read only the returned entity.
        /// </summary>
        private static IEntity MovePillar(IEntity entity, string resId) =>
            EntityModifier.createModifiedCopy(entity, JobTests.NewAssessor(), Collections.singletonList(
                new MovePillarNodeModificationTask(Collections.singletonList("Pillar"), resId, 0, Optional.empty())));

        /// <summary>
        /// toArray plus Cast is needed because the Java List is untyped from C#; an entry that is
        /// not an IOptimizationElement would throw InvalidCastException.
        /// </summary>
        private static string[] Ids(List elements) =>
            elements.toArray().Cast<IOptimizationElement>().Select(e => e.getId()).ToArray();

        [Fact]
        public void MovingTheOnlyPillarAwayKeepsTheSourceRoutesVisits()
        {
            // The pillar is open 8 to 17, so the target route can take it, and the source route's
            // three visits must survive the move in their original order.
            IEntity modified = MovePillar(DemoWithPillar(50.9333, 6.95, 8, 17), "John");

            Assert.Contains("Pillar", Ids(modified.getRoute(2).getRoutePillars()));
            Assert.Empty(modified.getRoute(0).getRoutePillars().toArray());
            Assert.Equal(new[] { "Koeln", "Dueren", "Essen" }, Ids(modified.getRoute(0).getRouteOptimizableElements()));
        }

        [Fact]
        public void APillarTheTargetRouteCannotReachInTimeIsNotMovedAndNoVisitIsLost()
        {
            // Berlin cannot be reached from Aachen by 9:00.
            IEntity modified = MovePillar(DemoWithPillar(52.52, 13.405, 8, 9), "John");

            // Both routes must stay exactly as they were: the pillar remains on route 0, route 2
            // gets no pillar, and neither visit list changes in content or order.
            Assert.Contains("Pillar", Ids(modified.getRoute(0).getRoutePillars()));
            Assert.Empty(modified.getRoute(2).getRoutePillars().toArray());
            Assert.Equal(new[] { "Stuttgart", "Nuernberg", "Heilbronn" }, Ids(modified.getRoute(2).getRouteOptimizableElements()));
            Assert.Equal(new[] { "Koeln", "Dueren", "Essen" }, Ids(modified.getRoute(0).getRouteOptimizableElements()));
        }

        [Fact]
        public void SyncingAMasterRouteTakesItsFixedElementsOffTheVariantsOtherRoutes()
        {
            IEntity master = RouteExchangeOperator2.CreateDemoEntity();
            // copy() is taken before the master is changed, so the variant still has Koeln as a
            // planned element on route 0.
            IEntity variant = master.copy();
            // In the master, Koeln has been fixed on John's route; the variant still plans it on Jack's.
            IOptimizationElement koeln = (IOptimizationElement)master.getRoute(0).getRouteOptimizableElements().get(0);
            master.getRoute(0).removeOptimizableElement(koeln);
            // Moving Koeln from route 0's optimizable list to route 2's non-optimizable list is
            // what marks it as fixed on John's route in the master.
            master.getRoute(2).addAllToNoneOptimizableElements(Collections.singletonList(koeln));
            ArrayList entities = new ArrayList();
            entities.add(master);
            entities.add(variant);

            // The list holds the master first and the variant second, and master.getRoute(2) is
            // the route being synced.
            new RouteRedistributor().RedistributeRoute(entities, master.getRoute(2), JobTests.NewAssessor(), Optional.empty(), Optional.empty(), true);

            // Counts Koeln over both element lists of every variant route; a count of 1 means it
            // was neither dropped nor duplicated.
            int held = 0;
            foreach (ILogicEntityRoute r in variant.getRoutes().toArray())
                held += Ids(r.getRouteOptimizableElements()).Count(id => id == "Koeln") + Ids(r.getRouteNoneOptimizableElements()).Count(id => id == "Koeln");
            Assert.Equal(1, held);
        }
    }
}
