/*
 * A warning event adds a free-text description to the code; IWarningStreamer sinks these.
 */
namespace com.draravan.jopt.framework.codedefinition
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IInfoEvent" })]
	public interface IWarningEvent : IInfoEvent
	{
		string getDescription();
	}
}
