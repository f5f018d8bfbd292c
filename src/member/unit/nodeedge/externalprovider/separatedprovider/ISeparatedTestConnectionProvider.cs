namespace com.draravan.jopt.member.unit.nodeedge.externalprovider.separatedprovider
{
	/// <summary>
	/// An external provider kept apart from the regular one: a node connector asks it first, so
	/// tests can override single connections.
	/// </summary>
	[IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider" })]
	public interface ISeparatedTestConnectionProvider : IExternalConnectionProvider, java.io.Serializable.__Interface
	{
	}
}
