/*
 * Checks an entity using a property provider, a cost assessor, a node unassigner and the owning
 * IOptimization. Check returns an Optional of IEntity, so a caller must handle the empty case
 * before using the entity.
 */
namespace com.draravan.jopt.framework.inputplausibility
{
	[global::IKVM.Attributes.SourceFile(null)]
	public interface IPlausibilityChecker
	{
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Lcom/draravan/jopt/framework/body/IOptimization;)Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		global::java.util.Optional Check(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu, global::com.draravan.jopt.framework.body.IOptimization io);
	}
}
