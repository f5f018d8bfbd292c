using System;
using System.Linq;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.condition
{
    /// <summary>
    /// Defines the base methods for building constraint instances.
    /// </summary>
    public interface IConstraint : java.io.Serializable.__Interface
    {
        /// <summary>
        /// Gets the title of a constraint.
        /// </summary>
        /// <returns>Title of constraint as String.</returns>
        string getTitle();
        /// <summary>
        /// Checks whether this constraint is satisfied.
        /// </summary>
        /// <param name="ieca">Instance of IEntityCostAssessor.</param>
        /// <param name="in">Node to assess by this constraint.</param>
        /// <param name="iler">Entity route to use for the check.</param>
        /// <returns>Indication as Boolean.</returns>
        bool isSatisfied(IEntityCostAssessor ieca, INode @in, ILogicEntityRoute iler);
        /// <summary>
        /// Checks whether this constraint is to be treated as a hard constraint.
        /// </summary>
        /// <returns>Indication as Boolean.</returns>
        bool isHard();
        /// <summary>
        /// Provides indication whether this constraint has constrainable members.
        /// </summary>
        /// <returns>Indication as Boolean.</returns>
        bool hasMembers();
        /// <summary>
        /// Performs an assessment with respect to one constraint about restrictions imposed by the constraints.
        /// </summary>
        /// <param name="ie">Entity to check.</param>
        /// <param name="iler">Entity route being used in the current algorithm phase.</param>
        /// <param name="in">Node to be checked.</param>
        /// <param name="p3">Cost adjuster instance.</param>
        /// <param name="ieca">Instance of the cost assessor instance.</param>
        /// <param name="ipp">Property provider instance to get property settings from.</param>
        /// <param name="b">Indicates whether a penalizing step shall take part of the assessment.</param>
        /// <returns>entity restriction result.</returns>
        IEntityRestrictionResult assessConstraint(IEntity ie, ILogicEntityRoute iler, INode @in, CostAdjuster p3, IEntityCostAssessor ieca, IPropertyProvider ipp, bool b);
        /// <summary>
        /// Sets this constraint to be a hard constraint type or not.
        /// </summary>
        /// <param name="isHard">Indicator whether this constraint is to be handled as a hard constraint or not.</param>
        void setIsHard(bool isHard);
    }
}
