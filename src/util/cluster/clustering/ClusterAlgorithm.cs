/*
 * Abstract base for clustering algorithms that hold one PairRelation: Distance, IsNeighbor and
 * IsNeighborInContext forward to the relation's Combine, Test and TestChain, and GetMeasure
 * returns the relation itself. Subclasses supply BuildClusters, which takes a list and a
 * collection.
 */
using com.draravan.jopt.util.cluster.Clusters;
using com.draravan.jopt.util.cluster.Metrics;

namespace com.draravan.jopt.util.cluster.clustering
{
    public abstract class ClusterAlgorithm : java.lang.Object
    {
        private PairRelation relation;

        public abstract java.util.List BuildClusters(java.util.List l, java.util.Collection c);

        protected internal ClusterAlgorithm(PairRelation e)
        {
            relation = e;
        }

        public virtual PairRelation GetMeasure()
        {
            return relation;
        }

        protected internal virtual object Distance(ICluster e, ICluster f)
        {
            return relation.Combine(e, f);
        }

        public virtual bool IsNeighbor(object obj1, object obj2)
        {
            return relation.Test(obj1, obj2);
        }

        public virtual bool IsNeighborInContext(object obj1, object obj2, object obj3)
        {
            return relation.TestChain(obj1, obj2, obj3);
        }
    }
}
