/*
 * Provides a revision step that differs from RevisionStep only in Finish, which builds a
 * WeightFunctionProvider over the current items instead of the base's clamped provider. The
 * grouping, bounded and scale passes inherited from RevisionStep then draw on this provider.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Weighting;
using com.draravan.jopt.revision.algorithm.poststepmanagment.Actions;
using IKVM.Attributes;
using java.lang;
using java.time;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Actions
{


	[SourceFile(null)]
	public class FastRevisionStep : RevisionStep
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize2()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FastRevisionStep(Objective objective, IEntityCostAssessor ieca, IOptimization io, Duration duration)
			: base(objective, ieca, io, duration)
		{
		}

		/// <summary>
		/// Without a limit or duration, a zero-millisecond Duration is passed on, matching the base
		/// class default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FastRevisionStep(Objective objective, IEntityCostAssessor ieca, IOptimization io)
			: this(objective, ieca, io, Duration.ofMillis(0L))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FastRevisionStep(Objective objective, IEntityCostAssessor ieca, IOptimization io, int limit)
			: base(objective, ieca, io, limit)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Finish()
		{
			Store = new WeightFunctionProvider(GetItems());
		}

		[HideFromJava]
		static FastRevisionStep()
		{
			RevisionStep.Initialize();
		}
	}
}
