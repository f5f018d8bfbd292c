/*
 * Tunes each search operator's probability score from how much it improved the algorithm's current
 * best entity. Every ApplyAdjustments call first syncs with the algorithm and its operator
 * selector, carrying records over by operator title when the selector instance changes. It then
 * credits the operator that last improved the best entity. When progress has risen to a new step,
 * operators with a positive average gain get a score blended from their invoke rate and average
 * gain, scaled into MinScore..MaxScore and smoothed with their old score. Zero-average operators
 * decay, operators without a record can be cut to 1 or 0, and every record is then reset; the
 * records map is the state kept between calls.
 */
namespace com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring
{
    /// <summary>
    /// ApplyAdjustments, overriding the base class, is where every adjustment starts; the nested
    /// classes are small adapters that let the Java stream calls reach the static helpers below.
    /// </summary>
    public class OperatorProbabilityAdjuster2 : global::com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2
    {
        /// <summary>
        /// Used only through Debug, which checks inDebug first.
        /// </summary>
        private static global::org.apache.logging.log4j.Logger log;

        /// <summary>
        /// Maps each IOperator instance to its OperatorRecord of beneficial invokes and summed cost
        /// advantage; filled by RecordBenefit and rebuilt by RemapRecords when the selector
        /// changes.
        /// </summary>
        private global::java.util.Map records;

        /// <summary>
        /// Selector seen on the previous call; UpdateReferences compares it by reference to detect
        /// a replaced selector.
        /// </summary>
        private global::com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector lastOperatorSelector;

        /// <summary>
        /// Algorithm seen on the previous call; a different instance sends lastProgress back to 0.
        /// </summary>
        private global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm lastAlgorithm;

        /// <summary>
        /// True until the first UpdateReferences call, which adopts the current selector without
        /// remapping.
        /// </summary>
        private bool firstRun;

        /// <summary>
        /// Progress must leave no remainder when divided by this step for an adjustment to run;
        /// with the default 1, any whole-number progress value passes.
        /// </summary>
        private int progressStep;

        /// <summary>
        /// Progress value at which the last adjustment ran; the next one needs strictly higher
        /// progress.
        /// </summary>
        private double lastProgress;

        /// <summary>
        /// Adjustment rounds run so far; compared with deactivationRound before it is incremented.
        /// </summary>
        private int adjustmentCount;

        /// <summary>
        /// Round in which unrecorded operators are set to 0 instead of 1; with the default 5 this
        /// is the sixth round, and since adjustmentCount only grows it happens at most once per
        /// instance.
        /// </summary>
        private int deactivationRound;

        /// <summary>
        /// Lower end of the range ScaleToRange maps invoke ratios and average performances into.
        /// </summary>
        internal double MinScore;

        /// <summary>
        /// Upper end of that range; the largest value of each list lands here.
        /// </summary>
        internal double MaxScore;

        /// <summary>
        /// Weight of the scaled average performance in BlendScoreAt; the scaled invoke ratio gets 1
        /// minus this weight.
        /// </summary>
        internal double BlendRatio;

        /// <summary>
        /// Share of an operator's current score kept by BlendScore, passed along as previousWeight;
        /// the new target gets 1 minus this share.
        /// </summary>
        internal double SmoothingFactor;

        /// <summary>
        /// When false, unrecorded operators are never set to 0, only lowered to 1.
        /// </summary>
        private bool canDeactivateOperators;

        /// <summary>
        /// Gates all Debug output.
        /// </summary>
        private bool inDebug;

        /// <summary>
        /// Reads beneficial invokes per unit of probability score from a record.
        /// </summary>
        private static global::java.util.function.ToDoubleFunction invokesPerProbabilitySelector;

        /// <summary>
        /// Reads a record's AveragePerformance.
        /// </summary>
        private static global::java.util.function.ToDoubleFunction averagePerformanceSelector;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void NoOperation()
        {
        }

        /// <summary>
        /// Starts from the defaults of the three-argument constructor, then replaces the scoring
        /// range, both weights, the deactivation switch and the debug flag with the tuner
        /// properties.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OperatorProbabilityAdjuster2(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.body.IOptimization io, global::java.time.Duration d, global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorProbabilityTunerPropertyItem properties) : this(ieca, io, d) {
            MinScore = (double)properties.MinValue();
            MaxScore = (double)properties.MaxValue();
            BlendRatio = (double)properties.WorstCase();
            SmoothingFactor = (double)properties.WeightedPerformance();
            canDeactivateOperators = properties.IsKilled();
            inDebug = properties.IsFinished();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OperatorProbabilityAdjuster2(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::com.draravan.jopt.framework.body.IOptimization io, global::java.time.Duration d) : base(ieca, io, d) {
            firstRun = true;
            progressStep = 1;
            lastProgress = 0F;
            adjustmentCount = 0;
            deactivationRound = 5;
            MinScore = 1.0f;
            MaxScore = (double)200.0;
            BlendRatio = (double)0.7;
            SmoothingFactor = (double)0.5;
            canDeactivateOperators = true;
            inDebug = false;
            // Starts empty; entries appear only when an operator is credited with a benefit.
            this.records = new global::java.util.HashMap();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::java.lang.Double ScaleLinear(double scale, double offset, global::java.lang.Double value) {
            return global::java.lang.Double.valueOf((value.doubleValue() * scale) + offset);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void DecayProbability(double previousWeight, global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord record) {
            int score = BlendScore(record.Operator(), 0, previousWeight);
            record.Operator().setProbabilityScore(score);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::java.lang.Double Normalize(double minimum, global::java.lang.Double value) {
            double divisor = 1.0f;
            if (minimum > 0.0f) {
                divisor = minimum;
            }
            return global::java.lang.Double.valueOf(value.doubleValue() / divisor);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RecordBenefit(global::com.draravan.jopt.member.bucket.entity.IEntity entity) {
            RecordBenefit(entity, this.records);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void RecordBenefit(global::com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.util.Map records) {
            global::com.draravan.jopt.member.bucket.entity.controller.invokedoperator.IEntityInvokedOperatorController controller = entity.getEntityInvokedOperatorController();
            double advantage = controller.getLastBeneficialCostAdvantage();
            // Counts only when an operator is present, the advantage is above zero and the benefit
            // counter is 0; in every other case the call changes nothing.
            if (controller.getLastBeneficialInvokedOperator().isPresent() && (advantage > 0.0f) && (controller.getBenefitCounter() == 0)) {
                global::com.draravan.jopt.revision.@operator.IOperator beneficialOperator = (global::com.draravan.jopt.revision.@operator.IOperator)controller.getLastBeneficialInvokedOperator().get();
                // computeIfAbsent creates the record on the operator's first credited benefit,
                // keyed by the operator instance.
                global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord record = (global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)records.computeIfAbsent(beneficialOperator, new OperatorProbabilityAdjuster2.OperatorScoreCreator(beneficialOperator));
                record.SetBeneficialInvokes(record.GetBeneficialInvokes() + 1);
                record.SetTotalPerformance(record.GetTotalPerformance() + advantage);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::java.util.List AdjustProbabilities(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm, global::java.util.Map records, double minScore, double maxScore, double blendRatio, double previousWeight, bool deactivate) {
            // With no records at all, returns before any score changes and without calling
            // selector.update.
            if (records.isEmpty()) {
                return new global::java.util.ArrayList();
            }
            global::java.util.Collection allRecords = records.values();
            // Positive-average records get new scores and exactly-zero ones only decay; a record
            // whose average is neither falls in no list and keeps its score.
            global::java.util.List beneficial = (global::java.util.List)allRecords.stream().filter(new OperatorProbabilityAdjuster2.PositiveScorePredicate()).sorted(global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord.AveragePerformanceOrder).collect(global::java.util.stream.Collectors.toList());
            global::java.util.List unproductive = (global::java.util.List)allRecords.stream().filter(new OperatorProbabilityAdjuster2.ZeroScorePredicate()).collect(global::java.util.stream.Collectors.toList());
            unproductive.stream().forEach(new OperatorProbabilityAdjuster2.ScoreScaleConsumer(previousWeight));
            global::com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector selector = algorithm.getOperatorSelector();
            // Runs before the early return below, so unrecorded operators are lowered even in
            // rounds where no operator earned a gain.
            HandleUnusedOperators(selector, records, deactivate);
            if (beneficial.isEmpty()) {
                selector.update();
                return new global::java.util.ArrayList();
            }
            // Both lists are mapped from beneficial in its sorted order, so index i in each list
            // refers to the same record.
            global::java.util.List invokeRatios = ExtractNormalized(beneficial, invokesPerProbabilitySelector);
            global::java.util.List averages = ExtractNormalized(beneficial, averagePerformanceSelector);
            // With the default range 1..200, normalized values 1, 2, 4 become 1, about 67.3 and
            // 200; the same mapping is applied to the averages.
            global::java.util.List scaledRatios = ScaleToRange(invokeRatios, minScore, maxScore);
            global::java.util.List scaledAverages = ScaleToRange(averages, minScore, maxScore);
            // scaledRatios and scaledAverages have the same length as beneficial, so the index
            // range fits all three.
            global::java.util.List blended = (global::java.util.List)global::java.util.stream.IntStream.range(0, scaledRatios.size()).mapToObj(new OperatorProbabilityAdjuster2.ScoreBlendMapper(scaledRatios, scaledAverages, blendRatio)).collect(global::java.util.stream.Collectors.toList());
            // Each blended value is only a target; ApplyScore mixes it with the operator's current
            // score before writing.
            global::java.util.stream.IntStream.range(0, blended.size()).forEach(new OperatorProbabilityAdjuster2.ScoreBlendAssigner(beneficial, blended, previousWeight));
            // Called once, after every score write of this round.
            selector.update();
            return beneficial;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void HandleUnusedOperators(global::com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector selector, global::java.util.Map records, bool deactivate) {
            global::java.util.List operators = selector.getCopiedOperatorList();
            if (operators.size() > records.size()) {
                global::java.util.List copiedOperators = selector.getCopiedOperatorList();
                copiedOperators.stream().filter(new OperatorProbabilityAdjuster2.MissingScorePredicate(records)).forEach(new OperatorProbabilityAdjuster2.ProbabilityUpdateConsumer(deactivate));
            }
        }

        /// <summary>
        /// Value mapper for the map built in RemapRecords.
        /// </summary>
        private static global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord Identity(global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord record) {
            return record;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool HasZeroProbability(global::com.draravan.jopt.revision.@operator.IOperator op) {
            return op.getProbabilityScore() == 0;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int BlendScore(global::com.draravan.jopt.revision.@operator.IOperator op, int target, double previousWeight) {
            int current = op.getProbabilityScore();
            int blended = global::IKVM.Runtime.ByteCodeHelper.d2i((current * previousWeight) + (target * (1.0f - previousWeight)));
            if (blended == 0) {
                blended = 1;
            }
            return blended;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord CreateRecord(global::com.draravan.jopt.revision.@operator.IOperator op, global::com.draravan.jopt.revision.@operator.IOperator key) {
            global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord record = new global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord(op);
            return record;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::java.lang.Double One(global::java.lang.Double value) {
            return global::java.lang.Double.valueOf(1.0f);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Debug(string message) {
            if (inDebug) {
                log.debug(message);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::java.util.List ScaleToRange(global::java.util.List values, double lower, double upper) {
            double max = ((global::java.lang.Double)((global::java.util.Collection)values).stream().max(global::java.util.Comparator.comparing(new OperatorProbabilityAdjuster2.DoubleIdentityFunction())).get()).doubleValue();
            double min = ((global::java.lang.Double)((global::java.util.Collection)values).stream().min(global::java.util.Comparator.comparing(new OperatorProbabilityAdjuster2.DoubleIdentityFunction())).get()).doubleValue();
            // With all values equal, including a single value, there is no spread to scale, and
            // every entry becomes 1.0 whatever lower and upper are.
            if (max > min) {
                // scale and offset solve lower = min*scale+offset and upper = max*scale+offset;
                // for 1..200 over values 1 to 4, scale is 199/3 and offset is 200 - 4*66.33 =
                // -65.33.
                double scale = ((upper - lower) / (max - min));
                double offset = (upper - (max * scale));
                return (global::java.util.List)((global::java.util.Collection)values).stream().map(new OperatorProbabilityAdjuster2.LinearScaleFunction(scale, offset)).collect(global::java.util.stream.Collectors.toList());
            }
            return (global::java.util.List)((global::java.util.Collection)values).stream().map(new OperatorProbabilityAdjuster2.ConstantOneFunction()).collect(global::java.util.stream.Collectors.toList());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ApplyScore(global::java.util.List records, global::java.util.List scores, double previousWeight, int index) {
            global::com.draravan.jopt.revision.@operator.IOperator op = ((global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)records.get(index)).Operator();
            int score = BlendScore(op, ((global::java.lang.Integer)scores.get(index)).intValue(), previousWeight);
            op.setProbabilityScore(score);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ZeroProbabilityByTitle(global::java.util.List titles, global::java.util.List operators, global::com.draravan.jopt.revision.@operator.IOperator op) {
            string title = op.getTitle();
            int index = titles.indexOf(title);
            if (index > -1) {
                ((global::com.draravan.jopt.revision.@operator.IOperator)operators.get(index)).setProbabilityScore(0);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord TransferRecord(global::java.util.List titles, global::java.util.List oldOperators, global::java.util.Map records, global::com.draravan.jopt.revision.@operator.IOperator op) {
            string title = op.getTitle();
            // indexOf returns the first match, so with duplicate old titles only the first old
            // operator is used.
            int index = titles.indexOf(title);
            if (index > -1) {
                global::com.draravan.jopt.revision.@operator.IOperator oldOperator = (global::com.draravan.jopt.revision.@operator.IOperator)oldOperators.get(index);
                op.setProbabilityScore(oldOperator.getProbabilityScore());
                // oldOperator came from the key set of records, so this lookup finds its record.
                global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord record = (global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)records.get(oldOperator);
                record.SetOperator(op);
                return record;
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::java.util.List ExtractNormalized(global::java.util.List records, global::java.util.function.ToDoubleFunction selector) {
            global::java.util.List values = (global::java.util.List)((global::java.util.Collection)records).stream().map(new OperatorProbabilityAdjuster2.ScoreSelectorFunction(selector)).collect(global::java.util.stream.Collectors.toList());
            global::java.util.Optional minimumValue = ((global::java.util.Collection)values).stream().min(global::java.util.Comparator.comparing(new OperatorProbabilityAdjuster2.DoubleIdentityFunction()));
            double minimum = ((global::java.lang.Double)minimumValue.get()).doubleValue();
            global::java.util.List normalized = (global::java.util.List)((global::java.util.Collection)values).stream().map(new OperatorProbabilityAdjuster2.NormalizeScoreFunction(minimum)).collect(global::java.util.stream.Collectors.toList());
            return normalized;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::java.util.Map RemapRecords(global::java.util.Map records, global::com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector newSelector, global::com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector previousSelector) {
            // An empty map returns early, so the zero-carrying step below is skipped as well.
            if (records.isEmpty()) {
                return new global::java.util.HashMap();
            }
            // oldOperators and oldTitles are parallel lists built from the same key order, which
            // lets a title index pick the matching old operator.
            global::java.util.ArrayList oldOperators = new global::java.util.ArrayList(records.keySet());
            global::java.util.List oldTitles = (global::java.util.List)((global::java.util.Collection)oldOperators).stream().map(new OperatorProbabilityAdjuster2.OperatorTitleFunction()).collect(global::java.util.stream.Collectors.toList());
            global::java.util.List newOperators = newSelector.getCopiedOperatorList();
            // Collectors.toMap throws IllegalStateException if two entries yield the same key
            // operator.
            global::java.util.Map remapped = (global::java.util.Map)((global::java.util.Collection)newOperators).stream().map(new OperatorProbabilityAdjuster2.TitleScoreMatcher(oldTitles, oldOperators, records)).filter(new OperatorProbabilityAdjuster2.NonNullScorePredicate()).collect(global::java.util.stream.Collectors.toMap(new OperatorProbabilityAdjuster2.ScoreOperatorGetter(), new OperatorProbabilityAdjuster2.ScoreIdentityFunction()));
            // Runs after the transfer, so operators switched off under the old selector end at 0
            // on the new one even when they had no record to carry over.
            if (previousSelector != null) {
                global::java.util.List disabledOperators = (global::java.util.List)((global::java.util.Collection)previousSelector.getCopiedOperatorList()).stream().filter(new OperatorProbabilityAdjuster2.UnusedOperatorPredicate()).collect(global::java.util.stream.Collectors.toList());
                global::java.util.List newTitles = (global::java.util.List)((global::java.util.Collection)newOperators).stream().map(new OperatorProbabilityAdjuster2.OperatorTitleFunction()).collect(global::java.util.stream.Collectors.toList());
                disabledOperators.stream().forEach(new OperatorProbabilityAdjuster2.TitleProbabilityZeroer(newTitles, newOperators));
            }
            return remapped;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsMissing(global::java.util.Map records, global::com.draravan.jopt.revision.@operator.IOperator op) {
            global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord record = (global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)records.get(op);
            return record == null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::java.lang.Double ExtractValue(global::java.util.function.ToDoubleFunction selector, global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord record) {
            return global::java.lang.Double.valueOf(selector.applyAsDouble(record));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ResetUnusedOperator(bool deactivate, global::com.draravan.jopt.revision.@operator.IOperator op) {
            if (deactivate) {
                op.setProbabilityScore(0);
            } else if (op.getProbabilityScore() > 0) {
                op.setProbabilityScore(1);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateReferences(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm algorithm) {
            if (this.lastAlgorithm != algorithm) {
                this.Debug("Updating/Initializing IOptimizationAlgorithm.");
                this.lastAlgorithm = algorithm;
                // Progress of a new algorithm counts again from 0, so adjustments can fire from
                // its first step.
                lastProgress = 0.0f;
            }
            global::com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector selector = algorithm.getOperatorSelector();
            // The first selector is adopted without remapping because there is nothing yet to
            // carry over.
            if (firstRun) {
                lastOperatorSelector = selector;
                firstRun = false;
            }
            // Compared by reference: a different selector instance triggers remapping and an
            // update even if it holds the same operators.
            if (selector != lastOperatorSelector) {
                this.Debug("UPDATING/Initializing IOperatorSelector.");
                this.records = this.RemapRecords(this.records, selector, lastOperatorSelector);
                lastOperatorSelector = selector;
                selector.update();
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool HasZeroAverage(global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord record) {
            return record.AveragePerformance() == 0.0f;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static global::java.lang.Integer BlendScoreAt(global::java.util.List ratios, global::java.util.List averages, double blendRatio, int index) {
            double ratio = ((global::java.lang.Double)ratios.get(index)).doubleValue();
            double average = ((global::java.lang.Double)averages.get(index)).doubleValue();
            return global::java.lang.Integer.valueOf(global::IKVM.Runtime.ByteCodeHelper.d2i((ratio * (1.0f - blendRatio)) + (average * blendRatio) + 1.0f));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool HasPositiveAverage(global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord record) {
            return record.AveragePerformance() > 0.0f;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double InvokesPerProbability(global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord record) {
            double probability = record.Operator().getProbabilityScore();
            double ratio = 0.0f;
            if (probability > 0.0f) {
                ratio = (record.GetBeneficialInvokes() / probability);
            }
            return ratio;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void ApplyAdjustments(global::com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa) {
            this.UpdateReferences(ioa);
            // The current best entity is the only entity credited per call.
            global::java.util.ArrayList bestEntities = new global::java.util.ArrayList();
            bestEntities.add(ioa.getCurrentBestEntity());
            ((global::java.util.Collection)bestEntities).stream().forEach(new OperatorProbabilityAdjuster2.EntityUpdateConsumer(this));
            // Both conditions must hold: progress has risen since the last round and leaves no
            // remainder when divided by progressStep.
            if ((ioa.getProgressInPercentage() > lastProgress) && ((ioa.getProgressInPercentage() % progressStep) == 0)) {
                lastProgress = ioa.getProgressInPercentage();
                bool deactivate = false;
                // True only in the round where adjustmentCount equals deactivationRound before it
                // is incremented.
                if (canDeactivateOperators && (deactivationRound == adjustmentCount)) {
                    deactivate = true;
                }
                global::java.util.List sortedRecords = AdjustProbabilities(ioa, this.records, MinScore, MaxScore, BlendRatio, SmoothingFactor, deactivate);
                // Counted whether or not any operator was rescored in this round.
                adjustmentCount++;
                this.Debug(new global::java.lang.StringBuilder().append("AveragePerformanceSortedItems: ").append(sortedRecords).toString());
                this.Debug(new global::java.lang.StringBuilder().append("").append(lastOperatorSelector.getCopiedOperatorList()).toString());
                // Reset after the logging above, because sortedRecords holds the same record
                // objects.
                this.records.values().stream().forEach(new OperatorProbabilityAdjuster2.ScoreResetConsumer());
            }
        }

        static OperatorProbabilityAdjuster2() {
            // Runs the base class's static setup before creating the logger and the two shared
            // selectors.
            global::com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2.InitializeBase();
            {
                log = global::org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorProbabilityAdjuster2>.Value);
                invokesPerProbabilitySelector = new OperatorProbabilityAdjuster2.AverageRatioSelector();
                averagePerformanceSelector = new OperatorProbabilityAdjuster2.ScoreValueSelector();
            }
        }

        /// <summary>
        /// Credits each entity through the owning instance's RecordBenefit; it needs the instance
        /// because that overload reads the instance's records.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class EntityUpdateConsumer : global::java.util.function.Consumer
        {
            private readonly OperatorProbabilityAdjuster2 owner;

            internal EntityUpdateConsumer(OperatorProbabilityAdjuster2 owner)
            {
                this.owner = owner;
            }

            public void accept(object entity)
            {
                owner.RecordBenefit((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer next)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, next);
            }
        }

        /// <summary>
        /// Resets each record once an adjustment round has scored and logged it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ScoreResetConsumer : global::java.util.function.Consumer
        {
            internal ScoreResetConsumer()
            {
            }

            public void accept(object record)
            {
                ((global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)record).Reset();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer next)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, next);
            }
        }

        /// <summary>
        /// Selects records whose AveragePerformance is above zero, the ones rescored in
        /// AdjustProbabilities.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PositiveScorePredicate : global::java.util.function.Predicate
        {
            internal PositiveScorePredicate()
            {
            }

            public bool test(object record)
            {
                return OperatorProbabilityAdjuster2.HasPositiveAverage((global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)record);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Selects records whose AveragePerformance is exactly zero; their operators only decay.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ZeroScorePredicate : global::java.util.function.Predicate
        {
            internal ZeroScorePredicate()
            {
            }

            public bool test(object record)
            {
                return OperatorProbabilityAdjuster2.HasZeroAverage((global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)record);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Applies DecayProbability to each record with a fixed previousWeight.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ScoreScaleConsumer : global::java.util.function.Consumer
        {
            private readonly double previousWeight;

            internal ScoreScaleConsumer(double previousWeight)
            {
                this.previousWeight = previousWeight;
            }

            public void accept(object record)
            {
                OperatorProbabilityAdjuster2.DecayProbability(previousWeight, (global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)record);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer next)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, next);
            }
        }

        /// <summary>
        /// Maps an index to the blended target score for that position in the two scaled lists.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ScoreBlendMapper : global::java.util.function.IntFunction
        {
            private readonly global::java.util.List ratios;

            private readonly global::java.util.List averages;

            private readonly double blendRatio;

            internal ScoreBlendMapper(global::java.util.List ratios, global::java.util.List averages, double blendRatio)
            {
                this.ratios = ratios;
                this.averages = averages;
                this.blendRatio = blendRatio;
            }

            public object apply(int index)
            {
                return OperatorProbabilityAdjuster2.BlendScoreAt(ratios, averages, blendRatio, index);
            }
        }

        /// <summary>
        /// Writes the smoothed score for each index into the operator of the matching record.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ScoreBlendAssigner : global::java.util.function.IntConsumer
        {
            private readonly global::java.util.List records;

            private readonly global::java.util.List scores;

            private readonly double previousWeight;

            internal ScoreBlendAssigner(global::java.util.List records, global::java.util.List scores, double previousWeight)
            {
                this.records = records;
                this.scores = scores;
                this.previousWeight = previousWeight;
            }

            public void accept(int index)
            {
                OperatorProbabilityAdjuster2.ApplyScore(records, scores, previousWeight, index);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.IntConsumer andThen(global::java.util.function.IntConsumer next)
            {
                return global::java.util.function.IntConsumer.__DefaultMethods.andThen(this, next);
            }
        }

        /// <summary>
        /// Extracts an operator's title, which is the key for matching operators across selectors.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class OperatorTitleFunction : global::java.util.function.Function
        {
            internal OperatorTitleFunction()
            {
            }

            public object apply(object op)
            {
                return ((global::com.draravan.jopt.revision.@operator.IOperator)op).getTitle();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Runs TransferRecord for each new operator, yielding its carried-over record or null.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class TitleScoreMatcher : global::java.util.function.Function
        {
            private readonly global::java.util.List titles;

            private readonly global::java.util.List oldOperators;

            private readonly global::java.util.Map records;

            internal TitleScoreMatcher(global::java.util.List titles, global::java.util.List oldOperators, global::java.util.Map records)
            {
                this.titles = titles;
                this.oldOperators = oldOperators;
                this.records = records;
            }

            public object apply(object op)
            {
                return OperatorProbabilityAdjuster2.TransferRecord(titles, oldOperators, records, (global::com.draravan.jopt.revision.@operator.IOperator)op);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Drops new operators for which TransferRecord found no old record.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NonNullScorePredicate : global::java.util.function.Predicate
        {
            internal NonNullScorePredicate()
            {
            }

            public bool test(object record)
            {
                return global::java.util.Objects.nonNull((global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)record);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Key mapper: reads the operator the record now points to, which TransferRecord has just
        /// set to the new operator.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ScoreOperatorGetter : global::java.util.function.Function
        {
            internal ScoreOperatorGetter()
            {
            }

            public object apply(object record)
            {
                return ((global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)record).Operator();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Value mapper: keeps the record itself as the map value.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ScoreIdentityFunction : global::java.util.function.Function
        {
            internal ScoreIdentityFunction()
            {
            }

            public object apply(object record)
            {
                return OperatorProbabilityAdjuster2.Identity((global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)record);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Selects operators whose probability score is 0, meaning switched off.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class UnusedOperatorPredicate : global::java.util.function.Predicate
        {
            internal UnusedOperatorPredicate()
            {
            }

            public bool test(object op)
            {
                return OperatorProbabilityAdjuster2.HasZeroProbability((global::com.draravan.jopt.revision.@operator.IOperator)op);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Sets to 0 the new operator whose title matches each switched-off old one.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class TitleProbabilityZeroer : global::java.util.function.Consumer
        {
            private readonly global::java.util.List titles;

            private readonly global::java.util.List operators;

            internal TitleProbabilityZeroer(global::java.util.List titles, global::java.util.List operators)
            {
                this.titles = titles;
                this.operators = operators;
            }

            public void accept(object op)
            {
                OperatorProbabilityAdjuster2.ZeroProbabilityByTitle(titles, operators, (global::com.draravan.jopt.revision.@operator.IOperator)op);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer next)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, next);
            }
        }

        /// <summary>
        /// Factory for computeIfAbsent; builds the record from the captured operator.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class OperatorScoreCreator : global::java.util.function.Function
        {
            private readonly global::com.draravan.jopt.revision.@operator.IOperator scoredOperator;

            internal OperatorScoreCreator(global::com.draravan.jopt.revision.@operator.IOperator scoredOperator)
            {
                this.scoredOperator = scoredOperator;
            }

            public object apply(object key)
            {
                return OperatorProbabilityAdjuster2.CreateRecord(scoredOperator, (global::com.draravan.jopt.revision.@operator.IOperator)key);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Selects operators that have no entry in records.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class MissingScorePredicate : global::java.util.function.Predicate
        {
            private readonly global::java.util.Map records;

            internal MissingScorePredicate(global::java.util.Map records)
            {
                this.records = records;
            }

            public bool test(object op)
            {
                return OperatorProbabilityAdjuster2.IsMissing(records, (global::com.draravan.jopt.revision.@operator.IOperator)op);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Applies ResetUnusedOperator with this round's deactivation flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ProbabilityUpdateConsumer : global::java.util.function.Consumer
        {
            private readonly bool deactivate;

            internal ProbabilityUpdateConsumer(bool deactivate)
            {
                this.deactivate = deactivate;
            }

            public void accept(object op)
            {
                OperatorProbabilityAdjuster2.ResetUnusedOperator(deactivate, (global::com.draravan.jopt.revision.@operator.IOperator)op);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer next)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, next);
            }
        }

        /// <summary>
        /// Sort key for min and max over boxed doubles; the value is unboxed and boxed again.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class DoubleIdentityFunction : global::java.util.function.Function
        {
            internal DoubleIdentityFunction()
            {
            }

            public object apply(object value)
            {
                return global::java.lang.Double.valueOf(((global::java.lang.Double)value).doubleValue());
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Applies a fixed scale and offset to each value.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class LinearScaleFunction : global::java.util.function.Function
        {
            private readonly double scale;

            private readonly double offset;

            internal LinearScaleFunction(double scale, double offset)
            {
                this.scale = scale;
                this.offset = offset;
            }

            public object apply(object value)
            {
                return OperatorProbabilityAdjuster2.ScaleLinear(scale, offset, (global::java.lang.Double)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Maps every value to 1.0, used when a list has no spread.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ConstantOneFunction : global::java.util.function.Function
        {
            internal ConstantOneFunction()
            {
            }

            public object apply(object value)
            {
                return OperatorProbabilityAdjuster2.One((global::java.lang.Double)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Turns a record into its boxed selected value.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ScoreSelectorFunction : global::java.util.function.Function
        {
            private readonly global::java.util.function.ToDoubleFunction selector;

            internal ScoreSelectorFunction(global::java.util.function.ToDoubleFunction selector)
            {
                this.selector = selector;
            }

            public object apply(object record)
            {
                return OperatorProbabilityAdjuster2.ExtractValue(selector, (global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)record);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Divides each value by the fixed minimum of its list through Normalize.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NormalizeScoreFunction : global::java.util.function.Function
        {
            private readonly double minimum;

            internal NormalizeScoreFunction(double minimum)
            {
                this.minimum = minimum;
            }

            public object apply(object value)
            {
                return OperatorProbabilityAdjuster2.Normalize(minimum, (global::java.lang.Double)value);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Backs invokesPerProbabilitySelector.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class AverageRatioSelector : global::java.util.function.ToDoubleFunction
        {
            internal AverageRatioSelector()
            {
            }

            public double applyAsDouble(object record)
            {
                return OperatorProbabilityAdjuster2.InvokesPerProbability((global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)record);
            }
        }

        /// <summary>
        /// Backs averagePerformanceSelector.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ScoreValueSelector : global::java.util.function.ToDoubleFunction
        {
            internal ScoreValueSelector()
            {
            }

            public double applyAsDouble(object record)
            {
                return ((global::com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring.OperatorRecord)record).AveragePerformance();
            }
        }
    }
}
