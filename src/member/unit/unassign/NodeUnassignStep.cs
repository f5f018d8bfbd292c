/*
 * Collects nodes reported as invalid and, when run as a post step, hands them to the
 * optimization's unassign manager along with the algorithm's distinct entity working list. Nodes
 * are kept in a set, so a node reported several times is unassigned only once. Adding and draining
 * both lock on the instance, so each node added from another thread lands either in the current
 * batch or in the next one.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.poststepmanagment;
using java.util;

namespace com.draravan.jopt.member.unit.unassign
{
	public class NodeUnassignStep : PostStepManagerBase, IUnassignCollector
	{
		[global::IKVM.Attributes.Signature("Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		private Set nodesToUnassign;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeUnassignStep(IEntityCostAssessor ieca, IOptimization io)
			: base(ieca, io)
		{
			nodesToUnassign = new java.util.HashSet();
		}

		/// <summary>
		/// Synchronized on the instance, which is the same lock perform takes while draining the
		/// set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/draravan/jopt/member/unit/node/INode;>;)V")]
		public virtual void addInvalidNodes(Collection c)
		{
			nodesToUnassign.addAll(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void perform(IOptimizationAlgorithm ioa)
		{
			// Nothing to do when no node was reported; this test runs without the lock.
			if (nodesToUnassign.isEmpty())
			{
				return;
			}
			INodeUnassigner unassigner = getOptimization().getUnassignNodeManager();
			// Without an unassign manager the set is left as it is, so its nodes stay queued.
			if (unassigner != null)
			{
				getOptimization().getPropertyProvider().getWarningStreamer().stream(WarningCode.CheckInvalidNodeCode, "Unassigning nodes.");
				java.util.List l = ioa.getDistinctEntityWorkingList();
				java.util.ArrayList nodes;
				lock (this)
				{
					// A copy is taken so clearing the set does not empty the list handed over.
					nodes = new java.util.ArrayList(nodesToUnassign);
					nodesToUnassign.clear();
				}
				// Runs outside the lock, so new nodes can be reported while unassigning is under
				// way.
				unassigner.unassignNodes(l, nodes);
			}
		}
	}
}
