/*
 * Builds nodes, resources and route detail items by hand, all on one day in one zone, and checks
 * separate behaviours of library types against them. Node reads a flat list of hours as begin and
 * end pairs, and Resource gives a single working-hours window. Item wraps an element in a detail
 * item that carries only a visitor id and a working-hours index. Each test builds its own objects,
 * so no state passes from one test to the next.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.framework.analyze.clustering.cluster;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.filter.auto;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.@event;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.relation.node2node.visitor;
using com.draravan.jopt.member.unit.resource;
using java.time;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Cluster time windows, route statistics, temporary duty hours, detached resources and visitor relations.
    public class NodeMendTests
    {
        private static readonly ZoneId Berlin = ZoneId.of("Europe/Berlin");

        /// <summary>
        /// Every time in this file comes from At, so the windows built by Node and Resource line up
        /// hour for hour.
        /// </summary>
        private static ZonedDateTime At(int hour) => ZonedDateTime.of(2020, 5, 6, hour, 0, 0, 0, Berlin);

        private static TimeWindowGeoNode Node(string id, int importance, params int[] hours)
        {
            ArrayList openingHours = new ArrayList();
            // Reads the hours in pairs: Node("Koeln", 1, 8, 10, 11, 13) gives the windows 8–10 and
            // 11–13. An odd count throws IndexOutOfRangeException on hours[i + 1].
            for (int i = 0; i < hours.Length; i += 2)
            {
                openingHours.add(new OpeningHours(At(hours[i]), At(hours[i + 1])));
            }
            return new TimeWindowGeoNode(id, 50.9333, 6.95, openingHours, Duration.ofMinutes(20), importance);
        }

#pragma warning disable CS0618
        /// <summary>
        /// CS0618 is suppressed around this helper because the constructor it calls is marked
        /// obsolete.
        /// </summary>
        private static CapacityResource Resource(string id, int begin, int end)
        {
            ArrayList workingHours = new ArrayList();
            workingHours.add(new WorkingHours(At(begin), At(end)));
            return new CapacityResource(id, 50.775346, 6.083887, 13, 500, workingHours);
        }
#pragma warning restore CS0618

        /// <summary>
        /// Every numeric field is zero and the trailing references are null; only the element, the
        /// working-hours index and the visitor id change between calls.
        /// </summary>
        private static LogicRouteElementDetailItem Item(IOptimizationElement element, string visitorId, int workingHoursIndex) =>
            new LogicRouteElementDetailItem(element, 0, 0, 0, 0, false, 0, 0, 0, 0, 0, 0, workingHoursIndex, visitorId,
                ILogicRouteElementDetailItem.ScheduleStatus.UnknownInstance, null, null, null, null, null);

        [Fact]
        public void CoarseClusterWindowSpansAllResourceHours()
        {
            ArrayList resources = new ArrayList();
            resources.add(Resource("Jack", 8, 20));
            resources.add(Resource("John", 10, 12));
            // Jack's 8–20 contains John's 10–12, so the coarse window must run from the earliest
            // begin, 8, to the latest end, 20.
            var cluster = new NodeCluster();
            cluster.setResources(resources);
            Assert.Equal(At(8).toInstant().toEpochMilli(), cluster.getCoarseRessTimeWindow().getHoursBeginInMillis());
            Assert.Equal(At(20).toInstant().toEpochMilli(), cluster.getCoarseRessTimeWindow().getHoursEndInMillis());
        }

        [Fact]
        public void AverageImportanceCountsOnlyNodes()
        {
            ArrayList items = new ArrayList();
            // The importances 4 and 2 average to 3.0; if the resource item were counted, the mean
            // would change.
            items.add(Item(Node("Koeln", 4, 8, 12), "Jack", 0));
            items.add(Item(Node("Bonn", 2, 8, 12), "Jack", 0));
            items.add(Item(Resource("Jack", 8, 17), "Jack", 0));
            Assert.Equal(3.0, new RouteStatistics(0, 0, 0, items).AverageImportance(), 6);
        }

        [Fact]
        public void FailedDutyHoursActivationKeepsTheOriginalHours()
        {
            // Three duty windows: 8–10, 11–13 and 14–16.
            var node = Node("Koeln", 1, 8, 10, 11, 13, 14, 16);
            HashSet beyond = new HashSet();
            // Index 5 lies past the three windows, so activation must throw and leave all three
            // windows in place.
            beyond.add(java.lang.Integer.valueOf(5));
            Assert.Throws<java.lang.IllegalStateException>(() => node.tempSetActiveDutyHours(beyond));
            Assert.Equal(3, node.getDutyHours().size());
        }

        [Fact]
        public void DetachingAResourceRecordsItsId()
        {
            var node = Node("Koeln", 1, 8, 12);
            var mandatory = new MandatoryResourceConstraint();
            // The mandatory constraint that names Jack is the node's only constraint, so after
            // detaching, the constraint count must be 0 and Jack's id must be recorded.
            mandatory.addResource("Jack", 1);
            node.addConstraint(mandatory);
            node.detachResourceConstraints("Jack");
            Assert.Equal(0, node.getConstraints().size());
            Assert.Equal(new object[] { "Jack" }, node.getLastKnownAttachedAndRemovedResIds().toArray());
        }

        [Fact]
        public void DetachingAResourceFromAPillarRecordsItsId()
        {
            var resource = Resource("Jack", 8, 17);
            var geoPillar = new PillarTimeWindowGeoNode("Koeln", 50.9333, 6.95, new OpeningHours(At(8), At(12)));
            var eventPillar = new PillarEventNode("Bonn", new OpeningHours(At(8), At(12)));
            // One resource is attached to both a geo pillar and an event pillar, and each pillar
            // must record the id on its own after detaching.
            geoPillar.attachResource(resource);
            eventPillar.attachResource(resource);
            geoPillar.detachResourceConstraints("Jack");
            eventPillar.detachResourceConstraints("Jack");
            Assert.Equal(new object[] { "Jack" }, geoPillar.getLastKnownAttachedAndRemovedResIds().toArray());
            Assert.Equal(new object[] { "Jack" }, eventPillar.getLastKnownAttachedAndRemovedResIds().toArray());
        }

        [Fact]
        public void DifferentRouteRuleAllowsOneVisitorOnTwoRoutesAndCanBeSwitchedOff()
        {
            var first = Node("Koeln", 1, 8, 12);
            var second = Node("Bonn", 1, 8, 12);
            // Runs the same check with the rule on and off. When it is on, the related item uses
            // working-hours index 1 instead of 0, and neither case may count a relationship
            // violation.
            foreach (bool forced in new[] { true, false })
            {
                var relation = new RelativeVisitor2RelatedNodeRelation();
                relation.setIsForcedDifferentRoute(forced);
                // A new Entity for each pass, so a violation counted in the first pass cannot
                // carry into the second.
                var entity = new Entity();
                ArrayList related = new ArrayList();
                related.add(Item(second, "Jack", forced ? 1 : 0));
                relation.checkRelation(entity, new DefaultPropertyProvider(), new EntityCostAdjuster(), Item(first, "Jack", 0), related, false);
                Assert.Equal(0, entity.getEntityCostAndViolationController().getNumViolationsRelationships());
            }
        }
    }
}
