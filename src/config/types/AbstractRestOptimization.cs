/*
 * Converts between the REST view of an optimization and the internal optimization configuration.
 * Each conversion passes the same thirteen fields to the target type's `of` factory, in the same
 * order. `asEmpty` builds a copy that keeps the metadata, options and extension but drops the
 * model contents and the solution. The instance `asConfig` works only when the runtime object is a
 * `RestOptimization`.
 */
using com.draravan.jopt.config.types;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;
using System.Runtime.CompilerServices;

#pragma warning disable CS1717, CS0109, CS0219, CS1720, CS0169

namespace com.draravan.jopt.config.types
{
	/// <summary>
	/// Jackson reads and writes every value of this type as `RestOptimization`. Properties equal to
	/// their defaults are left out of the output, and unknown JSON properties are ignored.
	/// </summary>
	[JsonDeserialize(@as = typeof(global::com.draravan.jopt.config.types.RestOptimization))]
	[JsonSerialize(@as = typeof(global::com.draravan.jopt.config.types.RestOptimization))]
	[JsonInclude(JsonInclude.Include.__Enum.NON_DEFAULT)]
	[JsonIgnoreProperties(ignoreUnknown = true)]
	public abstract class AbstractRestOptimization : global::com.draravan.jopt.config.types.AbstractOptimizationConfig
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::com.draravan.jopt.config.types.OptimizationConfig asConfig(global::com.draravan.jopt.config.types.RestOptimization rest)
		{
			// The argument order must match the parameter order of `OptimizationConfig.of`
			// exactly, because many of the values share types.
			return global::com.draravan.jopt.config.types.OptimizationConfig.of(
				rest.optimizationStatus(),
				rest.id(),
				rest.createdTimeStamp(),
				rest.creator(),
				rest.ident(),
				rest.nodes(),
				rest.resources(),
				rest.nodeRelations(),
				rest.elementConnections(),
				rest.optimizationOptions(),
				rest.coreBuildOptions(),
				rest.solution(),
				rest.@extension());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AbstractRestOptimization()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.config.types.OptimizationConfig asConfig()
		{
			// The explicit cast throws `InvalidCastException` for any subclass that is not
			// `RestOptimization`.
			return asConfig((global::com.draravan.jopt.config.types.RestOptimization)this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.OptimizationConfig asEmpty(global::com.draravan.jopt.config.types.OptimizationConfig config)
		{
			// Nodes, resources, node relations and element connections become fresh empty
			// `ArrayList` instances, and the solution becomes `Optional.empty()`. Status, id,
			// timestamp, creator, ident, both option sets and the extension are carried over
			// unchanged.
			return global::com.draravan.jopt.config.types.OptimizationConfig.of(
				config.optimizationStatus(),
				config.id(),
				config.createdTimeStamp(),
				config.creator(),
				config.ident(),
				new global::java.util.ArrayList(),
				new global::java.util.ArrayList(),
				new global::java.util.ArrayList(),
				new global::java.util.ArrayList(),
				config.optimizationOptions(),
				config.coreBuildOptions(),
				global::java.util.Optional.empty(),
				config.@extension());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static global::com.draravan.jopt.config.types.RestOptimization asRest(global::com.draravan.jopt.config.types.OptimizationConfig config)
		{
			return global::com.draravan.jopt.config.types.RestOptimization.of(
				config.optimizationStatus(),
				config.id(),
				config.createdTimeStamp(),
				config.creator(),
				config.ident(),
				config.nodes(),
				config.resources(),
				config.nodeRelations(),
				config.elementConnections(),
				config.optimizationOptions(),
				config.coreBuildOptions(),
				config.solution(),
				config.@extension());
		}
	}
}
