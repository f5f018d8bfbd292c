/*
 * Clusters a list of optimization elements by widening a radius over a fixed schedule, and can
 * write any clustering result to a KML file. ClusterElements wraps each element as a
 * GatheredElement, builds the radius schedule and hands both to an IterativeClusterer, which
 * starts with every element as noise. ExportClusterToKml is a separate step that turns a
 * ClusteringResult into an entity and exports it. The class keeps no instance state and its
 * constructor is private.
 */
using com.draravan.jopt.io.exporting.kml;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.util.cluster.Clusters;
using com.draravan.jopt.util.cluster.Metrics;
using com.draravan.jopt.util.cluster.c;
using com.draravan.jopt.util.cluster.clustering;

namespace com.draravan.jopt.util.cluster.Export
{
    public class ClusterSweep : java.lang.Object
    {
        private const int MinimumPoints = 1;

        private static readonly java.lang.Long BaseElementDistance = java.lang.Long.valueOf(10L);

        private static readonly java.lang.Long timeBaseElement = java.lang.Long.valueOf(2L);

        private static readonly java.lang.Long timeIntervalList = java.lang.Long.valueOf(1000L);

        /// <summary>
        /// Builds radii of the form 2 + i·10 for i from 0 to num−1. With the constants 1000, 2 and
        /// 10, the integer division 2/10 gives 0, so num is 1000 and the list runs 2, 12, 22, …
        /// 9992.
        /// </summary>
        private static java.util.List BuildRadii()
        {
            var list = new java.util.ArrayList();
            long value = timeIntervalList.longValue();
            long value2 = timeBaseElement.longValue();
            long value3 = BaseElementDistance.longValue();
            long val = value2 / value3;
            int num = (int)(value - val);
            for (int i = 0; i < num; i++)
            {
                list.add(java.lang.Long.valueOf(timeBaseElement.longValue() + (long)i * BaseElementDistance.longValue()));
            }

            return list;
        }

        private static GatheredElement Wrap(IOptimizationElement e_)
        {
            return new GatheredElement(e_);
        }

        private ClusterSweep()
        {
        }

        public static ClusteringResult ClusterElements(java.util.List list_)
        {
            java.util.List list2 = BuildRadii();
            java.util.List list3 =
                (java.util.List) list_.stream().map(new ElementWrapMapper()).collect(java.util.stream.Collectors.toList());
            // The relation pairs the duty-cost metric with ClusterMetrics.longLessOrEqual; the
            // radii it will be given are the Long values built above.
            PairRelation evaluator = new PairRelation(ClusterMetrics.dutyCost, ClusterMetrics.longLessOrEqual);
            var clusterer = new IterativeClusterer(MinimumPoints, evaluator, ClusterMetrics.longPairOrder, list2);
            // The empty list means no clusters exist yet, so the first step starts with every
            // wrapped element in the noise cluster.
            ClusteringResult cluster = clusterer.Cluster(list3, new java.util.ArrayList());
            return cluster;
        }

        public static void ExportClusterToKml(ClusteringResult e_)
        {
            // Export happens only when the factory returns an entity; otherwise nothing is written
            // and the method simply returns.
            java.util.Optional optional = ClusterEntityFactory.BuildEntity(e_, java.util.Optional.empty());
            if (optional.isPresent())
            {
                var kml = new EntityKMLExporter();
                string name = ikvm.@internal.ClassLiteral<ClusterSweep>.Value.getSimpleName();
                kml.setTitle(name);
                try
                {
                    // The file is ClusterSweep.kml in the working directory, titled with the same
                    // simple class name, and FileOutputStream replaces any existing file. A path
                    // that cannot be opened only prints the stack trace, and the method returns
                    // normally.
                    kml.export((IEntity) optional.get(), new java.io.FileOutputStream(new java.io.File("./" + name + ".kml")));
                }
                catch (java.io.FileNotFoundException ex)
                {
                    ex.printStackTrace();
                }
            }
        }

        /// <summary>
        /// Adapts Wrap to java.util.function.Function for the stream map in ClusterElements;
        /// compose and andThen forward to the interface's default implementations.
        /// </summary>
        private sealed class ElementWrapMapper : java.util.function.Function
        {
            internal ElementWrapMapper()
            {
            }

            public object apply(object e_)
            {
                return ClusterSweep.Wrap((IOptimizationElement)e_);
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
    }
}
