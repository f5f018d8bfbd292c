/*
 * Turns optimization configs into optimizations and optimizations back into configs by passing
 * each request, with the stored extension manifest, to the static OptimizationConfiguration
 * helpers. The manifest and target class are set only in the constructor, so one converter always
 * uses the same manifest. The target class plays no part in any conversion and is only handed back
 * by GetTargetClass.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.types;
using com.draravan.jopt.config.types.ext;
using com.draravan.jopt.framework.body;

namespace com.draravan.jopt.config
{
	[Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;E:Ljava/lang/Object;>Ljava/lang/Object;Lcom/draravan/jopt/config/IOptimizationConverter<TO;TE;>;")]
	[SourceFile(null)]
	public class OptimizationConverter : java.lang.Object, IOptimizationConverter
	{
		/// <summary>
		/// Passed as the last argument to every OptimizationConfiguration call, so it decides which
		/// extensions take part in creating, configuring and exporting.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TE;>;")]
		private com.draravan.jopt.config.types.ext.IConfigExtensionManifest extensionManifest;

		/// <summary>
		/// Only returned by GetTargetClass; no conversion method reads it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/lang/Class<TE;>;")]
		private java.lang.Class targetClass;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TE;>;Ljava/lang/Class<TE;>;)V")]
		public OptimizationConverter(com.draravan.jopt.config.types.ext.IConfigExtensionManifest icem, java.lang.Class c)
		{
			extensionManifest = icem;
			targetClass = c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("com.draravan.jopt.config.convert.ConvertException"), Signature("(Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;)TO;")]
		public virtual IOptimization CreateOptimization(OptimizationConfig oc)
		{
			// Builds a new optimization from the config; failures surface as ConvertException.
			return OptimizationConfiguration.newConfiguredOptimization(oc, extensionManifest);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("com.draravan.jopt.config.convert.ConvertException"), Signature("(Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;TO;)V")]
		public virtual void ConfigureOptimization(OptimizationConfig oc, com.draravan.jopt.framework.body.IOptimization io)
		{
			// The helper takes the optimization first and the config second, the reverse of this
			// method's parameters.
			OptimizationConfiguration.configureOptimization(io, oc, extensionManifest);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws("com.draravan.jopt.config.convert.ConvertException"), Signature("(Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;)Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;")]
		public virtual OptimizationConfig ExportConfig(ExportTarget et)
		{
			// Reads the export target back into a config, using the same manifest as creation, so
			// both directions see the same extensions.
			return OptimizationConfiguration.exportConfig(et, extensionManifest);
		}

		[Signature("()Ljava/lang/Class<TE;>;")]
		public virtual java.lang.Class GetTargetClass()
		{
			return targetClass;
		}
	}
}
