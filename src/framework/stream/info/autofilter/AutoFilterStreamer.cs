/*
 * Publishes automatic node-filtering information to an optimization. A status code and a list of
 * filter reasons become a NodeFilteringEvent, which travels through the base stream path to the
 * node-filtering subject. streamBeforeResult and streamAfterResult instead wrap an entity in an
 * OptimizationResult and emit it on separate before and after subjects. Both result methods do
 * nothing when the io argument is null.
 */
namespace com.draravan.jopt.framework.stream.info.autofilter
{
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IJoinedDetailController = com.draravan.jopt.member.bucket.shared.IJoinedDetailController;
	using INodeUnassigner = com.draravan.jopt.member.unit.unassign.INodeUnassigner;
	using StatusCode = com.draravan.jopt.framework.codedefinition.StatusCode;
	using CanStreamToOptimization = com.draravan.jopt.framework.stream.info.CanStreamToOptimization;
	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using OptimizationResult = com.draravan.jopt.framework.outcomewrapper.OptimizationResult;

	public class AutoFilterStreamer : CanStreamToOptimization, IAutoFilterStreamer
	{
		public AutoFilterStreamer()
		{
		}

		protected internal virtual void stream(IOptimization io, NodeFilteringEvent nfe)
		{
			io.getOptimizationEvents().nodeFilteringSubject().onNext(nfe);
		}

		public virtual void stream(StatusCode sc, java.util.List list)
		{
			this.stream(new NodeFilteringEvent(sc,list));
		}

		public virtual void streamBeforeResult(IOptimization io, IEntity ie)
		{
			if (io != null)
			{
				// The unassigned-node manager is replaced with whatever its copy() returns before
				// the entity is wrapped. Entities without a joined detail controller or a manager
				// skip this step.
				if (ie.getJoinedDetailController() != null)
				{
					INodeUnassigner unassigner = ((IJoinedDetailController)ie.getJoinedDetailController()).getUnassignNodeManager();
					if (unassigner != null)
					{
						((IJoinedDetailController)ie.getJoinedDetailController()).setUnassignNodeManager(unassigner.copy());
					}
				}
				// The result is built with this streamer's own getOptimization(), not with io. The
				// io argument only chooses which subject receives the result. If setOptimization
				// was never called, the result carries null.
				OptimizationResult or = new OptimizationResult(ie,getOptimization());

				io.getOptimizationEvents().beforeNodeFilteringResultSubject().onNext(or);
			}
		}

		public virtual void streamAfterResult(IOptimization io, IEntity ie)
		{
			if (io != null)
			{
				if (ie.getJoinedDetailController() != null)
				{
					INodeUnassigner unassigner = ((IJoinedDetailController)ie.getJoinedDetailController()).getUnassignNodeManager();
					if (unassigner != null)
					{
						((IJoinedDetailController)ie.getJoinedDetailController()).setUnassignNodeManager(unassigner.copy());
					}
				}
				// Same steps as streamBeforeResult, except that the result goes to the
				// after-filtering subject.
				OptimizationResult or = new OptimizationResult(ie,getOptimization());

				io.getOptimizationEvents().afterNodeFilteringResultSubject().onNext(or);
			}
		}

		protected internal override void stream(IOptimization io, object obj)
		{
			// Objects reaching here through the base stream(obj) must be NodeFilteringEvent
			// instances, or the cast throws.
			this.stream(io, (NodeFilteringEvent)obj);
		}
	}
}
