/*
 * Works on entities to arrange their conditions, using a cost assessor, a node unassigner and a
 * property provider. reArrangeHardConditions processes a list of entities and returns nothing.
 * arrangeConditions handles one entity and returns a list of optimization elements. The two
 * extractHardViolatingNodes overloads return INodeFilterReason lists, one for a single entity and
 * one for a list of routes. Like the other arrangers it extends java.io.Serializable.
 */
using System;
namespace com.draravan.jopt.framework.firstentitycreation
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
	public interface IEntityConditionArranger : global::java.io.Serializable.__Interface
	{
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;)V")]
		void reArrangeHardConditions(global::java.util.List l, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp);
		
		// Returns IOptimizationElement items, as the Signature attribute records. The helper
		// arguments come in the same order as in reArrangeHardConditions.
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List arrangeConditions(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu, global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp);
		
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;")]
		global::java.util.List extractHardViolatingNodes(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca);
		
		// Starts from a list of ILogicEntityRoute instead of an entity and adds a boolean switch.
		// Both overloads return INodeFilterReason lists.
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;")]
		global::java.util.List extractHardViolatingNodes(global::java.util.List l, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, bool b);
	}
}
