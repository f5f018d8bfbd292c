/*
 * Adjusts the weights of cost items from a list of current cost contributions, and can print those
 * contributions for inspection. Setup and Process both pass the list through FilterPositive and
 * GroupByCostItem. They hand each item and its entry list to the strategy factory: Setup asks for
 * a bounded function, Process for a scale function, and the result rewrites the item's current
 * value through CostModifier. Finish works on the algorithm instead, splitting its best entity
 * into new working-list entities. The nested classes only adapt the private methods to the forEach
 * and map interfaces.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.@operator.a.a;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Weighting;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Actions;
using com.google.common.collect;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Actions
{


	[Signature("<T:Ljava/lang/Object;>Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Calibration/AbstractPostStepManager<TT;>;")]
	[SourceFile(null)]
	public class ObservableRevisionStep : AbstractPostStepManager
	{
		/// <summary>
		/// Adapts each map entry from GroupByCostItem to ApplyBoundedStep, using the algorithm
		/// captured at construction; the key is a WeightItem and the value is its List of entries.
		/// </summary>
		private sealed class FirstPassConsumer : BiConsumer
		{
			private readonly ObservableRevisionStep owner;

			private readonly IOptimizationAlgorithm algorithm;

			internal FirstPassConsumer(ObservableRevisionStep owner, IOptimizationAlgorithm algorithm)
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
		/// Same adapter but routes each entry to ApplyScaleStep, so Process and Setup differ only
		/// in the factory function applied.
		/// </summary>
		private sealed class SecondPassConsumer : BiConsumer
		{
			private readonly ObservableRevisionStep owner;

			private readonly IOptimizationAlgorithm algorithm;

			internal SecondPassConsumer(ObservableRevisionStep owner, IOptimizationAlgorithm algorithm)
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
		/// Carries the helper into PrintContribution for every contribution that PrintAll walks.
		/// </summary>
		private sealed class ReportConsumer : Consumer
		{
			private readonly PropertyProviderHelper helper;

			internal ReportConsumer(PropertyProviderHelper helper)
			{
				this.helper = helper;
			}

			public void accept(object contribution)
			{
				ObservableRevisionStep.PrintContribution(helper, (CurrentCostContribution)contribution);
			}
		}

		/// <summary>
		/// Turns each WeightAssignment into its "name: value" text for the printed member list.
		/// </summary>
		private sealed class ResultFormatter : Function
		{
			internal ResultFormatter()
			{
			}

			public object apply(object assignment)
			{
				return ObservableRevisionStep.FormatAssignment((WeightAssignment)assignment);
			}
		}

		/// <summary>
		/// Set once by the static constructor to the inverse of the class's desired assertion
		/// status; while it is true, the empty-entries checks in the apply steps are skipped.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		internal static bool AssertionsDisabled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static void PrintContribution(PropertyProviderHelper helper, CurrentCostContribution contribution)
		{
			// Evaluates every member of the contribution's group against the helper and collects
			// their formatted "name: value" strings into an immutable list.
			ImmutableList assignments = (ImmutableList)((PropertyGroup)contribution.Items()).MapToValues(helper).map(new ObservableRevisionStep.ResultFormatter()).collect(ImmutableList.toImmutableList());
			// For a positive cost the result is one minus error over cost: error 0.3 and cost 0.4
			// give 1 - 0.75 = 0.25. A zero, negative or NaN cost fails the comparison, so the raw
			// error is used and no division by zero happens.
			double relativeError = (double)((!(contribution.Cost() > 0f)) ? contribution.Error() : (1f - contribution.Error() / contribution.Cost()));
			// Fills the columns with Fraction, Error and Cost in that order, then the relative
			// error and the member list, with every number boxed as Double for format.
			java.lang.System.@out.println(java.lang.String.format("%-15s cost: %9.4g fraction: %9.4g (should be %9.4g relError: %9.4g) %s", new object[] { contribution.Items().Name(), Double.valueOf(contribution.Fraction()), Double.valueOf(contribution.Error()), Double.valueOf(contribution.Cost()), Double.valueOf(relativeError), assignments }));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private void ApplyScaleStep(IOptimizationAlgorithm algorithm, WeightItem item, List entries)
		{
			// The empty-list check is an assertion only; with assertions disabled, an empty list
			// reaches the strategy factory unchecked.
			if (!AssertionsDisabled && entries.isEmpty())
			{
				throw new AssertionError();
			}
			((CostModifier)item).ApplyFunction(GetPropertyHelper(), GetStrategy().CreateScaleFunction(GetPropertyHelper(), algorithm, item, entries));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static string FormatAssignment(WeightAssignment assignment)
		{
			// Four significant digits, so a desired contribution of 0.123456 prints as 0.1235.
			return java.lang.String.format("%s: %.4g", new object[] { assignment.WeightItem().Name(), Double.valueOf(assignment.DesiredContribution()) });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private void ApplyBoundedStep(IOptimizationAlgorithm algorithm, WeightItem item, List entries)
		{
			// Same guard as in ApplyScaleStep; the item is then rewritten with the factory's
			// bounded function of its current value.
			if (!AssertionsDisabled && entries.isEmpty())
			{
				throw new AssertionError();
			}
			((CostModifier)item).ApplyFunction(GetPropertyHelper(), GetStrategy().CreateBoundedFunction(GetPropertyHelper(), algorithm, item, entries));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Calibration/Objective;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/body/IOptimization;Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Weighting/IPropertyFunctionFactory;Lio/reactivex/rxjava3/core/Observable<TT;>;)V")]
		public ObservableRevisionStep(Objective objective, IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io, IPropertyFunctionFactory strategy, global::io.reactivex.rxjava3.core.Observable o)
			: base(objective, ieca, io, strategy, o)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Calibration/CurrentCostContribution;>;)V")]
		public override void Setup(IOptimizationAlgorithm ioa, ImmutableList il)
		{
			// The filtered list is grouped by cost item; an empty Optional leaves every weight
			// untouched.
			ImmutableList positive = FilterPositive(il);
			Optional grouped = GroupByCostItem(positive);
			if (grouped.isPresent())
			{
				Map groups = (Map)grouped.get();
				groups.forEach(new ObservableRevisionStep.FirstPassConsumer(this, ioa));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Calibration/CurrentCostContribution;>;)V")]
		public override void Process(IOptimizationAlgorithm ioa, ImmutableList il)
		{
			ImmutableList positive = FilterPositive(il);
			Optional grouped = GroupByCostItem(positive);
			if (grouped.isPresent())
			{
				Map groups = (Map)grouped.get();
				// Same grouping as Setup, but each group gets a scale step instead of a bounded
				// one.
				groups.forEach(new ObservableRevisionStep.SecondPassConsumer(this, ioa));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Finish(IOptimizationAlgorithm ioa)
		{
			IEntity best = ioa.getCurrentBestEntity();
			RouteSplitter splitter = new RouteSplitter(getAssessor());
			// The splitter takes a list, so the best entity is wrapped in a one-element list; what
			// comes back is whatever entities the splitter produces.
			List split = splitter.invoke(Collections.singletonList(best));
			ioa.getEntityWorkingList().addAll(split);
			// After addAll the working list is resorted, so the added entities take their place in
			// its ordering.
			ioa.forceResortEntityWorkingList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/google/common/collect/ImmutableList<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Calibration/CurrentCostContribution;>;Lcom/draravan/jopt/framework/inputplausibility/properties/PropertyProviderHelper;)V")]
		public static void PrintAll(ImmutableList il, PropertyProviderHelper pph)
		{
			il.forEach(new ObservableRevisionStep.ReportConsumer(pph));
		}

		static ObservableRevisionStep()
		{
			AbstractPostStepManager.Hook();
			AssertionsDisabled = !ikvm.@internal.ClassLiteral<ObservableRevisionStep>.Value.desiredAssertionStatus();
		}
	}
}
