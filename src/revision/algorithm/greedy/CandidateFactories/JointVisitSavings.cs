/*
 * Builds scored candidate edges for a greedy step from three node connectors. Both factories take
 * the element pair and the stored weight from the third connector. Both start the score from the
 * first two distances minus the third. JointVisitSavings may add a fixed bonus for nearby
 * joint-visit nodes, while RatioSavings divides by the product of the first two distances. Each
 * edge is passed to the base through SetCandidate before it is returned.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.greedy.CandidateFactories
{
#pragma warning disable 648

	public class JointVisitSavings : EdgeCostEvaluatorBase
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JointVisitSavings(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec) 
			: base(ieca, inec)
		{}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ICandidate CreateConnectorCandidate(com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci1, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci2, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci3)
		{
			SavingsEdge edge = new SavingsEdge();
			com.draravan.jopt.member.unit.IOptimizationElement ioe = inci3.getFromOptimizationElement();
			com.draravan.jopt.member.unit.IOptimizationElement ioe2 = inci3.getToOptimizationElement();
			edge.SetElement(ioe);
			edge.SetSecondElement(ioe2);
			// The savings are the first two distances minus the third, e.g. 300 + 400 - 200 = 500.
			double num = (double) (inci1.getDistanceMeter() + inci2.getDistanceMeter() - inci3.getDistanceMeter());

			// The bonus applies only when both ends are nodes, the third distance is strictly
			// below the configured joint-visit radius, and both nodes use joint visit duration.
			if (ioe is com.draravan.jopt.member.unit.node.INode && ioe2 is com.draravan.jopt.member.unit.node.INode &&
					inci3.getDistanceMeter() < this.GetCostAssessor().getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter() &&
					((com.draravan.jopt.member.unit.node.INode)ioe).isUseJointVisitDuration() &&
					((com.draravan.jopt.member.unit.node.INode)ioe2).isUseJointVisitDuration())
			{
				// Lifts the edge above ordinary savings, so the example's 500 becomes 10500.
				num += 10000;
			}
			edge.SetWeight(inci3.getDistanceMeter());
			edge.SetScore(num);
			this.SetCandidate(edge);
			return edge;
		}
	}



	public class RatioSavings : EdgeCostEvaluatorBase
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RatioSavings(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec) 
			: base(ieca, inec)
		{}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ICandidate CreateConnectorCandidate(com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci1, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci2, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci3)
		{
			SavingsEdge edge = new SavingsEdge();
			edge.SetElement(inci3.getFromOptimizationElement());
			edge.SetSecondElement(inci3.getToOptimizationElement());
			double num = (double) (inci1.getDistanceMeter() + inci2.getDistanceMeter() - inci3.getDistanceMeter());
			// The +1 keeps the divisor nonzero when either distance is zero; with distances 3, 4
			// and 5 the savings of 2 become 2 / 13.
			double num2 = num / (inci2.getDistanceMeter() * inci1.getDistanceMeter() + 1f);
			edge.SetWeight(inci3.getDistanceMeter());
			edge.SetScore(num2);
			this.SetCandidate(edge);
			return edge;
		}
	}
}
