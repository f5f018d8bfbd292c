/*
 * Puts every resource and every node into one group, returning a list that holds a single
 * (resources, nodes) pair.
 */
using java;
using javax;


using System.Collections.Generic;


using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.util.spawn;

namespace com.draravan.jopt.util.spawn.Grouping
{
    using System.Collections.Generic;
    using IKVM.Attributes;

    [global::IKVM.Attributes.Signature("<S:Lcom/draravan/jopt/util/spawn/b;>Lcom/draravan/jopt/util/spawn/a/d;")]
    public class SingleGroupStrategy : global::com.draravan.jopt.util.spawn.Grouping.EntitySpawner
    {
        /// <summary>
        /// Only passes the factory on to EntitySpawner.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(TS;)V")]
        public SingleGroupStrategy(global::com.draravan.jopt.util.spawn.ISpawnFactory factory) : 
            base(factory)
        {
        }

        /// <summary>
        /// Copies both sets into new ArrayLists, so the pair's lists follow the sets' iteration
        /// order and can change without touching the input sets. Empty sets still give one pair of
        /// empty lists, unlike ChunkingStrategy, which returns no pairs when there are no
        /// resources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Set;Ljava/util/Set;)Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;>;")]
        internal override global::java.util.List CreatePairedGroups(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.Set nodeSet, global::java.util.Set resourceSet)
        {
            
            // The outer list from singletonList has a fixed size of one; only the inner lists
            // accept changes.
            global::java.util.List groups =
                 global::java.util.Collections.singletonList
                ((object) org.apache.commons.lang3.tuple.Pair.of
                     ((object) new global::java.util.ArrayList((global::java.util.Collection) resourceSet), (object) new
                          global::java.util.ArrayList((global::java.util.Collection) nodeSet)));

            return groups;
        }
    }
}
