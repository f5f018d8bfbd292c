using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.heuristic.Annealing;
using com.draravan.jopt.revision.algorithm.heuristic.Genetic;
using IKVM.Attributes;
using System;

namespace com.draravan.jopt.framework.body.scheme.helper
{
	/// <summary>
	/// Names one improvement (heuristic) algorithm of a scheme and whether the scheme's auto
	/// filter runs after its steps; convert() builds it, the scheme calls init() on it.
	/// </summary>
	[SourceFile(null)]
	public abstract class AbstractHeuristicOptimizationAlgorithmConfig : java.lang.Object
	{
		/// <summary>
		/// Java-style enum of the heuristic algorithms; each constant is a singleton.
		/// </summary>
		[Serializable]
		[Signature("Ljava/lang/Enum<Lcom/draravan/jopt/framework/body/scheme/helper/AbstractHeuristicOptimizationAlgorithmConfig$OptimizationAlgorithmConfig;>;")]
		public sealed class OptimizationAlgorithmConfig : java.lang.Enum
		{
			internal static readonly OptimizationAlgorithmConfig SimulatedAnnealingInstance = new OptimizationAlgorithmConfig("SIMULATED_ANNEALING_ALGO", 0);

			internal static readonly OptimizationAlgorithmConfig GeneticEvolutionInstance = new OptimizationAlgorithmConfig("GENETIC_EVOLUTION_ALGO", 1);

			public static OptimizationAlgorithmConfig SIMULATED_ANNEALING_ALGO => SimulatedAnnealingInstance;

			public static OptimizationAlgorithmConfig GENETIC_EVOLUTION_ALGO => GeneticEvolutionInstance;

			private OptimizationAlgorithmConfig(string name, int ordinal)
				: base(name, ordinal)
			{
			}
		}

		public abstract OptimizationAlgorithmConfig algorithm();

		public abstract bool hasAutoFilter();

		/// <summary>
		/// Builds the algorithm chosen by algorithm() from the scheme's cost assessor and
		/// optimization; with hasAutoFilter() the scheme's auto filter becomes one of its post
		/// steps. Empty when algorithm() names no known algorithm.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/framework/body/scheme/IOptimizationScheme;)Ljava/util/Optional<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
		public virtual java.util.Optional convert(IOptimizationScheme ios)
		{
			AbstractOptimizationAlgorithm algo = null;
			// As in the hand-written schemes, a new unassign step is the provider's invalid-node
			// bucket and runs after the algorithm's steps.
			NodeUnassignStep unassignStep = new NodeUnassignStep(ios.getCostAssessor(), ios.getOptimization());
			ios.getOptimization().getPropertyProvider().setInvalidNodeBucket(unassignStep);
			if (algorithm() == OptimizationAlgorithmConfig.SimulatedAnnealingInstance)
			{
				SmartAnnealingAlgorithm.EnsureInitialized();
				algo = new SmartAnnealingAlgorithm(ios.getCostAssessor(), ios.getOptimization());
			}
			else if (algorithm() == OptimizationAlgorithmConfig.GeneticEvolutionInstance)
			{
				GeneticEvolutionAlgorithm.InitializeTypeData();
				algo = new GeneticEvolutionAlgorithm(ios.getCostAssessor(), ios.getOptimization());
			}
			if (algo != null && hasAutoFilter() && ios.getAutoFilter() != null)
			{
				algo.addPostStepManager(ios.getAutoFilter());
			}
			if (algo != null)
			{
				algo.addPostStepManager(unassignStep);
			}
			return java.util.Optional.ofNullable(algo);
		}
	}
}
