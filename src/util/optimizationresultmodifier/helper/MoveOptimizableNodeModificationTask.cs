/*
 * Describes moving a list of optimizable nodes to a resource, given by newResId and a working
 * hours index, with an optional node id to place them after. It reports kind code 0. Values are
 * set once through the constructor and only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using com.draravan.jopt.util.optimizationresultmodifier.helper;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper
{
    [SourceFile(null)]
    public class MoveOptimizableNodeModificationTask
        : AbstractModificationTask
    {
        /// <summary>
        /// Keeps the caller's list reference, so later changes to that list show in getMoveNodes
        /// and getDescription.
        /// </summary>
        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private java.util.List moveNodes;

        private string newResId;

        private int newResWorkingHoursIndex;

        /// <summary>
        /// Stored exactly as passed; nothing turns a null reference into an empty Optional.
        /// </summary>
        [Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
        private java.util.Optional afterNodeId;

        [Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        public virtual java.util.Optional getAfterNodeId()
        {
            return afterNodeId;
        }

        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public virtual java.util.List getMoveNodes()
        {
            return moveNodes;
        }

        public virtual string getNewResId()
        {
            return newResId;
        }

        public virtual int getNewResWorkingHoursIndex()
        {
            return newResWorkingHoursIndex;
        }

        [Signature("(Ljava/util/Optional<Ljava/lang/String;>;)V")]
        private void setAfterNodeId(java.util.Optional value)
        {
            afterNodeId = value;
        }

        [Signature("(Ljava/util/List<Ljava/lang/String;>;)V")]
        private void setMoveNodes(java.util.List value)
        {
            moveNodes = value;
        }

        private void setNewResId(string value)
        {
            newResId = value;
        }

        private void setNewResWorkingHoursIndex(int value)
        {
            newResWorkingHoursIndex = value;
        }

        /// <summary>
        /// Parameters map in order to moveNodes, newResId, newResWorkingHoursIndex and afterNodeId.
        /// None of them is validated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature(
            "(Ljava/util/List<Ljava/lang/String;>;Ljava/lang/String;ILjava/util/Optional<Ljava/lang/String;>;)V"
        )]
        public MoveOptimizableNodeModificationTask(
            java.util.List l,
            string str,
            int i,
            java.util.Optional o
        )
            : base()
        {
            setMoveNodes(l);
            setNewResId(str);
            setNewResWorkingHoursIndex(i);
            setAfterNodeId(o);
        }

        public override int getTasks()
        {
            return 0;
        }

        /// <summary>
        /// Appends the list through its own toString. Only the nodes appear, not the target
        /// resource, index or anchor node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDescription()
        {
            string stringBuilder = new java.lang.StringBuilder()
                .append("Move task with elements: ")
                .append(moveNodes)
                .toString();
            return stringBuilder;
        }
    }
}
