/*
 * Declares a node constraint for automatic filtering. It decides whether a node, judged with a
 * route, an entity and a property provider, is in a constraint state. It also supplies an
 * INodeFilterReason for a node and exposes a current threshold, a last-run threshold and whether
 * averaging is allowed.
 */
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.filter.auto.reason;
using com.draravan.jopt.member.unit.node;
using System;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
    public interface IAutoFilterNodeConstraint : java.io.Serializable.__Interface
    {
        INodeFilterReason getFilterReason(INode @in);

        double getThreshold();

        double getThresholdLastRun();

        bool isAverageFilteringAllowed();

        bool isInConstraintState(
            INode @in,
            ILogicEntityRoute iler,
            IEntity ie,
            IPropertyProvider ipp
        );
    }
}
