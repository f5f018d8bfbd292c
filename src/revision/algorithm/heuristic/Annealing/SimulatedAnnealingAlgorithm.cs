/*
 * Runs simulated annealing over a single working entity, with a separately tracked best entity. A
 * constructor loads tuning values from the assessor's property helper and builds the operator list
 * and score-based selector. prepareRun must come first: it assesses the start entity and seeds the
 * current and best cost. Each performSingleStep then cools the temperature, asks StreamHelper for
 * one assessed neighbour and accepts it by the Metropolis rule. settleRun writes a property value
 * back and can log per-operator cost statistics.
 */
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.time;
using java.util;
using java.util.function;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.revision.@operator.a;
using com.draravan.jopt.revision.@operator.a.c;
using com.draravan.jopt.revision.@operator.a.d;
using com.draravan.jopt.revision.@operator.a.f;
using com.draravan.jopt.revision.@operator.c.b;
using com.draravan.jopt.revision.@operator.e;
using com.google.common.collect;
using org.apache.commons.math3.util;
using org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm.heuristic.Annealing
{
    [SourceFile(null)]
    public class SimulatedAnnealingAlgorithm : AbstractOptimizationAlgorithm
    {
        static SimulatedAnnealingAlgorithm()
        {
            AbstractOptimizationAlgorithm.InitializeStatics();
            SimulatedAnnealingAlgorithm.logger = org.apache.logging.log4j.LogManager.getLogger(ClassLiteral<SimulatedAnnealingAlgorithm>.Value);
        }

        public static void InitializeStatics11()
        {
        }

        public SimulatedAnnealingAlgorithm(IEntityCostAssessor ieca, IOptimization io)
            : this(ieca, io, Optional.empty())
        {
        }

        /// <summary>
        /// LoadProperties runs before the operators are built so that twoOptThreshold is already
        /// loaded when CreateDefaultOperators passes it to SegmentReversal. Supplied operators are
        /// kept only when allMatchAssessor accepts them for this assessor; otherwise the default
        /// list replaces them.
        /// </summary>
        public SimulatedAnnealingAlgorithm(IEntityCostAssessor ieca, IOptimization io, Optional o)
            : base(ieca, io)
        {
            // These defaults are mostly overwritten by LoadProperties a few lines below.
            ReportStatistics = false;
            NumIterations = 150000;
            CoolingRate = 0.99999970000000002;
            InitialTemperature = 100.0;
            numRepetitions = 1;
            iteration = 0;
            bestCost = double.MaxValue;
            temperature = 100.0;
            onProgressPercentage = 1f;
            operatorCallCounts = new HashMap();
            operatorCostSums = new HashMap();
            random = new SplittableRandom();
            numOperatorReselects = 3;
            operatorReselect = true;
            LoadProperties(Optional.empty());
            if (o.isPresent())
            {
                Operators = (ImmutableList)o.get();
                if (!AbstractOptimizationAlgorithm.allMatchAssessor(Operators, ieca))
                {
                    Operators = CreateDefaultOperators(getAssessor(), twoOptThreshold);
                }
            }
            else
            {
                Operators = CreateDefaultOperators(getAssessor(), twoOptThreshold);
            }
            operatorSelector = new OperatorScoreSelector();
            operatorSelector.Initialize(Operators);
        }

        /// <summary>
        /// The chained constructor has already loaded every property once; loading again with the
        /// given count sets NumIterations to it and recomputes CoolingRate from that count.
        /// </summary>
        public SimulatedAnnealingAlgorithm(IEntityCostAssessor ieca, IOptimization io, int i)
            : this(ieca, io, Optional.empty())
        {
            LoadProperties(Optional.of((object)Integer.valueOf(i)));
        }

        protected internal virtual IEntity GetCandidateEntity()
        {
            return candidateEntity;
        }

        protected internal virtual void SetCurrentCost(double d)
        {
            currentCost = d;
        }

        protected internal virtual void SetCurrentEntity(IEntity ie)
        {
            currentEntity = ie;
        }

        protected internal virtual void SetCandidateEntity(IEntity ie)
        {
            candidateEntity = ie;
        }

        private void SetIteration(int y)
        {
            iteration = y;
        }

        /// <summary>
        /// Builds 20 operators sharing one assessor. Five get a probability score of 10 and
        /// SegmentReversal gets 5; the rest keep whatever score they start with.
        /// </summary>
        private static ImmutableList CreateDefaultOperators(IEntityCostAssessor y, int z)
        {
            ElementRelocation elementRelocation = new ElementRelocation(y);
            ((IOperator)elementRelocation).setProbabilityScore(10);
            RouteSwapOperator routeSwapOperator = new RouteSwapOperator(y);
            ((IOperator)routeSwapOperator).setProbabilityScore(10);
            RouteLoadBalanceOperator routeLoadBalanceOperator = new RouteLoadBalanceOperator(y);
            ((IOperator)routeLoadBalanceOperator).setProbabilityScore(10);
            SegmentExchange segmentExchange = new SegmentExchange(y);
            ((IOperator)segmentExchange).setProbabilityScore(10);
            SegmentReversal segmentReversal = new SegmentReversal(y, z);
            ((IOperator)segmentReversal).setProbabilityScore(5);
            // ImmutableList.of takes twelve fixed arguments, and the remaining eight go in the
            // trailing array.
            return ImmutableList.of((IOperator)new ElementSwap(y), (IOperator)elementRelocation, (IOperator)new ClusterExchangeOperator(y), (IOperator)routeSwapOperator, (IOperator)routeLoadBalanceOperator, (IOperator)segmentExchange, (IOperator)new StayOutMutator(y), (IOperator)segmentReversal, (IOperator)new RouteMutation(y), (IOperator)new ExchangeOperator(y), (IOperator)new RouteTransferOperator(y), (IOperator)new PillarRelocationOperator(y), new IOperator[]
            {
                new PillarOffsetAdjuster(y),
                new InducedIdleOperator(y, Duration.ofMinutes(30L), Duration.ofMinutes(1L)),
                new LoadShifter(y),
                new SegmentReversalOperator(y),
                new RouteCrossover(y),
                new FlexTimeAdjuster(y),
                new RouteRelocateOperator(y),
                new ElementRelocateOperator(y)
            });
        }

        protected internal virtual void SetBestEntity(IEntity ie)
        {
            bestEntity = ie;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IEntity GetFirstEntity(List y)
        {
            // Throws if the list is empty, as java.util.List.get(0) does.
            return (IEntity)y.get(0);
        }

        /// <summary>
        /// With a value present, it becomes NumIterations; otherwise the count comes from the
        /// property helper. The start temperature uses a separate property when the optimization
        /// reports an entity set by the user, and a null optimization falls back to the plain T0
        /// value.
        /// </summary>
        private void LoadProperties(Optional y)
        {
            if (y.isPresent())
            {
                NumIterations = ((Integer)y.get()).intValue();
            }
            else
            {
                NumIterations = getAssessor().getPropertyProvider().getPropertyProviderHelper()
                                   .getJoptNumIterations();
            }

            if (getOptimization() != null && getOptimization().hasEntitySetByUser())
            {
                InitialTemperature = (double)getAssessor().getPropertyProvider().getPropertyProviderHelper()
                                           .getJoptT0LoadedSnapshotWithSolution();
            }
            else
            {
                InitialTemperature = (double)getAssessor().getPropertyProvider().getPropertyProviderHelper()
                                           .getJoptT0();
            }

            CoolingRate = (double)getAssessor().getPropertyProvider().getPropertyProviderHelper()
                                       .getJoptRate();
            numRepetitions = getAssessor().getPropertyProvider().getPropertyProviderHelper().getJoptNumRep();
            // Makes the temperature halve every NumIterations / 2 iterations. With 150000
            // iterations the rate is 0.5^(2/150000); after 75000 steps the factor is 0.5, and
            // after all 150000 it is 0.25.
            CoolingRate = Math.pow(0.5, 2.0 / NumIterations);
            onProgressPercentage = (double)getAssessor().getPropertyProvider().getPropertyProviderHelper()
                                    .getSaOnProgressOutputPercentage();
            twoOptThreshold = getAssessor().getPropertyProvider().getPropertyProviderHelper()
                             .getOperator2OptThreshold();
            weightRelationships = getAssessor().getPropertyProvider().getPropertyProviderHelper()
                             .getjOptWeightRelationships();
            numOperatorReselects = getAssessor().getPropertyProvider().getPropertyProviderHelper()
                             .getJoptNumSAOperatorReselects();
            operatorReselect = getAssessor().getPropertyProvider().getPropertyProviderHelper()
                             .isSAOperatorReselect();
        }

        private IEntity GetBestEntity()
        {
            return bestEntity;
        }

        private void SetTemperature(double y)
        {
            temperature = y;
        }

        private double GetCurrentCost()
        {
            return currentCost;
        }

        private int GetIteration()
        {
            return iteration;
        }

        private IEntity GetCurrentEntity()
        {
            return currentEntity;
        }

        private double GetTemperature()
        {
            return temperature;
        }

        /// <summary>
        /// Compares by reference. The list holds one entry when the current entity is the best one;
        /// otherwise it holds the best entity first and the current one second.
        /// </summary>
        public override List getDistinctEntityWorkingList()
        {
            if (GetCurrentEntity() == GetBestEntity())
            {
                var arrayList = new ArrayList(1);
                arrayList.add(GetCurrentEntity());
                return arrayList;
            }

            var arrayList2 = new ArrayList(2);
            arrayList2.add(GetBestEntity());
            arrayList2.add(GetCurrentEntity());
            return arrayList2;
        }

        public SimulatedAnnealingAlgorithm(IEntityCostAssessor ieca)
            : this(ieca, null)
        {
        }

        /// <summary>
        /// Only the first entity of the list is used. It is marked unassessed and assessed before
        /// its joined cost is read, so current and best cost both start from a fresh value.
        /// </summary>
        public override void prepareRun(List l)
        {
            SetCurrentEntity((IEntity)l.get(0));
            SetBestEntity(GetCurrentEntity());
            GetCurrentEntity().setIsUnassessed(true);
            getAssessor().assess(GetCurrentEntity(), false);
            // The candidate starts as a copy of the start entity; performSingleStep replaces it
            // with each new neighbour.
            SetCandidateEntity(GetCurrentEntity().copy());
            SetCurrentCost(GetCurrentEntity().getJoinedCost());
            bestCost = GetCurrentCost();
        }

        public override string getDebugData()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.append("T ");
            stringBuilder.append(GetTemperature());
            return stringBuilder.toString();
        }

        public override void performSingleStep()
        {
            // Temperature is recomputed from scratch, not multiplied step by step. With T0 = 100,
            // iteration 0 and repetition count 0 it is 100; with repetition count 1 it is 50, so
            // later repetitions start cooler.
            SetTemperature(FastMath.pow(CoolingRate, GetIteration()) * InitialTemperature / ((double)getCurrentRepetionCount() + 1f));
            var singletonList = Collections.singletonList(GetCurrentEntity());
            Supplier supplier = new EntityListSupplier(singletonList);
            // A singleton list and a supplier returning that same entity are handed over with the
            // selector and the reselect settings; only the first assessed neighbour is used.
            var entity = (IEntity)StreamHelper
                                  .createAssessedNeighbours(singletonList, supplier, operatorSelector, getAssessor(), operatorReselect, numOperatorReselects).get(0);
            SetCandidateEntity(entity);
            double num = GetCandidateEntity().getJoinedCost();
            // An equal-cost candidate is accepted too, so the search can move across plateaus.
            if (num <= GetCurrentCost())
            {
                SetCurrentEntity(GetCandidateEntity());
                SetCurrentCost(num);
                // bestCost is taken from the start entity in prepareRun and is updated only here
                // and in forceResortEntityWorkingList, so only a strictly better candidate becomes
                // the best entity.
                if (num < bestCost)
                {
                    bestCost = num;
                    SetBestEntity(GetCurrentEntity());
                }
            }
            else
            {
                // Metropolis acceptance of a worse candidate: with a cost rise of 10 and
                // temperature 100, exp(-0.1) is about 0.905, so it is accepted when the uniform
                // draw in [0, 1) is at most that. As the temperature falls, the same rise is
                // accepted less often.
                var num2 = FastMath.exp(-(num - GetCurrentCost()) / GetTemperature());
                var num3 = random.nextDouble();
                if (num2 >= num3)
                {
                    SetCurrentCost(num);
                    SetCurrentEntity(GetCandidateEntity());
                }
            }

            // The iteration count rises whether or not the candidate was accepted, so cooling
            // follows steps taken, not moves accepted.
            SetIteration(GetIteration() + 1);
        }

        private IOperator SelectOperator()
        {
            return operatorSelector.select();
        }

        /// <summary>
        /// Wraps the entity in a one-element list for the operator's request and returns the first
        /// entity of the result.
        /// </summary>
        private IEntity ApplyOperator(IEntity y, IOperator z)
        {
            ArrayList arrayList = new ArrayList(1);
            arrayList.add(y);
            return (IEntity)z.request(arrayList).get(0);
        }

        /// <summary>
        /// Keeps a call count and a running cost sum per operator, keyed by the operator instance;
        /// settleRun divides one by the other for the relative value.
        /// </summary>
        private void RecordOperatorStatistics(IOperator y, double z)
        {
            int count = ((Integer)operatorCallCounts.getOrDefault(y, Integer.valueOf(0)))
                          .intValue();
            operatorCallCounts.put(y, Integer.valueOf(count + 1));
            double sum = ((Double)operatorCostSums.getOrDefault(y, Double.valueOf(0.0)))
                          .doubleValue();
            operatorCostSums.put(y, Double.valueOf(sum + z));
        }

        public override string getTitle()
        {
            return "SimulatedAnnealing";
        }

        public override int getNumTotalIterations()
        {
            return NumIterations;
        }

        public override double getOnProgressAfterPercentage()
        {
            return onProgressPercentage;
        }

        public override List getEntityWorkingList()
        {
            return getDistinctEntityWorkingList();
        }

        public override IEntity getCurrentBestEntity()
        {
            return GetBestEntity();
        }

        public override int getNumRepetions()
        {
            return numRepetitions;
        }

        /// <summary>
        /// Writes the relationship weight read in LoadProperties back to the property helper.
        /// Statistics are logged only when ReportStatistics is set.
        /// </summary>
        public override void settleRun()
        {
            getAssessor().getPropertyProvider().getPropertyProviderHelper()
                         .setjOptWeightRelationships(weightRelationships);
            if (ReportStatistics)
            {
                var enumerator = operatorCostSums.entrySet().iterator();
                while (enumerator.hasNext())
                {
                    var map = (Map.Entry)enumerator.next();
                    var num = ((Integer)operatorCallCounts.get(map.getKey())).intValue();
                    SimulatedAnnealingAlgorithm.logger.debug(new StringBuilder().append(java.lang.Object.instancehelper_getClass(map.getKey()).getSimpleName())
                                                  .append("  abs: ").append(map.getValue())
                                                  .append(" count: ").append(num).append(" rel: ")
                                                  .append(((Double)map.getValue()).doubleValue() / num).toString());
                }
            }
        }

        public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
        {
            return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.heuristicInstance;
        }

        /// <summary>
        /// Only the iteration counter is cleared, so the next step starts at the initial
        /// temperature while the current and best entities stay as they are.
        /// </summary>
        public override void reset()
        {
            SetIteration(0);
        }

        /// <summary>
        /// Re-reads both joined costs from the entities themselves, so the comparisons in
        /// performSingleStep use the entities' current costs.
        /// </summary>
        public override void forceResortEntityWorkingList()
        {
            var entity = GetBestEntity();
            var entity2 = GetCurrentEntity();
            bestCost = entity.getJoinedCost();
            currentCost = (double)entity2.getJoinedCost();
        }

        public override IOperatorSelector getOperatorSelector()
        {
            return operatorSelector;
        }

        public const string Title = "SimulatedAnnealing";

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static Logger logger;

        internal bool ReportStatistics;

        [Signature("Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
        internal ImmutableList Operators;

        /// <summary>
        /// Also returned as the total iteration count and used to derive CoolingRate.
        /// </summary>
        internal int NumIterations;

        internal double CoolingRate;

        internal double InitialTemperature;

        private int numRepetitions;

        private int iteration;

        private IEntity currentEntity;

        private double currentCost;

        private IEntity bestEntity;

        private double bestCost;

        private IEntity candidateEntity;

        /// <summary>
        /// Only stored for getDebugData; each step sets it anew.
        /// </summary>
        private double temperature;

        private double onProgressPercentage;

        [Signature("Ljava/util/Map<Lcom/draravan/jopt/revision/operator/IOperator;Ljava/lang/Integer;>;")]
        private Map operatorCallCounts;

        [Signature("Ljava/util/Map<Lcom/draravan/jopt/revision/operator/IOperator;Ljava/lang/Double;>;")]
        private Map operatorCostSums;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private SplittableRandom random;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IOperatorSelector operatorSelector;

        private int twoOptThreshold;

        private double weightRelationships;

        private int numOperatorReselects;

        private bool operatorReselect;

        /// <summary>
        /// Gives the same first entity of the wrapped list on every get call.
        /// </summary>
        private sealed class EntityListSupplier : Supplier
        {
            internal EntityListSupplier(List list)
            {
                entities = list;
            }

            public object get()
            {
                return SimulatedAnnealingAlgorithm.GetFirstEntity(entities);
            }

            private readonly List entities;
        }
    }
}
