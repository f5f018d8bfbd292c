/*
 * Static helpers that cluster optimization elements over a rising list of distance thresholds and
 * export a clustering result as a KML file. Cluster wraps each input in a GatheredElement, builds
 * the list of thresholds and hands both, with a pair relation and ordering, to an
 * IterativeClusterer. ExportKml turns the result into an entity and writes it to the working
 * directory. The short overloads supply the constants and the class name as file name.
 */
namespace com.draravan.jopt.util.cluster.Export
{
	using EntityKMLExporter = com.draravan.jopt.io.exporting.kml.EntityKMLExporter;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
	using IterativeClusterer = com.draravan.jopt.util.cluster.clustering.IterativeClusterer;
	using ClusteringResult = com.draravan.jopt.util.cluster.clustering.ClusteringResult;
	using GatheredElement = com.draravan.jopt.util.cluster.Clusters.GatheredElement;
	using ClusterEntityFactory = com.draravan.jopt.util.cluster.c.ClusterEntityFactory;
	using ClusterMetrics = com.draravan.jopt.util.cluster.Metrics.ClusterMetrics;
	using PenaltyFunctions = com.draravan.jopt.util.cluster.Metrics.PenaltyFunctions;
	using PairRelation = com.draravan.jopt.util.cluster.Metrics.PairRelation;
	using ArrayList = java.util.ArrayList;
	using List = java.util.List;
	using Optional = java.util.Optional;
	using Collectors = java.util.stream.Collectors;
	using Quantities = tec.units.ri.quantity.Quantities;
	using Units = tec.units.ri.unit.Units;

	public class KmlClusterExporter
	{
		private KmlClusterExporter()
		{
		}

		/// <summary>
		/// With the defaults, steps yields 99 thresholds from 10 km to 990 km in 10 km steps.
		/// </summary>
		private const int K = 2;
		private const double StartDistance = 10000d;
		private const double Step = 10000d;
		private const double MaxDistance = 1000000d;

		public static void ExportKml(ClusteringResult pCl, string fileName)
		{
			// An empty Optional as second argument; if no entity comes back, the method writes
			// nothing and returns quietly.
			Optional entity = ClusterEntityFactory.BuildEntity(pCl, Optional.empty());
			if (entity.isPresent())
			{
				var exporter = new EntityKMLExporter();
				exporter.setTitle("" + typeof(KmlClusterExporter).Name);
				try
				{
					// The file is ./<fileName>.kml relative to the working directory, and an
					// existing file of that name is overwritten.
					exporter.export((IEntity)entity.get(), new java.io.FileOutputStream(new java.io.File("./" + fileName + ".kml")));
				}
				catch (java.io.FileNotFoundException e)
				{
					// A missing or unwritable path only prints a stack trace, so callers are never
					// told that the export failed.
					e.printStackTrace();
				}
			}
		}

		public static ClusteringResult Cluster(List pNodes, List pPreClusters, int pK, double pStartDistance, double pMaxDistance, double pStep)
		{
			List distances = steps(pStartDistance, pMaxDistance, pStep);

			// Every element must be an IOptimizationElement, or the wrapper's cast throws.
			List clusterables = (List)pNodes.stream().map(new ElementWrapper()).collect(Collectors.toList());

			var relation = new PairRelation(PenaltyFunctions.dutyPenalty, ClusterMetrics.distanceLessOrEqual);
			var clusterer = new IterativeClusterer(pK, relation, ClusterMetrics.distancePairOrder, distances);
			ClusteringResult cl = clusterer.Cluster(clusterables, pPreClusters);

			return cl;
		}

		/// <summary>
		/// Produces n = (int)((pMax - pStart) / pStep) thresholds in metres, starting at pStart;
		/// the cast truncates and the loop stops before i = n, so pMax itself is never included.
		/// With 10000, 1000000 and 10000: n = 99, from 10000 to 990000. If pMax &lt;= pStart, n
		/// &lt;= 0 and the list is empty.
		/// </summary>
		private static List steps(double pStart, double pMax, double pStep)
		{
			ArrayList ret = new ArrayList();
			int n = (int)((pMax - pStart) / pStep);

			for (int i = 0; i < n; i++)
			{
				ret.add(Quantities.getQuantity(java.lang.Double.valueOf(pStart + i * pStep), Units.METRE));
			}

			return ret;
		}

		private static GatheredElement convert(IOptimizationElement pNode)
		{
			return new GatheredElement(pNode);
		}

		public static ClusteringResult Cluster(List pNodes, List pPreClusters)
		{
			return Cluster(pNodes, pPreClusters, K, StartDistance, MaxDistance, Step);
		}

		public static void ExportKml(ClusteringResult pCl)
		{
			ExportKml(pCl, typeof(KmlClusterExporter).Name);
		}

		private sealed class ElementWrapper : java.util.function.Function
		{
			internal ElementWrapper()
			{
			}

			public object apply(object element)
			{
				return convert((IOptimizationElement)element);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
