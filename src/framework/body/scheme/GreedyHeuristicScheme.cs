/*
 * Builds the savings, simulated annealing and genetic evolution list like the other schemes. Both
 * heuristics get the auto filter, the shared node-unassign step, and a revision step built from
 * the objective passed to the constructor, added in that order. The node-unassign step is
 * registered as the invalid-node bucket before any algorithm is built.
 */
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.greedy.Savings;
using com.draravan.jopt.revision.algorithm.heuristic.Annealing;
using com.draravan.jopt.revision.algorithm.heuristic.Genetic;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Actions;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;
using java.util;

namespace com.draravan.jopt.framework.body.scheme
{
	public class GreedyHeuristicScheme : OptimizationSchemeBase
	{
		private readonly Objective objective;

		public GreedyHeuristicScheme(IOptimization io, Objective objective)
			: base(io)
		{
			this.objective = objective;
		}

		public override void create()
		{
			ArrayList arrayList = new ArrayList();
			NodeUnassignStep unassignedBucket = new NodeUnassignStep(this.getCostAssessor(), this.getOptimization());
			this.getOptimization().getPropertyProvider().setInvalidNodeBucket(unassignedBucket);
			RevisionStep.Initialize();
			// One RevisionStep instance is added to both heuristics rather than one each; its last
			// constructor argument is passed as 1.
			RevisionStep revisionStep = new RevisionStep(this.objective, this.getCostAssessor(), this.getOptimization(), 1);
			SimultaneousSavingsAlgorithm.InitializeStatics7();
			SimultaneousSavingsAlgorithm savingsAlgorithm = new SimultaneousSavingsAlgorithm(this.getCostAssessor(), this.getOptimization());
			((IOptimizationAlgorithm)savingsAlgorithm).init();
			SimulatedAnnealingAlgorithm.InitializeStatics11();
			SimulatedAnnealingAlgorithm annealingAlgorithm = new SimulatedAnnealingAlgorithm(this.getCostAssessor(), this.getOptimization());
			((IOptimizationAlgorithm)annealingAlgorithm).addPostStepManager(this.getAutoFilter());
			((IOptimizationAlgorithm)annealingAlgorithm).addPostStepManager(unassignedBucket);
			((IOptimizationAlgorithm)annealingAlgorithm).addPostStepManager(revisionStep);
			((IOptimizationAlgorithm)annealingAlgorithm).init();
			GeneticEvolutionAlgorithm.InitializeTypeData();
			GeneticEvolutionAlgorithm geneticAlgorithm = new GeneticEvolutionAlgorithm(this.getCostAssessor(), this.getOptimization());
			((IOptimizationAlgorithm)geneticAlgorithm).addPostStepManager(this.getAutoFilter());
			((IOptimizationAlgorithm)geneticAlgorithm).addPostStepManager(unassignedBucket);
			((IOptimizationAlgorithm)geneticAlgorithm).addPostStepManager(revisionStep);
			((IOptimizationAlgorithm)geneticAlgorithm).init();
			// Run order is savings, then annealing, then genetic evolution, each starting from the
			// work entity left by the one before.
			arrayList.add(savingsAlgorithm);
			arrayList.add(annealingAlgorithm);
			arrayList.add(geneticAlgorithm);
			this.setOptimizationAlgorithms(arrayList);
			// postCreate is called last, once the algorithm list is in place.
			this.postCreate();
		}
	}
}
