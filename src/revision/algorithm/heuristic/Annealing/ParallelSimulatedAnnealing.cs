/*
 * Runs several simulated-annealing workers side by side and pools their results from time to time.
 * The constructor builds up to two SimulatedAnnealingAlgorithm workers and one crossing operator.
 * Most performSingleStep calls only count; when a round is due, every worker runs stepsPerRound
 * steps on a parallel stream. Each worker's best entity is then crossed repeatedly with the
 * overall best, and the assessed offspring are sorted and handed back, so the first worker
 * continues from the best entry and the second from the next one. Lifecycle calls go to every
 * worker, while counters, debug data, flavour and operator selector come from the first worker
 * only.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.revision.@operator.c.a;
using IKVM.Attributes;

namespace com.draravan.jopt.revision.algorithm.heuristic.Annealing
{
	/// <summary>
	/// Fulfils the optimisation-algorithm contract without stepping an entity itself; its own
	/// working list is the workers' current best entities.
	/// </summary>
	public class ParallelSimulatedAnnealing : AbstractOptimizationAlgorithm
	{
		/// <summary>
		/// Has an empty body; calling it only makes sure the static constructor has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// When o is present, its integer goes to every worker's three-argument constructor;
		/// otherwise each worker uses the two-argument one. All workers share the same assessor and
		/// optimization.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
		public ParallelSimulatedAnnealing(IEntityCostAssessor ieca, IOptimization io, java.util.Optional o) : base(ieca, io)
		{
			PropertyProviderHelper propertyProviderHelper = ieca.getPropertyProvider().getPropertyProviderHelper();
			this.cpuCoreCount = propertyProviderHelper.getjOptNumCPUCores();
			// Two workers are requested and capped at the core count, so a one-core machine gets a
			// single worker and pooling leaves it unchanged.
			this.workerCount = 2;
			if (this.workerCount > this.cpuCoreCount)
			{
				this.workerCount = this.cpuCoreCount;
			}
			// Order matters: restoreWorker hands out the sorted pool entries in this list order.
			this.workers = new java.util.ArrayList(this.workerCount);
			for (int i = 0; i < this.workerCount; i++)
			{
				SimulatedAnnealingAlgorithm item;
				if (o.isPresent())
				{
					// Runs before each three-argument construction.
					SimulatedAnnealingAlgorithm.InitializeStatics11();
					item = new SimulatedAnnealingAlgorithm(ieca, io, ((java.lang.Integer)o.get()).intValue());
				}
				else
				{
					item = new SimulatedAnnealingAlgorithm(ieca, io);
				}
				this.workers.add(item);
			}
			// A round is one hundredth of the configured iteration count, so there are about 100
			// reseeding rounds; counts below 100 give one step per round.
			this.stepsPerRound = java.lang.Math.max(1, propertyProviderHelper.getJoptNumIterations() / 100);
			// Only one operator is registered, so annealEntities always draws index 0.
			this.operators = new java.util.ArrayList(2);
			RouteSliceOperator val = new RouteSliceOperator(ieca);
			((IOperator)val).setProbabilityScore(2);
			this.operators.add(val);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ParallelSimulatedAnnealing(IEntityCostAssessor ieca, IOptimization io) : this(ieca, io, java.util.Optional.empty())
		{
		}

		/// <summary>
		/// With two workers it starts from their two bests, appends 10 offspring of best × second
		/// (one per annealing round), and returns 12 entries sorted by cost. Each offspring is
		/// assessed before sorting, so the sort sees its current cost.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		private java.util.List getAnnealedEntityWorkingList()
		{
			java.util.List entityWorkingList = getEntityWorkingList();
			int num = entityWorkingList.size();
			// With one worker there is nothing to cross, and the already sorted list is returned.
			if (num == 1)
			{
				return entityWorkingList;
			}
			// The list comes from getEntityWorkingList already sorted, so this is the lowest-cost
			// best among the workers.
			IEntity entity = (IEntity)entityWorkingList.get(0);
			for (int i = 0; i < this.annealingRounds; i++)
			{
				// Every original entity after the first is crossed with the first one.
				for (int j = 1; j < num; j++)
				{
					IEntity entity2 = annealEntities(entity, (IEntity)entityWorkingList.get(j));
					getAssessor().assess(entity2, false);
					// The list grows while crossing, but num was read before, so only the original
					// entries are paired with the first one. With 3 workers and 10 rounds, 20
					// offspring are appended.
					entityWorkingList.add(entity2);
				}
			}
			// Sorting puts the best entries first, and restoreWorker consumes them in that order.
			return (java.util.List)entityWorkingList.stream().sorted(EntityComparators.CostComparator).collect(java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Passes the pair to one operator and uses the first entity it returns as the offspring.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEntity annealEntities(IEntity entity1, IEntity entity2)
		{
			int num = 0;
			if (!this.operators.isEmpty())
			{
				// The index is uniform over the registered operators; the empty check keeps a zero
				// bound away from nextInt.
				num = this.random.nextInt(this.operators.size());
			}
			java.util.List list = new java.util.ArrayList();
			list.add(entity1);
			list.add(entity2);
			return (IEntity)((IOperator)this.operators.get(num)).request(list).get(0);
		}

		/// <summary>
		/// The cast only succeeds because the constructor adds only SimulatedAnnealingAlgorithm
		/// workers.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static SimulatedAnnealingAlgorithm convert(IOptimizationAlgorithm o)
		{
			return (SimulatedAnnealingAlgorithm)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		private void restorePerIterationBestResult(java.util.List finalBestResult)
		{
			// The stream is sequential, so workers take pool entries strictly in list order. The
			// list must hold at least one entry per worker.
			this.workers.stream().map(new WorkerCastFunction()).forEach(new WorkerFinishConsumer(finalBestResult));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void prepareWorker(java.util.List finalBestResult, IOptimizationAlgorithm o)
		{
			// Every worker receives the same list instance.
			o.prepareRun(finalBestResult);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void restoreWorker(java.util.List finalBestResult, SimulatedAnnealingAlgorithm o)
		{
			// Taking and removing the head means the next worker sees the next-best entry.
			IEntity entity = (IEntity)finalBestResult.get(0);
			finalBestResult.remove(0);
			// Current and candidate are set to the same entity, and the stored cost is read from
			// it, so the worker's cost matches the entity it now holds.
			o.SetCurrentEntity(entity);
			o.SetCandidateEntity(entity);
			o.SetCurrentCost(o.GetCandidateEntity().getJoinedCost());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/stream/Stream<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		private java.util.stream.Stream runParallelOptimizers()
		{
			// Performs no steps: it maps each worker to its current best entity and sorts them by
			// cost. The returned stream is lazy and is consumed by the caller.
			return this.workers.stream().map(new BestEntityFunction()).sorted(EntityComparators.CostComparator);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private void performStepRound(IOptimizationAlgorithm o)
		{
			// Runs on a parallel-stream thread and reads only stepsPerRound, which is fixed after
			// construction.
			for (int i = 0; i < this.stepsPerRound; i++)
			{
				o.performSingleStep();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override java.util.List getEntityWorkingList()
		{
			// Yields one entry per worker, built fresh from the workers on every call.
			return (java.util.List)this.runParallelOptimizers().collect(java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Passes a null optimization on to every worker.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ParallelSimulatedAnnealing(IEntityCostAssessor ieca) : this(ieca, (IOptimization)null)
		{
		}

		public override string getTitle()
		{
			return "ParSimulatedAnnealing";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
		public override void prepareRun(java.util.List workingList)
		{
			// Each worker prepares from the same working list.
			this.workers.forEach(new PrepareRunConsumer(workingList));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void settleRun()
		{
			this.workers.forEach(new SettleRunConsumer());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void performSingleStep()
		{
			// A stepsPerRound of -1 is treated as remainder 0, so every call after the first runs
			// a round; the constructor keeps stepsPerRound at least 1, so the modulo never
			// divides by zero.
			int remainder = (this.stepsPerRound == -1) ? 0 : this.stepCount % this.stepsPerRound;
			// With 5000 iterations, stepsPerRound is 50. Calls with stepCount 0 to 49 only count.
			// The call with stepCount 50 runs 50 steps on each worker and then pools, so total
			// worker steps follow the call count one round behind.
			if (remainder == 0 && this.stepCount > 0)
			{
				((java.util.stream.Stream)this.workers.stream().parallel()).forEach(new SingleStepConsumer(this));
				// Pooling must follow stepping so the crossings use the bests from this round.
				java.util.List annealedEntityWorkingList = this.getAnnealedEntityWorkingList();
				this.restorePerIterationBestResult(annealedEntityWorkingList);
			}
			this.stepCount++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void reset()
		{
			// Only the workers are reset; stepCount keeps its value.
			this.workers.forEach(new ResetConsumer());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getNumTotalIterations()
		{
			// Reports the first worker's count, taken as representative of all.
			return ((IOptimizationAlgorithm)this.workers.get(0)).getNumTotalIterations();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override java.util.List getDistinctEntityWorkingList()
		{
			// distinct drops equal entities among the workers' bests and keeps the cost order.
			return (java.util.List)this.runParallelOptimizers().distinct().collect(java.util.stream.Collectors.toList());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IEntity getCurrentBestEntity()
		{
			// Queries every worker and sorts on each call, then takes the lowest-cost entry.
			return (IEntity)this.getEntityWorkingList().get(0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getNumRepetions()
		{
			return ((IOptimizationAlgorithm)this.workers.get(0)).getNumRepetions();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getDebugData()
		{
			return ((IOptimizationAlgorithm)this.workers.get(0)).getDebugData();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			return ((IOptimizationAlgorithm)this.workers.get(0)).getAlgorithmFlavour();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void forceResortEntityWorkingList()
		{
			// Each worker re-sorts its own working list; the pooled view is built fresh when
			// requested.
			this.workers.stream().forEach(new ResortConsumer());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOperatorSelector getOperatorSelector()
		{
			return ((IOptimizationAlgorithm)this.workers.get(0)).getOperatorSelector();
		}

		[HideFromJava]
		static ParallelSimulatedAnnealing()
		{
			// Initialises the base statics before any instance is built.
			AbstractOptimizationAlgorithm.InitializeStatics();
		}

		public const string AlgorithmTitle = "ParSimulatedAnnealing";

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int cpuCoreCount;

		/// <summary>
		/// Between 1 and 2 once the constructor has capped it by the core count.
		/// </summary>
		private int workerCount;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
		private java.util.List workers;

		/// <summary>
		/// Counts performSingleStep calls, not worker steps.
		/// </summary>
		private int stepCount;

		/// <summary>
		/// Worker steps per round; at least 1, which keeps the modulo in performSingleStep defined.
		/// </summary>
		private int stepsPerRound;

		/// <summary>
		/// How many offspring each non-best worker entry contributes per pooling.
		/// </summary>
		private int annealingRounds = 10;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
		private java.util.List operators;

		/// <summary>
		/// Used only to pick the crossing operator.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.SplittableRandom random = new java.util.SplittableRandom();

		/// <summary>
		/// Forwards prepareRun to one worker with the captured working list.
		/// </summary>
		private sealed class PrepareRunConsumer : java.util.function.Consumer
		{
			private readonly java.util.List workingList;

			internal PrepareRunConsumer(java.util.List workingList)
			{
				this.workingList = workingList;
			}

			public void accept(object o)
			{
				ParallelSimulatedAnnealing.prepareWorker(this.workingList, (IOptimizationAlgorithm)o);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Forwards settleRun to each worker.
		/// </summary>
		private sealed class SettleRunConsumer : java.util.function.Consumer
		{
			internal SettleRunConsumer()
			{
			}

			public void accept(object o)
			{
				((IOptimizationAlgorithm)o).settleRun();
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Holds the owner because performStepRound reads its stepsPerRound.
		/// </summary>
		private sealed class SingleStepConsumer : java.util.function.Consumer
		{
			private readonly ParallelSimulatedAnnealing owner;

			internal SingleStepConsumer(ParallelSimulatedAnnealing owner)
			{
				this.owner = owner;
			}

			public void accept(object o)
			{
				this.owner.performStepRound((IOptimizationAlgorithm)o);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Casts each worker to SimulatedAnnealingAlgorithm for restoreWorker.
		/// </summary>
		private sealed class WorkerCastFunction : java.util.function.Function
		{
			internal WorkerCastFunction()
			{
			}

			public object apply(object o)
			{
				return ParallelSimulatedAnnealing.convert((IOptimizationAlgorithm)o);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Hands the shared pool list to restoreWorker, which shrinks it by one entry per worker.
		/// </summary>
		private sealed class WorkerFinishConsumer : java.util.function.Consumer
		{
			private readonly java.util.List finalBestResult;

			internal WorkerFinishConsumer(java.util.List finalBestResult)
			{
				this.finalBestResult = finalBestResult;
			}

			public void accept(object o)
			{
				ParallelSimulatedAnnealing.restoreWorker(this.finalBestResult, (SimulatedAnnealingAlgorithm)o);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Forwards reset to each worker.
		/// </summary>
		private sealed class ResetConsumer : java.util.function.Consumer
		{
			internal ResetConsumer()
			{
			}

			public void accept(object o)
			{
				((IOptimizationAlgorithm)o).reset();
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps a worker to its current best entity for runParallelOptimizers.
		/// </summary>
		private sealed class BestEntityFunction : java.util.function.Function
		{
			internal BestEntityFunction()
			{
			}

			public object apply(object o)
			{
				return ((IOptimizationAlgorithm)o).getCurrentBestEntity();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Forwards the resort request to each worker.
		/// </summary>
		private sealed class ResortConsumer : java.util.function.Consumer
		{
			internal ResortConsumer()
			{
			}

			public void accept(object o)
			{
				((IOptimizationAlgorithm)o).forceResortEntityWorkingList();
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
