/*
 * Builds a demonstration input for the clustering code and runs it once. Six capacity resources
 * are created, then three shifted copies of a 64-city node set are added, and the combined list
 * goes to KmlClusterExporter.Cluster, whose result is exported and printed. All of the work
 * happens in the constructor, which Main triggers. Replicas are made by calling CreateCityNodes
 * again for every pass and handing each fresh node through ReplicaNodeConsumer to AddShiftedNode,
 * which renames and moves that node in place. The regional factory methods build smaller sets of
 * the same shape: four resources and nineteen nodes.
 */
using tec.units.ri.quantity;
using tec.units.ri.unit;

using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.resource;

using java.time;
using java.util;
using java.util.stream;

using javax.measure;

using com.draravan.jopt.util.cluster.Clusters;
using com.draravan.jopt.util.cluster.clustering;
using com.draravan.jopt.util.cluster.Export;

namespace com.draravan.jopt.util.cluster
{
    /// <summary>
    /// Has no fields; the constructor drives everything. The factory methods are virtual and are
    /// called from the base constructor, so a subclass override runs before that subclass's own
    /// constructor body and cannot rely on fields the subclass sets there.
    /// </summary>
    public class ClusterDemo
    {
        public ClusterDemo()
        {
            var lel = this;
            // Six CapacityResource objects, in the order resource1 to resource6, each sharing one
            // working-hours list.
            var list = lel.CreateResources();

           _ = list.stream().map(new ClusterDemo.ResourceToClusterMapper()).collect(Collectors.toList());
            // Number of replica passes; each pass contributes one full copy of the city node set,
            // shifted by its pass index.
            int num = 3;
            var list2 = new ArrayList();
            
            // The loop index doubles as the replica offset, so pass 0 is unshifted, pass 1 moves
            // by 0.05 and pass 2 by 0.10.
            for (int i = 0; i < num; i++)
            {                
                var j = i;
                // A new node list is requested on every pass because AddShiftedNode mutates nodes
                // in place. Reusing one list would shift the same objects again and stack suffixes
                // onto their ids, for example X_0_1_2, rather than producing three distinct nodes.
                var nodes = lel.CreateCityNodes();

                // Every node of this pass is renamed, appended to list2 and moved by the offset j.
                nodes.stream().forEach(new ClusterDemo.ReplicaNodeConsumer(j, list2));
            }
            // With 64 city nodes and three passes, this prints 192.
            java.lang.System.@out.println("Num nodes: " + list2.size());
            // Mixed list handed to the clusterer: resources first, then all replica nodes, so 6 +
            // 192 = 198 entries of two different element kinds in one raw list.
            var list3 = new ArrayList();
            list3.addAll(list);
            list3.addAll(list2);
            // Cost and size settings for KmlClusterExporter.Cluster; they take effect only through
            // the argument order on the call below.
            int minEntityToCluster = 3;
            var minCost = 10000.0;
            var maxCost = 30000.0;
            var avgCost = 1000000.0;
            // Arguments after the empty list go in the order minEntityToCluster, maxCost, avgCost,
            // minCost, which is not the order the variables are declared in. That gives 3,
            // 30000.0, 1000000.0 and 10000.0, so keep that positional order when editing either
            // side.
            var cluster = KmlClusterExporter.Cluster(list3, new ArrayList(), minEntityToCluster, maxCost, avgCost, minCost);
            // Appending System.nanoTime gives each run its own export name, so earlier exports are
            // unlikely to be overwritten.
            KmlClusterExporter.ExportKml(cluster, "ClusterExport" + java.lang.System.nanoTime());
            // The cast to object selects the println(Object) overload, which prints the cluster's
            // toString text.
            java.lang.System.@out.println((object)cluster);
        }
        
        /// <summary>
        /// Turns a node into a replica for pass i: it suffixes the id and moves both coordinates by
        /// 0.05 times i. The caller must supply a node no other pass has touched, because the
        /// changes are made on the object itself.
        /// </summary>
        private static void AddShiftedNode(int i, java.util.List list, INode node)
        {
            // The id becomes the old id, an underscore and the pass index, so an id X on pass 2
            // becomes X_2; pass 0 still gets the suffix _0.
            node.forceSetId(node.getId() + "_" + i);           
            // Adding before moving the node is harmless, because the list holds the same reference
            // and sees the later coordinate changes.
            list.add(node);
            // The shift is linear in i: a latitude of 50.0 stays 50.0 on pass 0, becomes 50.05 on
            // pass 1 and 50.1 on pass 2. Longitude below gets the same shift, so replicas move
            // diagonally.
            node.setLatitude(node.getLatitude( ) + 0.05 * i);
            node.setLongitude(node.getLongitude() + 0.05 * i);
        }
        
        /// <summary>
        /// Wraps one resource in a fresh Cluster holding a single GatheredElement. The false flag
        /// is passed through to AddElement unchanged.
        /// </summary>
        private static Cluster CreateResourceCluster(IResource obj)
        {
            var cluster = new Cluster();
            var element = new GatheredElement(obj);
            cluster.AddElement(element, false);
            return cluster;
        }
        
        /// <summary>
        /// Builds six capacity resources. They share one working-hours list, one maximum duration,
        /// one capacity quantity and identical cost settings, and differ only in id and
        /// coordinates.
        /// </summary>
        public virtual java.util.List CreateResources()
        {
            var resources = new ArrayList();

            var workingHoursPerDay = new ArrayList();
            WorkingHours.StaticNoOp();
            // Each working-hours entry runs from 8:00 to 17:00 in the Europe/Berlin zone; the four
            // entries cover four consecutive days.
            workingHoursPerDay.add(new WorkingHours(ZonedDateTime.of(2020, 4, 5, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 5, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
            WorkingHours.StaticNoOp();
            workingHoursPerDay.add(new WorkingHours(ZonedDateTime.of(2020, 4, 6, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 6, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
            WorkingHours.StaticNoOp();
            workingHoursPerDay.add(new WorkingHours(ZonedDateTime.of(2020, 4, 7, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 7, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
            WorkingHours.StaticNoOp();
            workingHoursPerDay.add(new WorkingHours(ZonedDateTime.of(2020, 4, 8, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 8, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));

            // Thirteen hours, which is longer than any single nine-hour working window above.
            var maxWorkingDuration = Duration.ofHours(13L);
            // Capacity is 1200 of the kilo-prefixed unit Units.METRE.
            var capacity = Quantities.getQuantity(java.lang.Double.valueOf(1200.0), MetricPrefix.KILO(Units.METRE));

            // Same list instance under another name; every resource below receives this one list,
            // so a change to it later is seen by all six.
            java.util.List workingHoursPerDay2 = workingHoursPerDay;
            // resource1 to resource3 get identical coordinates, the same ones CreateCityNodes
            // gives the Koeln node, so three resources start from one point.
            var resource1 = new CapacityResource("JackKoeln1", 50.9333, 6.95, maxWorkingDuration, capacity, workingHoursPerDay2);
            var resource2 = new CapacityResource("JackKoeln2", 50.9333, 6.95, maxWorkingDuration, capacity, workingHoursPerDay2);
            var resource3 = new CapacityResource("JackKoeln3", 50.9333, 6.95, maxWorkingDuration, capacity, workingHoursPerDay2);
            // resource4, resource5 and resource6 use the same coordinates as the Jena, Hamburg and
            // Koblenz nodes in CreateCityNodes.
            var resource4 = new CapacityResource("JackJena", 50.93297, 11.58297, maxWorkingDuration, capacity, workingHoursPerDay2);
            var resource5 = new CapacityResource("JackHamburg", 53.54897, 9.99337, maxWorkingDuration, capacity, workingHoursPerDay2);
            var resource6 = new CapacityResource("JackKoblenz", 50.3534, 7.60196, maxWorkingDuration, capacity, workingHoursPerDay2);

            ((IBasicResource)resource1).setCost(0.0f, 1.0f, 1.0f);
            ((IBasicResource)resource2).setCost(0.0f, 1.0f, 1.0f);
            ((IBasicResource)resource3).setCost(0.0f, 1.0f, 1.0f);
            ((IBasicResource)resource4).setCost(0.0f, 1.0f, 1.0f);
            ((IBasicResource)resource5).setCost(0.0f, 1.0f, 1.0f);
            ((IBasicResource)resource6).setCost(0.0f, 1.0f, 1.0f);

            // The list order matches the numbering, and the constructor puts these resources ahead
            // of the nodes in the combined list.
            resources.add(resource1);
            resources.add(resource2);
            resources.add(resource3);
            resources.add(resource4);
            resources.add(resource5);
            resources.add(resource6);

            return resources;
        }
        
        /// <summary>
        /// Builds 64 TimeWindowGeoNode objects for a set of cities. All share one opening-hours
        /// list, one 20-minute service duration and the trailing constructor value 1; only name and
        /// coordinates differ. A new list and new node objects are made on every call, which the
        /// replica loop depends on.
        /// </summary>
        public virtual java.util.List CreateCityNodes()
        {
            var array = new ArrayList();

            var workingHoursPerDay = new ArrayList();
            OpeningHours.EnsureInitialized();
            // Two opening windows, each from 8:00 to 17:00 in the Europe/Berlin zone. They fall on
            // the second and third of the four days covered by the resource working hours.
            workingHoursPerDay.add(new OpeningHours(ZonedDateTime.of(2020, 4, 6, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 6, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
            OpeningHours.EnsureInitialized();
            workingHoursPerDay.add(new OpeningHours(ZonedDateTime.of(2020, 4, 7, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 7, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));

            // Service time spent at each node; one Duration instance is shared by all nodes, and
            // Duration values are immutable.
            var estimated_service_time_duration_at_node = Duration.ofMinutes(20L);

            java.util.List workingHoursPerDay2 = workingHoursPerDay;
            // Constructor arguments are the name, the two coordinates, the shared opening-hours
            // list, the service duration and 1, the same pattern on every node below.
            var node1 = new TimeWindowGeoNode("Koeln", 50.9333, 6.95, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node2 = new TimeWindowGeoNode("Oberhausen", 51.4667, 6.85, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node3 = new TimeWindowGeoNode("Essen", 51.45, 7.01667, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node4 = new TimeWindowGeoNode("Nuernberg", 49.4478, 11.0683, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node5 = new TimeWindowGeoNode("Heilbronn", 49.1403, 9.22, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node6 = new TimeWindowGeoNode("Stuttgart", 48.7667, 9.18333, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node7 = new TimeWindowGeoNode("Wuppertal", 51.2667, 7.18333, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node8 = new TimeWindowGeoNode("Aachen", 50.77577, 6.08177, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node9 = new TimeWindowGeoNode("Augsburg", 48.36214, 10.89411, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node10 = new TimeWindowGeoNode("Bautzen", 51.17948, 14.4223, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node11 = new TimeWindowGeoNode("Bergisch Gladbach", 50.98514, 7.12722, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node12 = new TimeWindowGeoNode("Berlin", 52.5337, 13.37788, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node13 = new TimeWindowGeoNode("Bielefeld", 52.02113, 8.5294, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node14 = new TimeWindowGeoNode("Bochum", 51.48379, 7.21629, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node15 = new TimeWindowGeoNode("Bottrop", 51.53118, 6.92325, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node16 = new TimeWindowGeoNode("Brandenburg", 52.41031, 12.5522, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node17 = new TimeWindowGeoNode("Braunschweig", 52.26071, 10.5152, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node18 = new TimeWindowGeoNode("Bremen", 53.08112, 8.80786, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node19 = new TimeWindowGeoNode("Bremerhaven", 53.54426, 8.57798, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node20 = new TimeWindowGeoNode("Castrop-Rauxel", 51.54618, 7.30039, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node21 = new TimeWindowGeoNode("Chemnitz", 50.84198, 12.93738, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node22 = new TimeWindowGeoNode("Cottbus", 51.7702, 14.34905, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node23 = new TimeWindowGeoNode("Darmstadt", 49.87387, 8.6497, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node24 = new TimeWindowGeoNode("Dessau", 51.82427, 12.23536, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node25 = new TimeWindowGeoNode("Dortmund", 51.51728, 7.48446, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node26 = new TimeWindowGeoNode("Dresden", 51.05347, 13.74316, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node27 = new TimeWindowGeoNode("Duisburg", 51.43468, 6.76507, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node28 = new TimeWindowGeoNode("Duesseldorf", 51.22201, 6.78677, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node29 = new TimeWindowGeoNode("Eberswalde", 52.84717, 13.74223, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node30 = new TimeWindowGeoNode("Erfurt", 50.97616, 11.03275, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node31 = new TimeWindowGeoNode("Erlangen", 49.58981, 11.01048, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node32 = new TimeWindowGeoNode("Frankfurt (Main)", 50.10774, 8.67461, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node33 = new TimeWindowGeoNode("Frankfurt (Oder)", 52.34464, 14.53733, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node34 = new TimeWindowGeoNode("Freiburg", 47.99777, 7.85303, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node35 = new TimeWindowGeoNode("Gelsenkirchen", 51.54398, 7.10001, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node36 = new TimeWindowGeoNode("Gera", 50.87957, 12.0762, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node37 = new TimeWindowGeoNode("Goerlitz", 51.15557, 14.96007, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node38 = new TimeWindowGeoNode("Gotha", 50.9495, 10.7086, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node39 = new TimeWindowGeoNode("Goettingen", 51.53589, 9.9316, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node40 = new TimeWindowGeoNode("Greifswald", 54.08114, 13.39714, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node41 = new TimeWindowGeoNode("Hagen", 51.3623, 7.46365, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node42 = new TimeWindowGeoNode("Halle", 51.49381, 11.97331, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node43 = new TimeWindowGeoNode("Hamburg", 53.54897, 9.99337, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node44 = new TimeWindowGeoNode("Hamm", 51.68386, 7.81882, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node45 = new TimeWindowGeoNode("Hannover", 52.37419, 9.74212, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node46 = new TimeWindowGeoNode("Heidelberg", 49.40991, 8.6875, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node47 = new TimeWindowGeoNode("Herne", 51.53698, 7.22139, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node48 = new TimeWindowGeoNode("Hildesheim", 52.15702, 9.9519, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node49 = new TimeWindowGeoNode("Ingolstadt", 48.7642, 11.42493, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node50 = new TimeWindowGeoNode("Jena", 50.93297, 11.58297, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node51 = new TimeWindowGeoNode("Kaiserslautern", 49.4426, 7.77014, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node52 = new TimeWindowGeoNode("Kassel", 51.31861, 9.49618, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node53 = new TimeWindowGeoNode("Kiel", 54.31799, 10.12714, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node54 = new TimeWindowGeoNode("Koblenz", 50.3534, 7.60196, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node55 = new TimeWindowGeoNode("Krefeld", 51.3308, 6.5591, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node56 = new TimeWindowGeoNode("Leipzig", 51.33813, 12.37524, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node57 = new TimeWindowGeoNode("Leverkusen", 51.04154, 6.99944, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node58 = new TimeWindowGeoNode("Luebeck", 53.86924, 10.68987, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node59 = new TimeWindowGeoNode("Ludwigshafen", 49.47912, 8.42893, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node60 = new TimeWindowGeoNode("Lutterstadt Wittenberg", 51.86767, 12.6226, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node61 = new TimeWindowGeoNode("Magdeburg", 52.13144, 11.63274, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node62 = new TimeWindowGeoNode("Mainz", 49.99615, 8.26936, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node63 = new TimeWindowGeoNode("Moers", 51.44238, 6.60778, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node64 = new TimeWindowGeoNode("Moenchengladbach", 51.19541, 6.41172, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            
            // Nodes are appended in numbering order, node1 to node64, so list order follows the
            // declarations.
            array.add(node1);
            array.add(node2);
            array.add(node3);
            array.add(node4);
            array.add(node5);
            array.add(node6);
            array.add(node7);
            array.add(node8);
            array.add(node9);
            array.add(node10);
            array.add(node11);
            array.add(node12);
            array.add(node13);
            array.add(node14);
            array.add(node15);
            array.add(node16);
            array.add(node17);
            array.add(node18);
            array.add(node19);
            array.add(node20);
            array.add(node21);
            array.add(node22);
            array.add(node23);
            array.add(node24);
            array.add(node25);
            array.add(node26);
            array.add(node27);
            array.add(node28);
            array.add(node29);
            array.add(node30);
            array.add(node31);
            array.add(node32);
            array.add(node33);
            array.add(node34);
            array.add(node35);
            array.add(node36);
            array.add(node37);
            array.add(node38);
            array.add(node39);
            array.add(node40);
            array.add(node41);
            array.add(node42);
            array.add(node43);
            array.add(node44);
            array.add(node45);
            array.add(node46);
            array.add(node47);
            array.add(node48);
            array.add(node49);
            array.add(node50);
            array.add(node51);
            array.add(node52);
            array.add(node53);
            array.add(node54);
            array.add(node55);
            array.add(node56);
            array.add(node57);
            array.add(node58);
            array.add(node59);
            array.add(node60);
            array.add(node61);
            array.add(node62);
            array.add(node63);
            array.add(node64);
            
            return array;
        }
        
        /// <summary>
        /// Entry point; constructing ClusterDemo runs the whole build, clustering, export and print
        /// sequence.
        /// </summary>
        static public void Main(string[] strarr)
        {
            new ClusterDemo();
        }

        
        /// <summary>
        /// Regional counterpart of CreateResources with four resources instead of six. It uses the
        /// same four working days, the thirteen-hour maximum, the same capacity and the same cost
        /// settings.
        /// </summary>
        public virtual java.util.List CreateRegionalResources()
        {
            var resources = new ArrayList();

            var workingHoursPerDay = new ArrayList();
            WorkingHours.StaticNoOp();
            workingHoursPerDay.add(new WorkingHours(ZonedDateTime.of(2020, 4, 5, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 5, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
            WorkingHours.StaticNoOp();
            workingHoursPerDay.add(new WorkingHours(ZonedDateTime.of(2020, 4, 6, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 6, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
            WorkingHours.StaticNoOp();
            workingHoursPerDay.add(new WorkingHours(ZonedDateTime.of(2020, 4, 7, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 7, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
            WorkingHours.StaticNoOp();
            workingHoursPerDay.add(new WorkingHours(ZonedDateTime.of(2020, 4, 8, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 8, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));

            var maxWorkingDuration = Duration.ofHours(13L);
            var capacity = Quantities.getQuantity(java.lang.Double.valueOf(1200.0), MetricPrefix.KILO(Units.METRE));

            java.util.List workingHoursPerDay2 = workingHoursPerDay;
            // Each of the four resources sits on the coordinates of one node from
            // CreateRegionalNodes: Koeln, Wuppertal, Aachen and Bochum.
            var resource1 = new CapacityResource("JackKoeln", 50.9333, 6.95, maxWorkingDuration, capacity, workingHoursPerDay2);
            var resource2 = new CapacityResource("JackWuppertal", 51.2667, 7.18333, maxWorkingDuration, capacity, workingHoursPerDay2);
            var resource3 = new CapacityResource("JackAachen", 50.77577, 6.08177, maxWorkingDuration, capacity, workingHoursPerDay2);
            var resource4 = new CapacityResource("JackBochum", 51.48379, 7.21629, maxWorkingDuration, capacity, workingHoursPerDay2);

            ((IBasicResource)resource1).setCost(0.0f, 1.0f, 1.0f);
            ((IBasicResource)resource2).setCost(0.0f, 1.0f, 1.0f);
            ((IBasicResource)resource3).setCost(0.0f, 1.0f, 1.0f);
            ((IBasicResource)resource4).setCost(0.0f, 1.0f, 1.0f);


            resources.add(resource1);
            resources.add(resource2);
            resources.add(resource3);
            resources.add(resource4);
            
            return resources;
        }
        
        /// <summary>
        /// Regional counterpart of CreateCityNodes with 19 nodes. Every node here also appears in
        /// CreateCityNodes under the same name and coordinates, and shares the same opening hours
        /// and 20-minute service time.
        /// </summary>
        public virtual java.util.List CreateRegionalNodes()
        {
            var array = new ArrayList();

            var workingHoursPerDay = new ArrayList();
            OpeningHours.EnsureInitialized();
            workingHoursPerDay.add(new OpeningHours(ZonedDateTime.of(2020, 4, 6, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 6, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
            OpeningHours.EnsureInitialized();
            workingHoursPerDay.add(new OpeningHours(ZonedDateTime.of(2020, 4, 7, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 7, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));

            var estimated_service_time_duration_at_node = Duration.ofMinutes(20L);

            java.util.List workingHoursPerDay2 = workingHoursPerDay;
            var node1 = new TimeWindowGeoNode("Koeln", 50.9333, 6.95, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node2 = new TimeWindowGeoNode("Oberhausen", 51.4667, 6.85, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node3 = new TimeWindowGeoNode("Essen", 51.45, 7.01667, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node4 = new TimeWindowGeoNode("Wuppertal", 51.2667, 7.18333, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node5 = new TimeWindowGeoNode("Aachen", 50.77577, 6.08177, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node6 = new TimeWindowGeoNode("Bergisch Gladbach", 50.98514, 7.12722, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node7 = new TimeWindowGeoNode("Bochum", 51.48379, 7.21629, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node8 = new TimeWindowGeoNode("Bottrop", 51.53118, 6.92325, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node9 = new TimeWindowGeoNode("Dortmund", 51.51728, 7.48446, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node10 = new TimeWindowGeoNode("Duisburg", 51.43468, 6.76507, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node11 = new TimeWindowGeoNode("Duesseldorf", 51.22201, 6.78677, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node12 = new TimeWindowGeoNode("Gelsenkirchen", 51.54398, 7.10001, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node13 = new TimeWindowGeoNode("Hagen", 51.3623, 7.46365, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node14 = new TimeWindowGeoNode("Hamm", 51.68386, 7.81882, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node15 = new TimeWindowGeoNode("Herne", 51.53698, 7.22139, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node16 = new TimeWindowGeoNode("Krefeld", 51.3308, 6.5591, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node17 = new TimeWindowGeoNode("Leverkusen", 51.04154, 6.99944, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node18 = new TimeWindowGeoNode("Moers", 51.44238, 6.60778, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);
            var node19 = new TimeWindowGeoNode("Moenchengladbach", 51.19541, 6.41172, workingHoursPerDay2, estimated_service_time_duration_at_node, 1);

            // Appended in numbering order, node1 to node19; like CreateCityNodes, each call
            // returns new node objects.
            array.add(node1);
            array.add(node2);
            array.add(node3);
            array.add(node4);
            array.add(node5);
            array.add(node6);
            array.add(node7);
            array.add(node8);
            array.add(node9);
            array.add(node10);
            array.add(node11);
            array.add(node12);
            array.add(node13);
            array.add(node14);
            array.add(node15);
            array.add(node16);
            array.add(node17);
            array.add(node18);
            array.add(node19);
           
            return array;
        }
         
        /// <summary>
        /// Function adapter that turns each stream element into a single-resource cluster through
        /// CreateResourceCluster.
        /// </summary>
        private sealed class ResourceToClusterMapper : java.util.function.Function
        {
            internal ResourceToClusterMapper()
            {
            }
            public object apply(object obj)
            {
                // The cast means an element that is not an IResource throws InvalidCastException
                // instead of being skipped.
                return ClusterDemo.CreateResourceCluster((IResource)obj);
            }
            /// <summary>
            /// compose and andThen delegate to the shared default-method helpers, so chained
            /// functions behave like standard java.util.function.Function composition.
            /// </summary>
            public java.util.function.Function compose(java.util.function.Function function)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, function);
            }
            public java.util.function.Function andThen(java.util.function.Function function)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, function);
            }
        }      
        /// <summary>
        /// Consumer adapter that binds one replica offset and one target list, so forEach can feed
        /// each node to AddShiftedNode with that pass's settings.
        /// </summary>
        private sealed class ReplicaNodeConsumer : java.util.function.Consumer
        {
            /// <summary>
            /// Replica pass index copied at construction; it is fixed for the lifetime of this
            /// consumer.
            /// </summary>
            private readonly int offset;
            /// <summary>
            /// Destination list shared with the caller; every accepted node is appended to it, so
            /// it grows across all passes.
            /// </summary>
            private readonly java.util.List nodes;
            internal ReplicaNodeConsumer(int num, java.util.List list)
            {
                this.offset = num;
                this.nodes = list;
            }
            /// <summary>
            /// Casts to INode, so a non-node element throws; a node that gets through is mutated
            /// and stored, not copied.
            /// </summary>
            public void accept(object obj)
            {
                ClusterDemo.AddShiftedNode(this.offset, this.nodes, (INode)obj);
            }
            /// <summary>
            /// Delegates to the default-method helper, so a chained consumer runs after this one on
            /// the same element.
            /// </summary>
            public java.util.function.Consumer andThen(java.util.function.Consumer consumer)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, consumer);
            }
        }    
    }
}
