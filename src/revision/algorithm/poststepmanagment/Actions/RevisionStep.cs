/*
 * Runs a post-step revision over grouped cost contributions, with its weighting factory held in
 * Store. Within this class only Finish sets Store, to a ClampedWeightProvider built from GetItems,
 * so GetOutcome returns null until Finish has run. PrepareSteps and ApplyStepsTo filter the
 * contributions and group them by route key. They then apply a bounded or a scale function from
 * that factory to each item's current value. ApplyStep instead splits the algorithm's best entity
 * into new working-list entities.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.@operator.a.a;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Weighting;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Actions;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.time;
using java.util;
using java.util.function;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Actions
{


	[SourceFile(null)]
	public class RevisionStep : Calibration.PostStepManagerBase
	{
		/// <summary>
		/// Feeds each WeightItem and its entry list from GroupRoutesByKey into ApplyBoundedStep.
		/// </summary>
		private sealed class FirstPassConsumer : BiConsumer
		{
			private readonly RevisionStep owner;

			private readonly IOptimizationAlgorithm algorithm;

			internal FirstPassConsumer(RevisionStep owner, IOptimizationAlgorithm algorithm)
			{
				this.owner = owner;
				this.algorithm = algorithm;
			}

			public void accept(object item, object entries)
			{
				owner.ApplyBoundedStep(algorithm, (WeightItem)item, (List)entries);
			}
		}

		/// <summary>
		/// Feeds each group into ApplyScaleStep instead.
		/// </summary>
		private sealed class SecondPassConsumer : BiConsumer
		{
			private readonly RevisionStep owner;

			private readonly IOptimizationAlgorithm algorithm;

			internal SecondPassConsumer(RevisionStep owner, IOptimizationAlgorithm algorithm)
			{
				this.owner = owner;
				this.algorithm = algorithm;
			}

			public void accept(object item, object entries)
			{
				owner.ApplyScaleStep(algorithm, (WeightItem)item, (List)entries);
			}
		}

		/// <summary>
		/// Factory that the apply steps reach through GetOutcome; a subclass can install a
		/// different one by overriding Finish, as FastRevisionStep does.
		/// </summary>
		protected internal IPropertyFunctionFactory Store;

		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		internal static bool AssertionsDisabled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevisionStep(Objective objective, IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io, int limit)
			: base(objective, ieca, io, limit)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevisionStep(Objective objective, IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io, Duration duration)
			: base(objective, ieca, io, duration)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private void ApplyScaleStep(IOptimizationAlgorithm algorithm, WeightItem item, List entries)
		{
			// Checked only when assertions are enabled; otherwise an empty list reaches the
			// factory.
			if (!AssertionsDisabled && entries.isEmpty())
			{
				throw new AssertionError();
			}
			((CostModifier)item).ApplyFunction(GetPropertyHelper(), GetOutcome().CreateScaleFunction(GetPropertyHelper(), algorithm, item, entries));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private void ApplyBoundedStep(IOptimizationAlgorithm algorithm, WeightItem item, List entries)
		{
			// The item's current value is replaced by the factory's bounded function of that
			// value, through CostModifier.ApplyFunction.
			if (!AssertionsDisabled && entries.isEmpty())
			{
				throw new AssertionError();
			}
			((CostModifier)item).ApplyFunction(GetPropertyHelper(), GetOutcome().CreateBoundedFunction(GetPropertyHelper(), algorithm, item, entries));
		}

		public override IPropertyFunctionFactory GetOutcome()
		{
			return Store;
		}

		/// <summary>
		/// Defaults to a zero-millisecond Duration.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevisionStep(Objective objective, IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io)
			: this(objective, ieca, io, Duration.ofMillis(0L))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Finish()
		{
			// Replaces any previous factory; the apply steps use the new one from this point on.
			Store = new ClampedWeightProvider(GetItems());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Calibration/CurrentCostContribution;>;)V")]
		public override void PrepareSteps(IOptimizationAlgorithm ioa, ImmutableList il)
		{
			ImmutableList positive = FilterPositive(il);
			// Groups by route key rather than by cost item; an empty Optional means no weight is
			// touched.
			Optional grouped = GroupRoutesByKey(positive);
			if (grouped.isPresent())
			{
				Map groups = (Map)grouped.get();
				// First pass: one bounded step per group.
				groups.forEach(new RevisionStep.FirstPassConsumer(this, ioa));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Calibration/CurrentCostContribution;>;)V")]
		public override void ApplyStepsTo(IOptimizationAlgorithm ioa, ImmutableList il)
		{
			ImmutableList positive = FilterPositive(il);
			Optional grouped = GroupRoutesByKey(positive);
			if (grouped.isPresent())
			{
				Map groups = (Map)grouped.get();
				// Second pass: one scale step per group, on the same grouping.
				groups.forEach(new RevisionStep.SecondPassConsumer(this, ioa));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyStep(IOptimizationAlgorithm ioa)
		{
			IEntity best = ioa.getCurrentBestEntity();
			RouteSplitter splitter = new RouteSplitter(getAssessor());
			// The best entity goes to the splitter as a one-element list, and every entity it
			// returns is appended to the working list.
			List split = splitter.invoke(Collections.singletonList(best));
			ioa.getEntityWorkingList().addAll(split);
			// Resorts so the appended entities are ordered with the rest.
			ioa.forceResortEntityWorkingList();
		}

		static RevisionStep()
		{
			Calibration.PostStepManagerBase.Noop();
			// Captures once whether assertions are enabled for this class, after the base class's
			// static setup.
			AssertionsDisabled = !ikvm.@internal.ClassLiteral<RevisionStep>.Value.desiredAssertionStatus();
		}
	}
}
