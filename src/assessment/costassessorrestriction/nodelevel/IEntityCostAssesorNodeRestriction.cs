/*
 * Node-level restriction contract with a single method that receives the entity, its route, a
 * node, two optimization elements, an EvaluatedNodeDataHolder and the calling IEntityCostAssessor,
 * and returns an IEntityRestrictionResult.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
	[IKVM.Attributes.SourceFile(null)]
	[IKVM.Attributes.Implements(new string[]{ "com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction"})]
	public interface IEntityCostAssesorNodeRestriction : global::com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction
	{
		// Because the assessor is passed in, an implementation can reach its property provider,
		// node connector or helper without keeping a reference of its own.
		global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult invokeRestriction(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.member.unit.IOptimizationElement ioe1, com.draravan.jopt.member.unit.IOptimizationElement ioe2, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, bool b);
	}
}
