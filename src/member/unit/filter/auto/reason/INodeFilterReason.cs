using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.filter.auto.reason
{
    /**
     * Reason object to determine why a node was filtered automatically.
     */
    public interface INodeFilterReason
    {
        /// <summary>
        /// Quotient is compared with a constraint threshold when deciding to filter.
        /// </summary>
        void setQuotient(double d);

        IOptimizationElement getNode();

        double getQuotient();

        string getDescription();

        /// <summary>
        /// A protected reason marks the node as kept from filtering.
        /// </summary>
        void setProtected();

        bool isProtected();

        void setExtraInfo(string str);
    }
}
