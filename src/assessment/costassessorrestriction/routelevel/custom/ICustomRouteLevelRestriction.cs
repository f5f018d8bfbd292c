namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom
{
	/// <summary>
	/// A user-defined route-level restriction that can be attached to an entity cost assessor.
	/// </summary>
	[IKVM.Attributes.SourceFile(null)]
	[IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction" })]
	public interface ICustomRouteLevelRestriction : global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction, global::com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction
	{
	}
}
