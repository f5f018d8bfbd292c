/*
 * Demonstrates distance-based clustering of optimization elements: every element starts as noise,
 * one DBSCAN step runs at 50000 m, and further steps at radii growing by 10000 m each re-cluster
 * all elements until no noise is left or the loop bound is reached. Each step takes the previous
 * result's clusters and noise, pools their elements and gives them to a fresh GenericDBSCAN with a
 * minimum of one point. The final result is exported to a KML file named after the class and
 * printed to standard output. The nested classes adapt the private static helpers to the Function
 * and Consumer interfaces used by the streams.
 */
using com.draravan.jopt.io.exporting.kml;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.util.cluster.Clusters;
using com.draravan.jopt.util.cluster.Metrics;
using com.draravan.jopt.util.cluster.c;
using com.draravan.jopt.util.cluster.clustering;
using javax.measure;
using tec.units.ri.quantity;
using tec.units.ri.unit;

namespace com.draravan.jopt.util.cluster.Export
{
    public class KmlClusterDemo : java.lang.Object
    {
        /// <summary>
        /// Passed to every GenericDBSCAN as its minimum points count.
        /// </summary>
        private const int MINIMUM_POINTS = 1;

        /// <summary>
        /// Amount in metres added to the radius on each loop iteration.
        /// </summary>
        private const double RADIUS_UNIT_DEFAULTE = 10000.0;

        /// <summary>
        /// Radius in metres of the first DBSCAN step.
        /// </summary>
        private const double MININUM_DISTANCE = 50000.0;

        private const double MAXIMUM_DISTANCE = 1000000.0;

        private sealed class ElementWrapMapper2 : java.util.function.Function
        {
            internal ElementWrapMapper2()
            {
            }

            public object apply(object e)
            {
                return KmlClusterDemo.Wrap((IOptimizationElement)e);
            }

            public java.util.function.Function compose(java.util.function.Function e)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, e);
            }

            public java.util.function.Function andThen(java.util.function.Function e)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Turns one cluster's element list into a stream, so flatMap after GroupResultListMapper
        /// yields a single stream of all clustered elements.
        /// </summary>
        private sealed class GroupStreamMapper : java.util.function.Function
        {
            internal GroupStreamMapper()
            {
            }

            public object apply(object e)
            {
                return ((java.util.List)e).stream();
            }

            public java.util.function.Function compose(java.util.function.Function e)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, e);
            }

            public java.util.function.Function andThen(java.util.function.Function e)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Adds each element it receives to the noise cluster given at construction, with true as
        /// the second AddElement argument; RunDemo uses it to seed the starting noise.
        /// </summary>
        private sealed class GroupResultCollector : java.util.function.Consumer
        {
            private readonly Cluster noise;

            internal GroupResultCollector(Cluster e)
            {
                noise = e;
            }

            public void accept(object e)
            {
                AddToNoise(noise, (ICluster)e);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer e)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, e);
            }
        }

        /// <summary>
        /// Maps a Cluster to its element list, the first half of the flattening in RunStep.
        /// </summary>
        private sealed class GroupResultListMapper : java.util.function.Function
        {
            internal GroupResultListMapper()
            {
            }

            public object apply(object e)
            {
                return KmlClusterDemo.ElementsOf((Cluster)e);
            }

            public java.util.function.Function compose(java.util.function.Function e)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, e);
            }

            public java.util.function.Function andThen(java.util.function.Function e)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, e);
            }
        }

        private static GatheredElement Wrap(IOptimizationElement e_)
        {
            return new GatheredElement(e_);
        }

        private static java.util.List ElementsOf(Cluster e_)
        {
            return e_.Elements();
        }

        private static void AddToNoise(Cluster e_, ICluster f_)
        {
            e_.AddElement(f_, true);
        }

        private KmlClusterDemo()
        {
        }

        public static void RunDemo(java.util.List e_)
        {
            java.util.List obj = (java.util.List)e_.stream().map(new ElementWrapMapper2()).collect(java.util.stream.Collectors.toList());
            var noise = new Cluster();
            // Every wrapped element is placed in noise before the first step, since no clusters
            // exist yet.
            obj.stream().forEach(new GroupResultCollector(noise));
            ClusteringResult li = RunStep(new java.util.ArrayList(), noise, Quantities.getQuantity(java.lang.Double.valueOf(MININUM_DISTANCE), Units.METRE));
            for (int i = 1; i < 999995; i++)
            {
                // The radius for step i is 50000 + i·10000 metres, so i = 1 gives 60000 m and i =
                // 2 gives 70000 m.
                Quantity quantity = Quantities.getQuantity(java.lang.Double.valueOf(MININUM_DISTANCE + (double)i * RADIUS_UNIT_DEFAULTE), Units.METRE);
                li = Refine(li, quantity);
                // The noise test comes only after a refinement, so even if the first step at 50000
                // m leaves no noise, the 60000 m step still runs before the loop ends.
                if (li.Noise().Elements().isEmpty())
                {
                    break;
                }
            }

            // The file is KmlClusterDemo.kml in the working directory; if the factory returns no
            // entity nothing is written, and a file that cannot be opened only prints its stack
            // trace, so the result is printed either way.
            java.util.Optional optional = ClusterEntityFactory.BuildEntity(li, java.util.Optional.empty());
            if (optional.isPresent())
            {
                var entityKMLExporter = new EntityKMLExporter();
                string name = ikvm.@internal.ClassLiteral<KmlClusterDemo>.Value.getSimpleName();
                entityKMLExporter.setTitle(name);
                try
                {
                    entityKMLExporter.export((IEntity) optional.get(),
                        new java.io.FileOutputStream(new java.io.File("./" + name + ".kml")));
                }
                catch (java.io.FileNotFoundException ex)
                {
                    ex.printStackTrace();
                }
            }

            // Prints the final result through its toString.
            java.lang.System.@out.println(li);
        }

        /// <summary>
        /// Feeds the previous result's clusters and noise into the next step at the new radius.
        /// </summary>
        private static ClusteringResult Refine(ClusteringResult e_, Quantity f_)
        {
            return RunStep(e_.Clusters(), e_.Noise(), f_);
        }

        private static ClusteringResult RunStep(java.util.List e_, Cluster f_, Quantity g_)
        {
            // Noise elements go first in the pool, then the elements of every existing cluster, so
            // each step re-clusters all elements rather than only the leftover noise.
            var arrayList = new java.util.ArrayList(f_.Elements());
            java.util.List obj = (java.util.List)e_.stream().map(new GroupResultListMapper()).flatMap(new GroupStreamMapper()).collect(java.util.stream.Collectors.toList());
            var arrayList2 = new java.util.ArrayList();
            arrayList2.addAll(arrayList);
            arrayList2.addAll(obj);
            PairRelation evaluator = new PairRelation(ClusterMetrics.elementDistance, ClusterMetrics.distanceLessOrEqual);
            GenericDBSCAN genericDBSCAN = new GenericDBSCAN(g_, MINIMUM_POINTS, evaluator, null);
            // The existing clusters are also passed as the first argument, and the noise of this
            // step is read from the same GenericDBSCAN instance afterwards, so the two calls must
            // stay in this order on one instance.
            java.util.List a = genericDBSCAN.BuildClusters(e_, arrayList2);
            Cluster b = genericDBSCAN.GetNoise();
            ClusteringResult cluster = new ClusteringResult(a, b);
            return cluster;
        }
    }
}
