/*
 * Extends the shared restriction contract with two methods: EvaluateRestrictions returns a list of
 * results for an entity and a flag, and UpdateEntity takes an entity and returns nothing.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.WorkingHour
{
	[IKVM.Attributes.SourceFile(null)]
	[IKVM.Attributes.Implements(new string[]{ "com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction"})]
	public interface IEntityWorkingHourRestriction : global::com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction
	{
		// The Signature attribute types the raw List as IEntityRestrictionResult elements.
		[IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Z)Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;>;")]
		global::java.util.List EvaluateRestrictions(com.draravan.jopt.member.bucket.entity.IEntity ie, bool b);
		
		void UpdateEntity(com.draravan.jopt.member.bucket.entity.IEntity ie);
	}
}
