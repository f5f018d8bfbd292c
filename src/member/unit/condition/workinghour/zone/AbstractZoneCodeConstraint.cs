/*
 * Base class for zone-code constraints. It holds a list of allowed zone codes and a hard/soft
 * flag, and checks one node against them. isSatisfied asks the subclass for the node's zone
 * qualification through getNodeZoneQualification. If one exists, matchZoneCodes compares it with
 * the stored codes, and a node without one fails. Pricing a mismatch is left to subclasses through
 * assessConstraint and matchCodesAndPenalize.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using java.util;

namespace com.draravan.jopt.member.unit.condition.workinghour.zone
{
    [System.Serializable]
    public abstract class AbstractZoneCodeConstraint : java.lang.Object,
            IZoneCodeConstraint, java.io.Serializable.__Interface
    {
        private const long serialVersionUID = 2866257057542011574L;
        private bool myIsHard;
        private List postCodes;

        public AbstractZoneCodeConstraint()
        {
            this.myIsHard = false;
            this.postCodes = new ArrayList();
        }

        /// <summary>
        /// Deserialization constructor: readObject restores the fields from the serialized data, so
        /// the defaults set in the public constructor are not applied here.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        protected AbstractZoneCodeConstraint(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            ikvm.@internal.Serialization.readObject(this, info);
        }

        public virtual bool hasMembers()
        {
            return (!this.getZoneCodes().isEmpty());
        }

        public virtual void setIsHard(bool b)
        {
            this.myIsHard = b;
        }

        public virtual bool isHard()
        {
            return this.myIsHard;
        }

        public abstract Optional getNodeZoneQualification(INode @in);

        public virtual void addZoneCode(IZoneCode z)
        {
            // Null codes are dropped, so this method never puts null into the list.
            if (z == null)
            {
                return;
            }
            this.postCodes.add(z);
        }

        /// <summary>
        /// Stores the given list reference itself, so the caller's list and later addZoneCode calls
        /// share one list. The list must not be null, since hasMembers calls isEmpty on it.
        /// </summary>
        public virtual void setCodes(List zcs)
        {
            this.postCodes = zcs;
        }

        public virtual List getZoneCodes()
        {
            return this.postCodes;
        }

        public abstract bool matchZoneCodes(
                                    IZoneCodeQualification izcq, List l);

        public virtual bool isSatisfied(IEntityCostAssessor ieca, INode @in,
                ILogicEntityRoute iler)
        {
            Optional iznq = getNodeZoneQualification(@in);
            // A node without a matching qualification counts as not satisfied, whatever codes the
            // constraint lists.
            if (!iznq.isPresent())
            {
                return false;
            }
            bool b = matchZoneCodes((IZoneCodeQualification) iznq.get(), getZoneCodes());
            return b;
        }

        public abstract IEntityRestrictionResult assessConstraint(IEntity ie,
                ILogicEntityRoute iler, INode @in, CostAdjuster a,
                IEntityCostAssessor ieca, IPropertyProvider ipp, bool penalize);

        public abstract string getTitle();

        public abstract Optional matchCodesAndPenalize(
                IZoneCodeQualification izcq, List l, ILogicEntityRoute iler,
                CostAdjuster a,
                IPropertyProvider ipp, bool penalize);
    }
}
