/*
 * Turns a set of weighted cost buckets into calibration data for an optimization algorithm.
 * Subclasses supply the buckets. Each bucket's target group is evaluated against the algorithm to
 * get a cost, and the costs are paired back with the buckets by position. From these pairs the
 * code computes each bucket's desired share (its weight over the weights of buckets with nonzero
 * cost) and its actual share (its cost over the total cost). The distinct weight items the buckets
 * contain are turned into assignments and applied through a PropertyProviderHelper.
 * ValidateCostBuckets checks the bucket setup against registries of all weights and objectives.
 */
using com.draravan.jopt.framework.inputplausibility.properties;
using com.google.common.@base;
using com.google.common.collect;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;

public abstract partial class CostObjective : java.lang.Object
{
    /// <summary>
    /// Implementations must return the buckets in the same order on every call, because several
    /// methods stream this list more than once and pair the results by position with Streams.zip.
    /// </summary>
    public abstract ImmutableList GetCostBuckets();

    /// <summary>
    /// Costs are collected into a list first, so each bucket is evaluated once and the list can be
    /// streamed twice. Example: buckets A (weight 2, cost 30), B (weight 1, cost 10) and C (weight
    /// 3, cost 0) give totalCost 40 and totalWeight 3, since C's weight is left out. A then gets
    /// desired 2/3 and actual 0.75, B gets 1/3 and 0.25, and C gets 0 and 0.
    /// </summary>
    internal virtual Stream ComputeNormalizedContributions(IOptimizationAlgorithm algorithm)
    {
        ImmutableList costs = (ImmutableList)EvaluateBuckets(algorithm).collect(ImmutableList.toImmutableList());

        double totalCost = StreamCosts(costs).mapToDouble(new CostUnboxer()).sum();
        // An empty bucket list or all-zero costs yield no contributions at all, so cost /
        // totalCost is never computed with a zero total.
        if (totalCost == 0.0)
            return Stream.empty();

        // Only buckets with a nonzero cost add their weight, so desired shares are spread over the
        // costed buckets only.
        double totalWeight = Streams.zip(
                        GetCostBuckets().stream(),
                        costs.stream(),
                        new BucketCostCalculator()
                    )
                    .mapToDouble(new ValueUnboxer())
                    .sum();

        // The result is lazy: the factory runs only as the caller consumes the stream, and it
        // reuses the collected costs rather than evaluating the buckets again.
        return Streams.zip(
                    GetCostBuckets().stream(),
                    costs.stream(),
                    new ContributionFactory(totalWeight, totalCost));
    }

    private static Stream StreamCosts(ImmutableList costs) => costs.stream();

    /// <summary>
    /// Passes, in order, the target, the desired share, the raw weight, the raw cost and the actual
    /// share. A zero-cost bucket gets a desired share of 0 whatever its weight.
    /// </summary>
    private static CurrentCostContribution CreateContribution(
      double totalWeight,
      double totalCost,
      BucketWithDesiredContribution bucket,
      java.lang.Double cost)
    {
        return CurrentCostContribution.Create(
            bucket.Target(),
            cost.doubleValue() != 0.0
                ? bucket.Weight() / totalWeight
                : 0.0,
            bucket.Weight(),
            cost.doubleValue(),
            (cost.doubleValue() / totalCost));
    }

    /// <summary>
    /// Each assignment is cast to WeightedContribution before it is applied, so the list given to
    /// ApplyAllProperties must hold only that type or a ClassCastException is thrown.
    /// </summary>
    private static void ApplyAssignment(PropertyProviderHelper helper, WeightAssignment assignment) => ((WeightedContribution)assignment).ApplyTo(helper);

    private static WeightAssignment CreateAssignment(PropertyProviderHelper helper, WeightItem item) => item.CreateResult(helper);

    /// <summary>
    /// The target is cast to PropertyGroup for evaluation, and the result is boxed because the zip
    /// and map stages work on objects.
    /// </summary>
    private static java.lang.Double EvaluateBucket(IOptimizationAlgorithm algorithm, BucketWithDesiredContribution bucket) => java.lang.Double.valueOf(
                                                              ((PropertyGroup)bucket.Target()).Evaluate(algorithm)
                                                          );

    private static Stream BucketWeights(BucketWithDesiredContribution bucket) => bucket.Target().Members().stream();

    /// <summary>
    /// Zero-cost buckets count as weight 0, which keeps them out of totalWeight.
    /// </summary>
    private static java.lang.Double WeightIfCosted(BucketWithDesiredContribution bucket, java.lang.Double cost) => cost.doubleValue() == 0.0
                                                    ? java.lang.Double.valueOf(0.0)
                                                    : java.lang.Double.valueOf(bucket.Weight());

    /// <summary>
    /// Membership uses the list's contains, so it compares with equals.
    /// </summary>
    private static bool IsNotCovered(ImmutableList covered, WeightItem item) => !covered.contains((object)item);

    // An objective worth suggesting covers at least one of the uncovered weights.
    private static bool IsUncoveredObjective(ImmutableList uncovered, CostBucket objective) => objective.Members().stream().anyMatch(new CoveredByPredicate(uncovered));

    // How many of the uncovered weights the objective covers.
    private static long CountCoveredWeights(ImmutableList uncovered, CostBucket objective) => objective.Members().stream().filter(new CoveredByPredicate(uncovered)).count();

    private static double UnboxValue(java.lang.Double value) => value.doubleValue();

    private static Stream Identity(Stream stream) => stream;

    /// <summary>
    /// Union of all bucket members in first-seen order. A weight shared by two buckets appears
    /// once, since distinct compares with equals.
    /// </summary>
    internal virtual ImmutableList GetAllWeights() => (ImmutableList)(object)GetCostBuckets().stream()
        .flatMap(new BucketWeightsMapper())
        .distinct()
        .collect(ImmutableList.toImmutableList());

    private static Stream BucketMembers(BucketWithDesiredContribution bucket) => bucket.Target().Members().stream();

    /// <summary>
    /// Zero-cost buckets contribute no weights to FlattenWeights.
    /// </summary>
    private static Stream WeightsIfCosted(BucketWithDesiredContribution bucket, java.lang.Double cost) => cost.doubleValue() == 0.0
                                                   ? Stream.empty()
                                                   : bucket.Target().Members().stream();

    private static double UnboxCost(java.lang.Double cost) => cost.doubleValue();

    private Stream EvaluateBuckets(IOptimizationAlgorithm algorithm) => GetCostBuckets().stream().map(new BucketEvaluator(algorithm));

    /// <summary>
    /// Unlike ComputeNormalizedContributions, this evaluates costs lazily inside the zip as the
    /// stream is consumed. Example: bucket A with members x, y and cost 5, plus bucket B with
    /// members y, z and cost 0, yield x, y.
    /// </summary>
    internal virtual Stream FlattenWeights(IOptimizationAlgorithm algorithm) => Streams.zip(
                    GetCostBuckets().stream(),
                    EvaluateBuckets(algorithm),
                    new WeightStreamSelector())
        .flatMap(new StreamFlattener())
        .distinct();

    /// <summary>
    /// Produces one assignment per distinct weight from GetAllWeights, whatever the bucket costs
    /// are.
    /// </summary>
    public virtual Stream GetProperties(PropertyProviderHelper pph) => GetAllWeights().stream().map(new PropertyCreator(pph));

    /// <summary>
    /// Applies the elements in list order, each through the same helper.
    /// </summary>
    public virtual void ApplyAllProperties(ImmutableList il, PropertyProviderHelper pph) => il.forEach(new PropertyApplier(pph));

    /// <summary>
    /// Both checks throw IllegalStateException through Preconditions.checkState.
    /// </summary>
    internal virtual void ValidateCostBuckets()
    {
        // Buckets are counted as distinct by target, so two buckets with the same target but
        // different weights fail here. Once this check passes, bucketCount equals the list size.
        long bucketCount = GetCostBuckets().stream().map(new BucketKeySelector()).distinct().count();
        Preconditions.checkState(bucketCount == GetCostBuckets().size(), "'desiredCostContributions' should have distinct costBuckets");

        ImmutableList coveredWeights = (ImmutableList)GetCostBuckets().stream()
            .flatMap(new BucketWeightStreamSelector())
            .distinct()
            .collect(ImmutableList.toImmutableList());
        // A weight is uncovered when it is in CostWeightRegistry.AllWeights but in no bucket's
        // members.
        ImmutableList uncoveredWeights = (ImmutableList)CostWeightRegistry.AllWeights.stream()
            .filter(new UncoveredWeightPredicate(coveredWeights))
            .collect(ImmutableList.toImmutableList());

        // Two or more distinct buckets pass even when weights are uncovered. With zero or one
        // bucket, any uncovered weight is an error. A single bucket whose members include every
        // registry weight passes.
        if (!uncoveredWeights.isEmpty() && bucketCount < 2L)
        {
            ImmutableList uncoveredNames = (ImmutableList)uncoveredWeights.stream()
                .map(new WeightKeySelector())
                .collect(ImmutableList.toImmutableList());
            // Suggestions are objectives from ObjectiveRegistry.AllObjectives that cover at least
            // one uncovered weight. They are sorted ascending by how many uncovered weights each
            // covers, and the first is dropped before the names are taken.
            ImmutableList suggestedBuckets = (ImmutableList)ObjectiveRegistry.AllObjectives.stream()
                .filter(new UncoveredObjectivePredicate(uncoveredWeights))
                .sorted(java.util.Comparator.comparingLong(new ObjectiveCoverageCounter(uncoveredWeights)))
                .skip(1L)
                .map(new ObjectiveNameSelector())
                .collect(ImmutableList.toImmutableList());
            // Inside this branch uncoveredWeights is non-empty, so this check always fails, and
            // its message lists the uncovered names and the suggestions.
            Preconditions.checkState(
                uncoveredWeights.isEmpty(),
                "An objective needs to cover at least two different cost weights.\nNot covered weights that can be added: "
                + uncoveredNames
                + "\nConsider adding one of the following buckets: "
                + suggestedBuckets
                + " or [all].");
        }
    }

    /// <summary>
    /// The nested classes implement Java functional interfaces so the static helpers can be passed
    /// to stream stages. Their compose, andThen, and, or and negate members forward to the
    /// interfaces' default methods.
    /// </summary>
    private sealed class BucketWeightsMapper : Function
    {
        public object apply(object bucket) => BucketMembers((BucketWithDesiredContribution)bucket);

        public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

        public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
    }

    /// <summary>
    /// Maps each (bucket, cost) pair to a stream of weights, giving a stream of streams that
    /// StreamFlattener merges.
    /// </summary>
    private sealed class WeightStreamSelector : BiFunction
    {
        public object apply(object bucket, object cost) => WeightsIfCosted((BucketWithDesiredContribution)bucket, (java.lang.Double)cost);

        public BiFunction andThen(Function after) => BiFunction.__DefaultMethods.andThen(this, after);
    }

    /// <summary>
    /// Returns each inner stream unchanged, so flatMap simply concatenates them.
    /// </summary>
    private sealed class StreamFlattener : Function
    {
        public object apply(object stream) => Identity((Stream)stream);

        public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

        public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
    }

    private sealed class CostUnboxer : ToDoubleFunction
    {
        public double applyAsDouble(object cost) => UnboxCost((java.lang.Double)cost);
    }

    private sealed class BucketCostCalculator : BiFunction
    {
        public object apply(object bucket, object cost) => WeightIfCosted((BucketWithDesiredContribution)bucket, (java.lang.Double)cost);

        public BiFunction andThen(Function after) => BiFunction.__DefaultMethods.andThen(this, after);
    }

    private sealed class ValueUnboxer : ToDoubleFunction
    {
        public double applyAsDouble(object value) => UnboxValue((java.lang.Double)value);
    }

    /// <summary>
    /// Carries the two totals computed before the zip, so every contribution is built against the
    /// same sums.
    /// </summary>
    private sealed class ContributionFactory : BiFunction
    {
        private readonly double totalWeight;
        private readonly double totalCost;

        internal ContributionFactory(double totalWeight, double totalCost)
        {
            this.totalWeight = totalWeight;
            this.totalCost = totalCost;
        }

        public object apply(object bucket, object cost) => CreateContribution(totalWeight, totalCost, (BucketWithDesiredContribution)bucket, (java.lang.Double)cost);

        public BiFunction andThen(Function after) => BiFunction.__DefaultMethods.andThen(this, after);
    }

    /// <summary>
    /// Holds the algorithm so each bucket is evaluated against it as the stream is consumed.
    /// </summary>
    private sealed class BucketEvaluator : Function
    {
        private readonly IOptimizationAlgorithm algorithm;

        internal BucketEvaluator(IOptimizationAlgorithm algorithm) => this.algorithm = algorithm;

        public object apply(object bucket) => EvaluateBucket(algorithm, (BucketWithDesiredContribution)bucket);

        public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

        public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
    }

    private sealed class PropertyCreator : Function
    {
        private readonly PropertyProviderHelper helper;

        internal PropertyCreator(PropertyProviderHelper helper) => this.helper = helper;

        public object apply(object item) => CreateAssignment(helper, (WeightItem)item);

        public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

        public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
    }

    private sealed class PropertyApplier : Consumer
    {
        private readonly PropertyProviderHelper helper;

        internal PropertyApplier(PropertyProviderHelper helper) => this.helper = helper;

        public void accept(object assignment) => ApplyAssignment(helper, (WeightAssignment)assignment);

        public Consumer andThen(Consumer after) => Consumer.__DefaultMethods.andThen(this, after);
    }

    /// <summary>
    /// Supplies the key used to count distinct buckets in ValidateCostBuckets.
    /// </summary>
    private sealed class BucketKeySelector : Function
    {
        public object apply(object bucket) => ((BucketWithDesiredContribution)bucket).Target();

        public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

        public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
    }

    private sealed class BucketWeightStreamSelector : Function
    {
        public object apply(object bucket) => BucketWeights((BucketWithDesiredContribution)bucket);

        public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

        public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
    }

    /// <summary>
    /// True for registry weights that are absent from every bucket.
    /// </summary>
    private sealed class UncoveredWeightPredicate : Predicate
    {
        private readonly ImmutableList covered;

        internal UncoveredWeightPredicate(ImmutableList covered) => this.covered = covered;

        public bool test(object item) => IsNotCovered(covered, (WeightItem)item);

        public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

        public Predicate negate() => Predicate.__DefaultMethods.negate(this);

        public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
    }

    private sealed class WeightKeySelector : Function
    {
        public object apply(object item) => ((WeightItem)item).Name();

        public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

        public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
    }

    /// <summary>
    /// Used by both UncoveredObjectivePredicate and ObjectiveCoverageCounter to test an objective's
    /// members against the uncovered list.
    /// </summary>
    private sealed class CoveredByPredicate : Predicate
    {
        private readonly ImmutableList weights;

        internal CoveredByPredicate(ImmutableList weights) => this.weights = weights;

        public bool test(object item) => weights.contains(item);

        public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

        public Predicate negate() => Predicate.__DefaultMethods.negate(this);

        public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
    }

    private sealed class UncoveredObjectivePredicate : Predicate
    {
        private readonly ImmutableList uncovered;

        internal UncoveredObjectivePredicate(ImmutableList uncovered) => this.uncovered = uncovered;

        public bool test(object objective) => IsUncoveredObjective(uncovered, (CostBucket)objective);

        public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

        public Predicate negate() => Predicate.__DefaultMethods.negate(this);

        public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
    }

    /// <summary>
    /// Supplies the sort key for suggestions: the number of an objective's members that are
    /// uncovered.
    /// </summary>
    private sealed class ObjectiveCoverageCounter : ToLongFunction
    {
        private readonly ImmutableList uncovered;

        internal ObjectiveCoverageCounter(ImmutableList uncovered) => this.uncovered = uncovered;

        public long applyAsLong(object objective) => CountCoveredWeights(uncovered, (CostBucket)objective);
    }

    /// <summary>
    /// Suggestions are reported by objective name rather than as objects.
    /// </summary>
    private sealed class ObjectiveNameSelector : Function
    {
        public object apply(object objective) => ((CostBucket)objective).Name();

        public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

        public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
    }

    private sealed class CoveredWeightPredicate : Predicate
    {
        private readonly ImmutableList weights;

        internal CoveredWeightPredicate(ImmutableList weights) => this.weights = weights;

        public bool test(object item) => weights.contains((object)(WeightItem)item);

        public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

        public Predicate negate() => Predicate.__DefaultMethods.negate(this);

        public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
    }
}
