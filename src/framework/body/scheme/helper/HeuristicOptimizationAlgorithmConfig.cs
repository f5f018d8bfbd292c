/*
 * Holds a fixed heuristic algorithm choice and auto-filter flag for the base class's convert().
 * Callers fill it through three stage interfaces in a set order: algorithm, then the flag, then
 * build. The one Builder class implements all three stages and returns itself from each setter, so
 * each stage type only limits what the caller can call next. A null algorithm field and an empty
 * nullable flag mark what is still unset.
 */
using java.lang;

namespace com.draravan.jopt.framework.body.scheme.helper
{
	/// <summary>
	/// Immutable implementation of AbstractHeuristicOptimizationAlgorithmConfig, built with the
	/// staged builder: builder().algorithm(..).hasAutoFilter(..).build().
	/// </summary>
	public sealed class HeuristicOptimizationAlgorithmConfig : AbstractHeuristicOptimizationAlgorithmConfig
	{
		private readonly OptimizationAlgorithmConfig algorithmValue;

		private readonly bool hasAutoFilterValue;

		private HeuristicOptimizationAlgorithmConfig(OptimizationAlgorithmConfig algorithm, bool hasAutoFilter)
		{
			// requireNonNull throws with the message "algorithm" on null, so algorithm() never
			// returns null and convert() always finds a value to compare.
			algorithmValue = (OptimizationAlgorithmConfig)java.util.Objects.requireNonNull(algorithm, "algorithm");
			hasAutoFilterValue = hasAutoFilter;
		}

		public static AlgorithmBuildStage builder()
		{
			return new Builder();
		}

		public override OptimizationAlgorithmConfig algorithm()
		{
			return algorithmValue;
		}

		public override bool hasAutoFilter()
		{
			return hasAutoFilterValue;
		}

		public interface AlgorithmBuildStage
		{
			HasAutoFilterBuildStage algorithm(OptimizationAlgorithmConfig algorithm);
		}

		public interface HasAutoFilterBuildStage
		{
			BuildFinal hasAutoFilter(bool hasAutoFilter);
		}

		public interface BuildFinal
		{
			HeuristicOptimizationAlgorithmConfig build();
		}

		/// <summary>
		/// Strict builder: each attribute is set once, and both must be set before build().
		/// </summary>
		public sealed class Builder : Object, AlgorithmBuildStage, HasAutoFilterBuildStage, BuildFinal
		{
			private OptimizationAlgorithmConfig algorithmValue;

			/// <summary>
			/// Nullable so that an explicit false can be told apart from never set; a plain bool
			/// would let a second hasAutoFilter call pass unnoticed and give build() nothing to
			/// check.
			/// </summary>
			private bool? hasAutoFilterValue;

			internal Builder()
			{
			}

			public HasAutoFilterBuildStage algorithm(OptimizationAlgorithmConfig algorithm)
			{
				if (algorithmValue != null)
				{
					throw new IllegalStateException("Builder of HeuristicOptimizationAlgorithmConfig is strict, attribute is already set: algorithm");
				}
				algorithmValue = (OptimizationAlgorithmConfig)java.util.Objects.requireNonNull(algorithm, "algorithm");
				return this;
			}

			public BuildFinal hasAutoFilter(bool hasAutoFilter)
			{
				if (hasAutoFilterValue.HasValue)
				{
					throw new IllegalStateException("Builder of HeuristicOptimizationAlgorithmConfig is strict, attribute is already set: hasAutoFilter");
				}
				hasAutoFilterValue = hasAutoFilter;
				return this;
			}

			public HeuristicOptimizationAlgorithmConfig build()
			{
				if (algorithmValue == null || !hasAutoFilterValue.HasValue)
				{
					// The message names only one missing attribute: [algorithm] whenever the
					// algorithm is null, even if the flag is also unset, and otherwise
					// [hasAutoFilter].
					throw new IllegalStateException("Cannot build HeuristicOptimizationAlgorithmConfig, some of required attributes are not set " + (algorithmValue == null ? "[algorithm]" : "[hasAutoFilter]"));
				}
				return new HeuristicOptimizationAlgorithmConfig(algorithmValue, hasAutoFilterValue.Value);
			}
		}
	}
}
