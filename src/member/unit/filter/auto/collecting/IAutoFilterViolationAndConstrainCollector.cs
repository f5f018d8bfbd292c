/*
 * Declares a collector of paired counters, each with a violation count and a no-violation count.
 * The check kinds are condition, resource mismatch, early, late, double booking, relation
 * mismatch, working hours exceeded, max route distance exceeded, after end anchor and capacity
 * overload. Each kind has increase methods and getters for both counts. The collector is tied to a
 * node, returned by getConnectedNode. It also holds a list of IAutoFilterNodeConstraint, which is
 * filled either from a user-supplied list or from an IPropertyProvider and is read back through
 * getAutoFilterNodeConstraints.
 */
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit.filter.auto.filternodeconstraint;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.node;
using java.util;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.filter.auto.collecting
{
    public interface IAutoFilterViolationAndConstrainCollector : java.io.Serializable.__Interface
    {
        bool needsLocalFiltering();

        void increaseConditionNoViolation();

        void increaseConditionViolation();

        void increaseResourceMismatchNoViolation();

        void increaseResourceMismatchViolation();

        INode getConnectedNode();

        int getNumConditionViolations();

        void increaseEarlyViolation();

        int getNumEarlyViolations();

        void increaseLateViolation();

        int getNumLateViolations();

        void increaseDoubleBookingViolation();

        int getNumDoubleBookingViolations();

        int getNumResourceMismatchViolations();

        void increaseRelationMismatchViolation();

        void reset();

        int getNumConditionNoViolations();

        void increaseEarlyNoViolation();

        int getNumEarlyNoViolations();

        void increaseLateNoViolation();

        int getNumLateNoViolations();

        void increaseDoubleBookingNoViolation();

        int getNumDoubleBookingNoViolations();

        int getNumResourceMismatchNoViolations();

        int getNumRelationMismatchViolations();

        void increaseRelationMismatchNoViolation();

        int getNumRelationMismatchNoViolations();

        /// <summary>
        /// Per its signature the list holds IAutoFilterNodeConstraint items, the same element type
        /// that getAutoFilterNodeConstraints returns.
        /// </summary>
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;)V")]
        void invokeAutoFilterConstraintsFromUser(List l);

        void invokeAutoFilterConstraintsFromPropProvider(IPropertyProvider ipp);

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/filternodeconstraint/IAutoFilterNodeConstraint;>;")]
        List getAutoFilterNodeConstraints();

        int getNumWorkingHoursExceededViolations();

        int getNumWorkingHoursExceededNoViolations();

        void increaseWHEViolation();

        void increaseWHENoViolation();

        int getNumMaxRouteDistanceExceededViolations();

        int getNumMaxRouteDistanceExceededNoViolations();

        void increaseMaxRouteDistanceExceededViolation();

        void increaseMaxRouteDistanceExceededNoViolation();

        int getNumAfterEndAnchorViolations();

        void increaseAfterEndAnchorViolations();

        int getNumAfterEndAnchorNoViolations();

        void increaseAfterEndAnchorNoViolations();

        void renew();

        /// <summary>
        /// Overloads that take an int step exist only for the two working-hours-exceeded counters
        /// and for the max-route-distance violation counter. Every other counter has only the
        /// single-step form.
        /// </summary>
        void increaseWHENoViolation(int i);

        void increaseWHEViolation(int i);

        void increaseMaxRouteDistanceExceededViolation(int i);

        void increaseCapacityOverloadViolation();

        int getNumCapacityOverloadViolations();

        void increaseCapacityOverloadNoViolation();

        int getNumCapacityOverloadNoViolations();
    }

}
