/*
 * One callback, checkConfig, receives an IOptimizationConfig of any extension type argument and
 * returns no value.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.config.types.ext
{
	public interface ICheckConfigExtension
	{
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/config/types/IOptimizationConfig<*>;)V")]
		void checkConfig(global::com.draravan.jopt.config.types.IOptimizationConfig config);
	}
}
