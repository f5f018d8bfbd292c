/*
 * A thread uncaught-exception handler that can report through an error streamer and be tied to an
 * IOptimization. The attached optimization is read back as an Optional, so a handler with nothing
 * attached yields an empty one. getInnerHandler returns a nested handler of the same interface
 * type.
 */
namespace com.draravan.jopt.framework.exception.uncaught
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[] { "java.lang.Thread$UncaughtExceptionHandler" })]
	public interface IJOptUncaughtExceptionHandler : global::java.lang.Thread.UncaughtExceptionHandler
	{
		void setErrorStreamer(global::com.draravan.jopt.framework.stream.info.IErrorStreamer ies);
		
		global::com.draravan.jopt.framework.stream.info.IErrorStreamer getErrorStreamer();
		
		void attachOptimization(global::com.draravan.jopt.framework.body.IOptimization io);
		
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
		global::java.util.Optional getAttachedOptimization();
		
		void setAttachedOptimization(global::com.draravan.jopt.framework.body.IOptimization io);
		
		IJOptUncaughtExceptionHandler getInnerHandler();
	}
}
