/*
 * Declares the per-node helper that an IEntityCostAssessor hands out through
 * getEntityCostAssessorHelper, and that also holds an optimization alongside the assessor.
 * EvaluateArrivalWindow and AssessNodeLoad work on a route and a node together with
 * EvaluatedNodeDataHolder values. LimitFlexTimeShift returns a long computed from a node and three
 * longs.
 */
namespace com.draravan.jopt.assessment.costassessor
{
	/// <summary>
	/// Works alongside an IEntityCostAssessor. The assessor is set through SetEntityCostAssessor and
	/// read back through GetEntityCostAssessor.
	/// </summary>
	[IKVM.Attributes.SourceFile(null)]
	public interface CostAssessorHelper
	{
		void SetOptimization(com.draravan.jopt.framework.body.IOptimization io);
		
		com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder EvaluateArrivalWindow(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, double d, long l1, com.draravan.jopt.member.unit.IOptimizationElement ioe, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh1, com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh2, long l2, bool b1, bool b2, bool b3);
		
		void SetEntityCostAssessor(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca);
		
		/// <summary>
		/// Returns nothing, so any outcome reaches the caller only through the holder, route or
		/// node passed in, or through the implementation's own state.
		/// </summary>
		void AssessNodeLoad(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh, bool b);
		
		com.draravan.jopt.assessment.costassessor.IEntityCostAssessor GetEntityCostAssessor();
		
		/// <summary>
		/// The Signature attribute shows that the raw Optional wraps an IOptimization, so callers
		/// check isPresent before get and cast the value.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		java.util.Optional GetOptimization();
		
		/// <summary>
		/// Caps a route-start reduction shift for a node (arrival, transition, shift).
		/// </summary>
		long LimitFlexTimeShift(com.draravan.jopt.member.unit.node.INode @in, long l1, long l2, long l3);
	}
}
