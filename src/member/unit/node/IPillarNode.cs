/*
 * Extends the node contract with a resource that is attached through attachResource and read back
 * as an id string, together with flags for route start or termination handling, scheduling outside
 * working hours and company-only scheduling.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.node
{
    [global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.node.INode" })]
    [global::IKVM.Attributes.SourceFile(null)]
    public interface IPillarNode : global::com.draravan.jopt.member.unit.node.INode, global::com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface
    {
        bool getLastKnownAsRouteTermination();
        bool isOnlyScheduledInCompany();
        bool isOverwritingRouteStartOrTermination();
        bool isOverwritingRouteTermination();
        bool isResourceAttached();
        bool isSchedulableAfterWorkingHours();
        bool isSchedulableBeforeWorkingHours();
        bool isTimeAdjustableAnchor();
        string getAttachedResourceId();
        void attachResource(global::com.draravan.jopt.member.unit.resource.IResource ir);
        void setIsOnlyScheduledInCompany(bool b);
        // These two-flag setters write state that is read back through separate is-getters, such
        // as the before and after working-hours pair above.
        void setIsOverwritingRouteTermination(bool b1, bool b2);
        void setIsSchedulableOutsideWorkingHours(bool b1, bool b2);
    }
}
