/*
 * Filters a list of items of type T, given a cost assessor and either one IEntity or a list of
 * IOptimizationElement. The four filter methods form two pairs, entity-based and element-based,
 * each with a plain and a registered variant. Each returns a List of T, the same element type as
 * its items argument. The remaining getters supply the texts that identify and describe the
 * filter.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.framework.Combinators
{
	[global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface IResultFilter
	{
		/// <summary>
		/// Items arrive as a raw java.util.List. The recorded signature states that both input and
		/// output hold T, so a caller gets back the element type it passed in.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		global::java.util.List FilterEntity(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.util.List items);
		
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		global::java.util.List FilterElements(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.List elements, global::java.util.List items);
		
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		global::java.util.List FilterEntityRegistered(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.util.List items);
		
		/// <summary>
		/// Same parameter shape as FilterElements: elements is a List of IOptimizationElement,
		/// items a List of T, and the result again a List of T.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<TT;>;)Ljava/util/List<TT;>;")]
		global::java.util.List FilterRegisteredElements(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.List elements, global::java.util.List items);
		
		/// <summary>
		/// Key, empty-entry message, title and description are plain strings that identify and describe this
		/// filter.
		/// </summary>
		global::System.String GetKey();
		
		global::System.String GetEmptyEntryMessage();
		
		global::System.String GetDescription();
		
		global::System.String GetTitle();
	}
}
