using com.draravan.jopt.member.unit.node;
using ikvm.@internal;

namespace com.draravan.jopt.framework.firstentitycreation
{
    public abstract partial class AbstractEntityArranger
    {
        /// <summary>
        /// The nodes to arrange. Subsequent (slave) nodes travel with their master node, so a slave
        /// that was also added as a plain node is taken out of the set once and its id recorded as
        /// a duplicate. On the first call it is also noted whether any node carries constraints.
        /// </summary>
        [IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public virtual java.util.Set getNodesSet()
        {
            if (subsequentNodesInvolved && !subsequentNodesWereCheckedAgainstNormalNodes)
            {
                subsequentNodesWereCheckedAgainstNormalNodes = true;
                duplicateNodes.addAll((java.util.List)((java.util.Collection)subsequentNodesSet).stream().filter(new RemoveNodePredicate(this)).map(new ElementIdFunction()).collect(java.util.stream.Collectors.toList()));
            }
            if (!hasConstraintsWasChecked)
            {
                hasConstraintsWasChecked = true;
                java.lang.Class nodeClass = ClassLiteral<INode>.Value;
                constraintsInvolved = ((java.util.Collection)nodesSet).stream().filter(new InstanceOfPredicate(nodeClass)).map(new CastToNodeFunction(nodeClass)).anyMatch(new HasConstraintsPredicate());
            }
            return nodesSet;
        }
    }
}
