/*
 * Base event exposing an IInfoCode; the error, status and warning events extend it.
 */
namespace com.draravan.jopt.framework.codedefinition
{
	[global::IKVM.Attributes.SourceFile(null)]
	public interface IInfoEvent
	{
		IInfoCode getCode();
	}
}
