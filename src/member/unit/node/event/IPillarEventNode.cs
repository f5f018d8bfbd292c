#pragma warning disable 109
namespace com.draravan.jopt.member.unit.node.@event
{
    /// <summary>
    /// A pillar without a location of its own: a fixed appointment such as a break or a meeting.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.node.IPillarNode" })]
    [global::IKVM.Attributes.SourceFile(null)]
    public interface IPillarEventNode : global::com.draravan.jopt.member.unit.node.IPillarNode, global::com.draravan.jopt.member.unit.node.INode, global::com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface
    {
    }
}
