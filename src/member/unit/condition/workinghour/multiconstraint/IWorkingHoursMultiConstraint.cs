/*
 * Declares a working-hours constraint that can match an IWorkingHours against a string, supply
 * values wrapped in Optional, and assess restrictions for an entity on a route with a CostAdjuster
 * and an IPropertyProvider. It has two assessment entry points. AssessRestriction works from a
 * single route, while AssessRestrictionWithRoutes also receives a list of routes. Weight and
 * threshold are written, and weight is read, with an ILogicEntityRoute argument. Any value used
 * for them must therefore be tied to a particular route.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.condition.workinghour.multiconstraint
{
    public interface IWorkingHoursMultiConstraint
    {
        bool MatchesWorkingHours(string str, IWorkingHours iwh);

        /// <summary>
        /// Per its signature the Optional holds a UniquePairList of Integer; an empty Optional is
        /// possible, so callers must check presence before reading it.
        /// </summary>
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Ljava/lang/Integer;>;>;")]
        java.util.Optional GetIntegerValue();

        /// <summary>
        /// For the given entity the Optional carries a UniquePairList of IWorkingHours, per the
        /// signature.
        /// </summary>
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;>;")]
        java.util.Optional GetValueFor(IEntity ie);

        bool IsEnabled();

        bool IsRestricting();

        IEntityRestrictionResult AssessRestriction(
            IEntity ie,
            ILogicEntityRoute iler,
            CostAdjuster p2,
            IPropertyProvider ipp,
            bool b);

        string GetName();

        /// <summary>
        /// The result is a boxed java.lang.Double, so it may be null; callers that unbox it must
        /// allow for that.
        /// </summary>
        java.lang.Double GetWeight(ILogicEntityRoute iler);

        void SetWeight(ILogicEntityRoute iler, java.lang.Double d);

        void SetThreshold(ILogicEntityRoute iler, java.lang.Double d);

        /// <summary>
        /// Unlike AssessRestriction, this overload also takes a java.util.List of
        /// ILogicEntityRoute, as its signature states.
        /// </summary>
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/assessment/costadjustment/CostAdjuster;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
        IEntityRestrictionResult AssessRestrictionWithRoutes(
            IEntity ie,
            ILogicEntityRoute iler,
            java.util.List list,
            CostAdjuster p3,
            IPropertyProvider ipp,
            bool b);
    }
}
