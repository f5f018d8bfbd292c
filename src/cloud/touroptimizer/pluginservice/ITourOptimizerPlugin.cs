/*
 * Plugin contract that exposes a name string and a version string.
 */
namespace com.draravan.jopt.cloud.touroptimizer.pluginservice
{
	[IKVM.Attributes.SourceFile(null)]
	public interface ITourOptimizerPlugin
	{
		string name();
		
		string version();
	}
}
