namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom
{
	/// <summary>
	/// A user-defined node-level restriction that can be attached to an entity cost assessor.
	/// </summary>
	[IKVM.Attributes.SourceFile(null)]
	[IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction" })]
	public interface ICustomNodeLevelRestriction : global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction, global::com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction
	{
	}
}
