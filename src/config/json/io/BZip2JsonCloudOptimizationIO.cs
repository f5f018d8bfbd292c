/*
 * Wraps a new JsonCloudOptimizationIO in the CompressedOptimizationIO base and reuses its JSON
 * handling.
 */
using com.draravan.jopt.io;

namespace com.draravan.jopt.config.json.io
{
	public class BZip2JsonCloudOptimizationIO : CompressedOptimizationIO
	{
		public BZip2JsonCloudOptimizationIO() : base(new JsonCloudOptimizationIO())
		{
		}
	}
}
