/*
 * Converger that, like JobCostConverger, tracks the job cost of each progress event and stops the
 * optimization from onDone. It also holds two private helpers over post-step managers. One is a
 * predicate that keeps objects which are instances of a given class. The other is a function that
 * casts an object to that class and then to IAutoFilterPostStepManager.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.unit.filter.auto;
using com.draravan.jopt.revision.algorithm.poststepmanagment;
using com.draravan.jopt.util.costconverger;
using IKVM.Attributes;

namespace com.draravan.jopt.util.costconverger
{
    [SourceFile(null)]
    public class StopOnDoneCostConverger
        : AbstractCostConverger
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EnsureInitialized()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StopOnDoneCostConverger(IOptimization io)
            : base(io)
        { }

        /// <summary>
        /// The event must be an IOptimizationOutcome, otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double getConvergenceCost(IOptimizationProgress iop
        )
        {
            IOptimizationOutcome iOptimizationOutcome
            = (IOptimizationOutcome)iop;
            double jobCost = iOptimizationOutcome.getJobCost();
            return jobCost;
        }

        /// <summary>
        /// Runs on the base class's worker thread after the converged future completes, and before
        /// init resets the counter state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void onDone(IOptimization io)
        {
            io.stopOptimization();
        }

        [IKVM.Attributes.HideFromJava]
        static StopOnDoneCostConverger()
        {
            AbstractCostConverger.InitializeStatics();
        }

        /// <summary>
        /// The value is cast to IPostStepManager before the instance test, so any other object
        /// throws InvalidCastException instead of yielding false. A null passes the cast, and
        /// isInstance returns false for it.
        /// </summary>
        [SpecialName]
        private sealed class PostStepManagerPredicate : java.util.function.Predicate
        {
            private readonly java.lang.Class type;

            internal PostStepManagerPredicate(java.lang.Class type)
            {
                this.type = type;
            }

            public bool test(object value)
            {
                return this.type.isInstance(
                 (IPostStepManager)value
            );
            }

            [SpecialName]
            public java.util.function.Predicate and(
                java.util.function.Predicate other
            )
            {
                return global::java
                    .util
                    .function
                    .Predicate.__DefaultMethods.and(this, other);
            }

            [SpecialName]
            public java.util.function.Predicate negate()
            {
                return global::java
                    .util
                    .function
                    .Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public java.util.function.Predicate or(
                java.util.function.Predicate other
            )
            {
                return global::java
                    .util
                    .function
                    .Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Applies Class.cast, which throws ClassCastException when the value is not of the held
        /// class, and then requires the result to be an IAutoFilterPostStepManager as well. A null
        /// passes through both casts unchanged.
        /// </summary>
        [SpecialName]
        private sealed class PostStepManagerCaster : java.util.function.Function
        {
            private readonly java.lang.Class type;

            internal PostStepManagerCaster(java.lang.Class type)
            {
                this.type = type;
            }

            public object apply(object value)
            {
                return (IAutoFilterPostStepManager)
                           this.type.cast((IPostStepManager)value);
            }

            /// <summary>
            /// compose and andThen fall back to the standard Function default behaviour.
            /// </summary>
            [SpecialName]
            public java.util.function.Function
            compose(java.util.function.Function other)
            {
                return global::java
                    .util
                    .function
                    .Function.__DefaultMethods.compose(this, other);
            }

            [SpecialName]
            public java.util.function.Function
            andThen(java.util.function.Function other)
            {
                return global::java
                    .util
                    .function
                    .Function.__DefaultMethods.andThen(this, other);
            }
        }
    }
}
