/*
 * Adjusts the probability scores of an operator selector's operators from how often, and by how
 * much, each one improved the current best entity during an optimization run. Perform is called
 * after each step. It first syncs with the algorithm and its selector, carrying records over by
 * operator title when the selector changes. It then credits the best entity's last beneficial
 * operator in the records map. At each new whole-number progress percentage it runs
 * AdjustProbabilities, which decays zero-benefit records, demotes or prunes operators without
 * records, blends ranked scores into beneficial ones and then calls update on the selector.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.entity.controller.invokedoperator;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;
using com.draravan.jopt.revision.@operator;
using IKVM.Runtime;
using io.reactivex.rxjava3.core;
using ikvm.@internal;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;
using Integer = java.lang.Integer;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring
{
	public class OperatorProbabilityAdjuster : ObservingPostStepManager
	{
		/// <summary>
		/// Shared log4j logger; LogDebug writes to it only when debugEnabled is set.
		/// </summary>
		private static Logger logger;

		/// <summary>
		/// Maps each tracked IOperator to its OperatorRecord. An entry is created on an operator's
		/// first credited benefit. The map is rekeyed to the new selector's operators when the
		/// selector changes, and no code here removes entries otherwise.
		/// </summary>
		private Map records;

		/// <summary>
		/// Selector the records are currently keyed against; SyncWithAlgorithm compares it by
		/// reference to detect a new selector.
		/// </summary>
		private IOperatorSelector operatorSelector;

		private IOptimizationAlgorithm algorithm;

		/// <summary>
		/// True until the first SyncWithAlgorithm call, which adopts the first selector it sees
		/// without remapping records.
		/// </summary>
		private bool firstSelector;

		/// <summary>
		/// Progress interval in percent; with 1, an adjustment fires only when the progress value
		/// is a whole number above lastProgress.
		/// </summary>
		private int progressStep;

		/// <summary>
		/// Progress at which the last adjustment ran; it is reset to 0 when a different algorithm
		/// instance appears, so that run starts again from its first mark.
		/// </summary>
		private double lastProgress;

		private int adjustmentCount;

		/// <summary>
		/// Pruning of untracked operators happens only on the round where adjustmentCount equals
		/// this value. With the default 5 that is the sixth round, since the count starts at 0, and
		/// because the count only grows it happens at most once.
		/// </summary>
		private int pruneAfter;

		/// <summary>
		/// Lower bound of the range ScaleToRange maps relative scores into.
		/// </summary>
		internal double minScore;

		/// <summary>
		/// Upper bound of that range; the best relative score in a round maps exactly to it.
		/// </summary>
		internal double maxScore;

		/// <summary>
		/// Weight of the average-performance score against the benefit-ratio score in MergeScores;
		/// 0.7 gives average performance 70 percent.
		/// </summary>
		internal double blendFactor;

		/// <summary>
		/// Share of an operator's current score kept by BlendScore; with 0.5 the new score is half
		/// the old score plus half the target.
		/// </summary>
		internal double learningRate;

		/// <summary>
		/// When set, untracked operators get score 0 on the pruning round instead of being lowered
		/// to 1.
		/// </summary>
		private bool autoPrune;

		private bool debugEnabled;

		/// <summary>
		/// Scores a record by beneficial invokes per point of its operator's current probability
		/// score.
		/// </summary>
		private static ToDoubleFunction benefitRatioFunction;

		private static ToDoubleFunction scoreValueFunction;

		static OperatorProbabilityAdjuster()
		{
			logger = LogManager.getLogger(ClassLiteral<OperatorProbabilityAdjuster>.Value);
			benefitRatioFunction = new BenefitRatioFunction();
			scoreValueFunction = new ScoreValueFunction();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void NoOp()
		{
		}

		/// <summary>
		/// Linear map t * r + s, applied by RangeScaler with the scale and shift computed in
		/// ScaleToRange.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Double Rescale(double r, double s, Double t)
		{
			return Double.valueOf(t.doubleValue() * r + s);
		}

		/// <summary>
		/// Moves an operator's score toward 0 by factor r. A score of 100 with r 0.5 becomes 50. A
		/// score of 1 gives 0.5, which truncates to 0 and is raised back to 1 by BlendScore.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DecayScore(double r, OperatorRecord s)
		{
			int i2 = OperatorProbabilityAdjuster.BlendScore(s.Operator(), 0, r);
			s.Operator().setProbabilityScore(i2);
		}

		/// <summary>
		/// Divides a value by the group minimum so the smallest becomes 1.0; for example 2, 4, 6
		/// become 1, 2, 3. When the minimum is 0 or below, the divisor is 1 and the values stay as
		/// they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Double RelativeScore(double r, Double s)
		{
			double t = 1.0;
			if (r > 0.0)
			{
				t = r;
			}
			return Double.valueOf(s.doubleValue() / t);
		}

		/// <summary>
		/// Instance bridge that lets EntityRecorder's stream callback reach this adjuster's records
		/// map.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RecordEntity(IEntity r)
		{
			OperatorProbabilityAdjuster.RecordBenefit(r, this.records);
		}

		/// <summary>
		/// Credits the entity's last beneficial operator only when one is present, its cost
		/// advantage is positive and the entity's benefit counter is 0; otherwise nothing is
		/// recorded. A first credit creates the record through computeIfAbsent. The invoke count
		/// then grows by one, and the advantage is added to the total.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void RecordBenefit(IEntity r, Map s)
		{
			IEntityInvokedOperatorController entityInvokedOperatorController = r.getEntityInvokedOperatorController();
			double lastBeneficialCostAdvantage = (double)entityInvokedOperatorController.getLastBeneficialCostAdvantage();
			if (entityInvokedOperatorController.getLastBeneficialInvokedOperator().isPresent() && lastBeneficialCostAdvantage > 0.0 && entityInvokedOperatorController.getBenefitCounter() == 0)
			{
				IOperator httpOperator = (IOperator)entityInvokedOperatorController.getLastBeneficialInvokedOperator().get();
				OperatorRecord httpRun = (OperatorRecord)s.computeIfAbsent(httpOperator, new StatisticsFactory(httpOperator));
				httpRun.SetBeneficialInvokes(httpRun.GetBeneficialInvokes() + 1);
				httpRun.SetTotalPerformance(httpRun.GetTotalPerformance() + lastBeneficialCostAdvantage);
			}
		}

		/// <summary>
		/// Runs before recording in Perform, so benefits are credited against the current
		/// selector's operators. A new algorithm instance resets lastProgress. A new selector
		/// rekeys the records by title from the previous selector, and update is then called on the
		/// new selector.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SyncWithAlgorithm(IOptimizationAlgorithm r)
		{
			if (this.algorithm != r)
			{
				this.LogDebug("Updating/Initializing IOptimizationAlgorithm.");
				this.algorithm = r;
				this.lastProgress = 0.0;
			}
			IOperatorSelector operatorSelector = r.getOperatorSelector();
			// On the very first call the selector is adopted as is, so the references below
			// compare equal and the remap is skipped.
			if (this.firstSelector)
			{
				this.operatorSelector = operatorSelector;
				this.firstSelector = false;
			}
			if (operatorSelector != this.operatorSelector)
			{
				this.LogDebug("UPDATING/Initializing IOperatorSelector.");
				// RemapRecords reads the previous selector from this.operatorSelector, so it must
				// run before that field is replaced.
				this.records = this.RemapRecords(this.records, operatorSelector, this.operatorSelector);
				this.operatorSelector = operatorSelector;
				operatorSelector.update();
			}
		}

		/// <summary>
		/// Runs one round over records s, with score range t..u, merge weight v, learning rate w
		/// and pruning flag x. It returns the beneficial records in AveragePerformanceOrder, or an
		/// empty list when there are none. An empty map returns at once, without touching any
		/// operator or calling update.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List AdjustProbabilities(IOptimizationAlgorithm r, Map s, double t, double u, double v, double w, bool x)
		{
			int autoPrunable = x ? 1 : 0;
			if (s.isEmpty())
			{
				return new ArrayList();
			}
			Collection recordValues = s.values();
			// Records with positive average performance are ranked; records with exactly zero are
			// decayed just below, and the two groups are disjoint.
			List sortedItems = (List)recordValues.stream().filter(new BenefitPredicate()).sorted(OperatorRecord.AveragePerformanceOrder).collect(Collectors.toList());
			List notSortedItems = (List)recordValues.stream().filter(new NoBenefitPredicate()).collect(Collectors.toList());
			notSortedItems.stream().forEach(new ScoreApplier(w));
			IOperatorSelector operatorSelector = r.getOperatorSelector();
			// Operators without a record are handled before the early return below, so they are
			// demoted or pruned even in rounds where nothing was beneficial.
			OperatorProbabilityAdjuster.HandleUntrackedOperators(operatorSelector, s, autoPrunable != 0);
			if (sortedItems.isEmpty())
			{
				operatorSelector.update();
				return new ArrayList();
			}
			// Both lists follow the order of sortedItems, so index i refers to the same record in
			// every list below. BenefitRatio reads scores before any beneficial operator's score
			// is rewritten this round.
			List recentPerformanceScores = OperatorProbabilityAdjuster.RelativeScores(sortedItems, OperatorProbabilityAdjuster.benefitRatioFunction);
			List averagePerformanceScores = OperatorProbabilityAdjuster.RelativeScores(sortedItems, OperatorProbabilityAdjuster.scoreValueFunction);
			// Example with range 1..200: relative scores 1, 2, 3 scale to 1, 100.5, 200.
			List scaledRecentScores = OperatorProbabilityAdjuster.ScaleToRange(recentPerformanceScores, (double)t, (double)u);
			List scaledAverageScores = OperatorProbabilityAdjuster.ScaleToRange(averagePerformanceScores, (double)t, (double)u);
			// Each merged value is an integer target score; RankApplier then blends it into the
			// operator's current score with learning rate w.
			List mergedScores = (List)IntStream.range(0, scaledRecentScores.size()).mapToObj(new RankFunction(scaledRecentScores, scaledAverageScores, v)).collect(Collectors.toList());
			IntStream.range(0, mergedScores.size()).forEach(new RankApplier(sortedItems, mergedScores, w));
			// update is called once, after all scores are written, so the selector sees the whole
			// round's changes together.
			operatorSelector.update();
			return sortedItems;
		}

		/// <summary>
		/// Resets, through ResetUntrackedScore, each of the selector's operators that has no
		/// record. The scan is skipped when the selector lists no more operators than there are
		/// records.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void HandleUntrackedOperators(IOperatorSelector r, Map s, bool t)
		{
			int autoPrunable = t ? 1 : 0;
			List operators = r.getCopiedOperatorList();
			if (operators.size() > s.size())
			{
				List copiedOperators = r.getCopiedOperatorList();
				copiedOperators.stream().filter(new UntrackedPredicate(s)).forEach(new DecayApplier(autoPrunable != 0));
			}
		}

		/// <summary>
		/// Identity value mapper for the toMap collector in RemapRecords.
		/// </summary>
		private static OperatorRecord PassThrough(OperatorRecord r)
		{
			return r;
		}

		/// <summary>
		/// Picks previous-selector operators whose score is 0, so RemapRecords can carry that zero
		/// over by title.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasZeroScore(IOperator r)
		{
			return r.getProbabilityScore() == 0;
		}

		/// <summary>
		/// Returns truncate(current * t + s * (1 - t)), raising a result of exactly 0 to 1.
		/// Example: current 50, target 171 and t 0.5 give 25 + 85.5 = 110.5, truncated to 110.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int BlendScore(IOperator r, int s, double t)
		{
			int currentScore = r.getProbabilityScore();
			int num = ByteCodeHelper.d2i((double)currentScore * t + (double)s * (1.0f - t));
			if (num == 0)
			{
				num = 1;
			}
			return num;
		}

		/// <summary>
		/// Builds a fresh record for the first argument; the second argument, the key that
		/// computeIfAbsent passes, is not used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static OperatorRecord CreateRecord(IOperator r, IOperator s)
		{
			OperatorRecord record = new OperatorRecord(r);
			return record;
		}

		/// <summary>
		/// Ignores its input; ScaleToRange uses it to map every value to 1.0 when all values are
		/// equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Double UnitValue(Double r)
		{
			return Double.valueOf(1.0);
		}

		/// <summary>
		/// Messages are still built by callers even when debug output is off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LogDebug(string r)
		{
			if (!this.debugEnabled)
			{
				return;
			}
			logger.debug(r);
		}

		/// <summary>
		/// Maps values linearly so the largest becomes t and the smallest becomes s, using scale (t
		/// - s) / (max - min) and shift t - max * scale. Example: 1, 2, 3 into 1..200 gives scale
		/// 99.5 and shift -98.5. The list must be non-empty, which AdjustProbabilities ensures by
		/// returning earlier when no record is beneficial.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List ScaleToRange(List r, double s, double t)
		{
			double num = (double)((Double)r.stream().max(Comparator.comparing(new DoubleBoxer())).get()).doubleValue();
			double num2 = (double)((Double)r.stream().min(Comparator.comparing(new DoubleBoxer())).get()).doubleValue();
			if (num > num2)
			{
				double scale = (t - s) / (num - num2);
				double zeroshift = t - num * scale;
				return (List)r.stream().map(new RangeScaler(scale, zeroshift)).collect(Collectors.toList());
			}
			// With max equal to min the scale would divide by zero, so every value becomes 1.0,
			// whatever s and t are.
			return (List)r.stream().map(new UnitMapper()).collect(Collectors.toList());
		}

		/// <summary>
		/// Writes the blended score for the record at index u, pairing sortedItems and mergedScores
		/// by position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ApplyRank(List r, List s, double t, int u)
		{
			IOperator httpOperator = ((OperatorRecord)r.get(u)).Operator();
			int num = OperatorProbabilityAdjuster.BlendScore(httpOperator, ((Integer)s.get(u)).intValue(), t);
			httpOperator.setProbabilityScore(num);
		}

		/// <summary>
		/// Zeroes the operator in s whose title matches t's title, found by position because r
		/// holds the titles of s in the same order; with no match nothing changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ZeroMatchingScore(List r, List s, IOperator t)
		{
			int num = r.indexOf(t.getTitle());
			if (num > -1)
			{
				((IOperator)s.get(num)).setProbabilityScore(0);
			}
		}

		/// <summary>
		/// Finds the old operator whose title matches new operator u, copies its probability score
		/// onto u, retargets its record to u and returns that record. It returns null when no title
		/// matches, so the following filter drops that operator. With repeated titles, indexOf
		/// takes the first match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static OperatorRecord TransferRecord(List r, List s, Map t, IOperator u)
		{
			int num = r.indexOf(u.getTitle());
			if (num > -1)
			{
				IOperator httpOperator = (IOperator)s.get(num);
				u.setProbabilityScore(httpOperator.getProbabilityScore());
				OperatorRecord httpRun = (OperatorRecord)t.get(httpOperator);
				httpRun.SetOperator(u);
				return httpRun;
			}
			return null;
		}

		/// <summary>
		/// Applies s to each record in order, then divides every value by the smallest through
		/// RelativeScore.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List RelativeScores(List r, ToDoubleFunction s)
		{
			List list = (List)r.stream().map(new ScoreMapper(s)).collect(Collectors.toList());
			Optional min = list.stream().min(Comparator.comparing(new DoubleBoxer()));
			double num = (double)((Double)min.get()).doubleValue();
			return (List)list.stream().map(new RelativeScoreMapper(num)).collect(Collectors.toList());
		}

		/// <summary>
		/// Rebuilds the records map for new selector s from old map r and previous selector t.
		/// Records whose old operator has no title match among the operators of s are left out of
		/// the result. After the transfer, each operator of t with score 0 zeroes its same-titled
		/// counterpart in s, overriding any score TransferRecord copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Map RemapRecords(Map r, IOperatorSelector s, IOperatorSelector t)
		{
			if (r.isEmpty())
			{
				return new HashMap();
			}
			// The key order is fixed once here so keyTitles and keyList stay index-aligned for
			// TransferRecord.
			ArrayList keyList = new ArrayList(r.keySet());
			List keyTitles = (List)keyList.stream().map(new TitleSelector()).collect(Collectors.toList());
			List copiedOperators = s.getCopiedOperatorList();
			// The result is keyed by each record's operator after TransferRecord has retargeted
			// it, which is the new selector's operator.
			Map merged = (Map)copiedOperators.stream().map(new TransferMapper(keyTitles, keyList, r)).filter(new NonNullPredicate()).collect(Collectors.toMap(new OperatorKeySelector(), new StatisticsPassThrough()));
			// The zero-score carry-over runs only when a previous selector is given.
			if (t != null)
			{
				List extraOperators = (List)t.getCopiedOperatorList().stream().filter(new ZeroScorePredicate()).collect(Collectors.toList());
				List operatorTitles = (List)copiedOperators.stream().map(new TitleSelector()).collect(Collectors.toList());
				extraOperators.stream().forEach(new ZeroScoreSetter(operatorTitles, copiedOperators));
			}
			return merged;
		}

		/// <summary>
		/// True when the operator has no record: either it has not been credited since tracking
		/// began or a remap dropped it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsUntracked(Map r, IOperator s)
		{
			OperatorRecord httpRun = (OperatorRecord)r.get(s);
			return httpRun == null;
		}

		/// <summary>
		/// Boxes the score function's result for the streams in RelativeScores.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Double ApplyScore(ToDoubleFunction r, OperatorRecord s)
		{
			return Double.valueOf(r.applyAsDouble(s));
		}

		/// <summary>
		/// With pruning (r true), the score becomes 0. Otherwise a positive score is lowered to 1,
		/// and a score of 0 or below stays, so an operator pruned earlier keeps 0 here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ResetUntrackedScore(bool r, IOperator s)
		{
			int autoPrunable = r ? 1 : 0;
			if (autoPrunable != 0)
			{
				s.setProbabilityScore(0);
				return;
			}
			if (s.getProbabilityScore() > 0)
			{
				s.setProbabilityScore(1);
			}
		}

		/// <summary>
		/// Exact comparison with zero; records with a positive average go to HasBenefit instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasNoBenefit(OperatorRecord r)
		{
			return r.AveragePerformance() == 0.0;
		}

		/// <summary>
		/// Returns truncate(r[u] * (1 - t) + s[u] * t + 1). Example: recent 100.5, average 200 and
		/// t 0.7 give 30.15 + 140 + 1 = 171.15, so 171. The added 1 keeps the target at least 1
		/// whenever both inputs are non-negative.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Integer MergeScores(List r, List s, double t, int u)
		{
			double num = (double)((Double)r.get(u)).doubleValue();
			double num2 = (double)((Double)s.get(u)).doubleValue();
			return Integer.valueOf(ByteCodeHelper.d2i(num * (1.0 - t) + num2 * t + 1.0));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasBenefit(OperatorRecord r)
		{
			return r.AveragePerformance() > 0.0;
		}

		/// <summary>
		/// Beneficial invokes divided by the operator's current probability score; for example, 4
		/// invokes at score 50 give 0.08. A score of 0 or below yields 0 instead of a division.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double BenefitRatio(OperatorRecord s)
		{
			double num = (double)s.Operator().getProbabilityScore();
			double num2 = 0.0;
			if (num > 0.0)
			{
				num2 = s.GetBeneficialInvokes() / num;
			}
			return num2;
		}

		/// <summary>
		/// Defaults are the range 1..200, blend factor 0.7, learning rate 0.5 and pruning after 5
		/// rounds, with autoPrune on and debug off. A non-null property item overrides minScore,
		/// maxScore, blendFactor, learningRate, autoPrune and debugEnabled from MinValue, MaxValue,
		/// WorstCase, WeightedPerformance, IsKilled and IsFinished respectively. progressStep and
		/// pruneAfter keep their defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OperatorProbabilityAdjuster(IEntityCostAssessor ieca, IOptimization io, Observable o, OperatorProbabilityTunerPropertyItem r) : base(ieca, io, o)
		{
			this.firstSelector = true;
			this.progressStep = 1;
			this.lastProgress = 0.0;
			this.adjustmentCount = 0;
			this.pruneAfter = 5;
			this.minScore = 1.0;
			this.maxScore = 200.0;
			this.blendFactor = 0.7;
			this.learningRate = 0.5;
			this.autoPrune = true;
			this.debugEnabled = false;
			this.records = new HashMap();
			if (r != null)
			{
				this.minScore = (double)r.MinValue();
				this.maxScore = (double)r.MaxValue();
				this.blendFactor = (double)r.WorstCase();
				this.learningRate = (double)r.WeightedPerformance();
				this.autoPrune = r.IsKilled();
				this.debugEnabled = r.IsFinished();
			}
		}

		/// <summary>
		/// obj is not used. Each call credits at most one benefit, from the current best entity,
		/// and adjusts only at a new whole-number progress above lastProgress. Example: progress
		/// 3.0 after lastProgress 2.0 adjusts, while 3.5 or a repeated 3.0 does not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Perform(object obj, IOptimizationAlgorithm ioa)
		{
			this.SyncWithAlgorithm(ioa);
			ArrayList arrayList = new ArrayList();
			arrayList.add(ioa.getCurrentBestEntity());
			arrayList.stream().forEach(new EntityRecorder(this));
			if (ioa.getProgressInPercentage() > this.lastProgress && ioa.getProgressInPercentage() % (float)this.progressStep == 0f)
			{
				this.lastProgress = (double)ioa.getProgressInPercentage();
				int autoPrunable = 0;
				// Pruning is armed only when adjustmentCount equals pruneAfter, checked before the
				// count is incremented below.
				if (this.autoPrune && this.pruneAfter == this.adjustmentCount)
				{
					autoPrunable = 1;
				}
				List sortedItems = OperatorProbabilityAdjuster.AdjustProbabilities(ioa, this.records, this.minScore, this.maxScore, this.blendFactor, this.learningRate, autoPrunable != 0);
				this.adjustmentCount++;
				this.LogDebug("AveragePerformanceSortedItems: " + sortedItems);
				this.LogDebug("" + this.operatorSelector.getCopiedOperatorList());
				// Every record is reset after the round but stays in the map, so its operator is
				// not treated as untracked in later rounds.
				this.records.values().stream().forEach(new StatisticsResetter());
			}
		}

		/// <summary>
		/// Stream callback that credits each entity it receives through the owning adjuster's
		/// RecordEntity.
		/// </summary>
		[SpecialName]
		private sealed class EntityRecorder : Consumer
		{
			private readonly OperatorProbabilityAdjuster adjuster;

			internal EntityRecorder(OperatorProbabilityAdjuster r)
			{
				this.adjuster = r;
			}

			public void accept(object r)
			{
				this.adjuster.RecordEntity((IEntity)r);
			}

			[SpecialName]
			public Consumer andThen(Consumer r)
			{
				return Consumer.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Calls Reset on each record at the end of an adjustment round in Perform.
		/// </summary>
		[SpecialName]
		private sealed class StatisticsResetter : Consumer
		{
			internal StatisticsResetter()
			{
			}

			public void accept(object r)
			{
				((OperatorRecord)r).Reset();
			}

			[SpecialName]
			public Consumer andThen(Consumer r)
			{
				return Consumer.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Stream filter selecting the records that get ranked.
		/// </summary>
		[SpecialName]
		private sealed class BenefitPredicate : Predicate
		{
			internal BenefitPredicate()
			{
			}

			public bool test(object r)
			{
				return OperatorProbabilityAdjuster.HasBenefit((OperatorRecord)r);
			}

			[SpecialName]
			public Predicate and(Predicate r)
			{
				return Predicate.__DefaultMethods.and(this, r);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate r)
			{
				return Predicate.__DefaultMethods.or(this, r);
			}
		}

		/// <summary>
		/// Stream filter selecting the records that get decayed.
		/// </summary>
		[SpecialName]
		private sealed class NoBenefitPredicate : Predicate
		{
			internal NoBenefitPredicate()
			{
			}

			public bool test(object r)
			{
				return OperatorProbabilityAdjuster.HasNoBenefit((OperatorRecord)r);
			}

			[SpecialName]
			public Predicate and(Predicate r)
			{
				return Predicate.__DefaultMethods.and(this, r);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate r)
			{
				return Predicate.__DefaultMethods.or(this, r);
			}
		}

		/// <summary>
		/// Decays each zero-benefit record's operator with the learning rate captured at
		/// construction.
		/// </summary>
		[SpecialName]
		private sealed class ScoreApplier : Consumer
		{
			private readonly double factor;

			internal ScoreApplier(double factor)
			{
				this.factor = factor;
			}

			public void accept(object r)
			{
				OperatorProbabilityAdjuster.DecayScore(this.factor, (OperatorRecord)r);
			}

			[SpecialName]
			public Consumer andThen(Consumer r)
			{
				return Consumer.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Produces the merged integer target for index r; both scaled lists must share length and
		/// order.
		/// </summary>
		[SpecialName]
		private sealed class RankFunction : IntFunction
		{
			private readonly List recentScores;

			private readonly List averageScores;

			private readonly double weight;

			internal RankFunction(List recentScores, List averageScores, double weight)
			{
				this.recentScores = recentScores;
				this.averageScores = averageScores;
				this.weight = weight;
			}

			public object apply(int r)
			{
				return OperatorProbabilityAdjuster.MergeScores(this.recentScores, this.averageScores, this.weight, r);
			}
		}

		/// <summary>
		/// Writes the blended score for each index, pairing records and targets by position.
		/// </summary>
		[SpecialName]
		private sealed class RankApplier : IntConsumer
		{
			private readonly List records;

			private readonly List ranks;

			private readonly double weight;

			internal RankApplier(List records, List ranks, double weight)
			{
				this.records = records;
				this.ranks = ranks;
				this.weight = weight;
			}

			public void accept(int r)
			{
				OperatorProbabilityAdjuster.ApplyRank(this.records, this.ranks, this.weight, r);
			}

			[SpecialName]
			public IntConsumer andThen(IntConsumer r)
			{
				return IntConsumer.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Maps an operator to its title, the key RemapRecords uses to match operators across
		/// selectors.
		/// </summary>
		[SpecialName]
		private sealed class TitleSelector : Function
		{
			internal TitleSelector()
			{
			}

			public object apply(object r)
			{
				return ((IOperator)r).getTitle();
			}

			[SpecialName]
			public Function compose(Function r)
			{
				return Function.__DefaultMethods.compose(this, r);
			}

			[SpecialName]
			public Function andThen(Function r)
			{
				return Function.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Binds the old titles, old operators and old map so TransferRecord runs for each new
		/// operator; it yields null for unmatched ones.
		/// </summary>
		[SpecialName]
		private sealed class TransferMapper : Function
		{
			private readonly List titles;

			private readonly List operators;

			private readonly Map records;

			internal TransferMapper(List titles, List operators, Map records)
			{
				this.titles = titles;
				this.operators = operators;
				this.records = records;
			}

			public object apply(object r)
			{
				return OperatorProbabilityAdjuster.TransferRecord(this.titles, this.operators, this.records, (IOperator)r);
			}

			[SpecialName]
			public Function compose(Function r)
			{
				return Function.__DefaultMethods.compose(this, r);
			}

			[SpecialName]
			public Function andThen(Function r)
			{
				return Function.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Removes the nulls TransferMapper yields, before they reach toMap.
		/// </summary>
		[SpecialName]
		private sealed class NonNullPredicate : Predicate
		{
			internal NonNullPredicate()
			{
			}

			public bool test(object r)
			{
				return Objects.nonNull((OperatorRecord)r);
			}

			[SpecialName]
			public Predicate and(Predicate r)
			{
				return Predicate.__DefaultMethods.and(this, r);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate r)
			{
				return Predicate.__DefaultMethods.or(this, r);
			}
		}

		/// <summary>
		/// Key extractor for toMap; it reads the operator after TransferRecord has retargeted the
		/// record.
		/// </summary>
		[SpecialName]
		private sealed class OperatorKeySelector : Function
		{
			internal OperatorKeySelector()
			{
			}

			public object apply(object r)
			{
				return ((OperatorRecord)r).Operator();
			}

			[SpecialName]
			public Function compose(Function r)
			{
				return Function.__DefaultMethods.compose(this, r);
			}

			[SpecialName]
			public Function andThen(Function r)
			{
				return Function.__DefaultMethods.andThen(this, r);
			}
		}

		[SpecialName]
		private sealed class StatisticsPassThrough : Function
		{
			internal StatisticsPassThrough()
			{
			}

			public object apply(object r)
			{
				return OperatorProbabilityAdjuster.PassThrough((OperatorRecord)r);
			}

			[SpecialName]
			public Function compose(Function r)
			{
				return Function.__DefaultMethods.compose(this, r);
			}

			[SpecialName]
			public Function andThen(Function r)
			{
				return Function.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Selects previous-selector operators whose score is 0.
		/// </summary>
		[SpecialName]
		private sealed class ZeroScorePredicate : Predicate
		{
			internal ZeroScorePredicate()
			{
			}

			public bool test(object r)
			{
				return OperatorProbabilityAdjuster.HasZeroScore((IOperator)r);
			}

			[SpecialName]
			public Predicate and(Predicate r)
			{
				return Predicate.__DefaultMethods.and(this, r);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate r)
			{
				return Predicate.__DefaultMethods.or(this, r);
			}
		}

		/// <summary>
		/// Carries each zero score over to the new operator with the same title.
		/// </summary>
		[SpecialName]
		private sealed class ZeroScoreSetter : Consumer
		{
			private readonly List titles;

			private readonly List operators;

			internal ZeroScoreSetter(List titles, List operators)
			{
				this.titles = titles;
				this.operators = operators;
			}

			public void accept(object r)
			{
				OperatorProbabilityAdjuster.ZeroMatchingScore(this.titles, this.operators, (IOperator)r);
			}

			[SpecialName]
			public Consumer andThen(Consumer r)
			{
				return Consumer.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Mapping function for computeIfAbsent; it builds the record for the captured operator,
		/// the same one used as the key.
		/// </summary>
		[SpecialName]
		private sealed class StatisticsFactory : Function
		{
			private readonly IOperator key;

			internal StatisticsFactory(IOperator key)
			{
				this.key = key;
			}

			public object apply(object r)
			{
				return OperatorProbabilityAdjuster.CreateRecord(this.key, (IOperator)r);
			}

			[SpecialName]
			public Function compose(Function r)
			{
				return Function.__DefaultMethods.compose(this, r);
			}

			[SpecialName]
			public Function andThen(Function r)
			{
				return Function.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Selects operators that have no entry in the captured records map.
		/// </summary>
		[SpecialName]
		private sealed class UntrackedPredicate : Predicate
		{
			private readonly Map records;

			internal UntrackedPredicate(Map records)
			{
				this.records = records;
			}

			public bool test(object r)
			{
				return OperatorProbabilityAdjuster.IsUntracked(this.records, (IOperator)r);
			}

			[SpecialName]
			public Predicate and(Predicate r)
			{
				return Predicate.__DefaultMethods.and(this, r);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate r)
			{
				return Predicate.__DefaultMethods.or(this, r);
			}
		}

		/// <summary>
		/// Applies ResetUntrackedScore with the pruning flag of the current round.
		/// </summary>
		[SpecialName]
		private sealed class DecayApplier : Consumer
		{
			private readonly bool autoPrunable;

			internal DecayApplier(bool autoPrunable)
			{
				this.autoPrunable = autoPrunable;
			}

			public void accept(object r)
			{
				OperatorProbabilityAdjuster.ResetUntrackedScore(this.autoPrunable, (IOperator)r);
			}

			[SpecialName]
			public Consumer andThen(Consumer r)
			{
				return Consumer.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Key extractor that lets max and min compare the boxed values numerically.
		/// </summary>
		[SpecialName]
		private sealed class DoubleBoxer : Function
		{
			internal DoubleBoxer()
			{
			}

			public object apply(object r)
			{
				return Double.valueOf(((Double)r).doubleValue());
			}

			[SpecialName]
			public Function compose(Function r)
			{
				return Function.__DefaultMethods.compose(this, r);
			}

			[SpecialName]
			public Function andThen(Function r)
			{
				return Function.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Holds the scale and shift from ScaleToRange and applies Rescale to each value.
		/// </summary>
		[SpecialName]
		private sealed class RangeScaler : Function
		{
			private readonly double scale;

			private readonly double shift;

			internal RangeScaler(double scale, double shift)
			{
				this.scale = scale;
				this.shift = shift;
			}

			public object apply(object r)
			{
				return OperatorProbabilityAdjuster.Rescale(this.scale, this.shift, (Double)r);
			}

			[SpecialName]
			public Function compose(Function r)
			{
				return Function.__DefaultMethods.compose(this, r);
			}

			[SpecialName]
			public Function andThen(Function r)
			{
				return Function.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Maps every value to 1.0 when no range can be formed.
		/// </summary>
		[SpecialName]
		private sealed class UnitMapper : Function
		{
			internal UnitMapper()
			{
			}

			public object apply(object r)
			{
				return OperatorProbabilityAdjuster.UnitValue((Double)r);
			}

			[SpecialName]
			public Function compose(Function r)
			{
				return Function.__DefaultMethods.compose(this, r);
			}

			[SpecialName]
			public Function andThen(Function r)
			{
				return Function.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Boxes a record's score from the captured function for the stream.
		/// </summary>
		[SpecialName]
		private sealed class ScoreMapper : Function
		{
			private readonly ToDoubleFunction scoreFunction;

			internal ScoreMapper(ToDoubleFunction scoreFunction)
			{
				this.scoreFunction = scoreFunction;
			}

			public object apply(object r)
			{
				return OperatorProbabilityAdjuster.ApplyScore(this.scoreFunction, (OperatorRecord)r);
			}

			[SpecialName]
			public Function compose(Function r)
			{
				return Function.__DefaultMethods.compose(this, r);
			}

			[SpecialName]
			public Function andThen(Function r)
			{
				return Function.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Holds the group minimum that each value is divided by.
		/// </summary>
		[SpecialName]
		private sealed class RelativeScoreMapper : Function
		{
			private readonly double minimum;

			internal RelativeScoreMapper(double minimum)
			{
				this.minimum = minimum;
			}

			public object apply(object r)
			{
				return OperatorProbabilityAdjuster.RelativeScore(this.minimum, (Double)r);
			}

			[SpecialName]
			public Function compose(Function r)
			{
				return Function.__DefaultMethods.compose(this, r);
			}

			[SpecialName]
			public Function andThen(Function r)
			{
				return Function.__DefaultMethods.andThen(this, r);
			}
		}

		/// <summary>
		/// Wraps BenefitRatio as the recent-performance score for RelativeScores.
		/// </summary>
		[SpecialName]
		private sealed class BenefitRatioFunction : ToDoubleFunction
		{
			internal BenefitRatioFunction()
			{
			}

			public double applyAsDouble(object r)
			{
				return OperatorProbabilityAdjuster.BenefitRatio((OperatorRecord)r);
			}
		}

		/// <summary>
		/// Uses the record's average performance as the second score for RelativeScores.
		/// </summary>
		[SpecialName]
		private sealed class ScoreValueFunction : ToDoubleFunction
		{
			internal ScoreValueFunction()
			{
			}

			public double applyAsDouble(object r)
			{
				return ((OperatorRecord)r).AveragePerformance();
			}
		}
	}
}
