/*
 * Adds two mutators to the pillar node contract, each taking a long: one shifts the start and one
 * extends the end, so a caller can change a node's time span without replacing the node.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.node.@event
{
    [global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.node.IPillarNode" })]
    [global::IKVM.Attributes.SourceFile(null)]
    public interface IPillarExtendableNode : global::com.draravan.jopt.member.unit.node.IPillarNode, global::com.draravan.jopt.member.unit.node.INode, global::com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface
    {
        void extendEndMillis(long l);
        void shiftStartMillis(long l);
    }
}
