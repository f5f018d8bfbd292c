/*
 * A status event adds a free-text description to the code; IStatusStreamer sinks these.
 */
namespace com.draravan.jopt.framework.codedefinition
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IInfoEvent" })]
	public interface IStatusEvent : IInfoEvent
	{
		string getDescription();
	}
}
