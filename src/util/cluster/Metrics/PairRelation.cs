/*
 * Bundles a function that combines two clusters with a relation that tests values, so one object
 * can score a pair and test the result.
 */
using System;

namespace com.draravan.jopt.util.cluster.Metrics
{
    public class PairRelation : java.lang.Object
    {
        private java.util.function.BiFunction combiner;
        private java.util.function.BiPredicate relation;

        public PairRelation(java.util.function.BiFunction bf, java.util.function.BiPredicate bp)
        {
            combiner = bf;
            this.relation = bp;
        }

        public virtual object Combine(com.draravan.jopt.util.cluster.Clusters.ICluster d, com.draravan.jopt.util.cluster.Clusters.ICluster e)
        {
            return combiner.apply(d, e);
        }

        public virtual bool Test(object obj1, object obj2)
        {
            return relation.test(obj1, obj2);
        }

        public virtual bool TestChain(object obj1, object obj2, object obj3)
        {
            // True only when the relation holds for (obj1, obj2) and for (obj3, obj2); with
            // LongLessOrEqual, (3, 5, 4) gives true and (3, 5, 6) gives false.
            return !(relation.test(obj1, obj2) && relation.test(obj3, obj2)) ? false : true;
        }
    }
}
