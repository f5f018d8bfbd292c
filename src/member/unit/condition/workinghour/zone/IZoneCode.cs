using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.condition.workinghour.zone
{
    /// <summary>
    /// Interface for working hours zone codes.
    /// </summary>
    public interface IZoneCode
    {
        /// <summary>
        /// Checks whether this zone code can be considered valid.
        /// </summary>
        bool isValid();
    }

    /// <summary>
    /// Working hours level constraint matching zone codes.
    /// </summary>
    [Signature("<Z::Lcom/draravan/jopt/member/unit/condition/workinghour/zone/IZoneCode;Q::Lcom/draravan/jopt/member/unit/condition/workinghour/zone/IZoneCodeQualification<TZ;>;>Ljava/lang/Object;Lcom/draravan/jopt/member/unit/condition/workinghour/IWorkingHoursLevelConstraint;")]
    public interface IZoneCodeConstraint : IWorkingHoursLevelConstraint, IConstraint, java.io.Serializable.__Interface
    {

        /// <summary>
        /// Adds a zone code to this entry.
        /// </summary>
        /// <param name="izc">Zone code instance as Z.</param>
        [Signature("(TZ;)V")]
        void addZoneCode(IZoneCode izc);

        /// <summary>
        /// Gets all zone codes.
        /// </summary>
        /// <returns>List of zone codes as List&lt;T&gt;.</returns>
        [Signature("()Ljava/util/List<TZ;>;")]
        java.util.List getZoneCodes();

        /// <summary>
        /// Sets multiple zone codes at once.
        /// </summary>
        /// <param name="l">List of zone codes as List&lt;T&gt;.</param>
        [Signature("(Ljava/util/List<TZ;>;)V")]
        void setCodes(java.util.List l);

        /// <summary>
        /// Compares the passed list of zone codes along a passed qualification with the zone codes of this constraint.
        /// </summary>
        /// <returns>Indication as Boolean.</returns>
        [Signature("(TQ;Ljava/util/List<TZ;>;)Z")]
        bool matchZoneCodes(
            IZoneCodeQualification izcq,
            java.util.List l);

        /// <summary>
        /// Matches zone codes and regards for possible penalty outcomes.
        /// </summary>
        /// <returns>IViolation instance as Optional&lt;IViolation&gt;.</returns>
        [Signature("(TQ;Ljava/util/List<TZ;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costadjustment/CostAdjuster;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Z)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
        java.util.Optional matchCodesAndPenalize(
            IZoneCodeQualification izcq,
            java.util.List l,
            ILogicEntityRoute iler,
            CostAdjuster p3,
            IPropertyProvider ipp,
            bool b);

        /// <summary>
        /// Gets the qualification from the working hours if existing.
        /// </summary>
        /// <param name="in">Node containing the working hours to get the qualification from.</param>
        /// <returns>Instance of a this constraint's zone code qualification as Optional&lt;Q&gt;.</returns>
        [Signature("(Lcom/draravan/jopt/member/unit/node/INode;)Ljava/util/Optional<TQ;>;")]
        java.util.Optional getNodeZoneQualification(INode @in);
    }

    /// <summary>
    /// Qualification holding a main zone code and extra zone codes.
    /// </summary>
    [Signature("<Z::Lcom/draravan/jopt/member/unit/condition/workinghour/zone/IZoneCode;>Ljava/lang/Object;Lcom/draravan/jopt/member/unit/condition/IQualification;")]
    public interface IZoneCodeQualification : IQualification, java.io.Serializable.__Interface
    {
        /// <summary>
        /// Gets the main zone code of this qualification.
        /// </summary>
        /// <returns>Main zone code instance as T.</returns>
        [Signature("()TZ;")]
        IZoneCode getCode();

        /// <summary>
        /// Sets the main zone code.
        /// </summary>
        /// <param name="izc">Main zone code to be set as T.</param>
        [Signature("(TZ;)V")]
        void setCode(IZoneCode izc);

        /// <summary>
        /// Adds an extra zone code.
        /// </summary>
        /// <param name="izc">Extra zone code to be set as T.</param>
        [Signature("(TZ;)V")]
        void addExtraCode(IZoneCode izc);

        /// <summary>
        /// Gets all extra zone codes.
        /// </summary>
        /// <returns>List of extra zone codes as List&lt;T&gt;.</returns>
        [Signature("()Ljava/util/List<TZ;>;")]
        java.util.List getExtaCodes();
    }
}
