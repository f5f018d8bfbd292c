/*
 * Pairs an int code with its message text; IInfoEvent returns one.
 */
namespace com.draravan.jopt.framework.codedefinition
{
	[global::IKVM.Attributes.SourceFile(null)]
	public interface IInfoCode
	{
		int getCode();
		
		string getCodeMessage();
	}
}
