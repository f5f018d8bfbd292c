/*
 * Describes removing a list of optimizable nodes by id, and reports kind code 1.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using com.draravan.jopt.util.optimizationresultmodifier.helper;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper
{
    [SourceFile(null)]
    public class RemoveOptimizableNodeModificationTask
        : AbstractModificationTask
    {
        /// <summary>
        /// Keeps the caller's reference, so changes to that list show here and in the description.
        /// </summary>
        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private java.util.List removeNodes;

        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public virtual java.util.List getRemoveNodes()
        {
            return removeNodes;
        }

        [Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
        private void setRemoveNodes(java.util.List value)
        {
            removeNodes = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
        public RemoveOptimizableNodeModificationTask(java.util.List
            l
        )
            : base()
        {
            setRemoveNodes(l);
        }

        public override int getTasks()
        {
            return 1;
        }

        /// <summary>
        /// Appends the list through its toString. For a java.util.ArrayList holding a and b, this
        /// gives "Remove task with elements: [a, b]".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDescription()
        {
            string stringBuilder = new java.lang.StringBuilder()
                .append("Remove task with elements: ")
                .append(removeNodes)
                .toString();
            return stringBuilder;
        }
    }
}
