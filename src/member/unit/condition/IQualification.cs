namespace com.draravan.jopt.member.unit.condition
{
	/// <summary>
	/// A qualification a resource, its working hours or a node offers, matched by the constraints.
	/// Holders keep one qualification per class.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
	public interface IQualification : java.io.Serializable.__Interface
	{
	}
}
