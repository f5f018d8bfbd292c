#pragma warning disable 109, 1591

namespace com.draravan.jopt.config.types.ext
{
	/// <summary>
	/// Links an optimization type O to its config extension type E during conversion.
	/// </summary>
	[global::IKVM.Attributes.SignatureAttribute("<O::Lcom/draravan/jopt/framework/body/IOptimization;E:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface IConfigExtensionManifest
	{
		/// <summary>
		/// The result wraps an Optional of E, so an empty Optional inside a Result means the target
		/// produced no extension data rather than a failure.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;)Lcom/draravan/jopt/config/convert/Result<Ljava/util/Optional<TE;>;>;")]
		global::com.draravan.jopt.config.convert.Result convertToConfig(global::com.draravan.jopt.config.convert.ExportTarget target);

		/// <summary>
		/// The part of the conversion the extension adds: a consumer that applies the config's
		/// extension to the optimization being set up, after nodes and resources exist in the cache.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;Lcom/draravan/jopt/config/convert/SetupCache;)Lcom/draravan/jopt/config/convert/Result<Ljava/util/function/Consumer<TO;>;>;")]
		global::com.draravan.jopt.config.convert.Result convertToOptimization(global::com.draravan.jopt.config.types.OptimizationConfig config, global::com.draravan.jopt.config.convert.SetupCache cache);
		
		/// <summary>
		/// Empty when this manifest cannot create an optimization of type O.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<TO;>;")]
		global::java.util.Optional newOptimization();
	}
}
