using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.util.spawn.enums;

namespace com.draravan.jopt.util.spawn
{
	/// <summary>
	/// Default spawn factory: a plain Optimization for the standard type, and an EmptyScheme for
	/// a single assessment or a DefaultOptimizationScheme for a full run.
	/// </summary>
	public class SpawnFactory : java.lang.Object, ISpawnFactory
	{
		internal static readonly SpawnFactory Instance = new SpawnFactory();

		/// <summary>
		/// Only the standard type has an optimization class; any other type is rejected.
		/// </summary>
		public virtual IOptimization CreateOptimization(IOptimizationType optimizationType)
		{
			if (optimizationType == OPTIMIZATION_TYPE.Optimization)
			{
				return new Optimization();
			}
			throw new java.lang.IllegalArgumentException(new java.lang.StringBuilder().append("No optimization available for type ").append(optimizationType).toString());
		}

		/// <summary>
		/// A single assessment only scores the initial entity, so it runs without algorithms.
		/// </summary>
		public virtual IOptimizationScheme CreateScheme(ISchemeType schemeType, IOptimization optimization)
		{
			if (schemeType == SCHEME_TYPE.SingleAssessment)
			{
				return new EmptyScheme(optimization);
			}
			if (schemeType == SCHEME_TYPE.DefaultOptimizationScheme)
			{
				return new DefaultOptimizationScheme(optimization);
			}
			throw new java.lang.IllegalArgumentException(new java.lang.StringBuilder().append("No scheme available for type ").append(schemeType).toString());
		}
	}
}
