/*
 * A warning event that wraps one node. Its text is built from the node's id and duty hours. It
 * reports the shared can-not-visit-node warning code. The constructor stores the node once, and
 * GetNode, toString and getDescription all read it back.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.Events {
    [Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IWarningEvent" })]
    [SourceFile(null)]
    public class ActionRecommendedWarning : java.lang.Object, com.draravan.jopt.framework.codedefinition.IWarningEvent, com.draravan.jopt.framework.codedefinition.IInfoEvent {
        // Assigned only in the constructor. The description methods dereference it, so it must not
        // be null when the warning is described.
        [Modifiers(Modifiers.Final)]
        internal com.draravan.jopt.member.unit.node.INode node;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual com.draravan.jopt.member.unit.node.INode GetNode() {
            return node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString() {
            // Gets the id through GetNode but reads duty hours from the field directly. Both point
            // to the same node.
            return new java.lang.StringBuilder().append("Action Recommended: on node  ").append(this.GetNode().getId()).append(" can not be visited: ").append(node.getDutyHours()).toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActionRecommendedWarning(com.draravan.jopt.member.unit.node.INode @in) {
            node = @in;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getDescription() {
            return this.toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual com.draravan.jopt.framework.codedefinition.IInfoCode getCode() {
            // Returns the same code as CanNotVisitNodeWarning, so consumers that branch on the
            // code cannot tell the two apart.
            return com.draravan.jopt.framework.codedefinition.WarningCode.CanNotVisitNodeCode;
        }
    }
}
