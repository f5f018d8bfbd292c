/*
 * Defines the read-only shape of a clustering result: an optional entity plus a list of elements
 * left outside it.
 */
namespace com.draravan.jopt.revision.algorithm.greedy.util
{
    public abstract class AbstractClusterResult : global::System.Object
    {
        public abstract global::java.util.Optional clusterEntity();
        
        public abstract global::java.util.List orphans();
        
        public AbstractClusterResult() : base()
        {}
    }
}
