/*
 * Job-level restriction contract. invokeRestriction returns one IEntityRestrictionResult for an
 * entity and a flag, updateEntity takes an entity and returns nothing, and getRestrictionResult
 * returns a result without taking any argument.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.joblevel
{
	[IKVM.Attributes.SourceFile(null)]
	[IKVM.Attributes.Implements(new string[]{ "com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction"})]
	public interface IEntityCostAssessorJobRestriction : global::com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction
	{
		global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult invokeRestriction(com.draravan.jopt.member.bucket.entity.IEntity ie, bool b);
		
		void updateEntity(com.draravan.jopt.member.bucket.entity.IEntity ie);
		
		global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult getRestrictionResult();
	}
}
