/*
 * Reads and writes optimizations through a serialized configuration form. Reading deserializes the
 * stream into an OptimizationConfig using the stored class, then either builds a new configured
 * optimization or applies the config to an existing one. Writing runs the other way: it exports a
 * config from an ExportTarget, then serializes that config to the output stream. Both directions
 * share the manifest and class set once in the constructor, and no state changes between calls.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using Console = System.Console;

namespace com.draravan.jopt.io
{
	
	
	[Signature("<O::Lcom/draravan/jopt/framework/body/IOptimization;EXT:Ljava/lang/Object;>Ljava/lang/Object;Lcom/draravan/jopt/io/IOptimizationIO<TO;>;")]
	public class OptimizationIO : java.lang.Object, IOptimizationIO
	{
		/// <summary>
		/// Passed to every conversion call, so it governs both how configs become optimizations and
		/// how optimizations are exported back to configs.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TEXT;>;")]
		private com.draravan.jopt.config.types.ext.IConfigExtensionManifest manifest;
		/// <summary>
		/// Handed to deserialize on each read to choose the config type parsed from the stream.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/lang/Class<TEXT;>;")]
		private java.lang.Class clazz;
		
		[MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TEXT;>;Ljava/lang/Class<TEXT;>;)V")]
		public OptimizationIO(com.draravan.jopt.config.types.ext.IConfigExtensionManifest icem, java.lang.Class c)
		{
			manifest = icem;
			clazz = c;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"}), Signature("(Ljava/io/InputStream;)TO;")]
		public com.draravan.jopt.framework.body.IOptimization read(java.io.InputStream is_Renamed)
		{
			// Deserialization runs first, so a malformed stream throws here before any
			// optimization is created.
			com.draravan.jopt.config.types.OptimizationConfig config = com.draravan.jopt.config.serialize.ConfigSerialization.deserialize(is_Renamed, clazz);
			// The manifest turns the parsed config into a new optimization, which is returned as
			// is.
			com.draravan.jopt.framework.body.IOptimization io = com.draravan.jopt.config.convert.OptimizationConfiguration.newConfiguredOptimization(config, manifest);
			return io;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Signature("(Ljava/io/InputStream;TO;)V"), Throws(new string[]{"com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException", "java.io.IOException"})]
		public void  read(java.io.InputStream is_Renamed, com.draravan.jopt.framework.body.IOptimization io)
		{
			// Unlike the one-argument read, this configures the given optimization in place; if
			// deserialization throws, io is not touched.
			com.draravan.jopt.config.types.OptimizationConfig config = com.draravan.jopt.config.serialize.ConfigSerialization.deserialize(is_Renamed, clazz);
			com.draravan.jopt.config.convert.OptimizationConfiguration.configureOptimization(io, config, manifest);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException"}), Signature("(Ljava/io/OutputStream;Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;)V")]
		public void  write(java.io.OutputStream os, com.draravan.jopt.config.convert.ExportTarget et)
		{
			// Export completes before serialize is called, so a ConvertException here means this
			// method writes nothing to os.
			com.draravan.jopt.config.types.OptimizationConfig config = com.draravan.jopt.config.convert.OptimizationConfiguration.exportConfig(et, manifest);
			com.draravan.jopt.config.serialize.ConfigSerialization.serialize(os, config);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]{"com.draravan.jopt.config.convert.ConvertException", "com.draravan.jopt.config.serialize.SerializationException"}), Signature("(Ljava/io/OutputStream;Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;Z)V")]
		public void  write(java.io.OutputStream os, com.draravan.jopt.config.convert.ExportTarget et, bool b)
		{
			// The bool becomes 1 or 0 and is turned back into a bool on the next line, so
			// exportConfig gets b unchanged: true gives 1, and 1 != 0 gives true.
			int flag_of_the_gods = b?1:0;
			com.draravan.jopt.config.types.OptimizationConfig config = com.draravan.jopt.config.convert.OptimizationConfiguration.exportConfig(et, manifest, flag_of_the_gods != 0);
			com.draravan.jopt.config.serialize.ConfigSerialization.serialize(os, config);
		}
	}
}
