/*
 * The Signature attribute binds this sink's type parameter to IStatusEvent. It adds a stream
 * overload taking a StatusCode and a string next to the inherited single-event stream.
 */
using System;
namespace com.draravan.jopt.framework.stream.info
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Object;Lcom/draravan/jopt/framework/stream/info/ICanStreamToOptimization<Lcom/draravan/jopt/framework/codedefinition/IStatusEvent;>;")]
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.framework.stream.info.ICanStreamToOptimization" })]
	public interface IStatusStreamer : ICanStreamToOptimization
	{
		void stream(global::com.draravan.jopt.framework.codedefinition.StatusCode sc, string str);
	}
}
