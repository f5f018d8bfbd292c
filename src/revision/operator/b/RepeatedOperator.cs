/*
 * Wraps a request operator and applies it repeatedly, passing each output list as the next input.
 * The wrapped operator is either given directly or created by reflection from a class through a
 * constructor that class declares with a single IEntityCostAssessor parameter, using a lazily
 * created shared caller identity. The required entity count and the title are taken from the
 * wrapped operator. Null or empty input lists are rejected before any call.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.lang.reflect;
using java.util;

namespace com.draravan.jopt.revision.@operator.b
{
    public class RepeatedOperator : com.draravan.jopt.revision.@operator.OperatorBase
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
        public RepeatedOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.revision.@operator.RequestOperator e, int i)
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
        public RepeatedOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, Class c, int i)
            : base(ieca)
        {
            this.repetitions = 1;
            this.maxAssignableProbabilityScore = 10000;
            this.numRequiredEntities = 1;
            try
            {
                // getDeclaredConstructor looks only at constructors declared by the class itself,
                // whatever their access, that take one IEntityCostAssessor. The caller identity is
                // passed to both the lookup and the instantiation.
                Constructor constructor = c.getDeclaredConstructor(new Class[] { ikvm.@internal.ClassLiteral<com.draravan.jopt.assessment.costassessor.IEntityCostAssessor>.Value }, GetCallerId());
                this.innerOperator = (IOperator) constructor.newInstance(new object[] { ieca }, GetCallerId());
            }
            catch (InstantiationException)
            {
            }
            catch (IllegalAccessException)
            {
            }
            catch (NoSuchMethodException ex)
            {
                // The exceptions from here on print their stack trace, while the two above are
                // caught with no output; in every case construction continues.
                ex.printStackTrace();
            }
            catch (java.lang.SecurityException ex)
            {
                ex.printStackTrace();
            }
            catch (IllegalArgumentException ex)
            {
                ex.printStackTrace();
            }
            catch (InvocationTargetException ex)
            {
                ex.printStackTrace();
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
            // The first call is followed by repetitions more, each consuming the previous result:
            // repetitions 2 gives 3 calls, and 0 or a negative value gives one.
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
            if (ReferenceEquals(RepeatedOperator.callerId, null))
            {
                RepeatedOperator.callerId = new RepeatedOperator.OperatorCallerId();
            }
            return RepeatedOperator.callerId;
        }

        private sealed class OperatorCallerId : ikvm.@internal.CallerID
        {
            internal OperatorCallerId()
            {
            }
        }
    }
}
