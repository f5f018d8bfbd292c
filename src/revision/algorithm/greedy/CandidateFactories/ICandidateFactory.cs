/*
 * Builds ICandidate objects in three ways: CreateCandidate from two elements and an IResource,
 * CreateConnectorCandidate from three INodeConnectorItem values, and CreateEmptyCandidate with no
 * input. It also exposes its INodeEdgeConnector and IEntityCostAssessor, and it accepts a
 * candidate through SetCandidate. ICandidateGenerator declares the same operations over
 * ISavingsEntry.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.greedy.CandidateFactories
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface ICandidateFactory
	{
		new global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate CreateCandidate(global::com.draravan.jopt.member.unit.IOptimizationElement ioe1, global::com.draravan.jopt.member.unit.IOptimizationElement ioe2, global::com.draravan.jopt.member.unit.resource.IResource ir);

		new global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate CreateEmptyCandidate();

		new global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector GetEdgeConnector();

		new global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate CreateConnectorCandidate(global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci1, global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci2, global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci3);

		new void SetCandidate(global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate candidate);

		new global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor GetAssessor();
	}
}
