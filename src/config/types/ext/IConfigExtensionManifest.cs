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
		/// Empty when this manifest cannot create an optimization of type O.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<TO;>;")]
		global::java.util.Optional newOptimization();
	}
}
