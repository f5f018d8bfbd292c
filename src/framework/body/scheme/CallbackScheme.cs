/*
 * Builds the savings, simulated annealing and genetic evolution algorithms and hands them to the
 * base scheme as its list. Both heuristics get the auto filter and one shared node-unassign step,
 * which is also registered as the invalid-node bucket. Each heuristic also gets its own post-step
 * manager, which receives the entity-list and optimization callbacks. create reads the callback
 * fields at the moment it runs, so the setters must be called before it.
 */
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.greedy.Savings;
using com.draravan.jopt.revision.algorithm.heuristic.Annealing;
using com.draravan.jopt.revision.algorithm.heuristic.Genetic;
using com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents;
using java.time;
using java.util;
using java.util.function;

namespace com.draravan.jopt.framework.body.scheme
{
	public class CallbackScheme : OptimizationSchemeBase
	{
		private BiConsumer entityListCallback;

		private Consumer optimizationCallback;

		public CallbackScheme(IOptimization io)
			: base(io)
		{
		}

		public override void create()
		{
			ArrayList arrayList = new ArrayList();
			NodeUnassignStep unassignedBucket = new NodeUnassignStep(this.getCostAssessor(), this.getOptimization());
			this.getOptimization().getPropertyProvider().setInvalidNodeBucket(unassignedBucket);
			SimultaneousSavingsAlgorithm.InitializeStatics7();
			SimultaneousSavingsAlgorithm savingsAlgorithm = new SimultaneousSavingsAlgorithm(this.getCostAssessor(), this.getOptimization());
			((IOptimizationAlgorithm)savingsAlgorithm).init();
			SimulatedAnnealingAlgorithm.InitializeStatics11();
			SimulatedAnnealingAlgorithm annealingAlgorithm = new SimulatedAnnealingAlgorithm(this.getCostAssessor(), this.getOptimization());
			((IOptimizationAlgorithm)annealingAlgorithm).addPostStepManager(this.getAutoFilter());
			((IOptimizationAlgorithm)annealingAlgorithm).addPostStepManager(unassignedBucket);
			OptimizationPostStepManager.EnsureTypeInitialized();
			// Each heuristic gets a separate manager built with a two-second duration; only this
			// annealing manager is also given a limit of 20.
			OptimizationPostStepManager postStepManager = new OptimizationPostStepManager(this.getCostAssessor(), this.getOptimization(), Duration.ofSeconds(2L));
			postStepManager.ForEachWithOptimization(this.entityListCallback);
			postStepManager.ForEachOptimization(this.optimizationCallback);
			postStepManager.SetLimit(20);
			((IOptimizationAlgorithm)annealingAlgorithm).addPostStepManager(postStepManager);
			((IOptimizationAlgorithm)annealingAlgorithm).init();
			GeneticEvolutionAlgorithm.InitializeTypeData();
			GeneticEvolutionAlgorithm geneticAlgorithm = new GeneticEvolutionAlgorithm(this.getCostAssessor(), this.getOptimization());
			((IOptimizationAlgorithm)geneticAlgorithm).addPostStepManager(this.getAutoFilter());
			((IOptimizationAlgorithm)geneticAlgorithm).addPostStepManager(unassignedBucket);
			OptimizationPostStepManager.EnsureTypeInitialized();
			OptimizationPostStepManager postStepManager2 = new OptimizationPostStepManager(this.getCostAssessor(), this.getOptimization(), Duration.ofSeconds(2L));
			postStepManager2.ForEachWithOptimization(this.entityListCallback);
			postStepManager2.ForEachOptimization(this.optimizationCallback);
			((IOptimizationAlgorithm)geneticAlgorithm).addPostStepManager(postStepManager2);
			((IOptimizationAlgorithm)geneticAlgorithm).init();
			// This order is the run order: the runner seeds each algorithm with the work entity
			// left by the one before, so savings output feeds annealing, and annealing output
			// feeds genetic evolution.
			arrayList.add(savingsAlgorithm);
			arrayList.add(annealingAlgorithm);
			arrayList.add(geneticAlgorithm);
			this.setOptimizationAlgorithms(arrayList);
			// postCreate runs after the list is set, so an override can see the finished list.
			this.postCreate();
		}

		/// <summary>
		/// Only stored here; it reaches a post-step manager at the next create call.
		/// </summary>
		public virtual void SetEntityListCallback(BiConsumer bc)
		{
			this.entityListCallback = bc;
		}

		public virtual void SetOptimizationCallback(Consumer c)
		{
			this.optimizationCallback = c;
		}
	}
}
