using IKVM.Attributes;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.types;
using com.draravan.jopt.framework.body;

namespace com.draravan.jopt.config
{
	/// <summary>
	/// Converts between an optimization of type O and its configuration with extension data of
	/// type E, in both directions.
	/// </summary>
	[Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;E:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface IOptimizationConverter
	{
		[Throws("com.draravan.jopt.config.convert.ConvertException")]
		IOptimization CreateOptimization(OptimizationConfig oc);

		[Throws("com.draravan.jopt.config.convert.ConvertException")]
		void ConfigureOptimization(OptimizationConfig oc, IOptimization io);

		[Throws("com.draravan.jopt.config.convert.ConvertException")]
		OptimizationConfig ExportConfig(ExportTarget et);

		java.lang.Class GetTargetClass();
	}
}
