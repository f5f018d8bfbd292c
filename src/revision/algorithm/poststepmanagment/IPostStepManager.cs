/*
 * The base post-step contract: perform runs with an IOptimizationAlgorithm, and getters return the
 * cost assessor and the IOptimization. A bool setter and getter pair covers the initial call after
 * a snapshot resume, and tryUnblocking returns a bool.
 */
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment
{
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IPostStepManager
	{
		new void perform(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa);

		new global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor getAssessor();

		new global::com.draravan.jopt.framework.body.IOptimization getOptimization();

		new void performInitialCallAfterSnapshotResume(bool b);

		new bool isPerformInitalCallAfterSnapshotResume();

		new bool tryUnblocking();
	}
}
