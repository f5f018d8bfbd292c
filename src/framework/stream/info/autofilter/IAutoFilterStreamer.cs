/*
 * Declares how auto-filter information about nodes is streamed into an optimization. Callers can
 * pass a status code with a list of filter reasons, or an optimization with an entity through the
 * before-result and after-result methods.
 */
using IKVM.Attributes;

namespace com.draravan.jopt.framework.stream.info.autofilter
{
	/// <summary>
	/// The Java generic signature binds the inherited ICanStreamToOptimization to
	/// NodeFilteringEvent.
	/// </summary>
	[Implements(new string[]{"com.draravan.jopt.framework.stream.info.ICanStreamToOptimization"})]
	[Signature("Ljava/lang/Object;Lcom/draravan/jopt/framework/stream/info/ICanStreamToOptimization<Lcom/draravan/jopt/framework/stream/info/autofilter/NodeFilteringEvent;>;")]
	public interface IAutoFilterStreamer : com.draravan.jopt.framework.stream.info.ICanStreamToOptimization
	{
		// The raw List holds INodeFilterReason items.
		[Signature("(Lcom/draravan/jopt/framework/codedefinition/StatusCode;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;)V")]
		void  stream(com.draravan.jopt.framework.codedefinition.StatusCode sc, java.util.List l);
		
		void  streamBeforeResult(com.draravan.jopt.framework.body.IOptimization io, com.draravan.jopt.member.bucket.entity.IEntity ie);
		
		void  streamAfterResult(com.draravan.jopt.framework.body.IOptimization io, com.draravan.jopt.member.bucket.entity.IEntity ie);
	}
}
