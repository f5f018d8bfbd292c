using com.draravan.jopt.config.types;
using com.draravan.jopt.config.types.ext;
using ikvm.@internal;

namespace com.draravan.jopt.io
{
	/// <summary>
	/// Reads and writes an optimization as plain JSON, with the core extension and CoreConfig as
	/// the extension type.
	/// </summary>
	public class JsonOptimizationIO : OptimizationIO
	{
		public JsonOptimizationIO() : base(new CoreExtensionManifest(), ClassLiteral<CoreConfig>.Value)
		{
		}
	}
}
