/*
 * Recalibrates the weights of an objective's cost buckets and then refreshes the candidate
 * entities. On construction, each cost bucket whose weight is zero has the constant 0 applied to
 * its target group. When the base class decides a run is due, ApplyAdjustments gathers normalized
 * contributions. If at least two have a positive Error, each weight item gets the ratio Cost/Error
 * of every bucket it belongs to; their geometric mean, damped by the 0.01 power, scales the item's
 * values within [0.1, 1500]. Every working-list entity is then reassessed, and route-split
 * variants of the current best entity are appended. The nested classes implement the
 * java.util.function interfaces for these stream pipelines, and those needing instance methods
 * hold the adjuster as owner.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
/// <summary>
/// Supplies only the adjustment itself; when it runs is decided by the base class's perform.
/// </summary>
public class RevisionAdjuster : com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2 {
/// <summary>
/// Read once in the constructors for its cost buckets and again on every ApplyAdjustments call for
/// fresh contributions.
/// </summary>
private com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.Objective objective;
/// <summary>
/// Taken from the optimization's property provider and passed to every property read or write on
/// buckets and weight items.
/// </summary>
private com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper propertyHelper;
    /// <summary>
    /// Upper bound for a scaled weight value in ScaleClamped.
    /// </summary>
    private const double MaxFactor = (double)1500;
    /// <summary>
    /// Lower bound for a scaled weight value; any product below it, negative ones included, is
    /// raised to it.
    /// </summary>
    private const double MinFactor = 0.1;
    /// <summary>
    /// Checked together with MaxFactor, and since MaxFactor is larger, only values above 1500 are
    /// capped.
    /// </summary>
    private const double ClampThreshold = (double)100;
    private const double Half = 0.5;
/// <summary>
/// True when JVM assertions are off for this class, which skips the non-empty check in
/// AdjustWeight; set in the static constructor.
/// </summary>
internal static bool AssertionsDisabled;
[MethodImpl(MethodImplOptions.NoInlining)]
[SpecialName]
public static void InitializeStatics()
{
}

/// <summary>
/// Wall-clock variant: d becomes the base-class interval, and a null or zero interval makes the
/// base class run the adjustment on every perform call while the limit stays 0.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public RevisionAdjuster(Objective y, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io, java.time.Duration d)
    : base(ieca, io, d)
{
    this.objective = y;
    this.propertyHelper = io.getPropertyProvider().getPropertyProviderHelper();
    // Weights are compared as float, so only buckets whose weight rounds to float zero are
    // cleared, once, through ClearBucket.
    y.GetCostBuckets().stream().filter((java.util.function.Predicate) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.ZeroCostFilter()).forEach((java.util.function.Consumer) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.ResetEntryConsumer(this));
}

/// <summary>
/// Reduction step for the product of ratios in AdjustWeight.
/// </summary>
private static double Multiply(double y, double z)
{
    return (double)y * (double)z;
}

/// <summary>
/// Builds the pair whose first element is the grouping key in AdjustWeights and whose second is the
/// boxed ratio.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private static org.apache.commons.math3.util.Pair ToPair(double y, com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.WeightItem z)
{
    return org.apache.commons.math3.util.Pair.create(z, java.lang.Double.valueOf(y));
}

/// <summary>
/// Multiplies one stored value by the damped factor and keeps the result within [0.1, 1500].
/// Examples: 2.0 × 1.014 = 2.028 stays; 0.05 × 1.014 = 0.0507 becomes 0.1; 1490 × 1.014 = 1510.86
/// becomes 1500.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private static java.lang.Double ScaleClamped(double y, java.lang.Double z)
{
    double ab;
    ab = (double)(z.doubleValue() * (double)y);
    if ((double)ab < global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.MinFactor)
    {
        ab = global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.MinFactor;
    }
    if ((double)ab > global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.ClampThreshold && (double)ab > global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.MaxFactor)
    {
        ab = global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.MaxFactor;
    }
    return (java.lang.Double)java.lang.Double.valueOf(ab);
}

/// <summary>
/// Clears the assessed flag on each route and then on the entity before asking the assessor to
/// assess it with false as the second argument, so the entity is assessed again after the weight
/// change in ApplyAdjustments.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private void Reassess(com.draravan.jopt.member.bucket.entity.IEntity y)
{
    y.getRoutes().forEach((java.util.function.Consumer) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.UnassessRouteConsumer());
    y.setIsUnassessed(true);
    this.getAssessor().assess(y, false);
}

/// <summary>
/// Per-route step of Reassess.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private static void MarkUnassessed(com.draravan.jopt.member.bucket.route.ILogicEntityRoute y)
{
    y.setIsUnassessed(true);
}

/// <summary>
/// Applies the constant 0 to the bucket's target, which must be a PropertyGroup or the cast throws
/// InvalidCastException; used by the step-limit constructor.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private void ResetBucket(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.BucketWithDesiredContribution y)
{
    ((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.PropertyGroup)y.Target()).ApplyConstant(this.propertyHelper, (double)(float)0);
}

/// <summary>
/// Produces one (weight item, Cost/Error) pair per member of the contribution's bucket, so every
/// member gets the same ratio. Example: Cost 0.3 and Error 0.2 give 1.5 for each member. Error is
/// positive here because AdjustWeights filters first.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private static java.util.stream.Stream ToWeightPairs(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.CurrentCostContribution y)
{
    double z;
    z = (double)(y.Cost() / y.Error());
    return y.Items().Members().stream().map((java.util.function.Function) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.PairingFunction(z));
}

/// <summary>
/// Renders one assignment as name and desired contribution with four significant digits, e.g.
/// 0.123456 prints as 0.1235.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private static string FormatStatistic(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.WeightAssignment y)
{
    return java.lang.String.format("%s: %.4g", new object[]{  y.WeightItem().Name(), java.lang.Double.valueOf((double)y.DesiredContribution()) });
}

/// <summary>
/// Receives every ratio collected for one weight item, one for each qualifying bucket that lists
/// it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private void AdjustWeight(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.WeightItem y, java.util.List z)
{
    if (!global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.AssertionsDisabled && z.isEmpty())
    {
        throw new java.lang.AssertionError();
    }
    // Geometric mean of the ratios: ratios 2 and 8 give (2 × 8)^(1/2) = 4, and a single ratio r
    // gives r itself.
    double ab = (double)org.apache.commons.math3.util.FastMath.pow(z.stream().mapToDouble((java.util.function.ToDoubleFunction) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.UnboxDoubleFunction()).reduce((java.util.function.DoubleBinaryOperator) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.MultiplyOperator()).orElse((double)1), (double)1 / (double)z.size());
    // Damps the mean strongly: 4^0.01 ≈ 1.014 and 0.25^0.01 ≈ 0.986, so one call moves the values
    // by only about 1.4%; the item, cast to CostModifier, then has each value replaced by
    // ScaleClamped with this factor.
    double ac = (double)org.apache.commons.math3.util.FastMath.pow(ab, 0.01);
    ((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.CostModifier)y).ApplyFunction(this.propertyHelper, (java.util.function.Function) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.ClampedScaleFunction(ac));
}

/// <summary>
/// Unboxes one ratio for the DoubleStream in AdjustWeight.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private static double Unbox(java.lang.Double y)
{
    return (double)y.doubleValue();
}

/// <summary>
/// Reassesses every entity in the working list, not only the current best one.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private void ReassessAll(com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm y)
{
    y.getEntityWorkingList().forEach((java.util.function.Consumer) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.ReassessEntityConsumer(this));
}

/// <summary>
/// Compares as float, so a weight too small for float, e.g. 1e-50, counts as zero; used by the
/// step-limit constructor.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private static bool HasZeroWeight(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.BucketWithDesiredContribution y)
{
    return (float)y.Weight() == (float)0;
}

/// <summary>
/// Strictly positive, so zero, negative and NaN errors are dropped; this also keeps Cost/Error in
/// ToWeightPairs from dividing by zero.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private static bool HasPositiveError(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.CurrentCostContribution y)
{
    return (double)y.Error() > (double)(float)0;
}

/// <summary>
/// Rescales weight items only when at least two contributions have a positive Error; with fewer, no
/// weight changes.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private void AdjustWeights(com.google.common.collect.ImmutableList y)
{
    var ab = (com.google.common.collect.ImmutableList) y.stream().filter((java.util.function.Predicate) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.PositiveFractionFilter()).collect(com.google.common.collect.ImmutableList.toImmutableList());
    if (((java.util.Collection) ab).size() >= 2)
    {
        // Flattens every qualifying contribution into (item, ratio) pairs and groups them by item
        // into lists of ratios; grouping uses the items' equals and hashCode, so one item from
        // three buckets gets one list of three ratios.
        var abc = (java.util.Map) ab.stream().flatMap((java.util.function.Function) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.FlattenRoutesFunction()).collect(java.util.stream.Collectors.groupingBy((java.util.function.Function) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.PairKeyFunction(), java.util.stream.Collectors.mapping((java.util.function.Function) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.PairValueFunction(), java.util.stream.Collectors.toList())));
        abc.forEach((java.util.function.BiConsumer) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.AdjustGroupConsumer(this));
    }
}

/// <summary>
/// Runs RouteSplitter, built with the same assessor, on a one-element list holding the current best
/// entity.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private void AddSplitVariants(com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm y)
{
    var z = y.getCurrentBestEntity();
    var ab = new com.draravan.jopt.revision.@operator.a.a.RouteSplitter(this.getAssessor());
    var ac = ab.invoke((java.util.List) java.util.Collections.singletonList((object) z));
    y.getEntityWorkingList().addAll((java.util.Collection) ac);
    // The re-sort is forced because addAll appends the new entities after the existing entries.
    y.forceResortEntityWorkingList();
}

/// <summary>
/// Same effect as ResetBucket; used by the duration constructor.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private void ClearBucket(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.BucketWithDesiredContribution y)
{
    ((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.PropertyGroup)y.Target()).ApplyConstant(this.propertyHelper, (double)(float)0);
}

/// <summary>
/// Prints one line per contribution to standard output. The line holds the bucket name, then
/// Fraction, Error and Cost in the columns labelled cost, fraction and should be, a relative value,
/// and each item's name with its desired contribution.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private void ReportStatistic(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.CurrentCostContribution y)
{
    // Items must be a PropertyGroup here; its assignments are read through the property helper and
    // formatted by FormatStatistic.
    var z = (com.google.common.collect.ImmutableList) ((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.PropertyGroup) y.Items()).MapToValues(this.propertyHelper).map((java.util.function.Function) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.FormatStatisticFunction()).collect(com.google.common.collect.ImmutableList.toImmutableList());
    // With Cost above 0 this is 1 − Error/Cost, e.g. Cost 0.4 and Error 0.3 give 0.25; with Cost
    // zero or negative, Error itself is shown.
    double ab = (double)(!((double)y.Cost() > (double)(float)0) ? (double)y.Error() : (double)1 - (double)y.Error() / (double)y.Cost());
    java.lang.System.@out.println(java.lang.String.format("%-15s cost: %9.4g fraction: %9.4g (should be %9.4g relError: %9.4g) %s", new object[]{  y.Items().Name(), java.lang.Double.valueOf((double)y.Fraction()), java.lang.Double.valueOf((double)y.Error()), java.lang.Double.valueOf((double)y.Cost()), java.lang.Double.valueOf(ab), z }));
}

/// <summary>
/// Same float-zero test as HasZeroWeight; used by the duration constructor.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private static bool IsZeroWeight(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.BucketWithDesiredContribution y)
{
    return (float)y.Weight() == (float)0;
}

/// <summary>
/// Zero-interval overload: with the limit at 0, the adjustment runs on every perform call unless
/// skip assessment is switched off.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public RevisionAdjuster(Objective y, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io)
    : this(y, ieca, io, java.time.Duration.ofMillis((long)0))
{
}

/// <summary>
/// Step-count variant: i becomes the base limit and the interval is zero, so no timer is scheduled.
/// Example: i = 3 on a run with 200 steps per percent gives a period of 600, so adjustments run
/// every 600th step.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public RevisionAdjuster(Objective y, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io, int i)
    : base(ieca, io, java.time.Duration.ofMillis((long)0))
{
    int ab;
    // A zero or negative i is raised to 1, because a limit of 0 would turn step triggering off.
    ab = i <= (int)0 ? (int)1 : i;
    this.SetLimit(ab);
    this.objective = y;
    this.propertyHelper = io.getPropertyProvider().getPropertyProviderHelper();
    // Clears the zero-weight buckets through HasZeroWeight and ResetBucket, the same effect as in
    // the duration constructor.
    y.GetCostBuckets().stream().filter((java.util.function.Predicate) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.ZeroFractionFilter()).forEach((java.util.function.Consumer) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.ApplyCostConsumer(this));
}

/// <summary>
/// Called from the base class's perform once a trigger has fired.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
protected internal override void ApplyAdjustments(com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm ioa)
{
    // Returns before any weight, assessment or working list is touched when there is no
    // optimization, no best entity, or a best entity without routes.
    if (this.getOptimization() == null || ioa.getCurrentBestEntity() == null || ioa.getCurrentBestEntity().getRoutes().isEmpty())
    {
        return;
    }
    // The contribution stream is collected once so that filtering and grouping in AdjustWeights
    // work on one fixed list.
    var y = (com.google.common.collect.ImmutableList) this.objective.ComputeNormalizedContributions(ioa).collect(com.google.common.collect.ImmutableList.toImmutableList());
    // Reassessment follows the weight change so entities are assessed again after it, and split
    // variants are taken from the current best entity only after that reassessment.
    this.AdjustWeights(y);
    this.ReassessAll(ioa);
    this.AddSplitVariants(ioa);
}

/// <summary>
/// Prints a ReportStatistic line for each contribution in the list.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
private void ReportAll(com.google.common.collect.ImmutableList y)
{
    y.forEach((java.util.function.Consumer) new global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.ReportStatisticsConsumer(this));
}

/// <summary>
/// Runs the base class's static initializer first, then records whether assertions are disabled for
/// this class.
/// </summary>
static RevisionAdjuster()
{
    com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2.InitializeBase();
    global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.AssertionsDisabled = global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster>.Value.desiredAssertionStatus() ? false : true;
}

/// <summary>
/// Predicate over BucketWithDesiredContribution that selects zero weights for the duration
/// constructor.
/// </summary>
[SpecialName]
private sealed class ZeroCostFilter : java.lang.Object, java.util.function.Predicate
{
internal ZeroCostFilter()
    : base()
{

}

public bool test(object y)
{
    return global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.IsZeroWeight((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.BucketWithDesiredContribution) y);
}

/// <summary>
/// The and, negate and or overrides forward to the Predicate default methods, so the object
/// composes like any Java predicate; the other wrappers below do the same.
/// </summary>
public java.util.function.Predicate @and(java.util.function.Predicate y)
{
    return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate) this, y);
}

public java.util.function.Predicate negate()
{
    return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate) this);
}

public java.util.function.Predicate @or(java.util.function.Predicate y)
{
    return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate) this, y);
}

}

/// <summary>
/// Calls ClearBucket on each selected bucket; it holds the adjuster as owner because ClearBucket is
/// an instance method.
/// </summary>
[SpecialName]
private sealed class ResetEntryConsumer : java.lang.Object, java.util.function.Consumer
{
internal readonly com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster owner;

internal ResetEntryConsumer(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster y)
    : base()
{
    this.owner = y;
}

public void accept(object z)
{
    this.owner.ClearBucket((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.BucketWithDesiredContribution) z);
}

public java.util.function.Consumer andThen(java.util.function.Consumer y)
{
    return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer) this, y);
}

}

/// <summary>
/// Same zero-weight test as ZeroCostFilter, through HasZeroWeight, for the step-limit constructor.
/// </summary>
[SpecialName]
private sealed class ZeroFractionFilter : java.lang.Object, java.util.function.Predicate
{
internal ZeroFractionFilter()
    : base()
{

}

public bool test(object y)
{
    return global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.HasZeroWeight((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.BucketWithDesiredContribution) y);
}

public java.util.function.Predicate @and(java.util.function.Predicate y)
{
    return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate) this, y);
}

public java.util.function.Predicate negate()
{
    return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate) this);
}

public java.util.function.Predicate @or(java.util.function.Predicate y)
{
    return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate) this, y);
}

}

/// <summary>
/// Calls ResetBucket on each zero-weight bucket for the step-limit constructor.
/// </summary>
[SpecialName]
private sealed class ApplyCostConsumer : java.lang.Object, java.util.function.Consumer
{
internal readonly com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster owner;

internal ApplyCostConsumer(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster y)
    : base()
{
    this.owner = y;
}

public void accept(object z)
{
    this.owner.ResetBucket((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.BucketWithDesiredContribution) z);
}

public java.util.function.Consumer andThen(java.util.function.Consumer y)
{
    return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer) this, y);
}

}

/// <summary>
/// Passes each contribution from ReportAll to ReportStatistic.
/// </summary>
[SpecialName]
private sealed class ReportStatisticsConsumer : java.lang.Object, java.util.function.Consumer
{
internal readonly com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster owner;

internal ReportStatisticsConsumer(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster y)
    : base()
{
    this.owner = y;
}

public void accept(object y)
{
    this.owner.ReportStatistic((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.CurrentCostContribution) y);
}

public java.util.function.Consumer andThen(java.util.function.Consumer y)
{
    return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer) this, y);
}

}

/// <summary>
/// Keeps, in AdjustWeights, the contributions whose Error is strictly positive.
/// </summary>
[SpecialName]
private sealed class PositiveFractionFilter : java.lang.Object, java.util.function.Predicate
{
internal PositiveFractionFilter()
    : base()
{

}

public bool test(object y)
{
    return global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.HasPositiveError((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.CurrentCostContribution) y);
}

public java.util.function.Predicate @and(java.util.function.Predicate y)
{
    return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate) this, y);
}

public java.util.function.Predicate negate()
{
    return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate) this);
}

public java.util.function.Predicate @or(java.util.function.Predicate y)
{
    return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate) this, y);
}

}

/// <summary>
/// flatMap stage of AdjustWeights: returns the stream of pairs that ToWeightPairs builds for one
/// contribution.
/// </summary>
[SpecialName]
private sealed class FlattenRoutesFunction : java.lang.Object, java.util.function.Function
{
internal FlattenRoutesFunction()
    : base()
{

}

public object apply(object y)
{
    return (object) global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.ToWeightPairs((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.CurrentCostContribution) y);
}

public java.util.function.Function compose(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, y);
}

public java.util.function.Function andThen(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, y);
}

}

/// <summary>
/// Grouping key: the WeightItem stored first in each pair.
/// </summary>
[SpecialName]
private sealed class PairKeyFunction : java.lang.Object, java.util.function.Function
{
internal PairKeyFunction()
    : base()
{

}

public object apply(object y)
{
    return (object) (com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.WeightItem) ((org.apache.commons.math3.util.Pair) y).getFirst();
}

public java.util.function.Function compose(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, y);
}

public java.util.function.Function andThen(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, y);
}

}

/// <summary>
/// Downstream mapping that keeps only the boxed ratio, so each group becomes a List of Double.
/// </summary>
[SpecialName]
private sealed class PairValueFunction : java.lang.Object, java.util.function.Function
{
internal PairValueFunction()
    : base()
{

}

public object apply(object y)
{
    return (object) (java.lang.Double) ((org.apache.commons.math3.util.Pair) y).getSecond();
}

public java.util.function.Function compose(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, y);
}

public java.util.function.Function andThen(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, y);
}

}

/// <summary>
/// Receives each map entry as an item with its list of ratios and hands both to AdjustWeight.
/// </summary>
[SpecialName]
private sealed class AdjustGroupConsumer : java.lang.Object, java.util.function.BiConsumer
{
internal readonly com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster owner;

internal AdjustGroupConsumer(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster y)
    : base()
{
    this.owner = y;
}

public void accept(object y, object z)
{
    this.owner.AdjustWeight((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.WeightItem) y, (java.util.List) z);
}

public java.util.function.BiConsumer andThen(java.util.function.BiConsumer y)
{
    return java.util.function.BiConsumer.__DefaultMethods.andThen((java.util.function.BiConsumer) this, y);
}

}

/// <summary>
/// Calls Reassess on each entity of the working list.
/// </summary>
[SpecialName]
private sealed class ReassessEntityConsumer : java.lang.Object, java.util.function.Consumer
{
internal readonly com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster owner;

internal ReassessEntityConsumer(com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster y)
    : base()
{
    this.owner = y;
}

public void accept(object y)
{
    this.owner.Reassess((com.draravan.jopt.member.bucket.entity.IEntity) y);
}

public java.util.function.Consumer andThen(java.util.function.Consumer y)
{
    return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer) this, y);
}

}

/// <summary>
/// Marks one route unassessed inside Reassess.
/// </summary>
[SpecialName]
private sealed class UnassessRouteConsumer : java.lang.Object, java.util.function.Consumer
{
internal UnassessRouteConsumer()
    : base()
{

}

public void accept(object y)
{
    global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.MarkUnassessed((com.draravan.jopt.member.bucket.route.ILogicEntityRoute) y);
}

public java.util.function.Consumer andThen(java.util.function.Consumer y)
{
    return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer) this, y);
}

}

/// <summary>
/// Turns the boxed ratios into a DoubleStream for the product in AdjustWeight.
/// </summary>
[SpecialName]
private sealed class UnboxDoubleFunction : java.lang.Object, java.util.function.ToDoubleFunction
{
internal UnboxDoubleFunction()
    : base()
{

}

public double applyAsDouble(object y)
{
    return (double)global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.Unbox((java.lang.Double) y);
}

}

/// <summary>
/// Operator for the reduce; since multiplication commutes, the order of ratios changes the product
/// only by rounding.
/// </summary>
[SpecialName]
private sealed class MultiplyOperator : java.lang.Object, java.util.function.DoubleBinaryOperator
{
internal MultiplyOperator()
    : base()
{

}

public double applyAsDouble(double y, double z)
{
    return global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.Multiply(y, z);
}

}

/// <summary>
/// Captures the damped factor of one weight item; each of that item's values goes to ScaleClamped
/// with it.
/// </summary>
[SpecialName]
private sealed class ClampedScaleFunction : java.lang.Object, java.util.function.Function
{
internal readonly double factor;

internal ClampedScaleFunction(double y)
    : base()
{
    this.factor = y;
}

public object apply(object y)
{
    return global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.ScaleClamped(this.factor, (java.lang.Double) y);
}

public java.util.function.Function compose(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, y);
}

public java.util.function.Function andThen(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, y);
}

}

/// <summary>
/// Captures one contribution's Cost/Error ratio, so every member of its bucket is paired with the
/// same number.
/// </summary>
[SpecialName]
private sealed class PairingFunction : java.lang.Object, java.util.function.Function
{
internal readonly double factor;

internal PairingFunction(double y)
    : base()
{
    this.factor = y;
}

public object apply(object y)
{
    return (object) global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.ToPair(this.factor, (com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.WeightItem) y);
}

public java.util.function.Function compose(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, y);
}

public java.util.function.Function andThen(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, y);
}

}

/// <summary>
/// Maps each WeightAssignment from MapToValues to its printed text for ReportStatistic.
/// </summary>
[SpecialName]
private sealed class FormatStatisticFunction : java.lang.Object, java.util.function.Function
{
internal FormatStatisticFunction()
    : base()
{

}

public object apply(object y)
{
    return (object) global::com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.RevisionAdjuster.FormatStatistic((com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration.WeightAssignment) y);
}

public java.util.function.Function compose(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, y);
}

public java.util.function.Function andThen(java.util.function.Function y)
{
    return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, y);
}

}

}
}
