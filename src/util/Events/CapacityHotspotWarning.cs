/*
 * A warning event that flags a resource whose capacity at a given time is negative. The
 * constructor records the resource, the time and the capacity. toString formats the time's day
 * through VisitLoadAnalyzer.FormatDay and adds the resource and capacity.
 * NegativeIntersectionWarning extends this class, reusing the stored values and getters but
 * replacing the text and the code.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.Events {
    [Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IWarningEvent" })]
    [SourceFile(null)]
    public class CapacityHotspotWarning : java.lang.Object, com.draravan.jopt.framework.codedefinition.IWarningEvent, com.draravan.jopt.framework.codedefinition.IInfoEvent {
        [Modifiers(Modifiers.Final)]
        internal com.draravan.jopt.member.unit.resource.IResource resource;
        [Modifiers(Modifiers.Final)]
        internal java.time.ZonedDateTime time;
        // Kept as a boxed Integer, so it may be null. The Java StringBuilder then appends it as
        // the text "null" rather than throwing.
        [Modifiers(Modifiers.Final)]
        internal java.lang.Integer capacity;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CapacityHotspotWarning(com.draravan.jopt.member.unit.resource.IResource ir, java.time.ZonedDateTime zdt, java.lang.Integer i) {
            resource = ir;
            time = zdt;
            capacity = i;
        }

        public virtual com.draravan.jopt.member.unit.resource.IResource GetResource() {
            return resource;
        }

        public virtual java.time.ZonedDateTime GetTime() {
            return time;
        }

        public virtual java.lang.Integer GetCapacity() {
            return capacity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString() {
            // Uses the getters rather than the fields. A subclass overriding them would change
            // this text.
            return new java.lang.StringBuilder().append("CapacityWarning: on ").append(com.draravan.jopt.util.DutyWarnings.VisitLoadAnalyzer.FormatDay(this.GetTime())).append(" looks like hotspot: capacity for ").append(this.GetResource()).append(" is negative: ").append(this.GetCapacity()).toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getDescription() {
            return this.toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual com.draravan.jopt.framework.codedefinition.IInfoCode getCode() {
            // NegativeIntersectionWarning overrides this with its own code, so not every instance
            // of this type reports the capacity code.
            return com.draravan.jopt.framework.codedefinition.WarningCode.CapacityWarningCode;
        }
    }
}
