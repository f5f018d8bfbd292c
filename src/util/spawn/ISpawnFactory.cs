using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.util.spawn.enums;

namespace com.draravan.jopt.util.spawn
{
	/// <summary>
	/// Creates the optimization and the scheme of each spawned run from the requested types.
	/// </summary>
	public interface ISpawnFactory
	{
		IOptimization CreateOptimization(IOptimizationType optimizationType);

		/// <summary>
		/// The scheme is created for the given optimization but not yet set on it.
		/// </summary>
		IOptimizationScheme CreateScheme(ISchemeType schemeType, IOptimization optimization);

		/// <summary>
		/// The shared default factory.
		/// </summary>
		static ISpawnFactory GetInstance()
		{
			return SpawnFactory.Instance;
		}
	}
}
