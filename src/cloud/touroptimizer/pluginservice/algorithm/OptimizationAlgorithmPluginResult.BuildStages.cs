/*
 * Defines the two builder stages of OptimizationAlgorithmPluginResult, so a result is only built
 * after its status is set; each BuildFinal method returns the stage for chaining.
 */
namespace com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm
{
	using IEntity = global::com.draravan.jopt.member.bucket.entity.IEntity;

	public sealed partial class OptimizationAlgorithmPluginResult
	{
		// Staged builder: the status first, then the entities and build().
		public interface StatusBuildStage
		{
			BuildFinal status(AlgorithmPluginResultStatus status);
		}

		public interface BuildFinal
		{
			BuildFinal addEns(IEntity entity);
			BuildFinal addEns(params IEntity[] entities);
			BuildFinal addAllEns(global::java.lang.Iterable entities);
			OptimizationAlgorithmPluginResult build();
		}
	}
}
