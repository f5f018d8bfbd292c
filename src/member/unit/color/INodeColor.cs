using System;

namespace com.draravan.jopt.member.unit.color
{
    /// <summary>
    /// Defines a color for nodes and working hours.
    /// </summary>
    public interface INodeColor : java.io.Serializable.__Interface
    {
        /// <summary>
        /// Internal color code.
        /// </summary>
        /// <returns>Color code as integer.</returns>
        int getNodeColorCode();
        /// <summary>
        /// A String-based identifier for this color.
        /// </summary>
        /// <returns>String-based identifier as String.</returns>
        string getNodeColorId();
        /// <summary>
        /// Count value of this color.
        /// </summary>
        /// <returns>Count value as integer.</returns>
        int getCountValue();
    }
}
