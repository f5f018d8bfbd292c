/*
 * Declares a serializable controller that answers preferred-day queries through hasPreferredDay
 * and getDeltaPreferreIndex; init is the only member that receives the optimization element it
 * works on.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.node.controller
{
    [global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
    [global::IKVM.Attributes.SourceFile(null)]
    public interface IPreferredHoursInteractionController : global::java.io.Serializable.__Interface
    {
        bool hasPreferredDay();
        int getDeltaPreferreIndex(int @int);
        void init(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);
    }
}
