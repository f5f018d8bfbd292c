/*
 * Repeats DBSCAN over a list of radii, each step re-clustering every element from the previous
 * step's clusters and noise with the configured relation, minimum points and comparator. Cluster
 * seeds a noise cluster with the given elements, runs the first step at the first radius, then
 * refines once per further radius until the list is used up or a step leaves no noise. The
 * constructor validates and stores all settings, and Cluster does not change them, so one instance
 * can run Cluster more than once.
 */
using com.draravan.jopt.util.cluster.Clusters;
using com.draravan.jopt.util.cluster.Metrics;
using org.apache.commons.math3.exception;
using org.apache.commons.math3.util;

namespace com.draravan.jopt.util.cluster.clustering
{
    public class IterativeClusterer : java.lang.Object
    {
        private int minimumPoints;

        private PairRelation relation;

        /// <summary>
        /// Radii in the order they are tried, each passed unchanged to GenericDBSCAN as its radius
        /// argument; the constructor rejects an empty list.
        /// </summary>
        private java.util.List repeats;

        /// <summary>
        /// Not null-checked by the constructor; it is passed unchanged to each GenericDBSCAN.
        /// </summary>
        private java.util.Comparator comparator;

        private static void AddToNoise(Cluster noise, ICluster element)
        {
            noise.AddElement(element, true);
        }

        private ClusteringResult Refine(ClusteringResult previous, object radius)
        {
            return RunStep(previous.Clusters(), previous.Noise(), radius);
        }

        /// <summary>
        /// Every element, clustered or not, is pooled as a candidate, noise first, and the previous
        /// clusters are also passed as the first BuildClusters argument; the new noise is read from
        /// the same instance afterwards.
        /// </summary>
        private ClusteringResult RunStep(java.util.List clusters, Cluster noise, object radius)
        {
            var noiseElements = new java.util.ArrayList(noise.Elements());
            java.util.List clusterElements =
                (java.util.List) clusters.stream()
                    .map(new ResultListMapper())
                    .flatMap(new ListStreamMapper()).collect(
                        java.util.stream.Collectors.toList());
            var candidates = new java.util.ArrayList();
            candidates.addAll(noiseElements);
            candidates.addAll(clusterElements);
            var dbscan = new GenericDBSCAN(radius, minimumPoints, relation, comparator);
            java.util.List newClusters = dbscan.BuildClusters(clusters, candidates);
            Cluster newNoise = dbscan.GetNoise();
            return new ClusteringResult(newClusters, newNoise);
        }

        /// <summary>
        /// Checks run in order: a negative minimum throws NotPositiveException while zero passes,
        /// an empty radius list throws InsufficientDataException, then MathUtils.checkNotNull
        /// rejects a null relation or list. The fields are set only once all checks pass.
        /// </summary>
        public IterativeClusterer(int i, PairRelation e, java.util.Comparator c, java.util.List l)
        {
            minimumPoints = 1;
            if (i < 0)
            {
                throw new NotPositiveException(java.lang.Integer.valueOf(i));
            }

            if (l.isEmpty())
            {
                throw new InsufficientDataException();
            }

            MathUtils.checkNotNull(e);
            MathUtils.checkNotNull(l);
            minimumPoints = i;
            relation = e;
            repeats = l;
            comparator = c;
        }

        /// <summary>
        /// Elements of l1 start in the noise cluster and l2 supplies the starting clusters; with
        /// the ClusterSweep radii the first step uses 2, then 12, 22 and so on.
        /// </summary>
        public virtual ClusteringResult Cluster(java.util.List l1, java.util.List l2)
        {
            var noise = new Cluster();
            l1.stream().forEach(new ElementCollector(noise));
            var clusters = RunStep(l2, noise, repeats.get(0));
            int t_ = 1;
            // The noise test follows each refinement, so even when the first step leaves no noise,
            // a second step at repeats[1] still runs if the list holds two or more radii.
            while (true)
            {
                if (t_ >= repeats.size())
                {
                    break;
                }

                object obj = repeats.get(t_);
                // Prints each radius to standard output before its refinement step.
                java.lang.System.@out.println(new java.lang.StringBuilder().append("curR: ").append(obj).toString());
                clusters = Refine(clusters, obj);
                if (clusters.Noise().Elements().isEmpty())
                {
                    java.lang.System.@out.println("NoiseCluster is empty");
                    break;
                }

                t_++;
            }

            return clusters;
        }

        /// <summary>
        /// Adds each element it receives to the noise cluster given at construction; Cluster uses
        /// it to seed the starting noise.
        /// </summary>
        private sealed class ElementCollector : java.util.function.Consumer
        {
            private readonly Cluster noise;

            internal ElementCollector(Cluster e)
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
        /// With ListStreamMapper, flattens the cluster list into one stream of elements: this maps
        /// a cluster to its element list, and ListStreamMapper turns that list into a stream.
        /// </summary>
        private sealed class ResultListMapper : java.util.function.Function
        {
            internal ResultListMapper()
            {
            }

            public object apply(object e)
            {
                return ((Cluster)e).Elements();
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

        private sealed class ListStreamMapper : java.util.function.Function
        {
            internal ListStreamMapper()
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
    }
}
