/*
 * A capacity hotspot warning that is also tied to a node. It passes the resource, time and
 * capacity to the base constructor and keeps the node itself. It overrides toString to put the
 * node's id in front of the same day, resource and capacity text. It also overrides getCode to
 * report the negative-intersection-with-opening-hours code.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.Events {
    [SourceFile(null)]
    public class NegativeIntersectionWarning : CapacityHotspotWarning {
        /// <summary>
        /// Separate from the base fields and set after the base constructor has run. toString
        /// dereferences it, so a null node throws when the warning is described.
        /// </summary>
        [Modifiers(Modifiers.Final)]
        internal com.draravan.jopt.member.unit.node.INode node;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NegativeIntersectionWarning(com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.member.unit.resource.IResource ir, java.time.ZonedDateTime zdt, java.lang.Integer i) : base(ir, zdt, i) {
            this.node = @in;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString() {
            // Rebuilds the whole message instead of calling base.toString(), so changes to the
            // base text are not picked up here.
            return new java.lang.StringBuilder().append("NegativeIntersection: with node ").append(this.node.getId()).append(", ").append(com.draravan.jopt.util.DutyWarnings.VisitLoadAnalyzer.FormatDay(this.GetTime())).append(" looks like hotspot: capacity for ").append(this.GetResource()).append(" is negative: ").append(this.GetCapacity()).toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override com.draravan.jopt.framework.codedefinition.IInfoCode getCode() {
            return com.draravan.jopt.framework.codedefinition.WarningCode.NegativeIntersectionWithOpeningHoursCode;
        }

        /// <summary>
        /// Needs to be overridden only because the base method is virtual. It gives the same result
        /// as the inherited one, since that also calls toString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDescription() {
            return this.toString();
        }
    }
}
