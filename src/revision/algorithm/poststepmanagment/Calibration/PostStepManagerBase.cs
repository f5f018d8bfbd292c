/*
 * Drives a calibration loop that re-tunes cost weighting properties between optimization steps. On
 * its first useful call it resets the properties of zero-weight buckets and runs the subclass's
 * Finish hook. It then lets the subclass prepare its steps from the objective's normalized cost
 * contributions. On every call it logs those contributions, hands them to the subclass,
 * re-assesses every entity in the algorithm's working list and runs one subclass step. The nested
 * classes adapt private static and instance helpers to Java stream predicates, functions and
 * consumers.
 */
namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;

using System;
using System.Runtime.CompilerServices;

using ikvm.@internal;
using IKVM.Runtime;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.revision.algorithm;
using com.google.common.collect;
using java.util.function;
using org.apache.commons.math3.util;
using org.apache.logging.log4j;


/// <summary>
/// Subclasses supply the step logic through the abstract hooks; this base owns the call order, the
/// first-run state and the entity re-assessment between steps.
/// </summary>
public abstract class PostStepManagerBase : com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepManagerBase2, IPostStepHandler, IPostStepManagerWithFlags, IPostStepManager
{
	/// <summary>
	/// Objective whose cost buckets and normalized contributions drive each calibration round; read
	/// through GetSnapshot.
	/// </summary>
	private Objective objective;

	private PropertyProviderHelper propertyHelper;

    /// <summary>
    /// Cleared only after PrepareSteps has run, so Start, Finish and PrepareSteps happen once per
    /// instance while ApplyStepsTo and ApplyStep repeat.
    /// </summary>
    private bool firstRun = true;

	/// <summary>
	/// Filled only by the limit-taking constructor, from the objective's property stream; GetItems
	/// returns it as is.
	/// </summary>
	private java.util.List weightAssignments;

	private static Logger logger;

	/// <summary>
	/// Called once, on the first ApplyAdjustments that gets past its guard, with that round's
	/// contributions.
	/// </summary>
	public abstract void PrepareSteps(IOptimizationAlgorithm ioa, ImmutableList il);

	/// <summary>
	/// Called last in every round, after all entities in the working list were re-assessed.
	/// </summary>
	public abstract void ApplyStep(IOptimizationAlgorithm ioa);

	/// <summary>
	/// Called every round before re-assessment, with the same contributions that were just logged.
	/// </summary>
	public abstract void ApplyStepsTo(IOptimizationAlgorithm ioa, ImmutableList il);

	/// <summary>
	/// Called on the first round right after Start, before any contributions are computed.
	/// </summary>
	public abstract void Finish();

	public abstract Weighting.IPropertyFunctionFactory GetOutcome();

    [MethodImpl(MethodImplOptions.NoInlining)]
	static PostStepManagerBase()
	{
		// The base initialization runs before the logger is created.
		PostStepManagerBase2.InitializeBase();
		logger = LogManager.getLogger(ClassLiteral<PostStepManagerBase>.Value);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal static void Noop()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void Start()
	{
		// Only buckets whose Weight() is exactly 0.0 pass the filter, and each of them has its
		// target property group set to the constant 0.0.
		this.GetSnapshot().GetCostBuckets().stream().filter(new ZeroFractionFilter()).forEach(new ResetPropertyConsumer(this));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void LogStep(PropertyProviderHelper helper, Logger log, CurrentCostContribution contribution)
	{
		// Each weight assignment in the contribution's item group becomes a "name: value" string
		// via FormatWeight and is logged as a list.
		ImmutableList weights = (ImmutableList)((PropertyGroup)contribution.Items()).MapToValues(helper).map(new ScoreFormatter()).collect(ImmutableList.toImmutableList());

		// With a positive Cost the value is 1 - Error/Cost, e.g. Error 0.3 and Cost 0.4 give 0.25;
		// with Cost zero or below, Error is logged unchanged.
		double relativeError = (double)((!((double)contribution.Cost() > 0.0)) ? contribution.Error() : 1.0F - contribution.Error() / contribution.Cost());

		// Logged at debug level with fixed-width numeric columns; the argument order matches the
		// format placeholders one to one.
		log.debug(java.lang.String.format("%-15s cost: %9.4g fraction: %9.4g (should be %9.4g relError: %9.4g) %s", new object[]
		        {
			        	contribution.Items().Name(),
			        	java.lang.Double.valueOf(contribution.Fraction()),
			        	java.lang.Double.valueOf(contribution.Error()),
			        	java.lang.Double.valueOf(contribution.Cost()),
			        	java.lang.Double.valueOf(relativeError),
			        	weights
		        }));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ReassessEntity(IEntity entity)
	{
		// Routes and entity are flagged unassessed before the assess call, so the assessor sees
		// the whole entity as needing a fresh evaluation.
		entity.getRoutes().forEach(new RouteUnassessedMarker());
		entity.setIsUnassessed(true);
		getAssessor().assess(entity, false);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void MarkRouteUnassessed(ILogicEntityRoute route)
	{
		route.setIsUnassessed(true);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static Pair ToPair(BalanceItem balance, WeightItem item)
	{
		// The weight item is put first because GroupRoutesByKey groups on getFirst and collects
		// getSecond.
		return Pair.create(item, balance);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ResetBucket(BucketWithDesiredContribution bucket)
	{
		((PropertyGroup)bucket.Target()).ApplyConstant(this.GetPropertyHelper(), 0.0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static java.util.stream.Stream ToWeightPairs(CurrentCostContribution contribution)
	{
		// One BalanceItem is built per contribution and shared by every member paired with it
		// below.
		BalanceItem balance = BalanceItem.NewBuilder().WithAbsoluteDesiredContribution(contribution.Limit()).WithDesiredContribution(contribution.Cost()).WithCurrentContribution(contribution.Error()).Build();
		return contribution.Items().Members().stream().map(new KeyPairer(balance));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string FormatWeight(WeightAssignment assignment)
	{
		// Four significant digits of the desired contribution, prefixed by the weight item's name.
		return java.lang.String.format("%s: %.4g", new object[]
		{
			assignment.WeightItem().Name(),
			java.lang.Double.valueOf(assignment.DesiredContribution())
		});
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void LogSteps(ImmutableList il, PropertyProviderHelper pph, Logger log)
	{
		// Logs each contribution in list order through LogStep.
		il.forEach(new StepLogger(pph, log));
	}

	public virtual Objective GetSnapshot()
	{
		return this.objective;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool HasZeroWeight(BucketWithDesiredContribution bucket)
	{
		// Exact comparison, so a tiny nonzero weight does not count as zero.
		return bucket.Weight() == 0.0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool HasPositiveError(CurrentCostContribution contribution)
	{
		// Strictly greater than zero; contributions with zero or negative error are rejected.
		return contribution.Error() > 0.0;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ReassessEntities(IOptimizationAlgorithm ioa)
	{
		// Every entity in the working list is re-assessed, not only the current best.
		ioa.getEntityWorkingList().forEach(new EntityReassessor(this));
	}

	public virtual PropertyProviderHelper GetPropertyHelper()
	{
		return this.propertyHelper;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public PostStepManagerBase(Objective objective, IEntityCostAssessor ieca, IOptimization io, java.time.Duration duration) : base(ieca, io, duration)
	{
		this.objective = objective;
		// The helper is fetched once here and reused for every property read and write.
		this.propertyHelper = io.getPropertyProvider().getPropertyProviderHelper();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public PostStepManagerBase(Objective objective, IEntityCostAssessor ieca, IOptimization io, int limit) : base(ieca, io, java.time.Duration.ofMillis(0L))
	{
		int effectiveLimit;
		// A limit of zero or below becomes 1, e.g. 0 or -5 give 1 and 3 stays 3.
		if (limit <= 0)
		{
			effectiveLimit = 1;
		}
		else
		{
			effectiveLimit = limit;
		}
		this.SetLimit(effectiveLimit);
		this.objective = objective;
		this.propertyHelper = io.getPropertyProvider().getPropertyProviderHelper();
		// Unlike the duration constructor, this one casts the objective to CostObjective, so it
		// needs one.
		this.weightAssignments = (java.util.List)((CostObjective)objective).GetProperties(this.propertyHelper).collect(java.util.stream.Collectors.toList());
	}

	public virtual java.util.List GetItems()
	{
		return this.weightAssignments;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal override void ApplyAdjustments(IOptimizationAlgorithm ioa)
	{
		// Nothing is done without an optimization, a current best entity, or when that entity has
		// no routes; the first-run state is left untouched in these cases.
		if (this.getOptimization() == null || ioa.getCurrentBestEntity() == null || ioa.getCurrentBestEntity().getRoutes().isEmpty())
		{
			return;
		}
		// Start and Finish run before contributions are computed, so the property resets from
		// Start are already in place when contributions are measured.
		if (this.firstRun)
		{
			this.Start();
			this.Finish();
		}
		// Collected into an immutable list so the same snapshot is passed to PrepareSteps,
		// LogSteps and ApplyStepsTo.
		ImmutableList contributions = (ImmutableList)((CostObjective)this.objective).ComputeNormalizedContributions(ioa).collect(ImmutableList.toImmutableList());
		if (this.firstRun)
		{
			this.PrepareSteps(ioa, contributions);
			this.firstRun = false;
		}
		LogSteps(contributions, this.propertyHelper, logger);
		// Entities are re-assessed after ApplyStepsTo and before ApplyStep, so ApplyStep runs on
		// fresh assessments.
		this.ApplyStepsTo(ioa, contributions);
		this.ReassessEntities(ioa);
		this.ApplyStep(ioa);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual ImmutableList FilterPositive(ImmutableList il)
	{
		// Keeps input order and returns a new immutable list; an empty input gives an empty list.
		return (ImmutableList)il.stream().filter(new PositiveFractionFilter()).collect(ImmutableList.toImmutableList());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual java.util.Optional GroupRoutesByKey(ImmutableList il)
	{
		// With fewer than two contributions there is nothing to compare, so an empty Optional is
		// returned.
		if (il.size() < 2)
		{
			return java.util.Optional.empty();
		}
		// Each contribution's members are paired with its BalanceItem, then grouped into a map
		// from WeightItem to the list of balances of every contribution that contains it.
		return java.util.Optional.of(il.stream().flatMap(new RouteGroupMapper()).collect(java.util.stream.Collectors.groupingBy(new PairKeySelector(), java.util.stream.Collectors.mapping(new PairValueSelector(), java.util.stream.Collectors.toList()))));
	}

    /// <summary>
    /// Turns one contribution into a stream of (WeightItem, BalanceItem) pairs for flatMap.
    /// </summary>
    private sealed class RouteGroupMapper : Function
    {
        internal RouteGroupMapper()
        {
        }

        public object apply(object y)
        {
            return PostStepManagerBase.ToWeightPairs((CurrentCostContribution)y);
        }

        public Function compose(Function function)
        {
            return Function.__DefaultMethods.compose(this, function);
        }

        public Function andThen(Function function)
        {
            return Function.__DefaultMethods.andThen(this, function);
        }
    }

    /// <summary>
    /// Grouping key: the WeightItem stored first in each pair.
    /// </summary>
    private sealed class PairKeySelector : Function
    {
        internal PairKeySelector()
        {
        }

        public object apply(object y)
        {
            return (WeightItem)((Pair)y).getFirst();
        }

        public Function compose(Function function)
        {
            return Function.__DefaultMethods.compose(this, function);
        }

        public Function andThen(Function function)
        {
            return Function.__DefaultMethods.andThen(this, function);
        }
    }

    /// <summary>
    /// Grouped value: the BalanceItem stored second in each pair.
    /// </summary>
    private sealed class PairValueSelector : Function
    {
        internal PairValueSelector()
        {
        }

        public object apply(object y)
        {
            return (BalanceItem)((Pair)y).getSecond();
        }

        public Function compose(Function function)
        {
            return Function.__DefaultMethods.compose(this, function);
        }

        public Function andThen(Function function)
        {
            return Function.__DefaultMethods.andThen(this, function);
        }
    }

    /// <summary>
    /// Carries the helper and logger so LogStep can be applied per list element.
    /// </summary>
    private sealed class StepLogger : Consumer
    {
        internal StepLogger(PropertyProviderHelper pph, Logger log)
        {
            this.helper = pph;
            this.log = log;
        }

        public void accept(object y)
        {
            PostStepManagerBase.LogStep(this.helper, this.log, (CurrentCostContribution)y);
        }

        public Consumer andThen(Consumer after)
        {
            return Consumer.__DefaultMethods.andThen(this, after);
        }

        private readonly PropertyProviderHelper helper;

        private readonly Logger log;
    }

    /// <summary>
    /// Maps each weight assignment to its log string.
    /// </summary>
    private sealed class ScoreFormatter : Function
    {
        internal ScoreFormatter()
        {
        }

        public object apply(object y)
        {
            return PostStepManagerBase.FormatWeight((WeightAssignment)y);
        }

        public Function compose(Function function)
        {
            return Function.__DefaultMethods.compose(this, function);
        }

        public Function andThen(Function function)
        {
            return Function.__DefaultMethods.andThen(this, function);
        }
    }

    /// <summary>
    /// Holds one contribution's BalanceItem and pairs it with each member WeightItem.
    /// </summary>
    private sealed class KeyPairer : Function
    {
        internal KeyPairer(BalanceItem balance)
        {
            this.balance = balance;
        }

        public object apply(object y)
        {
            return PostStepManagerBase.ToPair(this.balance, (WeightItem)y);
        }

        public Function compose(Function function)
        {
            return Function.__DefaultMethods.compose(this, function);
        }

        public Function andThen(Function function)
        {
            return Function.__DefaultMethods.andThen(this, function);
        }

        private readonly BalanceItem balance;
    }

    /// <summary>
    /// Flags a single route unassessed during entity re-assessment.
    /// </summary>
    private sealed class RouteUnassessedMarker : Consumer
    {
        internal RouteUnassessedMarker()
        {
        }

        public void accept(object y)
        {
            PostStepManagerBase.MarkRouteUnassessed((ILogicEntityRoute)y);
        }

        public Consumer andThen(Consumer after)
        {
            return Consumer.__DefaultMethods.andThen(this, after);
        }
    }

    /// <summary>
    /// Selects zero-weight buckets for the reset done in Start.
    /// </summary>
    private sealed class ZeroFractionFilter : Predicate
    {
        internal ZeroFractionFilter()
        {
        }

        public bool test(object y)
        {
            return PostStepManagerBase.HasZeroWeight((BucketWithDesiredContribution)y);
        }

        public Predicate and(Predicate other)
        {
            return Predicate.__DefaultMethods.and(this, other);
        }

        public Predicate negate()
        {
            return Predicate.__DefaultMethods.negate(this);
        }

        public Predicate or(Predicate other)
        {
            return Predicate.__DefaultMethods.or(this, other);
        }
    }

    /// <summary>
    /// Used by FilterPositive to keep only contributions with positive error.
    /// </summary>
    private sealed class PositiveFractionFilter : Predicate
    {
        internal PositiveFractionFilter()
        {
        }

        public bool test(object y)
        {
            return PostStepManagerBase.HasPositiveError((CurrentCostContribution)y);
        }

        public Predicate and(Predicate other)
        {
            return Predicate.__DefaultMethods.and(this, other);
        }

        public Predicate negate()
        {
            return Predicate.__DefaultMethods.negate(this);
        }

        public Predicate or(Predicate other)
        {
            return Predicate.__DefaultMethods.or(this, other);
        }
    }

    /// <summary>
    /// Needs the owning instance because resetting uses its property helper.
    /// </summary>
    private sealed class ResetPropertyConsumer : Consumer
    {
        internal ResetPropertyConsumer(PostStepManagerBase owner)
        {
            this.owner = owner;
        }

        public void accept(object y)
        {
            this.owner.ResetBucket((BucketWithDesiredContribution)y);
        }

        public Consumer andThen(Consumer after)
        {
            return Consumer.__DefaultMethods.andThen(this, after);
        }

        private readonly PostStepManagerBase owner;
    }

    /// <summary>
    /// Needs the owning instance because re-assessment uses its assessor.
    /// </summary>
    private sealed class EntityReassessor : Consumer
    {
        internal EntityReassessor(PostStepManagerBase owner)
        {
            this.owner = owner;
        }

        public void accept(object y)
        {
            this.owner.ReassessEntity((IEntity)y);
        }

        public Consumer andThen(Consumer after)
        {
            return Consumer.__DefaultMethods.andThen(this, after);
        }

        private readonly PostStepManagerBase owner;
    }
}
