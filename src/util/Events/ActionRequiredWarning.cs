/*
 * A warning event saying that a node needs action. Besides the node it carries either a constraint
 * or a violation, depending on which constructor built it. Each constructor fills one of the two
 * and sets the other to null. toString relies on that rule to choose its text: the constraint when
 * present, otherwise the violation. getDescription returns that same text. getCode always reports
 * the can-not-visit-node code.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.Events {
    [Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IWarningEvent" })]
    [SourceFile(null)]
    public class ActionRequiredWarning : java.lang.Object, com.draravan.jopt.framework.codedefinition.IWarningEvent, com.draravan.jopt.framework.codedefinition.IInfoEvent {
        [Modifiers(Modifiers.Final)]
        internal com.draravan.jopt.member.unit.node.INode node;
        [Modifiers(Modifiers.Final)]
        internal com.draravan.jopt.member.unit.condition.IConstraint constraint;
        // Null whenever the constraint constructor was used. Likewise, constraint is null whenever
        // the violation constructor was used.
        [Modifiers(Modifiers.Final)]
        internal com.draravan.jopt.member.unit.violation.IViolation violation;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual com.draravan.jopt.member.unit.node.INode GetNode() {
            return node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString() {
            // Picks the constraint text when a constraint is set and otherwise calls
            // violation.toString(). If a null constraint was passed in, the call therefore goes to
            // a null violation and throws.
            string f = constraint == null ? violation.toString() : java.lang.Object.instancehelper_toString(constraint);
            return new java.lang.StringBuilder().append("Action Required on node: ").append(this.GetNode().getId()).append(", constraint: ").append(f).toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActionRequiredWarning(com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.member.unit.condition.IConstraint ic) {
            node = @in;
            constraint = ic;
            violation = null;
        }

        // Overload resolution picks the constructor from the static type of the second argument. A
        // bare null literal matches both interfaces, so it needs a cast to compile.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActionRequiredWarning(com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.member.unit.violation.IViolation iv) {
            node = @in;
            constraint = null;
            violation = iv;
        }

        // Returns null for warnings built from a violation. GetViolation is the mirror case.
        public virtual com.draravan.jopt.member.unit.condition.IConstraint GetConstraint() {
            return constraint;
        }

        public virtual com.draravan.jopt.member.unit.violation.IViolation GetViolation() {
            return violation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getDescription() {
            return this.toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual com.draravan.jopt.framework.codedefinition.IInfoCode getCode() {
            // Uses the same code as the other node warnings. The constraint or violation is
            // visible only through the getters or the text.
            return com.draravan.jopt.framework.codedefinition.WarningCode.CanNotVisitNodeCode;
        }
    }
}
