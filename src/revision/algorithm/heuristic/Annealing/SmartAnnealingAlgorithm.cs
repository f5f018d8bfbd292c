/*
 * Runs simulated annealing on one current entity. prepareRun assesses the start entity, estimates
 * a start temperature from the mean absolute cost change of sampled neighbours, and sets a
 * geometric cooling rate so the temperature reaches finalTemperature after NumTotalIterations
 * steps. Each performSingleStep may first restart from the best entity, recalibrate the
 * temperature, or recombine the best with earlier bests. It then draws one assessed neighbour
 * through the operator selector and accepts it if it is cheaper, or else with probability
 * exp(-delta/T). The current and best entities and their cached costs are shared by these methods.
 * prepareRun must precede the steps because it sets the cooling rate and the crossover list.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.revision.@operator.a;
using com.draravan.jopt.revision.@operator.a.c;
using com.draravan.jopt.revision.@operator.a.d;
using com.draravan.jopt.revision.@operator.a.f;
using com.draravan.jopt.revision.@operator.c.a;
using com.draravan.jopt.revision.@operator.c.b;
using RouteSwapOperator = com.draravan.jopt.revision.@operator.c.b.RouteSwapOperator;
using com.draravan.jopt.revision.@operator.e;
using com.google.common.collect;
using java.util;
using java.util.concurrent;
using java.util.function;
using org.apache.commons.math3.stat.descriptive;
using org.apache.logging.log4j;
using static java.time.Duration;
using static org.apache.commons.math3.util.FastMath;
using Math = java.lang.Math;
using Object = System.Object;

namespace com.draravan.jopt.revision.algorithm.heuristic.Annealing
{
	public class SmartAnnealingAlgorithm : AbstractOptimizationAlgorithm
	{
		public const string Title = "SmartSimulatedAnnealingAlgo";
		private static Logger log;

		/// <summary>
		/// Read only by settleRun, which then logs the per-operator totals held in
		/// operatorImprovements and operatorCallCounts.
		/// </summary>
		internal bool CollectStatistics = false;

		internal ImmutableList Operators;

		/// <summary>
		/// The default is replaced in every constructor by ReadProperties. It is also the exponent
		/// denominator in the cooling-rate formula.
		/// </summary>
		internal int NumTotalIterations = 150000;

		/// <summary>
		/// Placeholder; prepareRun overwrites it with a rate derived from InitialTemperature,
		/// finalTemperature and NumTotalIterations.
		/// </summary>
		internal double CoolingRate = 0.9;

		/// <summary>
		/// Set through SetInitialTemperature, which caps it at MaxTemperature.
		/// </summary>
		internal double InitialTemperature = 100;

		private int numRepetitions = 1;

		private int iteration = 0;

		private IEntity currentEntity = null;

		private double currentCost = 0;

		private IEntity bestEntity = null;

		private double bestCost = double.MaxValue;

		private IEntity candidateEntity = null;

		/// <summary>
		/// Recomputed from scratch on each step as CoolingRate^iteration times InitialTemperature;
		/// getDebugData reports it.
		/// </summary>
		private double temperature = 100;

		private double onProgressPercentage = 1;

		private Map operatorCallCounts = new HashMap();

		private Map operatorImprovements = new HashMap();

		private IOperatorSelector operatorSelector = null;

		private int twoOptThreshold;

		private double weightRelationships;

		private int numOperatorReselects = 3;

		private bool operatorReselect = true;

		/// <summary>
		/// Temperature the schedule reaches at iteration NumTotalIterations. For example, with an
		/// initial temperature of 50 over 150000 iterations the rate is exp(ln(0.01/50)/150000) ≈
		/// 0.9999432.
		/// </summary>
		private double finalTemperature = 0.01;

		/// <summary>
		/// Acceptance probability wanted at the start for a worsening of mean size. Because T0 =
		/// -meanDelta/ln(0.8), a mean delta of 10 gives T0 ≈ 44.8, and exp(-10/44.8) ≈ 0.8.
		/// </summary>
		internal double CoolingTarget = 0.8;

		private bool recombineWithHistory = false;

		/// <summary>
		/// Recombination runs when the iteration is a multiple of this value, including iteration
		/// 0.
		/// </summary>
		private int recombinationInterval = 1000;

		private bool restartEnabled = true;

		/// <summary>
		/// A restart also needs the non-improving count to exceed the improving count by more than
		/// this value.
		/// </summary>
		private int restartThreshold = 5000;

		private int nonImprovingSinceRestart = 0;

		private int improvingSinceRestart = 0;

		/// <summary>
		/// Cap applied only to the temperature estimated in prepareRun. Recalibration is limited
		/// only by MaxTemperature.
		/// </summary>
		private double startTemperatureLimit = 250;

		private bool recalibrateTemperature = false;

		/// <summary>
		/// Capacity of both ring buffers, and the recalibration period.
		/// </summary>
		private int historySize = 100;

		private RingBuffer deltaHistory;

		private RingBuffer bestEntityHistory;

		private double acceptanceFactor = 1.2;

		private int totalNonImproving = 1;

		private int totalImproving = 1;

		/// <summary>
		/// Built in prepareRun with a single RouteSliceOperator; CombineEntities draws from it.
		/// </summary>
		private List crossoverOperators;

		/// <summary>
		/// Collects every entity visited while estimating the start temperature. It is cleared only
		/// after an estimation run finds a new best.
		/// </summary>
		private List estimationEntities = new ArrayList();

		private const double MaxTemperature = 10000d;

		static SmartAnnealingAlgorithm()
		{
			InitializeStatics();
			log = LogManager.getLogger(ikvm.@internal.ClassLiteral<SmartAnnealingAlgorithm>.Value);
		}

		public override List getEntityWorkingList()
		{ return getDistinctEntityWorkingList(); }

		/// <summary>
		/// Compares references only: returns just the current entity when it is the same object as
		/// the best, otherwise [best, current].
		/// </summary>
		public override List getDistinctEntityWorkingList()
		{
			if (GetCurrentEntity() == GetBestEntity())
			{
				ArrayList single = new ArrayList(1);
				single.add(GetCurrentEntity());
				return single;
			}
			else
			{
				ArrayList pair = new ArrayList(2);
				pair.add(GetBestEntity());
				pair.add(GetCurrentEntity());
				return pair;
			}
		}

		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Chains with an empty operator option, so the default operator set is built.
		/// </summary>
		public SmartAnnealingAlgorithm(IEntityCostAssessor ieca, IOptimization io) : this(ieca, io, Optional.empty())
		{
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

        /// <summary>
        /// The chained constructor has already read all properties and built the operators. This
        /// second read overrides only the iteration count; the other settings are read again with
        /// the same values.
        /// </summary>
        public SmartAnnealingAlgorithm(IEntityCostAssessor ieca, IOptimization io, int numIterations) : this(ieca, io, Optional.empty())
		{
			ReadProperties(Optional.of(java.lang.Integer.valueOf(numIterations)));
		}

		/// <summary>
		/// ReadProperties must run before CreateDefaultOperators, because SegmentReversal takes
		/// twoOptThreshold from the properties. deltaHistory stores the deltas themselves, while
		/// bestEntityHistory sums the joined costs of its entities. A supplied list is replaced by
		/// the defaults when allMatchAssessor returns false.
		/// </summary>
		public SmartAnnealingAlgorithm(IEntityCostAssessor ieca, IOptimization io, Optional operators) : base(ieca, io)
		{
			deltaHistory = new RingBuffer(this, historySize, new DoubleIdentityFunction());
			bestEntityHistory = new RingBuffer(this, historySize, new JoinedCostFunction());
			ReadProperties(Optional.empty());
			if (operators.isPresent())
			{
				Operators = (ImmutableList) operators.get();
				if (!allMatchAssessor(Operators, ieca))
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

		private void SetIteration(int value)
		{
			iteration = value;
		}

		private static void AssignWeight(int score, IOperator iop)
		{
			iop.setProbabilityScore(score);
		}

		/// <summary>
		/// Builds the operators in three groups, in this order: scored, weighted, unscored. The
		/// scored group gets ElementRelocateOperator 100, SegmentExchange and SegmentReversal 50
		/// each, ElementSwap and RouteLoadBalanceOperator 10 each. Every weighted operator gets 1.
		/// The result is an immutable copy.
		/// </summary>
		private static ImmutableList CreateDefaultOperators(IEntityCostAssessor ieca, int threshold)
		{
			int unscoredDefault = 1;
			int weightedDefault = 1;
			int baseScore = 10;

			List unscoredOperators = new ArrayList();
            unscoredOperators.forEach(new ScoreAssignConsumer(unscoredDefault));

			List weightedOperators = new ArrayList();
			weightedOperators.add(new ClusterExchangeOperator(ieca));
			weightedOperators.add(new StayOutMutator(ieca));
			weightedOperators.add(new RouteShuffle(ieca));
			weightedOperators.add(new RouteTransferOperator(ieca));
			weightedOperators.add(new ExchangeOperator(ieca));
			weightedOperators.add(new RouteMutation(ieca));
			weightedOperators.add(new PillarRelocationOperator(ieca));
			weightedOperators.add(new InducedIdleOperator(ieca, ofMinutes(30), ofMinutes(1)));
			weightedOperators.add(new PillarOffsetAdjuster(ieca));
			weightedOperators.add(new LoadShifter(ieca));
			weightedOperators.add(new SegmentReversalOperator(ieca));
			weightedOperators.add(new RouteCrossover(ieca));
			weightedOperators.add(new FlexTimeAdjuster(ieca));
			weightedOperators.add(new RouteRelocateOperator(ieca));
			weightedOperators.add(new RouteSwapOperator(ieca));
			weightedOperators.add(new ElementRelocation(ieca));
            weightedOperators.forEach(new WeightAssignConsumer(weightedDefault));

            List scoredOperators = new ArrayList();
			AddWithScore(scoredOperators, new ElementRelocateOperator(ieca), baseScore * 10);
			AddWithScore(scoredOperators, new SegmentExchange(ieca), baseScore * 5);
			AddWithScore(scoredOperators, new SegmentReversal(ieca, threshold), baseScore * 5);
			AddWithScore(scoredOperators, new ElementSwap(ieca), baseScore);
			AddWithScore(scoredOperators, new RouteLoadBalanceOperator(ieca), baseScore);

			List allOperators = new ArrayList();
			allOperators.addAll(scoredOperators);
			allOperators.addAll(weightedOperators);
			allOperators.addAll(unscoredOperators);

			return ImmutableList.copyOf(allOperators);
		}

		protected internal virtual void SetBestEntity(IEntity ie)
		{
			bestEntity = ie;
		}

		/// <summary>
		/// Picks a random crossover operator, passes both entities as parents and returns the first
		/// entity of its result. With the one-element list from prepareRun, the index is always 0.
		/// </summary>
		private IEntity CombineEntities(IEntity first, IEntity second)
		{
			int index = 0;
			if (!crossoverOperators.isEmpty())
			{
				index = ThreadLocalRandom.current().nextInt(crossoverOperators.size());
			}
			ArrayList parents = new ArrayList();
			parents.add(first);
			parents.add(second);
			return (IEntity) ((IOperator) crossoverOperators.get(index)).request(parents).get(0);
		}

		/// <summary>
		/// Measures typical move size. Each step builds one assessed neighbour and records the
		/// absolute cost change. With acceptImprovements, the walk moves to any cheaper neighbour,
		/// so later deltas are measured from the improved entity. After every step the entity the
		/// walk is on is added to estimationEntities. Example: deltas of 4, 0 and 8 return a mean
		/// of 4.
		/// </summary>
		private double EstimateMeanDelta(IEntity ie, IOperatorSelector ios, IEntityCostAssessor iec, int steps, bool acceptImprovements)
		{
			estimationEntities.add(ie);

			List deltas = new ArrayList();
			if (ie.isUnassessed())
			{
				iec.assess(ie, false);
			}

			for (int step = 0; step < steps; step++)
			{
				List single = Collections.singletonList(ie);
				// Fixed reselect settings (true, 3) are used here in place of the configured ones
				// that performSingleStep passes.
				IEntity neighbour = (IEntity) StreamHelper.createAssessedNeighbours(single, new SingleEntitySupplier(single), ios, iec, true, 3).get(0);
				double delta = neighbour.getJoinedCost() - ie.getJoinedCost();

				deltas.add(java.lang.Double.valueOf(Math.abs(delta)));

				if (acceptImprovements && delta < 0)
				{
					ie = neighbour;
				}

				estimationEntities.add(ie);
			}

			DescriptiveStatistics statistics = new DescriptiveStatistics(deltas.stream().mapToDouble(new DoubleValueExtractor()).toArray());

			return statistics.getMean();
		}

		private static double UnboxDouble(java.lang.Double value)
		{
			return value.doubleValue();
		}

		private static IEntity FirstEntity(List l)
		{
			return (IEntity) l.get(0);
		}

		private static void AddWithScore(List l, IOperator iop, int score)
		{
			iop.setProbabilityScore(score);
			l.add(iop);
		}

		/// <summary>
		/// An explicit iteration count takes precedence over the property; every other setting
		/// always comes from the assessor's property provider.
		/// </summary>
		private void ReadProperties(Optional maxIterations)
		{
			if (maxIterations.isPresent())
			{
				NumTotalIterations = ((java.lang.Integer) maxIterations.get()).intValue();
			}
			else
			{
				NumTotalIterations = getAssessor().getPropertyProvider().getPropertyProviderHelper().getJoptNumIterations();
			}
			this.numRepetitions = getAssessor().getPropertyProvider().getPropertyProviderHelper().getJoptNumRep();
			onProgressPercentage = getAssessor().getPropertyProvider().getPropertyProviderHelper().getSaOnProgressOutputPercentage();
			twoOptThreshold = getAssessor().getPropertyProvider().getPropertyProviderHelper().getOperator2OptThreshold();
			weightRelationships = getAssessor().getPropertyProvider().getPropertyProviderHelper().getjOptWeightRelationships();
			numOperatorReselects = getAssessor().getPropertyProvider().getPropertyProviderHelper().getJoptNumSAOperatorReselects();
			operatorReselect = getAssessor().getPropertyProvider().getPropertyProviderHelper().isSAOperatorReselect();
		}

		/// <summary>
		/// Runs up to 10 downhill walks from the current entity. After each walk, the cheapest
		/// visited entity becomes both best and current if it beats bestCost. The loop stops at the
		/// first walk without such an improvement. The returned average excludes the first walk's
		/// mean and is empty when no mean was kept.
		/// </summary>
		private OptionalDouble EstimateStartTemperature()
		{
			int steps = 1000;
			bool acceptImprovements = true;
			bool skipFirstEstimate = true;
			int estimations = 10;

			List estimates = new ArrayList();

			for (int run = 0; run < estimations; run++)
			{
				// Weight change due to repeated estimations
				int factor = estimations - run + 1;
				// Step counts by run: run 0 gives 11, capped to 5, so 5000 steps; runs 0 to 6 get
				// 5000 steps, then runs 7, 8 and 9 get 4000, 3000 and 2000.
				if (factor > 5)
				{
					factor = 5;
				}

				double meanDelta = EstimateMeanDelta(GetCurrentEntity().copy(), operatorSelector, getAssessor(), steps * factor, acceptImprovements);
				Collections.sort(estimationEntities, EntityComparators.CostComparator);

				// On the first call bestCost is still double.MaxValue, so the first run counts as
				// improved for any finite cost.
				bool improved = ((IEntity) estimationEntities.get(0)).getJoinedCost() < bestCost;
				if (!estimationEntities.isEmpty() && improved)
				{
					IEntity best = (IEntity) estimationEntities.get(0);
					bestCost = best.getJoinedCost();
					SetBestEntity(best);
					SetCurrentEntity(best);
					SetCurrentCost(bestCost);
					estimationEntities.clear();
				}

				// Stop estimating if the solution is worse than before or there are no improvements
				if (!improved)
				{
					break;
				}
				else if (!skipFirstEstimate || run > 0)
				{
					estimates.add(java.lang.Double.valueOf(meanDelta));
				}
			}

			return estimates.stream().mapToDouble(new DoubleUnboxer()).average();
		}

		private static void AssignScore(int score, IOperator iop)
		{
			iop.setProbabilityScore(score);
		}

		private static java.lang.Double IdentityDouble(java.lang.Double value)
		{
			return value;
		}

		private static IEntity SingleEntity(List l)
		{
			return (IEntity) l.get(0);
		}

		private void SetTemperature(double d)
		{
			temperature = d;

		}

		private void SetInitialTemperature(double d)
		{
			// Keeps both the prepared and the recalibrated start temperature at or below 10000.
			if (d > MaxTemperature)
			{
				d = MaxTemperature;
			}
			InitialTemperature = d;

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

		private IEntity GetBestEntity()
		{
			return bestEntity;
		}

		private double GetTemperature()
		{
			return temperature;
		}

		private double GetInitialTemperature()
		{
			return InitialTemperature;
		}

		public SmartAnnealingAlgorithm(IEntityCostAssessor ieca) : this(ieca, null)
		{
		}

		/// <summary>
		/// Marking the first entity unassessed forces assess to compute a fresh cost before it
		/// becomes both current and best. Start-temperature estimation may replace both with a
		/// cheaper entity found during its walks.
		/// </summary>
		public override void prepareRun(List entities)
		{
			SetCurrentEntity((IEntity) entities.get(0));
			SetBestEntity(GetCurrentEntity());
			GetCurrentEntity().setIsUnassessed(true);
			getAssessor().assess(GetCurrentEntity(), false);
			SetCandidateEntity(GetCurrentEntity().copy());

			SetCurrentCost(GetCurrentEntity().getJoinedCost());
			// 100 is used when no estimate was kept. That gives -100/ln(0.8) ≈ 448, which the cap
			// below reduces to 250.
			double meanDelta = EstimateStartTemperature().orElse(100);
			double startTemperature = -meanDelta / Math.log(CoolingTarget);
			if (startTemperature > startTemperatureLimit)
			{
				startTemperature = startTemperatureLimit;
			}

			// Example: a start temperature of 44.8 becomes 8.96 for a user-supplied entity.
			if (getOptimization().hasEntitySetByUser()) // if user supplied solution then decrease initial temperature
			{
				SetInitialTemperature(startTemperature / 5.0);
			}
			else
			{
				SetInitialTemperature(startTemperature);
			}

			// Solves InitialTemperature × rate^N = finalTemperature for the rate, so the step
			// temperature lands on finalTemperature at iteration N.
			CoolingRate = exp(1 / ((double) NumTotalIterations) * Math.log(finalTemperature / GetInitialTemperature()));
			crossoverOperators = new ArrayList(2);
			RouteSliceOperator sliceOperator = new RouteSliceOperator(Assessor);
			sliceOperator.setProbabilityScore(2);
			crossoverOperators.add(sliceOperator);
		}

		public override string getDebugData()
		{
			return "T " + java.lang.Double.toString(GetTemperature());
		}

		public override void performSingleStep()
		{
			// Example: with bestCost 100, a restart happens only when current cost exceeds 110 and
			// non-improving steps since the last restart outnumber improving ones by more than
			// 5000. Current then points at the best entity object itself.
			if (restartEnabled && bestCost * 1.1 < GetCurrentCost() && nonImprovingSinceRestart - improvingSinceRestart > restartThreshold)
			{
				SetCurrentEntity(GetBestEntity());
				SetCurrentCost(bestCost);
				nonImprovingSinceRestart = 0;
				improvingSinceRestart = 0;
			}

			// Recalibrate starting temperature from the average recent cost change
			if (recalibrateTemperature && GetIteration() > historySize && GetIteration() % historySize == 0)
			{
				// Uses the same formula as prepareRun, but on the last historySize absolute deltas
				// and without startTemperatureLimit or the user-entity divisor. It first fires at
				// iteration 200, then every 100 iterations. The new rate still applies to the full
				// iteration count, while the step temperature uses the current iteration as its
				// exponent.
				SetInitialTemperature(-deltaHistory.Average() / Math.log(CoolingTarget));
				CoolingRate = Math.exp(1 / ((double) NumTotalIterations) * Math.log(finalTemperature / GetInitialTemperature()));
			}

			if (recombineWithHistory && bestEntityHistory.GetCount() > 0 && GetIteration() % recombinationInterval == 0)
			{
				// After sorting, position 0 holds the cheapest stored entity.
				bestEntityHistory.Sort(EntityComparators.CostComparator);
				List recombined = new ArrayList();
				// Pairs the best with positions 1 through count-2, skipping the cheapest and the
				// costliest stored entries; with two or fewer entries nothing is combined.
				for (int index = 1; index < bestEntityHistory.GetCount() - 1; index++)
				{
					IEntity child = CombineEntities(GetBestEntity(), (IEntity) bestEntityHistory.GetItemAt(index));
					getAssessor().assess(child, false);
					recombined.add(child);
				}

				Collections.sort(recombined, EntityComparators.CostComparator);
				// Only the current entity moves to the winning child. bestEntity and bestCost stay
				// as they are until a later step improves on them.
				if (!recombined.isEmpty() && ((IEntity) recombined.get(0)).getJoinedCost() < bestCost)
				{
					SetCurrentEntity((IEntity) recombined.get(0));
					SetCurrentCost(((IEntity) recombined.get(0)).getJoinedCost());
				}
			}

			// Start annealing step
			double stepTemperature = pow(CoolingRate, GetIteration()) * GetInitialTemperature();
			SetTemperature(stepTemperature);

			List single = Collections.singletonList(GetCurrentEntity());
			// Reselect behaviour comes from the properties read in ReadProperties.
			IEntity candidate = (IEntity) StreamHelper.createAssessedNeighbours(single, new FirstEntitySupplier(single), operatorSelector, getAssessor(), operatorReselect, numOperatorReselects).get(0);

			SetCandidateEntity(candidate);

			double candidateCost = GetCandidateEntity().getJoinedCost();
			double delta = candidateCost - GetCurrentCost();

			// Recorded on every step, including improving ones; this is the history that
			// recalibration averages.
			deltaHistory.Add(java.lang.Double.valueOf(Math.abs(delta)));

			// A delta of exactly 0 goes to the else branch, where exp(0) = 1 always passes the
			// random threshold in [0,1).
			if (delta < 0)
			{
				improvingSinceRestart++;
				totalImproving++;
				SetCurrentEntity(GetCandidateEntity());
				SetCurrentCost(candidateCost);
				if (candidateCost < bestCost)
				{
					bestCost = candidateCost;
					SetBestEntity(GetCurrentEntity());
					// Only new bests enter the history, so it holds up to historySize successive
					// best entities.
					bestEntityHistory.Add(candidate);
				}
			}
			else
			{
				nonImprovingSinceRestart++;
				totalNonImproving++;
				// Metropolis test: a worsening of 5 at temperature 10 gives exp(-0.5) ≈ 0.61, so
				// it is accepted about 61% of the time.
				double acceptance = exp(-delta / GetTemperature());
				double threshold = ThreadLocalRandom.current().nextDouble();
				if (acceptance >= threshold)
				{
					SetCurrentCost(candidateCost);
					SetCurrentEntity(GetCandidateEntity());
				}
			}
			SetIteration(GetIteration() + 1);
		}

		public override string getTitle()
		{
			return Title;
		}

		public override int getNumTotalIterations()
		{
			return NumTotalIterations;
		}

		public override double getOnProgressAfterPercentage()
		{
			return onProgressPercentage;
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
		/// Writes the relationship weight read in ReadProperties back to the property provider. The
		/// logged "rel" value is an operator's total improvement divided by its call count.
		/// </summary>
		public override void settleRun()
		{
			getAssessor().getPropertyProvider().getPropertyProviderHelper().setjOptWeightRelationships(weightRelationships);
			if (CollectStatistics)
			{
				Iterator iterator = operatorImprovements.entrySet().iterator();
				while (iterator.hasNext())
				{
					Map.Entry entry = (Map.Entry) iterator.next();
					int count = ((java.lang.Integer) operatorCallCounts.get(entry.getKey())).intValue();
					log.debug(entry.getKey().GetType().Name + "  abs: " + entry.getValue()
					          + " count: " + count + " rel: " + java.lang.Double.toString(((java.lang.Double) entry.getValue()).doubleValue() / count));
				}
			}
		}

		public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.heuristicInstance;
		}

		/// <summary>
		/// Only the iteration is reset, so the temperature schedule restarts from
		/// InitialTemperature while the entities, costs and histories stay.
		/// </summary>
		public override void reset()
		{
			SetIteration(0);
		}

		/// <summary>
		/// Re-reads both cached costs from the entity objects; it neither reorders nor reassesses
		/// them.
		/// </summary>
		public override void forceResortEntityWorkingList()
		{
			IEntity best = GetBestEntity();
			IEntity current = GetCurrentEntity();

			bestCost = best.getJoinedCost();
			currentCost = current.getJoinedCost();
		}

		public override IOperatorSelector getOperatorSelector()
		{
			return operatorSelector;
		}

		/// <summary>
		/// Fixed-capacity circular buffer. head is the next write slot, and logical index 0 is the
		/// oldest item. Example: with capacity 4, after 6 adds head is 2, and index 0 maps to
		/// (2-4+0+4)%4 = slot 2, which holds the third item added. A running sum of valueFunction
		/// results makes Average constant-time.
		/// </summary>
		internal class RingBuffer : Object
		{
			internal SmartAnnealingAlgorithm Owner;

			private Object[] items;

			private int capacity;

			private int head = 0;

			private int count = 0;

			private double sum = 0;

			private Function valueFunction;

			public RingBuffer(SmartAnnealingAlgorithm owner, int size, Function function)
			{
				Owner = owner;
				head = 0;
				count = 0;
				sum = 0;
				capacity = size;
				valueFunction = function;
				items = new Object[size];
			}

			public virtual Object GetItemAt(int index)
			{
				if (index < 0 || index >= count)
				{
					throw new java.lang.IndexOutOfBoundsException();
				}
				return items[(head - count + index + capacity) % capacity];
			}

            public virtual void Add(Object obj)
			{
				// Once the buffer is full, the slot at head holds the oldest item, so its value
				// leaves the sum before it is overwritten.
				if (count == capacity && items[head] != null)
				{
					sum -= ((java.lang.Double) valueFunction.apply(items[head])).doubleValue();
				}

				items[head] = obj;
				sum += ((java.lang.Double) valueFunction.apply(obj)).doubleValue();
				head = (head + 1) % capacity;
				if (count < capacity)
				{
					count++;
				}
			}

			/// <summary>
			/// Copies items in logical order, sorts the copy and writes it back to the same logical
			/// positions. head, count and sum are unchanged. Once the buffer is full, the next Add
			/// overwrites position 0, which after sorting holds the item that sorted first.
			/// </summary>
			public virtual void Sort(Comparator comparator)
			{
				Object[] sorted = new Object[count];
				int index = 0;
				while (index < count)
				{
					sorted[index] = GetItemAt(index);
					index++;
				}
				Arrays.sort(sorted, new DelegatingComparer(comparator));
				index = 0;
				while (index < count)
				{
					items[(head - count + index + capacity) % capacity] = sorted[index];
					index++;
				}
			}

			public virtual double Average()
			{
				// Returns 0 for an empty buffer, not a division by zero.
				return count <= 0 ? 0 : sum / count;
			}

			private static int CompareWith(Comparator comparator, object first, object second)
			{
				return comparator.compare(first, second);
			}

			public virtual int GetCount()
			{
				return count;
			}

			/// <summary>
			/// A fresh array drops every reference, and the sum restarts at 0 to match.
			/// </summary>
			public virtual void Clear()
			{
				items = new Object[capacity];
				head = 0;
				count = 0;
				sum = 0;
			}

			/// <summary>
			/// Adapts the supplied comparator for Arrays.sort in Sort.
			/// </summary>
			internal sealed class DelegatingComparer : Comparator
			{
				private readonly Comparator comparator;

				internal DelegatingComparer(Comparator comparator)
				{
					this.comparator = comparator;
				}

				public int compare(object first, object second)
				{
					return CompareWith(comparator, first, second);
				}

				public bool equals(object other)
				{
					return Equals(other);
				}
			}
		}

		/// <summary>
		/// The delta history already stores Doubles, so each value feeds the running sum unchanged.
		/// </summary>
		private sealed class DoubleIdentityFunction : Function
		{
			public object apply(object value)
			{
				return IdentityDouble((java.lang.Double) value);
			}
		}

		/// <summary>
		/// Makes the best-entity buffer's sum the total joined cost of the entities it holds.
		/// </summary>
		private sealed class JoinedCostFunction : Function
		{
			public object apply(object entity)
			{
				return java.lang.Double.valueOf(((IEntity) entity).getJoinedCost());
			}
		}

		/// <summary>
		/// Assigns one fixed probability score to each operator it visits.
		/// </summary>
		private sealed class ScoreAssignConsumer : Consumer
		{
			private readonly int score;

			internal ScoreAssignConsumer(int score)
			{
				this.score = score;
			}

			public void accept(object iop)
			{
				AssignScore(score, (IOperator) iop);
			}
		}

		private sealed class WeightAssignConsumer : Consumer
		{
			private readonly int score;

			internal WeightAssignConsumer(int score)
			{
				this.score = score;
			}

			public void accept(object iop)
			{
				AssignWeight(score, (IOperator) iop);
			}
		}

		private sealed class DoubleUnboxer : ToDoubleFunction
		{
			public double applyAsDouble(object value)
			{
				return UnboxDouble((java.lang.Double) value);
			}
		}

		/// <summary>
		/// Always yields the first element of the list it was given; the neighbour builder in
		/// EstimateMeanDelta receives it.
		/// </summary>
		private sealed class SingleEntitySupplier : Supplier
		{
			private readonly List entities;

			internal SingleEntitySupplier(List entities)
			{
				this.entities = entities;
			}

			public object get()
			{
				return SingleEntity(entities);
			}
		}

		private sealed class DoubleValueExtractor : ToDoubleFunction
		{
			public double applyAsDouble(object value)
			{
				return ((java.lang.Double) value).doubleValue();
			}
		}

		/// <summary>
		/// Same as SingleEntitySupplier; performSingleStep hands it the one-element list holding
		/// the current entity.
		/// </summary>
		private sealed class FirstEntitySupplier : Supplier
		{
			private readonly List entities;

			internal FirstEntitySupplier(List entities)
			{
				this.entities = entities;
			}

			public object get()
			{
				return FirstEntity(entities);
			}
		}
	}
}
