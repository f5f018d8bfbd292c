namespace com.draravan.jopt.assessment.costassessorrestriction
{
	/// <summary>
	/// Common type of the restrictions an entity cost assessor invokes. The assessor sorts them by
	/// their level interface: node, route, working hours (multi-route) and job.
	/// </summary>
	[IKVM.Attributes.SourceFile(null)]
	public interface IEntityCostAssessorRestriction
	{
	}
}
