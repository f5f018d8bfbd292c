/*
 * Lets the configuration layer handle core optimizations. Converting a config to an optimization
 * returns a success result whose consumer does nothing with what it gets. Converting back hands
 * the export target to ConvertCoreOptimization.toConfig and wraps the produced CoreConfig in an
 * Optional. newOptimization supplies a fresh Optimization. The class holds no state.
 */
namespace com.draravan.jopt.config.types.ext
{
	using Optimization = com.draravan.jopt.framework.body.Optimization;
	using IOptimization = com.draravan.jopt.framework.body.IOptimization;


	/// <summary>
	/// Adapts configuration components with the framework implementation. Specifically handles
	/// conversion to and from optimization-framework 'plain old java objects' aka {@link com.draravan.jopt.framework POJO}s.
	/// </summary>
	public class CoreExtensionManifest : java.lang.Object, IConfigExtensionManifest
	{
		public CoreExtensionManifest()
		{
		}

		private static void ignoreOptimization(IOptimization optimization)
		{
		}

		public virtual com.draravan.jopt.config.convert.Result convertToOptimization(OptimizationConfig oc, com.draravan.jopt.config.convert.SetupCache sc)
		{
			// Neither oc nor sc is read; the consumer only casts each value it receives to
			// IOptimization and discards it.
			return com.draravan.jopt.config.convert.Result.success(new OptimizationConsumer());
		}

		public virtual com.draravan.jopt.config.convert.Result convertToConfig(com.draravan.jopt.config.convert.ExportTarget et)
		{
			// ConfigOptionalMapper is passed to the Result's map so a produced CoreConfig reaches
			// the caller inside an Optional.
			return com.draravan.jopt.config.convert.ConvertCoreOptimization.toConfig(et).map(new ConfigOptionalMapper());
		}

		public virtual java.util.Optional newOptimization()
		{
			// Each call builds a new Optimization, so the Optional is never empty.
			return java.util.Optional.of(new Optimization());
		}

		private sealed class OptimizationConsumer : java.util.function.Consumer
		{
			internal OptimizationConsumer()
			{
			}

			public void accept(object o)
			{
				CoreExtensionManifest.ignoreOptimization((IOptimization) o);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer consumer)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, consumer);
			}
		}

		private sealed class ConfigOptionalMapper : java.util.function.Function
		{
			internal ConfigOptionalMapper()
			{
			}

			public object apply(object o)
			{
				// Optional.of throws on null, so a null config fails here instead of giving an
				// empty Optional.
				return java.util.Optional.of((com.draravan.jopt.config.types.CoreConfig) o);
			}

			public java.util.function.Function compose(java.util.function.Function function)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, function);
			}

			public java.util.function.Function andThen(java.util.function.Function function)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, function);
			}
		}
	}

}
