/*
 * Reweights the cost weight items of an objective after each optimization step so that each cost
 * bucket's contribution moves toward its desired share, then has every working entity reassessed
 * and the current best entity split. ApplyAdjustments gets normalized contributions from the
 * objective and keeps those with positive error. When at least two remain, it turns them into
 * lists of Cost/Error ratios per weight item. On the first call each item's values are multiplied
 * by the first ratio in its list. On every call they are then multiplied by a damped geometric
 * mean of all its ratios, and results are clamped to between 0.1 and 1500. The only state that
 * changes between calls is isFirstRun.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm.poststepmanagment;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;
using com.draravan.jopt.revision.@operator.a.a;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.math3.util;
using com.draravan.jopt.member.bucket.route;


namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
    
    [SourceFile(null)]
    public class CostScalingOptimizer : PostStepManagerBase2
    {
        
        /// <summary>
        /// Supplies the cost buckets at construction and the normalized contributions on each
        /// adjustment; ApplyAdjustments casts it to CostObjective.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private Objective objective;
        
        /// <summary>
        /// Taken from the optimization's property provider in the constructors and passed to every
        /// ApplyConstant and ApplyFunction call that changes bucket targets or item values.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private PropertyProviderHelper propertyHelper;
        
        /// <summary>
        /// Upper clamp for scaled item values; ScaleAndClamp and ScaleByFirstAndClamp only lower a
        /// value to this bound once it exceeds both this and ClampThreshold.
        /// </summary>
        private static double MaxScale = 1500;
        
        /// <summary>
        /// Lower clamp for scaled item values, so repeated shrinking factors cannot drive a value
        /// to zero or below this floor.
        /// </summary>
        private static double MinScale = 0.1;
        
        /// <summary>
        /// Because MaxScale is larger, a value above this threshold is only clamped once it also
        /// exceeds MaxScale; values from 100 to 1500 pass through unchanged.
        /// </summary>
        private static double ClampThreshold = 100;

        /// <summary>
        /// True from construction until the first ApplyAdjustments that gets past its early return,
        /// so the one-off ApplyInitialScaling runs exactly once per instance.
        /// </summary>
        private bool isFirstRun;
        
        /// <summary>
        /// Set once in the static constructor; when false, ApplyFirstScale and ApplyGeometricScale
        /// throw AssertionError on an empty scale list.
        /// </summary>
        [Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
        internal static bool AssertionsDisabled;

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void Bootstrap()
        {
           
        }

        
        /// <summary>
        /// Sets up the optimizer with a time-based limit, then sets the target group of every cost
        /// bucket whose weight is exactly 0 to the constant 0. isFirstRun is set here so the first
        /// adjustment applies initial scaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CostScalingOptimizer(Objective objective, IEntityCostAssessor ieca, IOptimization io, Duration d):base(ieca, io, d)
        {
            isFirstRun = true;
            this.objective = objective;
            propertyHelper = io.getPropertyProvider().getPropertyProviderHelper();
            // Only buckets whose Weight() equals 0 are touched; the chain goes
            // IsTargetZeroPredicate to IsWeightZero, then ResetCostConsumer to ClearTarget.
            objective.GetCostBuckets().stream().filter(new CostScalingOptimizer.IsTargetZeroPredicate()).forEach(new CostScalingOptimizer.ResetCostConsumer(this));
        }

        
        /// <summary>
        /// Reduction step used by ApplyGeometricScale to multiply all ratios for one weight item.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static double Multiply(double left, double right)
        {
            return (double) (left * right);
        }

        
        /// <summary>
        /// Builds an (item, ratio) pair. The ratio is boxed as a Double so GroupScalesByItem can
        /// collect the second elements into a List of Double.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Pair ToPair(double scale, WeightItem item)
        {
            return Pair.create(item, Double.valueOf(scale));
        }

        
        /// <summary>
        /// Multiplies one item value by the damped geometric factor and clamps it. Example: factor
        /// 1.02 and value 2000 give 2040, clamped to 1500. Value 0.05 gives 0.051, raised to 0.1.
        /// Value 500 gives 510 and is kept.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Double ScaleAndClamp(double factor, Double value)
        {
            double scaled;
            scaled = (double) ((value.doubleValue() * (double) factor));
            if (scaled < MinScale)
            {
                scaled = MinScale;
            }
            // Both conditions must hold, so with the current constants only results above 1500 are
            // clamped.
            if (scaled > ClampThreshold && scaled > MaxScale)
            {
                scaled = MaxScale;
            }
            return Double.valueOf(scaled);
        }

        
        /// <summary>
        /// Marks every route of the entity unassessed, then the entity itself, and only then calls
        /// the assessor with false. The new weights are therefore applied to an entity whose routes
        /// all carry the unassessed flag.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReassessEntity(IEntity entity)
        {
            ((Iterable) entity.getRoutes()).forEach(new CostScalingOptimizer.MarkUnassessedConsumer());
            // Set after the routes, so the entity is flagged before assess is called on it.
            entity.setIsUnassessed(true);
            getAssessor().assess(entity, false);
        }

        
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MarkUnassessed(ILogicEntityRoute route)
        {
            route.setIsUnassessed(true);
        }

        
        /// <summary>
        /// Sets every value in the bucket's target group to the constant 0. Used by the int-limit
        /// constructor on zero-weight buckets; it does the same as ClearTarget.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetTarget(BucketWithDesiredContribution bucket)
        {
            ((PropertyGroup) bucket.Target()).ApplyConstant(propertyHelper, (double) 0);
        }

        
        /// <summary>
        /// Prints one console line per contribution. The format's columns receive, in order: the
        /// item group name, Fraction(), Error(), Cost(), a relative value, and the item summaries.
        /// The relative value is 1 - Error/Cost when Cost is positive, otherwise Error itself.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReportContribution(CurrentCostContribution contribution)
        {
            ImmutableList immutableList;
            immutableList = (ImmutableList) ((PropertyGroup) contribution.Items()).MapToValues(propertyHelper).map(new CostScalingOptimizer.SummaryFunction()).collect(ImmutableList.toImmutableList());
            double num;
            // Example: Cost 0.5 and Error 0.4 give 1 - 0.8 = 0.2. A Cost of 0 or less avoids the
            // division and prints Error unchanged.
            num = (double) (!(contribution.Cost() > 0) ? contribution.Error() : 1 - contribution.Error() / contribution.Cost());
            // The item summaries are the strings from DescribeAssignment, collected into an
            // immutable list and printed with %s.
            java.lang.System.@out.println(String.format("%-15s cost: %9.4g fraction: %9.4g (should be %9.4g relError: %9.4g) %s", new object[] { contribution.Items().Name(), Double.valueOf(contribution.Fraction()), Double.valueOf(contribution.Error()), Double.valueOf(contribution.Cost()), Double.valueOf(num), immutableList }));
        }

        
        /// <summary>
        /// Formats one assignment as its weight item name followed by its desired contribution with
        /// four significant digits, as in "speed: 0.2500".
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DescribeAssignment(WeightAssignment assignment)
        {
            return String.format("%s: %.4g", new object[] { assignment.WeightItem().Name(), Double.valueOf(assignment.DesiredContribution()) });
        }

        
        /// <summary>
        /// Multiplies each value of the item by the geometric mean of its ratios raised to the
        /// power 0.01, then clamps it through ScaleAndClamp. Example: ratios [4, 16] have product
        /// 64 and geometric mean 8, and 8^0.01 is about 1.021, so each value grows by about 2.1%.
        /// With ratios below 1, the factor falls slightly below 1. The orElse(1.0) default only
        /// applies to an empty list.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyGeometricScale(WeightItem item, List factors)
        {
            // Only checked when assertions are enabled. Lists from GroupScalesByItem always hold
            // at least one ratio per item.
            if (!AssertionsDisabled && factors.isEmpty())
            {
                throw new AssertionError();
            }
            ((CostModifier) item).ApplyFunction(propertyHelper, (Function) new CostScalingOptimizer.ClampScaledFunction(FastMath.pow(FastMath.pow(factors.stream().mapToDouble(new CostScalingOptimizer.UnboxToDoubleFunction()).reduce(new CostScalingOptimizer.MultiplyOperator()).orElse(1.0), 1.0 / (double) factors.size()), 0.01)));
        }

        
        /// <summary>
        /// Runs once, on the first adjustment. It uses the same filtering and grouping as
        /// ApplyScaling, but multiplies each item's values by the first ratio in its list,
        /// undamped, through ApplyFirstScale.
        /// </summary>
        [Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/n;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyInitialScaling(ImmutableList contributions)
        {
            ImmutableList immutableList;
            immutableList = FilterContributing(contributions);
            Optional optional;
            optional = GroupScalesByItem(immutableList);
            // GroupScalesByItem returns empty when fewer than two contributions have positive
            // error; then no item is changed.
            if (optional.isPresent())
            {
                Map map;
                map = (Map) optional.@get();
                map.forEach((BiConsumer) new CostScalingOptimizer.ApplyScaleBiConsumer(this));
            }
        }

        
        /// <summary>
        /// Unboxing step for ApplyGeometricScale so the ratios can be reduced as primitive doubles.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Unbox(Double value)
        {
            return value.doubleValue();
        }

        /// <summary>
        /// Multiplies a value by the first ratio in the list and clamps it the same way as
        /// ScaleAndClamp. Example: first ratio 3 and value 10 give 30. First ratio 0.01 and value 5
        /// give 0.05, which is raised to 0.1. Any later ratios in the list are ignored here.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Double ScaleByFirstAndClamp(List scales, Double value)
        {
            double scaled;
            // The list order follows the encounter order of the contributions stream, so "first"
            // is the ratio from the earliest contribution that lists this item.
            scaled = (double) ((value.doubleValue() * ((Double) scales.@get(0)).doubleValue()));
            if (scaled < MinScale)
            {
                scaled = MinScale;
            }
            if (scaled > ClampThreshold && scaled > MaxScale)
            {
                scaled = MaxScale;
            }
            return Double.valueOf(scaled);
        }

        
        /// <summary>
        /// Reassesses every entity in the algorithm's working list through ReassessEntity, so costs
        /// reflect the weights just changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReassessAll(IOptimizationAlgorithm algorithm)
        {
            ((Iterable) algorithm.getEntityWorkingList()).forEach(new CostScalingOptimizer.AssessEntityConsumer(this));
        }

        
        /// <summary>
        /// Bucket filter used by the int-limit constructor; the test is exact equality with 0, so a
        /// tiny non-zero weight keeps its target.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasZeroWeight(BucketWithDesiredContribution bucket)
        {
            return bucket.Weight() == 0;
        }

        /// <summary>
        /// Expands one contribution into (weight item, Cost/Error) pairs, one per member of its
        /// item group, all with the same ratio. Example: Cost 0.3 and Error 0.6 give 0.5 for every
        /// member. Contributions reach here only after FilterContributing, so Error is positive and
        /// the division is defined.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Stream ToScaledPairs(CurrentCostContribution contribution)
        {
            double ratio;
            ratio = (double) (contribution.Cost() / contribution.Error());
            return contribution.Items().Members().stream().map(new CostScalingOptimizer.PairFunction(ratio));
        }

        
        /// <summary>
        /// Applies the undamped first ratio to every value of the item through
        /// ScaleByFirstFunction. The list reference itself is captured and read when each value is
        /// mapped.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyFirstScale(WeightItem item, List scales)
        {
            if (!AssertionsDisabled && scales.isEmpty())
            {
                throw new AssertionError();
            }
            ((CostModifier) item).ApplyFunction(propertyHelper, (Function) new CostScalingOptimizer.ScaleByFirstFunction(scales));
        }

        
        /// <summary>
        /// Runs on every adjustment, including the first one right after ApplyInitialScaling. It
        /// applies the damped geometric factor per item through ApplyGeometricScale.
        /// </summary>
        [Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/n;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyScaling(ImmutableList contributions)
        {
            ImmutableList immutableList;
            immutableList = FilterContributing(contributions);
            Optional optional;
            optional = GroupScalesByItem(immutableList);
            if (optional.isPresent())
            {
                Map map;
                map = (Map) optional.@get();
                map.forEach((BiConsumer) new CostScalingOptimizer.ScaleBiConsumer(this));
            }
        }

        
        /// <summary>
        /// Splits the current best entity with a RouteSplitter built on this manager's assessor. It
        /// appends every resulting entity to the working list and then forces the list to resort,
        /// so the order reflects the new and reassessed entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SplitBestEntity(IOptimizationAlgorithm algorithm)
        {
            IEntity iEntity;
            iEntity = algorithm.getCurrentBestEntity();
            RouteSplitter splitter;
            splitter = new RouteSplitter(getAssessor());
            List list;
            // The splitter receives a one-element list holding only the best entity.
            list = splitter.invoke(Collections.singletonList(iEntity));
            algorithm.getEntityWorkingList().addAll((Collection) list);
            // Needed after addAll because entries were appended without regard to sort order.
            algorithm.forceResortEntityWorkingList();
        }

        
        /// <summary>
        /// Sets the bucket's target group to the constant 0. Reached from the time-limit
        /// constructor for zero-weight buckets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private void ClearTarget(BucketWithDesiredContribution bucket)
        {
            ((PropertyGroup) bucket.Target()).ApplyConstant(propertyHelper, (double) 0);
        }

        
        /// <summary>
        /// Keeps contributions whose Error() is strictly positive; this also keeps the Cost/Error
        /// division in ToScaledPairs away from zero and negative denominators.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasPositiveError(CurrentCostContribution contribution)
        {
            return contribution.Error() > 0;
        }

        
        /// <summary>
        /// Returns a new immutable list holding only contributions with positive error, in their
        /// original order. Despite the predicate's name, the test is on Error().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/n;>;)Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/n;>;")]
        private ImmutableList FilterContributing(ImmutableList contributions)

            => (ImmutableList) contributions.stream().filter(new CostScalingOptimizer.PositiveCostPredicate()).collect(ImmutableList.toImmutableList());

        
        /// <summary>
        /// Same exact-zero weight test as HasZeroWeight, used by the time-limit constructor's
        /// filter.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsWeightZero(BucketWithDesiredContribution bucket)
        {
            return bucket.Weight() == 0;
        }

        
        /// <summary>
        /// Maps each weight item to the list of ratios from every remaining contribution whose
        /// group contains it. An item in two contributions gets two ratios. With fewer than two
        /// contributions it returns empty, so a single contribution never rescales anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/n;>;)Ljava/util/Optional<Ljava/util/Map<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/w;Ljava/util/List<Ljava/lang/Double;>;>;>;")]
        private Optional GroupScalesByItem(ImmutableList contributions)
        {
            // Checked on the already filtered list, so zero- and negative-error contributions do
            // not count toward the two.
            if (contributions.size() < 2)
            {
                return Optional.empty();
            }
            // groupingBy with mapping to toList keeps stream encounter order within each item's
            // list, which ScaleByFirstAndClamp relies on when it reads index 0.
            return Optional.of((object) contributions.stream().flatMap(new CostScalingOptimizer.ExpandRoutesFunction()).collect(Collectors.groupingBy(new CostScalingOptimizer.PairFirstFunction(), Collectors.mapping(new CostScalingOptimizer.PairSecondFunction(), Collectors.toList()))));
        }

        /// <summary>
        /// Convenience constructor that delegates with a zero-length Duration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CostScalingOptimizer(Objective objective, IEntityCostAssessor ieca, IOptimization io) : this(objective, ieca, io, Duration.ofMillis(0L))
        {
        }

        
        /// <summary>
        /// Variant that passes a zero Duration to the base and sets a count limit instead. It also
        /// zeroes the targets of zero-weight buckets, using the equivalent predicate and consumer
        /// pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CostScalingOptimizer(Objective objective, IEntityCostAssessor ieca, IOptimization io, int i):base(ieca, io, Duration.ofMillis(0L))
        {
            isFirstRun = true;
            int num;
            // A limit of 0 or a negative value becomes 1, so SetLimit always receives at least 1.
            num = ((i > 0 ? i : 1));
            SetLimit(num);
            this.objective = objective;
            propertyHelper = io.getPropertyProvider().getPropertyProviderHelper();
            // HasZeroTargetPredicate tests the bucket's weight, not its target; the matching
            // targets are then set to 0 through ResetTarget.
            objective.GetCostBuckets().stream().filter(new CostScalingOptimizer.HasZeroTargetPredicate()).forEach(new CostScalingOptimizer.ApplyRouteConsumer(this));
        }

        /// <summary>
        /// Runs one adjustment round. It skips everything without an optimization or without a best
        /// entity that has routes. Otherwise it scales the weights (initial scaling first, once),
        /// then reassesses all working entities, then splits the best entity. Reassessment must
        /// follow scaling so that costs use the new weights.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void ApplyAdjustments(IOptimizationAlgorithm ioa)
        {
            // getCurrentBestEntity is called again for the route check, so a null best entity
            // returns before getRoutes is reached.
            if (getOptimization() == null || ioa.getCurrentBestEntity() == null || ioa.getCurrentBestEntity().getRoutes().isEmpty())
            {
                return;
            }
            ImmutableList immutableList;
            immutableList = (ImmutableList) ((CostObjective) objective).ComputeNormalizedContributions(ioa).collect(ImmutableList.toImmutableList());
            // Cleared only after a successful initial scaling pass, so early returns keep the
            // initial pass pending.
            if (isFirstRun)
            {
                ApplyInitialScaling(immutableList);
                isFirstRun = false;
            }
            // On the first round this compounds with the initial scaling: each value gets the
            // first ratio and then the damped geometric factor.
            ApplyScaling(immutableList);
            // Must come before SplitBestEntity, so the best entity is split using routes assessed
            // under the updated weights.
            ReassessAll(ioa);
            // The best entity is read again inside SplitBestEntity.
            SplitBestEntity(ioa);
        }

        /// <summary>
        /// Prints one report line per contribution, in list order, through ReportContribution.
        /// </summary>
        [Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/d/n;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReportContributions(ImmutableList contributions)
        {
            contributions.forEach(new CostScalingOptimizer.PrintReportConsumer(this));
        }

        
        /// <summary>
        /// Initializes the base class statics first, then records whether assertions are enabled
        /// for this class; the negation is stored in AssertionsDisabled.
        /// </summary>
        static CostScalingOptimizer()
        {
            PostStepManagerBase2.InitializeBase();
            AssertionsDisabled = !ikvm.@internal.ClassLiteral<CostScalingOptimizer>.Value.desiredAssertionStatus();
        }

        
        /// <summary>
        /// Predicate adapter that passes a bucket to IsWeightZero; used by the time-limit
        /// constructor.
        /// </summary>
        [SpecialName]
        private sealed class IsTargetZeroPredicate : object, Predicate
        {
            
            internal IsTargetZeroPredicate()
            {
               
            }

            public  bool test(object item)
            {
                return CostScalingOptimizer.IsWeightZero((BucketWithDesiredContribution) item);
            }

            /// <summary>
            /// The and, negate and or members hand off to the interface's default implementations,
            /// and the same pattern is repeated in every predicate, consumer and function adapter
            /// below.
            /// </summary>
            [SpecialName]
            public  Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            [SpecialName]
            public  Predicate negate()
            {

                return Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public  Predicate or(Predicate other)
            {

                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        
        /// <summary>
        /// Consumer that zeroes a bucket's target through the owner's ClearTarget; it holds the
        /// owner because propertyHelper is an instance field.
        /// </summary>
        [SpecialName]
        private sealed class ResetCostConsumer : object, Consumer
        {
            
            private readonly CostScalingOptimizer owner;

            
            internal ResetCostConsumer(CostScalingOptimizer owner)
            {
               
                this.owner = owner;
            }

            public  void accept(object item)
            {
                owner.ClearTarget((BucketWithDesiredContribution) item);
            }

            [SpecialName]
            public  Consumer andThen(Consumer other)
            {
                return Consumer.__DefaultMethods.andThen(this, other);
            }
        }

        
        /// <summary>
        /// Predicate adapter that passes a bucket to HasZeroWeight; used by the int-limit
        /// constructor.
        /// </summary>
        [SpecialName]
        private sealed class HasZeroTargetPredicate : object, Predicate
        {
            
            internal HasZeroTargetPredicate()
            {

            }

            
            public  bool test(object item)
            {
                return CostScalingOptimizer.HasZeroWeight((BucketWithDesiredContribution) item);
            }

            
            [SpecialName]
            public  Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            
            [SpecialName]
            public  Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            
            [SpecialName]
            public  Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }
        
        /// <summary>
        /// Consumer that zeroes a bucket's target through the owner's ResetTarget.
        /// </summary>
        [SpecialName]
        private sealed class ApplyRouteConsumer : object, Consumer
        {
            
            private readonly CostScalingOptimizer owner;

            
            internal ApplyRouteConsumer(CostScalingOptimizer owner)
            {
               
				this.owner = owner;
            }

            
            public  void accept(object item)
            {
                owner.ResetTarget((BucketWithDesiredContribution) item);
            }

            
            [SpecialName]
            public  Consumer andThen(Consumer other)
            {
                return Consumer.__DefaultMethods.andThen(this, other);
            }
        }

        
        /// <summary>
        /// Map visitor for the initial pass that forwards each item and its ratio list to
        /// ApplyFirstScale.
        /// </summary>
        [SpecialName]
        private sealed class ApplyScaleBiConsumer : object, BiConsumer
        {
            
            private readonly CostScalingOptimizer owner;

            
            internal ApplyScaleBiConsumer(CostScalingOptimizer owner)
            {
                this.owner = owner;
            }

            public  void accept(object item, object scales)
            {
                owner.ApplyFirstScale((WeightItem) item, (List) scales);
            }

            [SpecialName]
            public  BiConsumer andThen(BiConsumer other)
            {
                return BiConsumer.__DefaultMethods.andThen(this, other);
            }
        }


        /// <summary>
        /// Map visitor for every pass that forwards each item and its ratio list to
        /// ApplyGeometricScale.
        /// </summary>
        [SpecialName]
        private sealed class ScaleBiConsumer : object, BiConsumer
        {
            private readonly CostScalingOptimizer owner;

            internal ScaleBiConsumer(CostScalingOptimizer owner)
            {

                this.owner = owner;
            }
            public  void accept(object item, object factors)
            {
                owner.ApplyGeometricScale((WeightItem) item, (List) factors);
            }

            [SpecialName]
            public  BiConsumer andThen(BiConsumer other)
            {
                return BiConsumer.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Consumer that forwards each working-list entity to ReassessEntity.
        /// </summary>
        [SpecialName]
        private sealed class AssessEntityConsumer : object, Consumer
        {
            private readonly CostScalingOptimizer owner;

            internal AssessEntityConsumer(CostScalingOptimizer owner)
            {
                this.owner = owner;
            }

            
            public  void accept(object item)
            {
                owner.ReassessEntity((IEntity) item);
            }

            
            [SpecialName]
            public  Consumer andThen(Consumer other)
            {
                return Consumer.__DefaultMethods.andThen(this, other);
            }
        }
        /// <summary>
        /// Predicate adapter for FilterContributing; it passes only contributions with Error()
        /// above 0.
        /// </summary>
        [SpecialName]
        private sealed class PositiveCostPredicate : object, Predicate
        {
            internal PositiveCostPredicate()
            {
               
            }

            
            public  bool test(object item)
            {
                return CostScalingOptimizer.HasPositiveError((CurrentCostContribution) item);
            }

            
            [SpecialName]
            public  Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            
            [SpecialName]
            public  Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            
            [SpecialName]
            public  Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        
        /// <summary>
        /// flatMap step that turns one contribution into its stream of (item, ratio) pairs.
        /// </summary>
        [SpecialName]
        private sealed class ExpandRoutesFunction : object, Function
        {
            internal ExpandRoutesFunction()
            {
               
            }

            
            public  object apply(object item)
            {
                return CostScalingOptimizer.ToScaledPairs((CurrentCostContribution) item);
            }

            [SpecialName]
            public  Function compose(Function other)
            {
                return Function.__DefaultMethods.compose(this, other);
            }

            [SpecialName]
            public  Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Grouping key extractor; it returns the weight item of a pair.
        /// </summary>
        [SpecialName]
        private sealed class PairFirstFunction : object, Function
        {
            internal PairFirstFunction()
            {
                
            }

            public  object apply(object pair)
            {
                
                return (WeightItem) ((Pair) pair).getFirst();
            }

            
            [SpecialName]
            public  Function compose(Function other)
            {
                return Function.__DefaultMethods.compose(this, other);
            }

            [SpecialName]
            public  Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Downstream mapper; it returns the boxed ratio of a pair for the per-item list.
        /// </summary>
        [SpecialName]
        private sealed class PairSecondFunction : object, Function
        {
            
            internal PairSecondFunction()
            {
               
            }

            
            public  object apply(object pair)
            {
                return (Double) ((Pair) pair).getSecond();
            }

            
            [SpecialName]
            public  Function compose(Function other)
            {
                return Function.__DefaultMethods.compose(this, other);
            }

            [SpecialName]
            public  Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Consumer that forwards each contribution to ReportContribution.
        /// </summary>
        [SpecialName]
        private sealed class PrintReportConsumer : object, Consumer
        {
            private readonly CostScalingOptimizer owner;

            internal PrintReportConsumer(CostScalingOptimizer owner)
            {
                this.owner = owner;
            }

            public  void accept(object item)
            {
                owner.ReportContribution((CurrentCostContribution) item);
            }

            
            [SpecialName]
            public  Consumer andThen(Consumer other)
            {
                return Consumer.__DefaultMethods.andThen(this, other);
            }
        }
        /// <summary>
        /// Maps each assignment to its name-and-value summary string for ReportContribution.
        /// </summary>
        [SpecialName]
        private sealed class SummaryFunction : object, Function
        {
            internal SummaryFunction()
            {

            }

            public  object apply(object item)
            {
                return CostScalingOptimizer.DescribeAssignment((WeightAssignment) item);
            }

            [SpecialName]
            public  Function compose(Function other)
            {

                return Function.__DefaultMethods.compose(this, other);
            }

            [SpecialName]
            public  Function andThen(Function other)
            {

                return Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Holds one contribution's Cost/Error ratio and pairs it with each member item.
        /// </summary>
        [SpecialName]
        private sealed class PairFunction : object, Function
        {
            
            private readonly double scale;

            
            internal PairFunction(double scale)
            {
                this.scale = scale;
            }

            
            public  object apply(object item)
            {
                return CostScalingOptimizer.ToPair(scale, (WeightItem) item);
            }

            
            [SpecialName]
            public  Function compose(Function other)
            {
                return Function.__DefaultMethods.compose(this, other);
            }

            
            [SpecialName]
            public  Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }
        /// <summary>
        /// Consumer that sets the unassessed flag on each route of an entity.
        /// </summary>
        [SpecialName]
        private sealed class MarkUnassessedConsumer : object, Consumer
        {
            internal MarkUnassessedConsumer()
            {
             
            }

            public  void accept(object item)
            {
                CostScalingOptimizer.MarkUnassessed((ILogicEntityRoute) item);
            }

            [SpecialName]
            public  Consumer andThen(Consumer other)
            {
                return Consumer.__DefaultMethods.andThen(this, other);
            }
        }
       
        /// <summary>
        /// Unboxes each Double ratio for mapToDouble in ApplyGeometricScale.
        /// </summary>
        [SpecialName]
        private sealed class UnboxToDoubleFunction : object, ToDoubleFunction
        {
            internal UnboxToDoubleFunction()
            {
                
            }

            public double applyAsDouble(object item)
            {
                return CostScalingOptimizer.Unbox((Double) item);
            }
        }
        
        /// <summary>
        /// Multiplication operator for reducing an item's ratios to their product.
        /// </summary>
        [SpecialName]
        private sealed class MultiplyOperator : object, DoubleBinaryOperator
        {
            internal MultiplyOperator()
            {
               
            }

            public double applyAsDouble(double left, double right)
            {
                return CostScalingOptimizer.Multiply(left, right);
            }
        }

        
        /// <summary>
        /// Holds the damped geometric factor computed once per item and applies it, with clamping,
        /// to each of that item's values.
        /// </summary>
        [SpecialName]
        private sealed class ClampScaledFunction : object, Function
        {
            
            private readonly double factor;

            internal ClampScaledFunction(double factor)
            {
                this.factor = factor;
            }

            public  object apply(object item)
            {
                return CostScalingOptimizer.ScaleAndClamp(factor, (Double) item);
            }

            [SpecialName]
            public  Function compose(Function other)
            {
                return Function.__DefaultMethods.compose(this, other);
            }

            [SpecialName]
            public  Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }
        
        /// <summary>
        /// Holds the item's ratio list and scales each value by its first entry, with clamping.
        /// </summary>
        [SpecialName]
        private sealed class ScaleByFirstFunction : object, Function
        {
            private readonly List scales;

            internal ScaleByFirstFunction(List scales)
            {
                this.scales = scales;
            }

            public  object apply(object item)
            {
                return CostScalingOptimizer.ScaleByFirstAndClamp(scales, (Double) item);
            }

            [SpecialName]
            public  Function compose(Function other)
            {
                return Function.__DefaultMethods.compose(this, other);
            }

            [SpecialName]
            public  Function andThen(Function other)
            {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }
    }
}
