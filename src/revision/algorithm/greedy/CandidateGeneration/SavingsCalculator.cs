/*
 * Scores a possible direct link between two optimization elements for greedy savings-based
 * construction. CreateConnectorCandidate takes the three connections looked up by
 * SavingsCalculatorBase.CreateCandidate: resource to second element, resource to first element,
 * and first element to second. It scores both resource legs minus the direct link, then adds extra
 * score for node pairs. The finished SavingsEntry is stored as the calculator's latest candidate
 * and returned.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration
{
    public class SavingsCalculator : SavingsCalculatorBase
    {
        /// <summary>
        /// The weight is twice the constraint count times the importance. For example, 3
        /// constraints at importance 1.5 give 3 * 2 * 1.5 = 9, and a node with no constraints gives
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetConstraintWeight(com.draravan.jopt.member.unit.node.INode input)
        {
            java.util.List constraints = input.getConstraints();
            double weight = constraints.size() * 2d;
            return weight * input.getImportance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SavingsCalculator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec) : base(ieca, inec)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ISavingsEntry CreateConnectorCandidate(com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci1, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci2, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci3)
        {
            SavingsEntry st = new SavingsEntry();
            com.draravan.jopt.member.unit.IOptimizationElement fromOptimizationElement = inci3.getFromOptimizationElement();
            com.draravan.jopt.member.unit.IOptimizationElement toOptimizationElement = inci3.getToOptimizationElement();

            ((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)st).SetElement(fromOptimizationElement);
            ((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)st).SetSecondElement(toOptimizationElement);

            // Legs of 5000 and 3000 with a 2000 direct link start the score at 5000 + 3000 - 2000
            // = 6000.
            double tourDirectionImplausibleReorderError = (double)(inci1.getDistanceMeter() + inci2.getDistanceMeter() - inci3.getDistanceMeter());
            // The INode checks come before the casts in the && chain, so non-node elements never
            // reach them. The direct link must be strictly shorter than the joint-visit radius,
            // and both nodes must use joint visit duration.
            if (fromOptimizationElement is com.draravan.jopt.member.unit.node.INode && toOptimizationElement is com.draravan.jopt.member.unit.node.INode && inci3.getDistanceMeter() < this.GetCostAssessor().getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter() && ((com.draravan.jopt.member.unit.node.INode)fromOptimizationElement).isUseJointVisitDuration() && ((com.draravan.jopt.member.unit.node.INode)toOptimizationElement).isUseJointVisitDuration())
            {
                tourDirectionImplausibleReorderError = tourDirectionImplausibleReorderError + 10000d;
            }
            if (fromOptimizationElement is com.draravan.jopt.member.unit.node.INode && toOptimizationElement is com.draravan.jopt.member.unit.node.INode)
            {
                // Each unit of constraint weight adds 1000. Continuing the example, weights 9 and
                // 0 add 9000, and a qualifying joint-visit pair adds 10000 more, giving 25000.
                double visitConstraints = GetConstraintWeight((com.draravan.jopt.member.unit.node.INode)fromOptimizationElement) + GetConstraintWeight((com.draravan.jopt.member.unit.node.INode)toOptimizationElement);
                tourDirectionImplausibleReorderError = tourDirectionImplausibleReorderError + (visitConstraints * 1000d);
            }
            ((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)st).SetWeight(inci3.getDistanceMeter());
            ((com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate)st).SetScore(tourDirectionImplausibleReorderError);
            this.SetCandidate(st);
            return st;
        }
    }
}
