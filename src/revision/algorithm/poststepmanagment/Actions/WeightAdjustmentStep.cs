/*
 * Rescales the cost buckets of the current snapshot so that their nonzero weights become relative
 * to the average bucket weight, and installs a StrengthWeightProvider as the step's Store when the
 * step finishes. Start runs first. Buckets whose weight is exactly zero have the constant 0.0
 * applied to their target. Then the weights of all buckets are summed and averaged, and each
 * bucket with a nonzero weight has its target members scaled by its weight divided by that
 * average. Finish builds the provider from GetItems() with the provider's default strength and
 * bounds.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Weighting;
using java.time;
using java.util;
using java.util.function;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Actions
{
	public class WeightAdjustmentStep : RevisionStep
	{
		public static void PrepareStatics()
		{
		}

		/// <summary>
		/// Timeout variant; the three-argument constructor routes here with a zero-millisecond
		/// Duration.
		/// </summary>
		public WeightAdjustmentStep(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization, Duration timeout)
			: base(objective, costAssessor, optimization, timeout)
		{
		}

		/// <summary>
		/// With weights 2 and 4 and an average of 2, the members are scaled by 1.0 and 2.0; Start
		/// only calls this once the average is known to be positive.
		/// </summary>
		private void ScaleBucket(double averageWeight, BucketWithDesiredContribution bucket)
		{
			double scaledWeight = bucket.Weight() / averageWeight;
			bucket.Target().ScaleMembers(this.GetPropertyHelper(), scaledWeight);
		}

		/// <summary>
		/// Exact comparison with 0.0, so a tiny weight such as 1e-12 counts as weighted and is
		/// scaled rather than reset.
		/// </summary>
		private static bool HasWeight(BucketWithDesiredContribution bucket)
		{
			return !(bucket.Weight() == 0.0);
		}

		/// <summary>
		/// The bucket's target must be a PropertyGroup or the cast throws InvalidCastException.
		/// </summary>
		private void ResetBucket(BucketWithDesiredContribution bucket)
		{
			((PropertyGroup)bucket.Target()).ApplyConstant(this.GetPropertyHelper(), 0.0);
		}

		private static bool HasNoWeight(BucketWithDesiredContribution bucket)
		{
			return bucket.Weight() == 0.0;
		}

		/// <summary>
		/// Passes a zero-millisecond timeout to the four-argument constructor.
		/// </summary>
		public WeightAdjustmentStep(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization)
			: this(objective, costAssessor, optimization, Duration.ofMillis(0L))
		{
		}

		/// <summary>
		/// Hands the base an integer limit instead of a timeout.
		/// </summary>
		public WeightAdjustmentStep(Objective objective, IEntityCostAssessor costAssessor, IOptimization optimization, int limit)
			: base(objective, costAssessor, optimization, limit)
		{
		}

		public override void Finish()
		{
			// Uses the StrengthWeightProvider defaults: strength 0.01, GE cap 1500, SA cap 150 and
			// floor 0.001.
			this.Store = new StrengthWeightProvider(this.GetItems());
		}

		/// <summary>
		/// Zero-weight buckets are reset before the average is taken, yet they still count toward
		/// it: weights 0, 2 and 4 give total 6, count 3 and average 2, so only the buckets weighing
		/// 2 and 4 are scaled, by 1.0 and 2.0.
		/// </summary>
		public override void Start()
		{
			((Collection)this.GetSnapshot().GetCostBuckets()).stream().filter((Predicate)new ZeroCostFilter()).forEach((Consumer)new ClearCostConsumer(this));
			// Sums Weight() over every bucket, including the ones just reset.
			double totalWeight = ((Collection)this.GetSnapshot().GetCostBuckets()).stream().mapToDouble((ToDoubleFunction)new CostExtractor()).sum();
			long count = ((Collection)this.GetSnapshot().GetCostBuckets()).stream().count();
			// With no buckets the division below would be by zero, so the step ends without
			// scaling anything.
			if (count <= 0L)
			{
				return;
			}
			double averageWeight = totalWeight / count;
			// A zero or negative average, for example when every weight is zero, leaves all
			// buckets unscaled.
			if (averageWeight <= 0.0)
			{
				return;
			}
			((Collection)this.GetSnapshot().GetCostBuckets()).stream().filter((Predicate)new NonZeroCostFilter()).forEach((Consumer)new AdjustCostConsumer(this, averageWeight));
		}

		static WeightAdjustmentStep()
		{
			// Runs once, before the type is first used.
			RevisionStep.Initialize();
		}

		/// <summary>
		/// Stream filter that keeps buckets whose weight is exactly zero; and, negate and or
		/// delegate to Predicate.__DefaultMethods.
		/// </summary>
		private sealed class ZeroCostFilter : Predicate
		{
			internal ZeroCostFilter()
			{
			}

			public bool test(object item)
			{
				return WeightAdjustmentStep.HasNoWeight((BucketWithDesiredContribution)item);
			}

			Predicate Predicate.and(Predicate other)
			{
				return Predicate.__DefaultMethods.and((Predicate)this, other);
			}

			Predicate Predicate.negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			Predicate Predicate.or(Predicate other)
			{
				return Predicate.__DefaultMethods.or((Predicate)this, other);
			}
		}

		/// <summary>
		/// Stream consumer that resets each bucket through the owning step's ResetBucket.
		/// </summary>
		private sealed class ClearCostConsumer : Consumer
		{
			private readonly WeightAdjustmentStep owner;

			internal ClearCostConsumer(WeightAdjustmentStep owner)
			{
				this.owner = owner;
			}

			public void accept(object item)
			{
				owner.ResetBucket((BucketWithDesiredContribution)item);
			}

			Consumer Consumer.andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, other);
			}
		}

		/// <summary>
		/// Maps a bucket to its Weight() for the sum taken in Start.
		/// </summary>
		private sealed class CostExtractor : ToDoubleFunction
		{
			internal CostExtractor()
			{
			}

			public double applyAsDouble(object item)
			{
				return ((BucketWithDesiredContribution)item).Weight();
			}
		}

		/// <summary>
		/// Inverse of ZeroCostFilter; it selects the buckets with a nonzero weight for scaling.
		/// </summary>
		private sealed class NonZeroCostFilter : Predicate
		{
			internal NonZeroCostFilter()
			{
			}

			public bool test(object item)
			{
				return WeightAdjustmentStep.HasWeight((BucketWithDesiredContribution)item);
			}

			Predicate Predicate.and(Predicate other)
			{
				return Predicate.__DefaultMethods.and((Predicate)this, other);
			}

			Predicate Predicate.negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			Predicate Predicate.or(Predicate other)
			{
				return Predicate.__DefaultMethods.or((Predicate)this, other);
			}
		}

		/// <summary>
		/// Carries the average computed in Start, so each nonzero bucket is scaled by its weight
		/// divided by that average.
		/// </summary>
		private sealed class AdjustCostConsumer : Consumer
		{
			private readonly WeightAdjustmentStep owner2;

			private readonly double averageCost;

			internal AdjustCostConsumer(WeightAdjustmentStep owner, double averageCost)
			{
				this.owner2 = owner;
				this.averageCost = averageCost;
			}

			public void accept(object item)
			{
				owner2.ScaleBucket(averageCost, (BucketWithDesiredContribution)item);
			}

			Consumer Consumer.andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, other);
			}
		}
	}
}
