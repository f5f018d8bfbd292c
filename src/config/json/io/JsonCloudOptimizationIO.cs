/*
 * Configures the OptimizationIO base with a JSONConfigExtension and the JSONConfig class, which
 * binds this IO to JSONConfig values.
 */
using com.draravan.jopt.config.json.types;
using com.draravan.jopt.config.json.types.ext;
using com.draravan.jopt.io;
using ikvm.@internal;

namespace com.draravan.jopt.config.json.io
{
	public class JsonCloudOptimizationIO : OptimizationIO
	{
		public JsonCloudOptimizationIO() : base(new JSONConfigExtension(), ClassLiteral<JSONConfig>.Value)
		{
		}
	}
}
