/*
 * Extends the pillar node contract with route-start overriding, forced stay, auto-transformation
 * into a start anchor and a connection-related late margin built from a factor and a maximum
 * Duration.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.node.geo
{
    [global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.node.IPillarNode" })]
    [global::IKVM.Attributes.SourceFile(null)]
    public interface IPillarTimeWindowGeoNode : global::com.draravan.jopt.member.unit.node.IPillarNode, global::com.draravan.jopt.member.unit.node.INode, global::com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface
    {
        bool getLastKnownAsRouteStart();
        bool isApplyPartialConnectionRelatedLateMargin();
        bool isAutoTransformable2StartAnchor();
        bool isDoElementShiftConnectionRelatedLateMargin();
        bool isForcedStayNode();
        bool isOverwritingRouteStart();
        // Redeclares isOverwritingRouteTermination from IPillarNode with the same signature, so
        // one public implementation satisfies both declarations.
        bool isOverwritingRouteTermination();
        double getConnectionRelatedMarginFactor();
        global::java.time.Duration getConnectionRelatedMaxLateMargin();
        // Takes a long and returns an Optional, so no margin may exist for a given input;
        // setConnectionRelatedLateMargin reports through its bool result and
        // resetConnectionRelatedMargin is its reset.
        global::java.util.Optional getConnectionRelatedLateMargin(long l);
        void resetConnectionRelatedMargin();
        void setAutoTransformable2StartAnchor(bool b);
        void setIsForcedStayNode(bool b);
        void setIsOverwritingRouteStart(bool b1, bool b2);
        bool setConnectionRelatedLateMargin(double d1, global::java.time.Duration d2, bool b1, bool b2);
    }
}
