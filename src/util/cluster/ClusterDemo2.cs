/*
 * Builds a demo clustering input of six capacity resources and ten shifted copies of a fixed set
 * of time-window nodes, clusters it with the exporter's default settings and writes the result as
 * KML. The constructor does all the work, so creating an instance, as Main does, runs the whole
 * demo. Each pass calls CreateNodes for new node objects, and a NodeAdder renames, shifts and
 * collects every node into one shared list. Resources are placed ahead of the nodes in the list
 * given to the clusterer, and the result is exported before it is printed.
 */
namespace com.draravan.jopt.util.cluster
{
	using CapacityResource = com.draravan.jopt.member.unit.resource.CapacityResource;
	using TimeWindowGeoNode = com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using WorkingHours = com.draravan.jopt.member.unit.hours.WorkingHours;
	using OpeningHours = com.draravan.jopt.member.unit.hours.OpeningHours;
	using ClusteringResult = com.draravan.jopt.util.cluster.clustering.ClusteringResult;
	using KmlClusterExporter = com.draravan.jopt.util.cluster.Export.KmlClusterExporter;
	using ArrayList = java.util.ArrayList;
	using Duration = java.time.Duration;
	using ZoneId = java.time.ZoneId;
	using ZonedDateTime = java.time.ZonedDateTime;
	using List = java.util.List;
	using Quantities = tec.units.ri.quantity.Quantities;
	using MetricPrefix = tec.units.ri.unit.MetricPrefix;
	using Units = tec.units.ri.unit.Units;

	public class ClusterDemo2
	{
		private const double DEFAULT_COST = 10000.0;
		private const double DEFAULT_FIXED_COST = 50000.0;
		private const double DEFAULT_SCALE = 1000000.0;

		public ClusterDemo2()
		{
			// Number of copies of the node set; the pass index 0..m-1 becomes the k that sets each
			// copy's id suffix and coordinate shift.
			int m = 10;

			var newNodes = new ArrayList();

			// CreateNodes is called again on every pass, so each pass renames and moves new
			// objects; reusing one set would stack the shifts and suffixes on the same nodes.
			for (int j = 0; j < m; j++)
			{
				// Each NodeAdder receives its own pass index through its constructor.
				int i = j;
				CreateNodes().stream().forEach(new NodeAdder(i, newNodes));
			}

			// With the 64 nodes that CreateNodes returns and m = 10, this prints 640.
			java.lang.System.@out.println("Num nodes: " + newNodes.size());

			var employees = CreateResources();

			// The combined list holds the resources first, then all nodes.
			var list = new ArrayList();
			list.addAll(employees);
			list.addAll(newNodes);

			// The empty list means clustering starts with no pre-clusters; distances, cluster
			// count and step come from the exporter's constants.
			ClusteringResult pCl = KmlClusterExporter.Cluster(list, new ArrayList());

			// Writes ./KmlClusterExporter.kml in the working directory; if no entity can be built
			// from the result, no file is written.
			KmlClusterExporter.ExportKml(pCl);
			java.lang.System.@out.println(pCl);
		}

		/// <summary>
		/// Returns six capacity resources that share one working-hours list, one duration and one
		/// capacity quantity, so changing any of these objects changes every resource.
		/// </summary>
		public virtual List CreateResources()
		{
			var resources = new ArrayList();

			// Four working-hours windows from 08:00 to 17:00 Europe/Berlin time on consecutive
			// days; the nodes' opening hours fall on two of these same days.
			var pass = new ArrayList();
			pass.add(new WorkingHours(ZonedDateTime.of(2020, 4, 5, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 5, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
			pass.add(new WorkingHours(ZonedDateTime.of(2020, 4, 6, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 6, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
			pass.add(new WorkingHours(ZonedDateTime.of(2020, 4, 7, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 7, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
			pass.add(new WorkingHours(ZonedDateTime.of(2020, 4, 8, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 8, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));

			var duration = Duration.ofHours(13);

			// Capacity is a quantity of 1200 with kilometre units.
			var capacity = Quantities.getQuantity(java.lang.Double.valueOf(1200.0), MetricPrefix.KILO(Units.METRE));

			// The first three resources sit at the same coordinates as the Koeln node and differ
			// only by name.
			CapacityResource r1 = new CapacityResource("JackKoeln1", 50.9333, 6.95, duration, capacity, pass);
			r1.setCost(0, 1, 1);
			CapacityResource r2 = new CapacityResource("JackKoeln2", 50.9333, 6.95, duration, capacity, pass);
			r2.setCost(0, 1, 1);
			CapacityResource r3 = new CapacityResource("JackKoeln3", 50.9333, 6.95, duration, capacity, pass);
			r3.setCost(0, 1, 1);
			CapacityResource r4 = new CapacityResource("JackJena", 50.93297, 11.58297, duration, capacity, pass);
			r4.setCost(0, 1, 1);
			CapacityResource r5 = new CapacityResource("JackHamburg", 53.54897, 9.99337, duration, capacity, pass);
			r5.setCost(0, 1, 1);
			CapacityResource r6 = new CapacityResource("JackKoblenz", 50.3534, 7.60196, duration, capacity, pass);
			r6.setCost(0, 1, 1);

			resources.add(r1);
			resources.add(r2);
			resources.add(r3);
			resources.add(r4);
			resources.add(r5);
			resources.add(r6);

			return resources;
		}

		/// <summary>
		/// Turns a node into copy k: appends "_k" to its id and moves it k * 0.05 degrees in both
		/// latitude and longitude. For k = 3 the Koeln node at 50.9333, 6.95 moves to about
		/// 51.0833, 7.10; for k = 0 the position stays the same but the id still gets "_0".
		/// </summary>
		private static void testClusteringWithK(int k, List newNodes, INode node)
		{
			node.forceSetId(node.getId() + "_" + k);
			// The node goes into the list before its coordinates change; the list holds the same
			// object, so the shift still shows there.
			newNodes.add(node);
			node.setLatitude(node.getLatitude() + (k * 0.05));
			node.setLongitude(node.getLongitude() + (k * 0.05));
		}

		/// <summary>
		/// Returns 64 new time-window nodes at fixed coordinates; every node shares one
		/// opening-hours list and one 20-minute duration object and passes 1 as its last
		/// constructor argument.
		/// </summary>
		public virtual List CreateNodes()
		{
			var nodes = new ArrayList();

			// Two opening windows from 08:00 to 17:00 Europe/Berlin time on consecutive days.
			var openings = new ArrayList();
			openings.add(new OpeningHours(ZonedDateTime.of(2020, 4, 6, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 6, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
			openings.add(new OpeningHours(ZonedDateTime.of(2020, 4, 7, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, 4, 7, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));

			Duration abDuration = Duration.ofMinutes(20);

			nodes.add(new TimeWindowGeoNode("Koeln", 50.9333, 6.95, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Oberhausen", 51.4667, 6.85, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Essen", 51.45, 7.01667, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Nuernberg", 49.4478, 11.0683, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Heilbronn", 49.1403, 9.22, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Stuttgart", 48.7667, 9.18333, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Wuppertal", 51.2667, 7.18333, openings, abDuration, 1));

			nodes.add(new TimeWindowGeoNode("Aachen", 50.77577, 6.08177, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Augsburg", 48.36214, 10.89411, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Bautzen", 51.17948, 14.4223, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Bergisch Gladbach", 50.98514, 7.12722, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Berlin", 52.5337, 13.37788, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Bielefeld", 52.02113, 8.5294, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Bochum", 51.48379, 7.21629, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Bottrop", 51.53118, 6.92325, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Brandenburg", 52.41031, 12.5522, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Braunschweig", 52.26071, 10.5152, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Bremen", 53.08112, 8.80786, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Bremerhaven", 53.54426, 8.57798, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Castrop-Rauxel", 51.54618, 7.30039, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Chemnitz", 50.84198, 12.93738, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Cottbus", 51.7702, 14.34905, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Darmstadt", 49.87387, 8.6497, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Dessau", 51.82427, 12.23536, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Dortmund", 51.51728, 7.48446, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Dresden", 51.05347, 13.74316, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Duisburg", 51.43468, 6.76507, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Duesseldorf", 51.22201, 6.78677, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Eberswalde", 52.84717, 13.74223, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Erfurt", 50.97616, 11.03275, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Erlangen", 49.58981, 11.01048, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Frankfurt (Main)", 50.10774, 8.67461, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Frankfurt (Oder)", 52.34464, 14.53733, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Freiburg", 47.99777, 7.85303, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Gelsenkirchen", 51.54398, 7.10001, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Gera", 50.87957, 12.0762, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Goerlitz", 51.15557, 14.96007, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Gotha", 50.9495, 10.7086, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Goettingen", 51.53589, 9.9316, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Greifswald", 54.08114, 13.39714, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Hagen", 51.3623, 7.46365, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Halle", 51.49381, 11.97331, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Hamburg", 53.54897, 9.99337, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Hamm", 51.68386, 7.81882, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Hannover", 52.37419, 9.74212, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Heidelberg", 49.40991, 8.6875, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Herne", 51.53698, 7.22139, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Hildesheim", 52.15702, 9.9519, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Ingolstadt", 48.7642, 11.42493, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Jena", 50.93297, 11.58297, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Kaiserslautern", 49.4426, 7.77014, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Kassel", 51.31861, 9.49618, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Kiel", 54.31799, 10.12714, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Koblenz", 50.3534, 7.60196, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Krefeld", 51.3308, 6.5591, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Leipzig", 51.33813, 12.37524, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Leverkusen", 51.04154, 6.99944, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Luebeck", 53.86924, 10.68987, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Ludwigshafen", 49.47912, 8.42893, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Lutterstadt Wittenberg", 51.86767, 12.6226, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Magdeburg", 52.13144, 11.63274, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Mainz", 49.99615, 8.26936, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Moers", 51.44238, 6.60778, openings, abDuration, 1));
			nodes.add(new TimeWindowGeoNode("Moenchengladbach", 51.19541, 6.41172, openings, abDuration, 1));

			return nodes;
		}

		/// <summary>
		/// The arguments are ignored; the constructor runs the demo.
		/// </summary>
		public static void Main(string[] pStringArray)
		{
			var test = new ClusterDemo2();
		}

		/// <summary>
		/// Stream consumer that applies testClusteringWithK to each node with a fixed pass index
		/// and target list.
		/// </summary>
		private sealed class NodeAdder : java.util.function.Consumer
		{
			private readonly int k;
			private readonly List newNodes;

			internal NodeAdder(int k, List newNodes)
			{
				this.k = k;
				this.newNodes = newNodes;
			}

			/// <summary>
			/// Casts the element to INode, so a stream element that is not an INode throws
			/// InvalidCastException.
			/// </summary>
			public void accept(object node)
			{
				testClusteringWithK(k, newNodes, (INode)node);
			}

			/// <summary>
			/// Chains another consumer through the default method helper, running this adder first.
			/// </summary>
			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

	}

}
