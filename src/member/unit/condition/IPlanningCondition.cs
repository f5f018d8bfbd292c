namespace com.draravan.jopt.member.unit.condition
{
	/// <summary>
	/// A constraint that can be handed to a node while planning, for example a resource binding
	/// that ties an induced idle to the resource of its route.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.condition.IConstraint" })]
	public interface IPlanningCondition : IConstraint, java.io.Serializable.__Interface
	{
	}
}
