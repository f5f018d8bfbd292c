/*
 * Base holder for a node's zone qualification: one primary code set through setCode, plus any
 * number of extra codes. ZoneNumberConstraint merges the primary code and the extras into one list
 * before comparing them with a constraint's codes.
 */
using java.util;

namespace com.draravan.jopt.member.unit.condition.workinghour.zone
{
    [System.Serializable]
    public abstract class AbstractZoneCodeQualification : java.lang.Object,
            IZoneCodeQualification, java.io.Serializable.__Interface
    {
        private const long serialVersionUID = 1497068917647443651L;
        private IZoneCode myCode;
        private List extraCodes;

        public AbstractZoneCodeQualification()
        {
            this.extraCodes = new ArrayList();
        }

        [IKVM.Attributes.HideFromJava]
        protected AbstractZoneCodeQualification(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            ikvm.@internal.Serialization.readObject(this, info);
        }

        public virtual IZoneCode getCode()
        {
            return this.myCode;
        }

        public virtual void setCode(IZoneCode izc)
        {
            this.myCode = izc;
        }

        /// <summary>
        /// Unlike addZoneCode on constraints, null is not filtered here.
        /// </summary>
        public virtual void addExtraCode(IZoneCode izc)
        {
            this.extraCodes.add(izc);
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see later additions and can change
        /// the list.
        /// </summary>
        public virtual List getExtaCodes()
        {
            return this.extraCodes;
        }
    }
}
