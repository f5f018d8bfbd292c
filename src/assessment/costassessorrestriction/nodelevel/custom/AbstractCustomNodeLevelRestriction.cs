/*
 * Serves as the base for custom node-level restrictions: subclasses implement invokeRestriction
 * and reach the shared property provider and cost adjuster through the two getters. The
 * constructor creates a new EntityCostAdjuster for each instance and stores the provider. It falls
 * back to DefaultPropertyProvider when none is given, so both getters return non-null values after
 * construction.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using IKVM.Attributes;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom
{
    [SourceFile(null)]
    [Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom.ICustomNodeLevelRestriction" })]
    public abstract class AbstractCustomNodeLevelRestriction : java.lang.Object, ICustomNodeLevelRestriction, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
    {
        internal IEntityRestrictionResult restrictionResult;
        internal CostAdjuster costAdjuster;
        private IPropertyProvider propertyProvider;

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract IEntityRestrictionResult invokeRestriction(
            global::com.draravan.jopt.member.bucket.entity.IEntity ie,
            global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler,
            global::com.draravan.jopt.member.unit.node.INode @in,
            global::com.draravan.jopt.member.unit.IOptimizationElement ioe1,
            global::com.draravan.jopt.member.unit.IOptimizationElement ioe2,
            global::com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh,
            global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca,
            bool b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void invokeProperties(IPropertyProvider c)
        {
            // Null is replaced by a default provider, so subclasses can call
            // getPropertyProvider().getPropertyProviderHelper() without a null check.
            if (c == null)
                this.propertyProvider = new DefaultPropertyProvider();
            else
                this.propertyProvider = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractCustomNodeLevelRestriction(IPropertyProvider ipp)
        {
            // Each restriction instance owns its own adjuster, created before the provider is
            // stored.
            this.costAdjuster = new EntityCostAdjuster();
            this.invokeProperties(ipp);
        }


        public virtual IPropertyProvider getPropertyProvider()
        {
            return this.propertyProvider;
        }


        // The subclasses shown pass every computed cost through this adjuster before adding it to
        // the route.
        public virtual CostAdjuster getCostAdjuster()
        {
            return this.costAdjuster;
        }
    }
}
