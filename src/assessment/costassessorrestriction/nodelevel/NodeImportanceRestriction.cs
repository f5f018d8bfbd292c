/*
 * Penalises a node that has a first-in-route or last-in-route importance when it is not evaluated
 * at that position. The entry point reads both importances from the node and the position flags
 * from the evaluated data holder. It prices each missed position with the importance cost helper
 * and adds the counts and cost to the route's controller under the node type bucket. Violation
 * objects are collected only when the boolean argument is true.
 */
using System.Runtime.CompilerServices;
using java.util;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
    [SourceFile(null)]
    [Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction" })]
    public class NodeImportanceRestriction : java.lang.Object, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
    {
        internal CostAdjuster costAdjuster;
        // Replaced by a default provider when null is passed to the setter, so it is not null
        // after construction.
        private IPropertyProvider propertyProvider;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeImportanceRestriction(IPropertyProvider ipp)
        {
            this.costAdjuster = new EntityCostAdjuster();
            this.SetPropertyProvider(ipp);
        }

        public virtual IPropertyProvider GetPropertyProvider()
        {
            return this.propertyProvider;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetPropertyProvider(IPropertyProvider ipp)
        {
            if (ipp == null)
                this.propertyProvider = new DefaultPropertyProvider();
            else
                this.propertyProvider = ipp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateImportanceCost(INode node, int positionImportance, ILogicEntityRoute route)
        {
            // Node importance and its weight enter twice, once here and again on the next line.
            // For example, position importance 2, node importance 3 and all weights 1 give 2*3*1 =
            // 6 here and 6*3*1 = 18 after the next line.
            double cost = positionImportance * node.getImportance() * (this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightNodeType() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance());
            cost = cost * node.getImportance() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance();
            // The amount is passed through the adjuster with the code 4.
            cost = this.costAdjuster.getAdjustedCost(route, cost, 4);
            return cost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IEntityRestrictionResult invokeRestriction(
            global::com.draravan.jopt.member.bucket.entity.IEntity ie,
            global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler,
            global::com.draravan.jopt.member.unit.node.INode @in,
            global::com.draravan.jopt.member.unit.IOptimizationElement ioe1,
            global::com.draravan.jopt.member.unit.IOptimizationElement ioe2,
            global::com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh,
            global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca,
            bool b)
        {
            // A node with neither importance set returns an empty result without touching the
            // route controller.
            if (@in.getFirstNodeInRouteImportance() == 0 && @in.getLastNodeInRouteImportance() == 0)
                return new EntityRestrictionResult();
            bool isFirstNode = endh.isFirstNode();
            bool isLastNode = endh.isLastNode();
            double firstNodeCost = 0.0;
            // Only a positive importance on a node that is not in that position is charged. A node
            // that is both first and last pays nothing, while a node in the middle can be charged
            // for both positions.
            if (@in.getFirstNodeInRouteImportance() > 0 && !isFirstNode)
                firstNodeCost = this.CalculateImportanceCost(@in, @in.getFirstNodeInRouteImportance(), iler);
            double lastNodeCost = 0.0;
            if (@in.getLastNodeInRouteImportance() > 0 && !isLastNode)
                lastNodeCost = this.CalculateImportanceCost(@in, @in.getLastNodeInRouteImportance(), iler);
            ArrayList violations = new ArrayList();
            // Each charged position counts one constraint violation and one node type violation,
            // so a middle node that misses both positions adds two of each. A missed position
            // whose computed cost is zero, for example because a weight is zero, counts no
            // violation.
            if (firstNodeCost > 0.0 || lastNodeCost > 0.0)
            {
                if (firstNodeCost > 0.0)
                {
                    iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                    iler.getRouteCostAndViolationController().setNumViolationsNodeType(iler.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
                    if (b)
                        violations.add(ViolationFactory.NodeImportanceNotFirstNode.copy());
                }
                if (lastNodeCost > 0.0)
                {
                    iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                    iler.getRouteCostAndViolationController().setNumViolationsNodeType(iler.getRouteCostAndViolationController().getNumViolationsNodeType() + 1);
                    if (b)
                        violations.add(ViolationFactory.NodeImportanceNotLastNode.copy());
                }
                // Both costs go to the route total and to the node type bucket together; a zero
                // part adds nothing.
                iler.getRouteCostAndViolationController().addCost(firstNodeCost + lastNodeCost);
                iler.getRouteCostAndViolationController().setCostNodeType(iler.getRouteCostAndViolationController().getCostNodeType() + firstNodeCost + lastNodeCost);
            }
            EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
            entityRestrictionResult.addViolations(violations);
            return entityRestrictionResult;
        }
    }
}
