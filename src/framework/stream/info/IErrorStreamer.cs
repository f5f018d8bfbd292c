/*
 * The Signature attribute binds this sink's type parameter to IErrorEvent. Besides the inherited
 * single-event stream, it streams an ErrorCode together with a System.Exception. The overload
 * taking an int and a string is marked obsolete.
 */
using System;
namespace com.draravan.jopt.framework.stream.info
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/draravan/jopt/framework/stream/info/ICanStreamToOptimization<Lcom/draravan/jopt/framework/codedefinition/IErrorEvent;>;")]
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.stream.info.ICanStreamToOptimization" })]
	public interface IErrorStreamer : ICanStreamToOptimization
	{
		void stream(global::com.draravan.jopt.framework.codedefinition.ErrorCode ec, global::System.Exception t);
		
		[global::System.Obsolete]
		[global::java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		void stream(int i, string str);
	}
}
