/*
 * Identity operator: invoke returns the very list it was given, so through request the caller gets
 * back the same entities, with their joined cost recorded and this operator marked as last
 * invoked.
 */
namespace com.draravan.jopt.revision.@operator.c.b {
    [global::IKVM.Attributes.SourceFile(null)]
    public class PassThroughOperator : global::com.draravan.jopt.revision.@operator.AlternateOperatorBase {
        #region Fields
        /// <summary>
        /// Starts at 10000 and is replaced freely by the setter, with no bounds check.
        /// </summary>
        private int maxAssignableProbabilityScore;
        #endregion
        #region Constructors
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PassThroughOperator(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca) : base(ieca) {
            this.maxAssignableProbabilityScore = 10000;
        }
        #endregion
        #region Methods
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override global::java.util.List invoke(global::java.util.List l)
        {
            // A null or empty list is rejected with IllegalArgumentException; anything else, even
            // a list of nulls, passes through untouched.
            if (l == null || l.isEmpty())
            {
                string message;
                message = "Entities can't be empty or null!";
                throw new global::java.lang.IllegalArgumentException(message);
            }
            return l;
        }

        public override int getMaxAssignableProbabilityScore()
        {
            return this.maxAssignableProbabilityScore;
        }

        public override void setMaxAssignableProbabilityScore(int score)
        {
            this.maxAssignableProbabilityScore = score;
        }

        /// <summary>
        /// One entity is enough, so createAssessedNeighbours builds a one-element input for it.
        /// </summary>
        public override int getNumRequiredEntites()
        {
            return 1;
        }
        #endregion
    }
}
