/*
 * Result streamer whose text form is the entity's ToString(). When an optimization is set, it also
 * publishes an OptimizationResult for the entity on the optimization's requested-result subject.
 * Without an optimization, only the base class's printing and serialization take place.
 */
namespace com.draravan.jopt.framework.stream.result
{
	using IOptimizationAlgorithm = com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IJoinedDetailController = com.draravan.jopt.member.bucket.shared.IJoinedDetailController;
	using INodeUnassigner = com.draravan.jopt.member.unit.unassign.INodeUnassigner;
	using OptimizationResult = com.draravan.jopt.framework.outcomewrapper.OptimizationResult;

	public class SimpleResultStreamer : AbstractResultStreamer
	{
		public SimpleResultStreamer(IOptimizationAlgorithm ioa) : base(ioa)
		{
		}

		public override void stream2Optimization(IEntity ie)
		{
			if (this.getOptimization() != null)
			{
				if (ie.getJoinedDetailController() != null)
				{
					// Before wrapping, the unassigned-node manager is replaced with whatever its
					// copy() returns. Entities without a joined detail controller or a manager
					// skip this step.
					INodeUnassigner unassigner = ((IJoinedDetailController)ie.getJoinedDetailController()).getUnassignNodeManager();
					if (unassigner != null)
					{
						((IJoinedDetailController)ie.getJoinedDetailController()).setUnassignNodeManager(unassigner.copy());
					}
				}
				OptimizationResult or = new OptimizationResult(ie,getOptimization());

				// The result uses this streamer's own optimization both for the wrapper and to
				// choose the subject.
				getOptimization().getOptimizationEvents().requestedResultSubject().onNext(or);
			}
		}

		public override string getAsResultString(IEntity ie)
		{
			return ie.ToString();
		}
	}
}
