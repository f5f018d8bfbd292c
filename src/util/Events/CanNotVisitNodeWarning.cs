/*
 * A warning event that a single node cannot be visited. It stores the node once in its
 * constructor. Its description is built from the node's id and duty hours, and it reports the
 * can-not-visit-node warning code.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.util.Events {
    [Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IWarningEvent" })]
    [SourceFile(null)]
    public class CanNotVisitNodeWarning : java.lang.Object, com.draravan.jopt.framework.codedefinition.IWarningEvent, com.draravan.jopt.framework.codedefinition.IInfoEvent {
        [Modifiers(Modifiers.Final)]
        internal com.draravan.jopt.member.unit.node.INode node;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CanNotVisitNodeWarning(com.draravan.jopt.member.unit.node.INode @in) {
            node = @in;
        }

        public virtual com.draravan.jopt.member.unit.node.INode GetNode() {
            return node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString() {
            // Both GetNode and the field give the same node. A null node makes this throw when the
            // warning is described.
            return new java.lang.StringBuilder().append("CanNotVisitNode: on node  ").append(this.GetNode().getId()).append(" can not be visited: ").append(node.getDutyHours()).toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getDescription() {
            return this.toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual com.draravan.jopt.framework.codedefinition.IInfoCode getCode() {
            // Shares this code with ActionRecommendedWarning and ActionRequiredWarning. Only the
            // text prefix tells them apart.
            return com.draravan.jopt.framework.codedefinition.WarningCode.CanNotVisitNodeCode;
        }
    }
}
