/*
 * Runs several simulated-annealing searches side by side and periodically merges their results.
 * The constructor builds two SmartAnnealingAlgorithm instances, or fewer when fewer CPU cores are
 * configured, and sizes a round as the configured iteration count divided by numRounds. Most
 * performSingleStep calls only count. On every stepsPerRound-th call, all annealers take a round
 * of steps on a parallel stream. Their best entities are then crossed with the overall best
 * through a route-slice operator, and the cheapest results are handed back, one per annealer.
 * Lifecycle calls go to every annealer; best-entity queries look across all of them, while
 * counters, debug data, flavour and operator selector come from the first.
 */
namespace com.draravan.jopt.revision.algorithm.heuristic.Annealing
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using global::java.lang;
    using global::java.util;
    using global::java.util.function;
    using global::java.util.stream;
    using global::com.draravan.jopt.assessment.costassessor;
    using global::com.draravan.jopt.framework.body;
    using global::com.draravan.jopt.framework.inputplausibility.properties;
    using global::com.draravan.jopt.member.bucket.entity;
    using global::com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;
    using global::com.draravan.jopt.revision.@operator;
    using global::com.draravan.jopt.revision.@operator.c.a;

    [SourceFile(null)]
    public partial class ParallelAnnealingAlgorithm : AbstractOptimizationAlgorithm
    {
        public const string AlgorithmTitle = "SmartParSimulatedAnnealingAlgo";

        /// <summary>
        /// Read once from the property provider; it caps numAlgorithms so there are no more
        /// annealers than configured cores.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int numCpuCores;

        /// <summary>
        /// The inner annealers, all built as SmartAnnealingAlgorithm; DistributeEntities casts them
        /// to that type, and several getters read only the element at index 0.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
        private List algorithms;

        /// <summary>
        /// Counts calls to performSingleStep, starting at 0; a round runs when it is a positive
        /// multiple of stepsPerRound.
        /// </summary>
        private int stepCount;

        /// <summary>
        /// Inner steps each annealer takes per round, derived in the constructor from the iteration
        /// count and numRounds.
        /// </summary>
        private int stepsPerRound;

        /// <summary>
        /// How many times CreateCrossedEntities repeats its crossing pass over the working list.
        /// </summary>
        private int numCrossoverRounds;

        /// <summary>
        /// Set to 1000 in the constructor, so stepsPerRound is the iteration count divided by 1000.
        /// </summary>
        private int numRounds;

        /// <summary>
        /// Crossover operators from which CrossEntities picks one at random; the constructor adds
        /// only a RouteSliceOperator.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
        private List operators;

        /// <summary>
        /// Drives the operator choice in CrossEntities.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private SplittableRandom random;

        /// <summary>
        /// Two annealers, or fewer when fewer CPU cores are configured: 1 core gives 1 annealer, 8
        /// cores give 2.
        /// </summary>
        private int numAlgorithms;

        /// <summary>
        /// Delegates with an empty Optional, so each annealer is built with its two-argument
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParallelAnnealingAlgorithm(IEntityCostAssessor ieca, IOptimization io)
            : this(ieca, io, Optional.empty())
        {
        }

        /// <summary>
        /// When the Optional is present, its Integer is unboxed and passed to every annealer's
        /// three-argument constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/Optional<Ljava/lang/Integer;>;)V")]
        public ParallelAnnealingAlgorithm(IEntityCostAssessor ieca, IOptimization io, Optional optionalValue)
            : base((IEntityCostAssessor)ieca, (IOptimization)io)
        {
            this.stepCount = 0;
            numCrossoverRounds = 10;
            numRounds = 1000;
            random = new SplittableRandom();
            // The same helper supplies both the core count and the iteration count used below.
            PropertyProviderHelper helper = ieca.getPropertyProvider().getPropertyProviderHelper();
            numCpuCores = helper.getjOptNumCPUCores();
            numAlgorithms = 2;
            if (numAlgorithms > numCpuCores)
            {
                numAlgorithms = numCpuCores;
            }
            algorithms = new ArrayList(numAlgorithms);
            int index = 0;
            SmartAnnealingAlgorithm algorithm;
            while (true)
            {
                if (index >= numAlgorithms)
                {
                    break;
                }
                if (optionalValue.isPresent())
                {
                    SmartAnnealingAlgorithm.EnsureInitialized();
                    algorithm = new SmartAnnealingAlgorithm((IEntityCostAssessor)ieca, (IOptimization)io, ((Integer)(object)optionalValue.@get()).intValue());
                }
                else
                {
                    algorithm = new SmartAnnealingAlgorithm((IEntityCostAssessor)ieca, (IOptimization)io);
                }
                // Annealers are added in construction order, so index 0 is the one the delegating
                // getters read.
                algorithms.@add((object)algorithm);
                index++;
            }
            int numIterations = helper.getJoptNumIterations();
            int rounds = numRounds;
            int steps;
            if (rounds == -1)
            {
                steps = -numIterations;
            }
            else
            {
                // Integer division: 50000 iterations over 1000 rounds gives 50 steps per round,
                // while fewer than 1000 iterations gives 0, and performSingleStep then runs a
                // round with no inner steps on every call after the first.
                steps = numIterations / rounds;
            }
            stepsPerRound = steps;
            // Only the slice operator is added, so CrossEntities draws an index from a single
            // choice and gets 0.
            operators = new ArrayList(2);
            RouteSliceOperator sliceOperator = new RouteSliceOperator(ieca);
            ((IOperator)sliceOperator).setProbabilityScore(2);
            operators.@add((object)sliceOperator);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        private List CreateCrossedEntities()
        {
            // The working list is a fresh list holding each annealer's best entity, so adding
            // crossed entities to it leaves the annealers untouched.
            List entities = getEntityWorkingList();
            int size = entities.size();
            // A single annealer has nothing to cross with, so its best entity is returned as is.
            if (size == 1)
            {
                return entities;
            }
            com.draravan.jopt.member.bucket.entity.IEntity first = (com.draravan.jopt.member.bucket.entity.IEntity)entities.@get(0);
            int round = 0;
            while (true)
            {
                if (round >= numCrossoverRounds)
                {
                    break;
                }
                // Every entity is crossed with the best one, which sits at index 0 because the
                // working list is cost-sorted. The bound uses the size captured before any
                // additions. Entities added in earlier rounds are therefore never crossed again.
                int index = 1;
                while (true)
                {
                    if (index >= size)
                    {
                        break;
                    }
                    com.draravan.jopt.member.bucket.entity.IEntity crossed = CrossEntities(first, (com.draravan.jopt.member.bucket.entity.IEntity)entities.@get(index));
                    // Each crossed entity is costed before it is added, so the final sort by cost
                    // can order it.
                    getAssessor().assess(crossed, (bool)false);
                    entities.@add((object)crossed);
                    index++;
                }
                round++;
            }
            // The result is the originals plus numCrossoverRounds times (size - 1) crossed
            // entities, sorted by cost. For example, 3 originals give 3 + 10 × 2 = 23 entries,
            // cheapest first.
            return (List)((Stream)entities.stream().sorted(EntityComparators.CostComparator)).collect(Collectors.toList());
        }

        /// <summary>
        /// Picks an operator at random, hands it the pair with the best entity first, and keeps
        /// only the first entity the operator returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private com.draravan.jopt.member.bucket.entity.IEntity CrossEntities(com.draravan.jopt.member.bucket.entity.IEntity first, com.draravan.jopt.member.bucket.entity.IEntity second)
        {
            int operatorIndex = 0;
            // nextInt with a bound of 0 throws, so the index is drawn only when operators exist.
            if (!operators.isEmpty())
            {
                operatorIndex = random.nextInt(operators.size());
            }
            ArrayList pair = new ArrayList();
            ((List)pair).@add((object)first);
            ((List)pair).@add((object)second);
            return (com.draravan.jopt.member.bucket.entity.IEntity)((IOperator)operators.@get(operatorIndex)).request((List)pair).@get(0);
        }

        /// <summary>
        /// Runs one round on one annealer: stepsPerRound calls to its performSingleStep, and none
        /// when stepsPerRound is 0 or negative. It is invoked from a parallel stream, so the
        /// annealers advance concurrently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private void PerformRoundSteps(IOptimizationAlgorithm algorithm)
        {
            int step = 0;
            while (true)
            {
                if (step >= stepsPerRound)
                {
                    break;
                }
                algorithm.performSingleStep();
                step++;
            }
        }

        /// <summary>
        /// Hands the cost-sorted entities to the inner annealers, cheapest first, one each: every
        /// annealer resumes from its entity (AssignNextEntity).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
        private void DistributeEntities(List entities)
        {
            ((Stream)algorithms.stream()).map(new AnnealerCastFunction(global::ikvm.@internal.ClassLiteral<SmartAnnealingAlgorithm>.Value)).forEach(new ChainFinishConsumer(new ArrayList((Collection)entities)));
        }

        /// <summary>
        /// Forwards the list given to prepareRun to one annealer; every annealer receives the same
        /// list object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void PrepareAlgorithm(List entities, IOptimizationAlgorithm algorithm)
        {
            algorithm.prepareRun((List)entities);
        }

        /// <summary>
        /// Pops the head of the shared copy, so annealers served in order by the sequential forEach
        /// get successive entries. With two annealers, the first gets the cheapest entity and the
        /// second the next one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static void AssignNextEntity(List entities, SmartAnnealingAlgorithm algorithm)
        {
            // The list holds at least as many entries as there are annealers, because
            // CreateCrossedEntities keeps every annealer's best entity, so each call finds a head.
            com.draravan.jopt.member.bucket.entity.IEntity entity = (com.draravan.jopt.member.bucket.entity.IEntity)entities.@get(0);
            entities.@remove(0);
            algorithm.SetCurrentEntity(entity);
            algorithm.SetCandidateEntity(entity);
            // Current and candidate both point at the handed-over entity, and the current cost
            // comes from its joined cost, so the annealer's next step starts from it.
            algorithm.SetCurrentCost(algorithm.GetCandidateEntity().getJoinedCost());
        }

        /// <summary>
        /// Forwards to every annealer in list order; stepCount in this wrapper is left as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
        public override void prepareRun(List l)
        {
            ((Iterable)algorithms).forEach((Consumer)new PrepareRunConsumer(l));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void settleRun()
        {
            ((Iterable)algorithms).forEach((Consumer)new SettleRunConsumer());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void performSingleStep()
        {
            int step = stepCount;
            int steps = stepsPerRound;
            int remainder;
            // A stepsPerRound of -1 would otherwise make every call a boundary. Taking the
            // remainder as 0 also keeps the modulo from running on that sentinel or on 0.
            if (steps == -1 || steps == 0)
            {
                remainder = 0;
            }
            else
            {
                remainder = step % steps;
            }
            // The stepCount > 0 test skips the first call. With 50 steps per round, rounds run
            // when stepCount is 50, 100 and so on: 50000 calls give 999 rounds, and each annealer
            // takes 49950 inner steps.
            if (remainder == 0 && stepCount > 0)
            {
                ((Stream)((BaseStream)algorithms.stream()).parallel()).forEach((Consumer)new SingleStepConsumer(this));
                // Crossing starts only after the parallel forEach returns, so it reads each
                // annealer's best entity after its round.
                List entities = CreateCrossedEntities();
                // Redistribution replaces each annealer's current and candidate entity before its
                // next round.
                DistributeEntities(entities);
            }
            stepCount++;
        }

        /// <summary>
        /// Only the annealers are reset; stepCount keeps its value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void reset()
        {
            ((Iterable)algorithms).forEach((Consumer)new ResetConsumer());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int getNumTotalIterations()
        {
            // Reported from the first annealer only.
            return ((IOptimizationAlgorithm)algorithms.@get(0)).getNumTotalIterations();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override List getDistinctEntityWorkingList()
        {
            // Drops entries equal to earlier ones, as when several annealers hold the same best
            // entity. distinct keeps encounter order on an ordered stream, so the cost order from
            // the sort is preserved.
            return (List)(object)GetSortedBestEntities().distinct().collect(Collectors.toList());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override com.draravan.jopt.member.bucket.entity.IEntity getCurrentBestEntity()
        {
            // The head of the cost-sorted list is the cheapest best entity across all annealers.
            return (com.draravan.jopt.member.bucket.entity.IEntity)getEntityWorkingList().@get(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int getNumRepetions()
        {
            // Reported from the first annealer only.
            return ((IOptimizationAlgorithm)algorithms.@get(0)).getNumRepetions();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getDebugData()
        {
            // Only the first annealer's debug data is returned.
            return ((IOptimizationAlgorithm)algorithms.@get(0)).getDebugData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
        {
            // The flavour is taken from the first annealer.
            return ((IOptimizationAlgorithm)algorithms.@get(0)).getAlgorithmFlavour();
        }

        /// <summary>
        /// Each annealer re-sorts its own list; the wrapper's list has no stored order and is
        /// sorted anew on each getEntityWorkingList call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void forceResortEntityWorkingList()
        {
            ((Collection)algorithms).stream().forEach((Consumer)new ResortConsumer());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IOperatorSelector getOperatorSelector()
        {
            // The first annealer's selector is returned; the others keep their own.
            return ((IOptimizationAlgorithm)algorithms.@get(0)).getOperatorSelector();
        }

        /// <summary>
        /// Yields one entity per annealer, its getCurrentBestEntity, ordered by
        /// EntityComparators.CostComparator; the stream is rebuilt on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/stream/Stream<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        private Stream GetSortedBestEntities()
        {
            return ((Stream)((Collection)algorithms).stream().map((Function)new BestEntityFunction())).sorted(EntityComparators.CostComparator);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override List getEntityWorkingList()
        {
            return (List)(object)this.GetSortedBestEntities().collect(Collectors.toList());
        }

        /// <summary>
        /// Builds with a null IOptimization and an empty Optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ParallelAnnealingAlgorithm(IEntityCostAssessor ieca)
            : this(ieca, (IOptimization)null)
        {
        }

        public override string getTitle()
        {
            // Same text as AlgorithmTitle.
            return "SmartParSimulatedAnnealingAlgo";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeTypeData()
        {
        }

        /// <summary>
        /// Runs the base class's static setup before this type is used.
        /// </summary>
        [HideFromJava]
        static ParallelAnnealingAlgorithm()
        {
            AbstractOptimizationAlgorithm.InitializeStatics();
        }

        /// <summary>
        /// Captures the entity list so prepareRun can forward it through Iterable.forEach.
        /// </summary>
        private sealed class PrepareRunConsumer : Consumer
        {
            private readonly List entities;

            internal PrepareRunConsumer(List entities)
            {
                this.entities = entities;
            }

            public void accept(object item)
            {
                ParallelAnnealingAlgorithm.PrepareAlgorithm(entities, (IOptimizationAlgorithm)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Forwards settleRun to each annealer it is given.
        /// </summary>
        private sealed class SettleRunConsumer : Consumer
        {
            internal SettleRunConsumer()
            {
            }

            public void accept(object item)
            {
                ((IOptimizationAlgorithm)item).settleRun();
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Holds the owner so the parallel forEach can call PerformRoundSteps for each annealer;
        /// every call reads the owner's stepsPerRound.
        /// </summary>
        private sealed class SingleStepConsumer : Consumer
        {
            private readonly ParallelAnnealingAlgorithm owner;

            internal SingleStepConsumer(ParallelAnnealingAlgorithm owner)
            {
                this.owner = owner;
            }

            public void accept(object item)
            {
                owner.PerformRoundSteps((IOptimizationAlgorithm)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Class.cast throws ClassCastException for any element that is not a
        /// SmartAnnealingAlgorithm.
        /// </summary>
        private sealed class AnnealerCastFunction : Function
        {
            private readonly Class targetClass;

            internal AnnealerCastFunction(Class targetClass)
            {
                this.targetClass = targetClass;
            }

            public object apply(object item)
            {
                return (SmartAnnealingAlgorithm)targetClass.cast((object)(IOptimizationAlgorithm)item);
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// All calls share one entity list, and each call removes its head, so this consumer
        /// depends on the sequential forEach in DistributeEntities.
        /// </summary>
        private sealed class ChainFinishConsumer : Consumer
        {
            private readonly List entities;

            internal ChainFinishConsumer(List entities)
            {
                this.entities = entities;
            }

            public void accept(object item)
            {
                ParallelAnnealingAlgorithm.AssignNextEntity(entities, (SmartAnnealingAlgorithm)item);
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Forwards reset to each annealer it is given.
        /// </summary>
        private sealed class ResetConsumer : Consumer
        {
            internal ResetConsumer()
            {
            }

            public void accept(object item)
            {
                ((IOptimizationAlgorithm)item).reset();
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        /// <summary>
        /// Maps an annealer to its current best entity for GetSortedBestEntities.
        /// </summary>
        private sealed class BestEntityFunction : Function
        {
            internal BestEntityFunction()
            {
            }

            public object apply(object item)
            {
                return ((IOptimizationAlgorithm)item).getCurrentBestEntity();
            }

            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose((Function)this, before);
            }

            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen((Function)this, after);
            }
        }

        /// <summary>
        /// Forwards forceResortEntityWorkingList to each annealer it is given.
        /// </summary>
        private sealed class ResortConsumer : Consumer
        {
            internal ResortConsumer()
            {
            }

            public void accept(object item)
            {
                ((IOptimizationAlgorithm)item).forceResortEntityWorkingList();
            }

            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }
    }
}
