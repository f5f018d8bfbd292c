/*
 * An info event that also carries the System.Exception behind the error, returned by getCause.
 */
using System;
namespace com.draravan.jopt.framework.codedefinition
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.codedefinition.IInfoEvent" })]
	public interface IErrorEvent : IInfoEvent
	{
		global::System.Exception getCause();
	}
}
