namespace com.draravan.jopt.member.unit.condition.workinghour
{
	/// <summary>
	/// A constraint attached to one working hours of a resource; it applies to the route driven in
	/// those hours.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.condition.IConstraint" })]
	public interface IWorkingHoursLevelConstraint : IConstraint, java.io.Serializable.__Interface
	{
	}
}
