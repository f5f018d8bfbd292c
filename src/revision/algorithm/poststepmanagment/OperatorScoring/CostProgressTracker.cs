/*
 * Adjusts operator probabilities in step with the optimization's progress event, which it hands to
 * the base class along with the cost assessor, optimization and tuning properties. The
 * two-argument constructor passes null properties.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring
{
	
	public class CostProgressTracker : OperatorProbabilityAdjuster
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CostProgressTracker(IEntityCostAssessor costAssessor, IOptimization optimization, OperatorProbabilityTunerPropertyItem properties) : base(costAssessor, optimization, optimization.getOptimizationEvents().progress, properties)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CostProgressTracker(IEntityCostAssessor costAssessor, IOptimization optimization) : this(costAssessor, optimization, null)
		{
		}
	}
}
