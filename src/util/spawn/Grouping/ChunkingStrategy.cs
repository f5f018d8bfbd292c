/*
 * Splits resources and nodes into matching chunks. CreatePairedGroups copies both input sets into
 * lists, shuffles them with one fixed-seed Random, and buckets each list by position through
 * GroupIntoBuckets, where BucketAssigner and AssignToBucket share one counter. Resource buckets
 * hold chunkSize elements each, while node buckets are widened by the node-to-resource ratio so
 * both sides yield a similar number of buckets. PairEmitter then walks the resource buckets and
 * pairs each one with the node bucket under the same integer key. The nested classes are Consumer
 * and BiConsumer adapters that forward to the static helpers.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.util.spawn.Grouping
{
    using System;
    using System.Collections.Generic;

    using com.draravan.jopt.framework.inputplausibility.properties;
    using com.draravan.jopt.member.unit;
    using com.draravan.jopt.member.unit.node;
    using com.draravan.jopt.member.unit.resource;
    using com.draravan.jopt.util.spawn;

    using ikvm.@internal;
    using IKVM.Attributes;
    using javax;

    /// <summary>
    /// The constructor passes the factory to EntitySpawner; chunkSize, fixed at construction, is
    /// the only state this class adds.
    /// </summary>
    [global::IKVM.Attributes.Signature("<S:Lcom/draravan/jopt/util/spawn/b;T::Lcom/draravan/jopt/member/unit/IOptimizationElement;>Lcom/draravan/jopt/util/spawn/a/d;")]
    public class ChunkingStrategy : global::com.draravan.jopt.util.spawn.Grouping.EntitySpawner
    {
        /// <summary>
        /// Maps a bucket key to the elements at consecutive list positions, in list order. A fresh
        /// counter per call makes keys start at 0 each time, and an empty list gives an empty map.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;I)Ljava/util/Map<Ljava/lang/Integer;Ljava/util/List<TT;>;>;")]
        private global::java.util.Map GroupIntoBuckets(global::java.util.List elements, int bucketSize)
        {
            // The counter is an object rather than a local int because the consumer must advance
            // it across calls; it starts at 0.
            global::java.util.concurrent.atomic.AtomicInteger counter = new global::java.util.concurrent.atomic.AtomicInteger(); 
            global::java.util.HashMap  buckets = new global::java.util.HashMap(); 
            
            
            ((global::java.lang.Iterable) elements).forEach((global::java.util.function.Consumer)(object)new BucketAssigner(counter, bucketSize, buckets));
            
           return buckets;
        }
        
        /// <summary>
        /// Appends one element of the node set to the node list; every element must be an INode or
        /// the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static void AddNode(global::java.util.List nodes, object element)
        {           
             nodes.add((INode)element);
        }

        /// <summary>
        /// Builds one group with the resource bucket on the left and the node bucket under the same
        /// key on the right, then appends it. The bucket lists go into the pair as they are, so
        /// later changes to them show in the group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static void EmitPair(global::java.util.Map nodeBuckets, global::java.util.List groups, global::java.lang.Integer bucketKey, global::java.util.List resources)
        {
            global::java.util.List resourceList = resources;
            global::java.util.List nodeList = (global::java.util.List)nodeBuckets.get((object)bucketKey); 
            global::org.apache.commons.lang3.tuple.Pair pair = global::org.apache.commons.lang3.tuple.Pair.of((object)resourceList, (object)nodeList);
        
            groups.add((object) pair);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static void AssignToBucket(global::java.util.concurrent.atomic.AtomicInteger counter, int bucketSize, global::java.util.Map buckets, IOptimizationElement element)
        {
            // Running position of this element, 0 for the first; getAndIncrement returns the value
            // before the increment.
            int index = counter.getAndIncrement();
            int size = bucketSize;
           
            // Positions 0 to size-1 share key 0, and the next size positions share key 1. With
            // bucketSize 2, positions 0, 1, 2, 3, 4 get keys 0, 0, 1, 1, 2. A size of -1 gives
            // every element its own key (0, -1, -2 and so on), and a size of 0 makes the division
            // throw.
            int key= size!=-1?  index/size : -index;
        
            // Creates the bucket on the first element of a key and then appends, so each bucket
            // keeps list order.
            buckets.putIfAbsent((object)global::java.lang.Integer.valueOf(key), (object) new global::java.util.LinkedList());
            ((global::java.util.List) buckets.get((object) global::java.lang.Integer.valueOf(key))).add((object) element);
        }

        /// <summary>
        /// Same as AddNode for the resource list; each element must be an IResource.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        private static void AddResource(global::java.util.List resources, object element)
        {
             resources.add((IResource)element);
        }

        /// <summary>
        /// chunkSize is the number of resources per bucket; it must not be 0 because bucket
        /// positions are divided by it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(TS;I)V")]
        public ChunkingStrategy(global::com.draravan.jopt.util.spawn.ISpawnFactory factory, int chunkSize) : 
            base(factory)
        {
            this.chunkSize = chunkSize;
        }

        /// <summary>
        /// Consumer given to forEachRemaining; it hands each resource to AddResource together with
        /// the list held from construction.
        /// </summary>
        private sealed class ResourceCollector : global::java.util.function.Consumer
        {
            private readonly global::java.util.List target;
            
            internal ResourceCollector(global::java.util.List target)
            {
                this.target = target;
            }
            
            public void accept(object element)
            {
                com.draravan.jopt.util.spawn.Grouping.ChunkingStrategy.AddResource(this.target, element);
            }
            
            /// <summary>
            /// Uses the interface's default andThen so these adapters chain like plain Java
            /// consumers.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer g)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer) this, g);
            }
        }

        /// <summary>
        /// Same as ResourceCollector, but for nodes through AddNode.
        /// </summary>
        private sealed class NodeCollector : global::java.util.function.Consumer
        {
            private readonly global::java.util.List target;
            
            internal NodeCollector(global::java.util.List target)
            {
                this.target = target;
            }
            
            public void accept(object element)
            {
                com.draravan.jopt.util.spawn.Grouping.ChunkingStrategy.AddNode(this.target, element);
            }
            
            [System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer g)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer) this, g);
            }
        }

        /// <summary>
        /// BiConsumer for the resource bucket map: each key and bucket goes to EmitPair along with
        /// the node buckets and output list it holds.
        /// </summary>
        private sealed class PairEmitter : global::java.util.function.BiConsumer
        {
            private readonly global::java.util.Map nodeBuckets;
            private readonly global::java.util.List groups;
            
            internal PairEmitter(global::java.util.Map nodeBuckets, global::java.util.List groups)
            {
                this.nodeBuckets = nodeBuckets;
                this.groups = groups;
            }
            
            public void accept(object key, object value)
            {
                com.draravan.jopt.util.spawn.Grouping.ChunkingStrategy.EmitPair(this.nodeBuckets, this.groups, (global::java.lang.Integer) key, (global::java.util.List) value);
            }
            
            [System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.BiConsumer andThen(global::java.util.function.BiConsumer g)
            {
                return global::java.util.function.BiConsumer.__DefaultMethods.andThen((global::java.util.function.BiConsumer) this, g);
            }
        }

        /// <summary>
        /// Holds the counter, size and map of one GroupIntoBuckets call, so every element of that
        /// call is numbered from the same counter.
        /// </summary>
        private sealed class BucketAssigner : global::java.util.function.Consumer
        {
            private readonly global::java.util.concurrent.atomic.AtomicInteger counter;
            private readonly int bucketSize;
            private readonly global::java.util.Map buckets;
            
            internal BucketAssigner(global::java.util.concurrent.atomic.AtomicInteger counter, int bucketSize, global::java.util.Map buckets)
            {
                this.counter = counter;
                this.bucketSize = bucketSize;
                this.buckets = buckets;
            }
            
            public void accept(object element)
            {
                com.draravan.jopt.util.spawn.Grouping.ChunkingStrategy.AssignToBucket(this.counter, this.bucketSize, this.buckets, (global::com.draravan.jopt.member.unit.IOptimizationElement) element);
            }
            
            [System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer g)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen((global::java.util.function.Consumer) this, g);
            }
        }

        /// <summary>
        /// Resources per bucket, set once in the constructor.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private int chunkSize;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Set;Ljava/util/Set;)Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;>;")]
        internal override global::java.util.List CreatePairedGroups(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.Set nodeSet, global::java.util.Set resourceSet)
        {
            global::java.util.LinkedList  groups = new global::java.util.LinkedList();
            // Seed 10 makes the shuffles repeat between runs for the same input order. Both
            // shuffles share this Random, so the node order also depends on how many draws the
            // resource shuffle used, and therefore on the resource count.
            global::java.util.Random random = new global::java.util.Random(10L);
            global::java.util.LinkedList  resources = new global::java.util.LinkedList();
            
            global::java.util.LinkedList  nodes = new global::java.util.LinkedList();
            
            // Copies both sets into lists so they can be shuffled and indexed; the starting order
            // is the sets' iteration order.
            resourceSet.iterator().forEachRemaining((global::java.util.function.Consumer)(object)new ResourceCollector(resources));
            nodeSet.iterator().forEachRemaining((global::java.util.function.Consumer)(object)new NodeCollector(nodes));
            
            // Resources are shuffled first; swapping these two lines would change which nodes and
            // resources end up together.
            global::java.util.Collections.shuffle((global::java.util.List)resources, random);
            global::java.util.Collections.shuffle((global::java.util.List)nodes, random);
            
            
            global::java.util.Map resourceBuckets = this.GroupIntoBuckets((global::java.util.List)resources, this.chunkSize);
            global::java.util.LinkedList  nodeList = nodes;
            int size = this.chunkSize;

            int nodeCount = ((global::java.util.List)nodes).size();
            int resourceCount = ((global::java.util.List)resources).size();
            
            // With no resources there are no buckets to pair, so an empty list is returned even
            // when nodes exist.
            if (resourceCount == 0)
            {
                return groups;
            }
            // Integer division, raised to at least 1. For example, 12 nodes and 5 resources give
            // 2, while 3 nodes and 5 resources give 0, which becomes 1.
            int ratio = global::java.lang.Math.max(1, resourceCount != -1 ?   nodeCount / resourceCount : -nodeCount);
            
            // Node buckets hold chunkSize * ratio nodes. For example, 5 resources, 12 nodes and
            // chunkSize 2 give resource buckets of 2, 2 and 1, and node buckets of 4, 4 and 4,
            // both under keys 0 to 2.
            global::java.util.Map nodeBuckets = this.GroupIntoBuckets((global::java.util.List)nodeList, size * ratio);
            // Output order follows the HashMap's iteration over the resource keys, which is not
            // guaranteed to be key order.
            resourceBuckets.forEach((global::java.util.function.BiConsumer)(object)new PairEmitter(nodeBuckets, groups));
            
            return groups;
        }
    }
}
