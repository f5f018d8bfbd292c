/*
 * Declares the callbacks a run reports through, and IOptimization extends it. Error, status,
 * warning and node filtering each come in two forms: a raw code with a message, and a typed event
 * object. Progress pairs a plain message with an IOptimizationProgress. Four callbacks take an
 * IOptimizationResult: the async result, the requested result, and the results before and after
 * node filtering.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.framework.body.@event
{
	public interface IOptimizationEventListener
	{
		void onError(global::System.Int32 code, global::System.String message);
		
		void onError(global::com.draravan.jopt.framework.codedefinition.IErrorEvent errorEvent);
		
		void onStatus(global::System.Int32 code, global::System.String message);
		
		void onStatus(global::com.draravan.jopt.framework.codedefinition.IStatusEvent statusEvent);
		
		void onWarning(global::System.Int32 code, global::System.String message);
		
		void onWarning(global::com.draravan.jopt.framework.codedefinition.IWarningEvent warningEvent);
		
		void onProgress(global::System.String message);
		
		void onProgress(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationProgress progress);
		
		void onAsynchronousOptimizationResult(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult result);
		
		/// <summary>
		/// The reasons list holds INodeFilterReason items, as the recorded signature states.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(ILjava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;)V")]
		void onNodeFiltering(global::System.Int32 code, global::System.String message, global::java.util.List reasons);
		
		void onNodeFiltering(global::com.draravan.jopt.framework.stream.info.autofilter.NodeFilteringEvent filteringEvent);
		
		void onRequestCodeExecutionDone(global::System.String message);
		
		void requestedAsynchronousOptimizationResult(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult result);
		
		void onBeforeNodeFilteringOptimizationResult(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult result);
		
		void onAfterNodeFilteringOptimizationResult(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult result);
	}
}
