/*
 * Offers the same operations as ICandidateFactory: an edge connector, a cost assessor, and
 * creation from two elements plus an IResource or from three connector items. The difference is
 * that every create method and SetCandidate use ISavingsEntry instead of ICandidate.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface ICandidateGenerator
	{
		new global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector GetEdgeConnector();

		new global::com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration.ISavingsEntry CreateCandidate(global::com.draravan.jopt.member.unit.IOptimizationElement ioe1, global::com.draravan.jopt.member.unit.IOptimizationElement ioe2, global::com.draravan.jopt.member.unit.resource.IResource ir);

		new global::com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration.ISavingsEntry CreateConnectorCandidate(global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci1, global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci2, global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci3);

		new void SetCandidate(global::com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration.ISavingsEntry candidate);

		new global::com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration.ISavingsEntry CreateEmptyCandidate();

		new global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor GetAssessor();
	}
}
