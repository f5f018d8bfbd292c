/*
 * Describes swapping two optimizable nodes given by their ids, and reports kind code 2,
 * TASK_EXCHNAGEOPTIMIZABLENODES.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.util.optimizationresultmodifier.helper;
using IKVM.Attributes;

namespace com.draravan.jopt.util.optimizationresultmodifier.helper
{
    [SourceFile(null)]
    public class ExchangeOptimizableNodesModificationTask
        : AbstractModificationTask
    {
        private string nodeOneId;

        private string nodeTwoId;

        public virtual string getNodeOneId()
        {
            return nodeOneId;
        }

        public virtual string getNodeTwoId()
        {
            return nodeTwoId;
        }

        private void setNodeOneId(string value)
        {
            nodeOneId = value;
        }

        private void setNodeTwoId(string value)
        {
            nodeTwoId = value;
        }

        /// <summary>
        /// str1 becomes node one and str2 node two. Neither id is checked, so a null is stored as
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExchangeOptimizableNodesModificationTask(
            string str1,
            string str2
        )
            : base()
        {
            setNodeOneId(str1);
            setNodeTwoId(str2);
        }

        public override int getTasks()
        {
            return 2;
        }

        /// <summary>
        /// Example: ids A and B give "Exchange task with elements: A, B". A null id is appended as
        /// the text null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDescription()
        {
            string stringBuilder = new java.lang.StringBuilder()
                .append("Exchange task with elements: ")
                .append(this.nodeOneId)
                .append(", ")
                .append(this.nodeTwoId)
                .toString();
            return stringBuilder;
        }
    }
}
