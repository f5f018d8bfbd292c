/*
 * Converger whose convergence cost is the job cost carried by each progress event. Everything
 * else, including stopping the optimization in onDone, comes from AbstractCostConverger.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.util.costconverger;
using IKVM.Attributes;
namespace com.draravan.jopt.util.costconverger
{
    [SourceFile(null)]
    public class JobCostConverger
        : AbstractCostConverger
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureInitialized()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JobCostConverger(IOptimization io)
            : base(io)
        { }

        /// <summary>
        /// Casts the event to IOptimizationOutcome, so a progress object of any other type throws
        /// InvalidCastException here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double getConvergenceCost(IOptimizationProgress iop
        )
        {
            IOptimizationOutcome iOptimizationOutcome =
                (IOptimizationOutcome)iop;
            double jobCost = iOptimizationOutcome.getJobCost();
            return jobCost;
        }

        /// <summary>
        /// Calling InitializeStatics makes the base class's static constructor run, so its logger
        /// exists before this type is used.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        static JobCostConverger()
        {
            AbstractCostConverger.InitializeStatics();
        }
    }
}
