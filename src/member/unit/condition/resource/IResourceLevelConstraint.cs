namespace com.draravan.jopt.member.unit.condition.resource
{
	/// <summary>
	/// A constraint attached to a resource; it applies to every route of that resource.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.condition.IConstraint" })]
	public interface IResourceLevelConstraint : IConstraint, java.io.Serializable.__Interface
	{
	}
}
