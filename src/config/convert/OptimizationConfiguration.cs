/*
 * Moves optimization settings in both directions between OptimizationConfig and an IOptimization,
 * using the extension manifest for the conversions. Configuring turns the config into a Consumer
 * that is applied to the optimization, and newConfiguredOptimization first asks the manifest for a
 * fresh instance. Exporting turns an export target back into a config and stamps it with a status
 * that depends on whether a solution is present. Failed conversions surface as ConvertException,
 * built from a Result's error list by the nested factory or from an IllegalConfigException's
 * message.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.draravan.jopt.config.convert
{
	public  class OptimizationConfiguration : global::java.lang.Object
	{
		/// <summary>
		/// The converted Result value is cast to a Consumer and accepted with io, so the settings
		/// are applied to the optimization the caller passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void configureOptimization(
			global::com.draravan.jopt.framework.body.IOptimization io,
			global::com.draravan.jopt.config.types.OptimizationConfig oc,
			global::com.draravan.jopt.config.types.ext.IConfigExtensionManifest icem
		)
		{
            ((global::java.util.function.Consumer) global::com.draravan.jopt.config.convert.transformation.ConvertConfig.toOptimization(oc, icem).orThrow(new global::com.draravan.jopt.config.convert.OptimizationConfiguration.ConvertExceptionFactory())).accept(io);
        }

        /// <summary>
        /// Turns the error list of a failed Result into a ConvertException; apply casts its
        /// argument to List, so it must receive that list.
        /// </summary>
        private sealed class ConvertExceptionFactory : global::java.util.function.Function
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ConvertExceptionFactory()
                : base()
            {
            }

            public object apply(
                object a
            )
            {
                return new global::com.draravan.jopt.config.convert.ConvertException((global::java.util.List) a);
            }

            /// <summary>
            /// compose and andThen defer to the Function interface's default implementations, with
            /// this instance as the function.
            /// </summary>
            public global::java.util.function.Function compose(
                global::java.util.function.Function a
            )
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function) (object) this, a);
            }

            public global::java.util.function.Function andThen(
                global::java.util.function.Function a
            )
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function) (object) this, a);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.OptimizationConfig exportConfig(
			global::com.draravan.jopt.config.convert.ExportTarget et,
			global::com.draravan.jopt.config.types.ext.IConfigExtensionManifest icem
		)
		{
            // Exports with the flag set to false.
            return global::com.draravan.jopt.config.convert.OptimizationConfiguration.exportConfig(et, icem, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.framework.body.IOptimization newConfiguredOptimization(
			global::com.draravan.jopt.config.types.OptimizationConfig oc,
			global::com.draravan.jopt.config.types.ext.IConfigExtensionManifest icem
		)
		{
			// An empty Optional means the manifest cannot build an optimization, which is reported
			// as a ConvertException.
			global::java.util.Optional optional = icem.newOptimization();
			if (optional.isPresent())
			{
				global::com.draravan.jopt.framework.body.IOptimization result;
				// result is assigned inside the call so the same instance that was configured is
				// the one returned.
				global::com.draravan.jopt.config.convert.OptimizationConfiguration.configureOptimization(result = (global::com.draravan.jopt.framework.body.IOptimization) optional.get(), oc, icem);
				return result;
			}

			throw new global::com.draravan.jopt.config.convert.ConvertException("Cannot create new Optimization from Manifest, 'newOptimization' in Manifest returned Optional.empty.");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.OptimizationConfig exportConfig(
			global::com.draravan.jopt.config.convert.ExportTarget et,
			global::com.draravan.jopt.config.types.ext.IConfigExtensionManifest icem,
			bool b
		)
		{
			try
			{
                // The flag b is passed on unchanged; when conversion fails, orThrow is given the
                // factory, so the errors arrive as a ConvertException.
                global::com.draravan.jopt.config.types.OptimizationConfig optimizationConfig = (global::com.draravan.jopt.config.types.OptimizationConfig)global::com.draravan.jopt.config.convert.transformation.ConvertOptimization.toConfig(et, icem, b != false).orThrow(new global::com.draravan.jopt.config.convert.OptimizationConfiguration.ConvertExceptionFactory());
                global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag optimizationStatusTag;
                // A present solution gives ValidSolution and an absent one NoSolution; the tag's
                // string form doubles as the description.
                if (optimizationConfig.solution().isPresent() == true)
                {
                    optimizationStatusTag = global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag.ValidSolution;
                }
                else
                {
                    optimizationStatusTag = global::com.draravan.jopt.config.types.AbstractOptimizationConfig.AbstractOptimizationStatus.OptimizationStatusTag.NoSolution;
                }
                // error is set to NO_ERROR on this path, since failed conversions leave the method
                // by exception instead of through a status.
                global::com.draravan.jopt.config.types.OptimizationStatus optimizationStatus = global::com.draravan.jopt.config.types.OptimizationStatus.builder()
                  .error("NO_ERROR")
                  .status(optimizationStatusTag)
                  .statusDescription(optimizationStatusTag.toString())
                  .build();
                // Callers get back what withOptimizationStatus returns, the converted config
                // carrying the new status.
                return optimizationConfig.withOptimizationStatus(optimizationStatus);
			}
			catch (global::com.draravan.jopt.config.types.IllegalConfigException illegalConfigException1)
			{
				// Only the message is carried over; the IllegalConfigException itself is not
				// attached as a cause.
				throw new global::com.draravan.jopt.config.convert.ConvertException(((global::java.lang.Throwable) illegalConfigException1).getMessage());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OptimizationConfiguration() : base()
		{
		}
	}
}
