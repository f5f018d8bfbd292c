/*
 * Caps the number of groups. MergeGroups keeps the first maxGroups pairs and folds every extra
 * pair into them round-robin, appending its resources and nodes to the kept pair's lists. Those
 * lists are changed in place, and the result is a view over the input list.
 */
using System;
using System.Collections.Generic;

namespace com.draravan.jopt.util.spawn.Grouping
{
    using System;
    using System.Collections.Generic;
    using com.draravan.jopt.member.unit.resource;
    using com.draravan.jopt.member.unit;
    using System.Runtime.Remoting;

    using IKVM.Attributes;
    using javax;

    using org.apache.commons.lang3.tuple;

    public class GroupMerger : global::java.lang.Object
    {
        /// <summary>
        /// Largest number of groups MergeGroups returns. It must be at least 1 whenever the input
        /// is larger, because it is used as a modulus.
        /// </summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private int maxGroups;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GroupMerger(int maxGroups)
        {
            this.maxGroups = maxGroups;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.Signature("(Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;>;)Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;>;")]
        public virtual global::java.util.List MergeGroups(global::java.util.List groups)
        {
            int count=groups.size();
            // At or under the cap, the input list comes back as it is, with nothing copied.
            if ( count<= this.maxGroups)


            {
                return groups;
            }
            else

            {
                // Both lists are subList views of the input, so the returned list is backed by it.
                global::java.util.List kept = groups.subList(0, this.maxGroups);
                global::java.util.List rest = groups.subList(this.maxGroups, groups.size());
                int index = 0;
                while (index < rest.size())
                {
                    int position = index;
                    int limit = this.maxGroups;
                    // Round-robin target: with 5 groups and maxGroups 2, the extras at rest index
                    // 0, 1 and 2 go to kept groups 0, 1 and 0.
                    int target = limit!=-1 ?  (position%limit ):  0;

                    global::org.apache.commons.lang3.tuple.Pair source = (global::org.apache.commons.lang3.tuple.Pair)rest.get(index);
                    // addAll requires the kept pair's lists to be modifiable, and they are changed
                    // in place.
                    global::org.apache.commons.lang3.tuple.Pair destination = (global::org.apache.commons.lang3.tuple.Pair)kept.get(target);
                    ((global::java.util.List)destination.getLeft()).addAll((global::java.util.Collection)source.getLeft());
                    ((global::java.util.List)destination.getRight()).addAll((global::java.util.Collection)source.getRight());
                    index++;
                }

                return kept;
            }
        }
    }
}
