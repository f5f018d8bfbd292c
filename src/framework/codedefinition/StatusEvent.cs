/*
 * Pairs a StatusCode with a free-text description as an immutable event, exposing the code both as
 * StatusCode and, through IInfoEvent, as a general IInfoCode.
 */
namespace com.draravan.jopt.framework.codedefinition 
{
    public class StatusEvent : java.lang.Object, IStatusEvent, IInfoEvent
    {
        private readonly StatusCode code;
        private readonly string description;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatusEvent(StatusCode sc, string str) : base()
        {
            this.code = sc;
            this.description = str;
        }
        public virtual StatusCode getCode()
        {
            return this.code;
        }
        public virtual string getDescription()
        {
            return this.description;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            // Formats both fields with %s, giving text such as "StatusEvent(X, some text)" where X
            // is the code's own string form.
            return java.lang.String.format("StatusEvent(%s, %s)", new object[] { this.code, this.description });
        }
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IInfoCode GetInfoCode()
        {
            return this.getCode();
        }
        /// <summary>
        /// Routes the interface call through the virtual GetInfoCode and getCode, so a subclass
        /// overriding getCode also changes what IInfoEvent callers receive.
        /// </summary>
        IInfoCode IInfoEvent.getCode()
        {
            return this.GetInfoCode();
        }
    }
}
