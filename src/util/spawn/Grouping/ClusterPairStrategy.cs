/*
 * Turns the clusters built by ResourceClusterer into the same list of (resources, nodes) pairs
 * that the other strategies return. CreatePairedGroups checks the property provider, builds a
 * clusterer from it, asks the clusterer for clusters of the given node and resource sets, and maps
 * each cluster to a pair through ClusterToPairMapper and ToPair. All grouping decisions come from
 * the clusterer; this class only reshapes its result.
 */
using System.Collections.Generic;

namespace com.draravan.jopt.util.spawn.Grouping
{
    using System.Collections.Generic;
    using IKVM.Attributes;
    using com.draravan.jopt.framework.inputplausibility.properties;
    using com.draravan.jopt.util.spawn;

    using com.draravan.jopt.framework.analyze.clustering.cluster;
    using com.draravan.jopt.framework.analyze.clustering.Entities;
  
    using ikvm.@internal;

    using org.apache.commons.lang3.tuple;

    [global::IKVM.Attributes.Signature("<S:Lcom/draravan/jopt/util/spawn/b;>Lcom/draravan/jopt/util/spawn/a/d;")]
    public class ClusterPairStrategy : EntitySpawner
    {
        /// <summary>
        /// Puts the cluster's resources on the left and its nodes on the right, the same pair
        /// layout the other strategies use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static global::org.apache.commons.lang3.tuple.Pair ToPair(IElementsCluster cluster)
        {
            

            return global::org.apache.commons.lang3.tuple.Pair.of((object)cluster.getResources(), (object)cluster.getNodes());
        }

        /// <summary>
        /// Only passes the factory to EntitySpawner; the class keeps no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(TS;)V")]
        public ClusterPairStrategy(com.draravan.jopt.util.spawn.ISpawnFactory factory) : 
            base(factory)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Set;Ljava/util/Set;)Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;>;")]
        internal override global::java.util.List CreatePairedGroups(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.Set nodeSet, global::java.util.Set resourceSet)
        {
            // The clusterer is built from the property provider, so a null provider fails here
            // with IllegalStateException before any clustering starts.
            if (propertyProvider == null)
            {
                string message = "PropertyProvider cannot be null";
                throw new global::java.lang.IllegalStateException(message);
            }

            global::com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer clusterer =
                new global::com.draravan.jopt.framework.analyze.clustering.Entities.ResourceClusterer(propertyProvider);


            // The cost assessor and both sets are passed on unchanged, and the clusterer is called
            // through the IClusterSource interface.
            global::java.util.List clusters = ((global::com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource) clusterer).BuildFromSets(costAssessor, nodeSet, resourceSet);

            // The stream comes from a list, so the output holds one pair per cluster in the
            // clusters' order; no clusters gives an empty list.
            return (global::java.util.List)((global::java.util.Collection) clusters).stream()
                .map((global::java.util.function.Function)new ClusterToPairMapper())
                .collect(global::java.util.stream.Collectors.toList());
        }

        /// <summary>
        /// Function adapter for stream.map. apply casts each element to IElementsCluster, so the
        /// clusterer's list must hold only those.
        /// </summary>
        private sealed class ClusterToPairMapper : global::java.util.function.Function
        {
            internal ClusterToPairMapper()
            {
            }

            public object apply(object cluster)
            {
                return com.draravan.jopt.util.spawn.Grouping.ClusterPairStrategy.ToPair((IElementsCluster) cluster);
            }

            /// <summary>
            /// compose and andThen use the interface defaults so the mapper chains like a plain
            /// Java function.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function) this, before);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function) this, after);
            }
        }
    }
}
