/*
 * Combines IOptimization with the optimization event listener contract and adds two members: an
 * asynchronous start that yields a configuration future, and access to the latest result.
 */
namespace com.draravan.jopt.config.json.framework
{
	[IKVM.Attributes.SourceFile(null)]
	[IKVM.Attributes.Implements(new string[]{ "com.draravan.jopt.framework.body.IOptimization"})]
	public interface IJSONOptimization : com.draravan.jopt.framework.body.IOptimization, com.draravan.jopt.framework.body.@event.IOptimizationEventListener
	{
		// The returned CompletableFuture carries an OptimizationConfig of JSONConfig. The Throws
		// attribute lists licence, interruption, execution, conversion, serialization and IO
		// exceptions that callers must expect.
		[IKVM.Attributes.Signature("(Ljava/util/Optional<Lcom/draravan/jopt/framework/body/scheme/IOptimizationScheme;>;)Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/config/types/OptimizationConfig<Lcom/draravan/jopt/config/json/types/JSONConfig;>;>;")]
		[IKVM.Attributes.Throws("com.draravan.jopt.framework.exception.caught.InvalidLicenceException", "java.lang.InterruptedException", "java.util.concurrent.ExecutionException", "com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException")]
		java.util.concurrent.CompletableFuture startAsynchConfigFuture(java.util.Optional o);
		
		// Returns an Optional of IOptimizationResult, which callers check before reading.
		[IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
		java.util.Optional latest();
	}
}
