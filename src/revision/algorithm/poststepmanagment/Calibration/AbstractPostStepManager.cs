using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Weighting;
using com.google.common.collect;
using IKVM.Attributes;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
	/// <summary>
	/// A PostStepManagerBase driven by an observable instead of a timer or step limit: every value
	/// it emits forces the next post step. The weight function factory is given up front.
	/// Subclasses supply the first pass (Setup, once), the pass run on every step (Process) and
	/// Finish, which runs after the working entities were reassessed with the new weights.
	/// </summary>
	[Signature("<T:Ljava/lang/Object;>Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Calibration/PostStepManagerBase;")]
	[SourceFile(null)]
	public abstract class AbstractPostStepManager : PostStepManagerBase
	{
		private readonly IPropertyFunctionFactory strategy;

		public abstract void Setup(IOptimizationAlgorithm ioa, ImmutableList il);

		public abstract void Process(IOptimizationAlgorithm ioa, ImmutableList il);

		public abstract void Finish(IOptimizationAlgorithm ioa);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Calibration/Objective;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/body/IOptimization;Lcom/draravan/jopt/revision/algorithm/poststepmanagment/Weighting/IPropertyFunctionFactory;Lio/reactivex/rxjava3/core/Observable<TT;>;)V")]
		protected AbstractPostStepManager(Objective objective, IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io, IPropertyFunctionFactory strategy, global::io.reactivex.rxjava3.core.Observable o)
			: base(objective, ieca, io, java.time.Duration.ofMillis(0L))
		{
			this.strategy = strategy;
			// Runs only when an event forced it, not on every call.
			SetSkipAssessment(false);
			o.subscribe(new ForceOnEvent(this));
		}

		// Runs the base class initialization first, as the subclasses' static constructors expect.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Hook()
		{
			Noop();
		}

		public virtual IPropertyFunctionFactory GetStrategy()
		{
			return strategy;
		}

		public override IPropertyFunctionFactory GetOutcome()
		{
			return strategy;
		}

		// The contributions grouped by weight item, like GroupRoutesByKey.
		public virtual java.util.Optional GroupByCostItem(ImmutableList il)
		{
			return GroupRoutesByKey(il);
		}

		public override void PrepareSteps(IOptimizationAlgorithm ioa, ImmutableList il)
		{
			Setup(ioa, il);
		}

		public override void ApplyStepsTo(IOptimizationAlgorithm ioa, ImmutableList il)
		{
			Process(ioa, il);
		}

		public override void ApplyStep(IOptimizationAlgorithm ioa)
		{
			Finish(ioa);
		}

		// The factory is fixed at construction, so there is nothing to rebuild on the first run.
		public override void Finish()
		{
		}

		private sealed class ForceOnEvent : global::io.reactivex.rxjava3.functions.Consumer
		{
			private readonly AbstractPostStepManager owner;

			internal ForceOnEvent(AbstractPostStepManager owner)
			{
				this.owner = owner;
			}

			public void accept(object value)
			{
				owner.SetForced(true);
			}
		}
	}
}
