/*
 * Describes placing one element, given by its id, on a resource at a working hours index, with an
 * optional node id to place it after. It reports kind code 4, TASK_POSTIONPILLAR2NODE. Values are
 * fixed once the constructor has run.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.util.optimizationresultmodifier.helper;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper
{
    [SourceFile(null)]
    public class PositionNodeModificationTask
        : AbstractModificationTask
    {
        private string moveElementId;

        private string newResId;

        private int newResWorkingHoursIndex;

        [Signature("Ljava/util/Optional<Ljava/lang/String;>;")]
        private java.util.Optional afterNodeId;

        [Signature("()Ljava/util/Optional<Ljava/lang/String;>;")]
        public virtual java.util.Optional getAfterNodeId()
        {
            return afterNodeId;
        }

        public virtual string getMoveElement()
        {
            return moveElementId;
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

        private void setMoveElement(string value)
        {
            moveElementId = value;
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
        /// str1 is the element to move and str2 the target resource id. Nothing is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature(
            "(Ljava/lang/String;Ljava/lang/String;ILjava/util/Optional<Ljava/lang/String;>;)V"
        )]
        public PositionNodeModificationTask(
            string str1,
            string str2,
            int i,
            java.util.Optional o
        )
            : base()
        {
            setMoveElement(str1);
            setNewResId(str2);
            setNewResWorkingHoursIndex(i);
            setAfterNodeId(o);
        }

        public override int getTasks()
        {
            return 4;
        }

        /// <summary>
        /// Uses the same prefix as MoveOptimizableNodeModificationTask, so only getTasks tells the
        /// two apart. Example: element P1 gives "Move task with elements: P1".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDescription()
        {
            string stringBuilder = new java.lang.StringBuilder()
                .append("Move task with elements: ")
                .append(this.moveElementId)
                .toString();
            return stringBuilder;
        }
    }
}
