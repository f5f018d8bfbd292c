/*
 * Wraps another operator and applies it several times in a row, feeding each result list into the
 * next call. The wrapped operator is either passed in directly or built by reflection from a class
 * through its public constructor taking an IEntityCostAssessor. The reflective lookup uses a
 * shared caller identity. The required entity count and the title both come from the wrapped
 * operator.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.lang.reflect;
using java.util;

namespace com.draravan.jopt.revision.@operator.b
{
    public class RepeatedMoveOperator : com.draravan.jopt.revision.@operator.AlternateOperatorBase
    {
        /// <summary>
        /// Operator whose output is fed back into itself; either constructor sets it.
        /// </summary>
        private IOperator innerOperator;

        /// <summary>
        /// Number of extra invocations after the first one.
        /// </summary>
        private int repetitions;

        private int maxAssignableProbabilityScore;

        private int numRequiredEntities;

        [SpecialName]
        private static ikvm.@internal.CallerID callerId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RepeatedMoveOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.revision.@operator.MoveOperator e, int i)
            : base(ieca)
        {
            this.repetitions = 1;
            this.maxAssignableProbabilityScore = 10000;
            this.numRequiredEntities = 1;

            this.innerOperator = e;
            // Copies the wrapped operator's required count, overriding the default of 1 set above.
            this.numRequiredEntities = this.innerOperator.getNumRequiredEntites();
            this.repetitions = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RepeatedMoveOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, Class c, int i)
            : base(ieca)
        {
            this.repetitions = 1;
            this.maxAssignableProbabilityScore = 10000;
            this.numRequiredEntities = 1;

            try
            {
                // getConstructor finds only a public constructor whose single parameter is
                // IEntityCostAssessor, and the same assessor is passed to it. The listed
                // reflection exceptions are caught with no action.
                this.innerOperator = (IOperator) c.getConstructor(new Class[] { ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessor.IEntityCostAssessor>.Value }, GetCallerId()).newInstance(new object[] { ieca }, GetCallerId());
            }
            catch (InstantiationException)
            {
            }
            catch (IllegalAccessException)
            {
            }
            catch (IllegalArgumentException)
            {
            }
            catch (InvocationTargetException)
            {
            }
            catch (NoSuchMethodException)
            {
            }
            catch (java.lang.SecurityException)
            {
            }
            // The required count and repetitions are read after creation, in the same way as in
            // the other constructor.
            this.numRequiredEntities = this.innerOperator.getNumRequiredEntites();
            this.repetitions = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override java.util.List invoke(java.util.List l)
        {
            if (l == null || l.isEmpty())
            {
                string message = "Entities can't be empty or null!";
                throw new IllegalArgumentException(message);
            }
            // The wrapped operator runs once, then repetitions more times, each on the previous
            // output: with repetitions 3 it runs 4 times, and with 0 or a negative value it runs
            // once.
            java.util.List result = this.innerOperator.invoke(l);
            for (int iteration = 0; iteration < this.repetitions; iteration++)
            {
                result = this.innerOperator.invoke(result);
            }
            return result;
        }

        public override int getMaxAssignableProbabilityScore()
        {
            return this.maxAssignableProbabilityScore;
        }

        public override void setMaxAssignableProbabilityScore(int i)
        {
            this.maxAssignableProbabilityScore = i;
        }

        public override int getNumRequiredEntites()
        {
            return this.numRequiredEntities;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getTitle()
        {
            // The title is "DynamicMulti" followed by the wrapped operator's title.
            return new StringBuilder().append("DynamicMulti").append(this.innerOperator.getTitle()).toString();
        }

        internal static ikvm.@internal.CallerID GetCallerId()
        {
            // Creates the shared CallerID instance on the first request and returns the same one
            // afterwards.
            if (ReferenceEquals(RepeatedMoveOperator.callerId, null))
            {
                RepeatedMoveOperator.callerId = new RepeatedMoveOperator.MoveCallerId();
            }
            return RepeatedMoveOperator.callerId;
        }

        private sealed class MoveCallerId : ikvm.@internal.CallerID
        {
            internal MoveCallerId()
            {
            }
        }
    }
}
