using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.greedy.CandidateGeneration
{
	/// <summary>
	/// A savings candidate as ICandidateGenerator makes it (SavingsEntry); clusters store it as an
	/// ICandidate.
	/// </summary>
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface ISavingsEntry : global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate
	{
	}
}
