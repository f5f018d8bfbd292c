/*
 * Carries one progress report for an optimization run: the entity and optimization go to the base
 * outcome, while the caller id, numeric progress and progress text are stored here alongside the
 * optimization's stage at creation time. The class offers only getters, and toString returns the
 * progress text itself.
 */
namespace com.draravan.jopt.framework.outcomewrapper 
{
    [global::System.Serializable]
    public class OptimizationProgress : global::com.draravan.jopt.framework.outcomewrapper.AbstractOptimizationOutcome, global::com.draravan.jopt.framework.outcomewrapper.IOptimizationProgress, global::java.io.Serializable.__Interface
    {
        private const global::System.Int64 serialVersionUID = 6440888847171390981L;
        private global::System.String callerId;
        private global::System.Double currentProgress = (double)0.0f;
        private global::System.Int32 optimizationStage = 0;
        private global::System.String progressString;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OptimizationProgress(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.framework.body.IOptimization io, global::System.String str1, global::System.Double d, global::System.String str2) : base(ie, io)
        {
            // The stage is read once and cast to int, so later stage changes on io are not
            // reflected in this report; io must not be null here.
            this.optimizationStage = (int)io.getOptimizationStage();
            this.callerId = str1;
            this.currentProgress = (double)d;
            this.progressString = str2;
        }
        public virtual global::System.String getProgressString()
        {
            return this.progressString;
        }
        public virtual global::System.String getCallerId()
        {
            return this.callerId;
        }
        public virtual global::System.Double getProgress()
        {
            return this.currentProgress;
        }
        public virtual global::System.Int32 getOptimizationStage()
        {
            return this.optimizationStage;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override global::System.String toString()
        {
            // Returns the stored text unchanged, so it is null when the constructor received null
            // for str2.
            return this.getProgressString();
        }
        /// <summary>
        /// Deserialization constructor; restoration is handed to the base type through info and
        /// context.
        /// </summary>
        protected OptimizationProgress(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
