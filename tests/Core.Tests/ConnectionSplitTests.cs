/*
 * Builds config-level nodes and resources with their builders and checks two utilities. The first
 * is likely-connection clustering, which links nodes whose opening hours can be chained and links
 * each resource to nodes. The second is the node-visit splitter, which cuts one long visit into
 * shorter parts and ties them into a single multi-day relation. At builds an instant in Berlin
 * time on a given day of one month. Id pulls the location id out of a position, and the connection
 * map is compared through these ids.
 */
using System.Linq;
using com.draravan.jopt.config.types;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.util.likelyconnection;
using com.draravan.jopt.util.NodeVisits;
using java.time;
using java.util;
using Xunit;
using ImmutableList = com.google.common.collect.ImmutableList;
using OpeningHoursConfig = com.draravan.jopt.config.types.OpeningHours;
using WorkingHoursConfig = com.draravan.jopt.config.types.WorkingHours;

namespace Core.Tests
{
    // Likely connections between nodes and resources, and the splitting of long node visits.
    public class ConnectionSplitTests
    {
        private static readonly ZoneId Berlin = ZoneId.of("Europe/Berlin");

        private static Instant At(int day, int hour) => ZonedDateTime.of(2020, 5, day, hour, 0, 0, 0, Berlin).toInstant();

        /// <summary>
        /// Each node gets a 30 minute visit and a single opening window on one day, between the
        /// given hours.
        /// </summary>
        private static Node NodeOpen(string id, double lat, double lon, int day, int from, int to) =>
            Node.builder().id(id).type(GeoNode.of(AbstractOptimizationConfig.AbstractPosition.of(lat, lon), Optional.empty()))
                .visitDuration(Duration.ofMinutes(30)).addAllOpeningHours(ImmutableList.of(OpeningHoursConfig.of(At(day, from), At(day, to), Berlin))).build();

        /// <summary>
        /// A working day from 7 to 19 with a 12 hour limit, marked as not a closed route.
        /// </summary>
        private static WorkingHoursConfig Day(int day) =>
            WorkingHoursConfig.builder().begin(At(day, 7)).end(At(day, 19)).zoneId(Berlin).maxTime(Optional.of(Duration.ofHours(12))).isClosedRoute(false).build();

        /// <summary>
        /// Both resources sit at the same position and get two working days: the nodes' first day
        /// and the next.
        /// </summary>
        private static Resource ResourceOf(string id) =>
            Resource.builder().id(id).type(AbstractOptimizationConfig.AbstractCapacityResource.of())
                .position(AbstractOptimizationConfig.AbstractPosition.of(50.9, 6.9)).maxTime(Duration.ofHours(12))
                .maxDistance(tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(1200.0), tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE)))
                .addAllWorkingHours(ImmutableList.of(Day(6), Day(7))).build();

        private static string Id(object position) => (string)((Position)position).locationId().get();

        [Fact]
        public void LikelyConnectionsFollowTheOpeningHours()
        {
            HashSet nodes = new HashSet();
            nodes.add(NodeOpen("Early", 50.93, 6.95, 6, 8, 10));
            nodes.add(NodeOpen("Noon", 50.8, 6.48, 6, 10, 13));
            nodes.add(NodeOpen("Late", 51.45, 7.01, 6, 16, 18));
            nodes.add(NodeOpen("NextDay", 50.77, 6.08, 7, 8, 10));
            HashSet resources = new HashSet();
            resources.add(ResourceOf("Jack"));
            resources.add(ResourceOf("John"));

            // The nodes and resources are expected to form one cluster, a map from each node and
            // resource to the positions it connects to.
            List clusters = LikelyConnectionManager.createLikelyConnections(nodes, resources);
            Assert.Equal(1, clusters.size());
            // The map is flattened to an id and a sorted, comma-joined list of ids; ordinal
            // sorting keeps the expected strings stable.
            var links = ((Map)clusters.get(0)).entrySet().toArray().Cast<Map.Entry>().ToDictionary(
                e => Id(e.getKey()), e => string.Join(",", ((List)e.getValue()).toArray().Select(Id).OrderBy(s => s, System.StringComparer.Ordinal)));
            // Early ends more than four hours before Late opens; NextDay reaches no node of the day before.
            Assert.Equal("Jack,John,Noon", links["Early"]);
            // Noon lies between Early and Late in time and links to both of them.
            Assert.Equal("Early,Jack,John,Late", links["Noon"]);
            Assert.Equal("Jack,John,Noon", links["Late"]);
            Assert.Equal("Jack,John", links["NextDay"]);
            // Only one resource key is checked, but both resources count toward the six entries
            // along with the four nodes.
            Assert.Equal("Early,Late,NextDay,Noon", links["Jack"]);
            Assert.Equal(6, links.Count);

            // An empty resource set is refused with an exception rather than giving an empty
            // result.
            var e = Assert.Throws<java.lang.IllegalStateException>(() => LikelyConnectionManager.createLikelyConnections(nodes, new HashSet()));
            Assert.Contains("Resources cannot be empty", e.getMessage());
        }

        [Fact]
        public void LongVisitIsSplitIntoAMultiDayRelation()
        {
            ArrayList hours = new ArrayList();
            hours.add(new com.draravan.jopt.member.unit.hours.OpeningHours(ZonedDateTime.of(2020, 5, 6, 8, 0, 0, 0, Berlin), ZonedDateTime.of(2020, 5, 6, 18, 0, 0, 0, Berlin)));
            // A single 600 minute visit inside a ten hour window, split with a 120 minute target
            // and an empty resource map.
            var node = new com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode("Long", 50.93, 6.95, hours, Duration.ofMinutes(600), 1);

            List parts = NodeVisitSplitter.SplitNodeVisitsByDuration(node, NodeVisitSplitter.ResourceMapFromList(new ArrayList()), Duration.ofMinutes(120));
            var minutes = parts.toArray().Cast<INode>().Select(n => n.getBaseVisitDurationMillis() / 60000).ToArray();
            // The parts add up to the full 600 minutes (120+120+60+60+60+30+150), and the part at
            // index 6 carries the suffix -6.
            Assert.Equal(new long[] { 120, 120, 60, 60, 60, 30, 150 }, minutes);
            Assert.Equal("Long-6", ((IOptimizationElement)parts.get(6)).getId());

            // The first part becomes the master and the other six become its related nodes; every
            // part, the master included, holds the relation.
            var relation = NodeVisitSplitter.CreateMultiDayRelation(parts);
            Assert.Same(parts.get(0), relation.getMasterNode());
            Assert.Equal(parts.subList(1, 7).toArray(), relation.getRelatedNodes().toArray());
            Assert.All(parts.toArray().Cast<INode>(), n => Assert.Contains(relation, n.getNode2NodeRelations().toArray()));

            // An empty list has no part to serve as master, and creating a relation from it
            // throws.
            Assert.Throws<java.lang.IllegalStateException>(() => NodeVisitSplitter.CreateMultiDayRelation(new ArrayList()));
        }
    }
}
