/*
 * Gives empty, overridable implementations of the optimization event listener callbacks. Every
 * method is virtual and does nothing. A subclass can therefore override only the events it wants,
 * and any event it does not override is dropped without effect. The callbacks cover errors,
 * warnings, status, progress, node filtering, code execution done, and results that are
 * asynchronous, requested, or taken before and after node filtering.
 */
using global::com.draravan.jopt.framework.codedefinition;
using global::com.draravan.jopt.framework.outcomewrapper;
using global::com.draravan.jopt.framework.stream.info.autofilter;
using global::java.lang;
using global::java.util;

namespace com.draravan.jopt.framework.body.@event
{
    [global::IKVM.Attributes.SourceFile(null)]
    public class OptimizationEventListenerAdapter : Object, IOptimizationEventListener
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OptimizationEventListenerAdapter()
            : base()
        {
        }

        /// <summary>
        /// Errors, status, warnings and progress each come in two overloads, one taking a code and
        /// message (or a plain string) and one taking an event object. Overriding one overload does
        /// not receive calls made to the other.
        /// </summary>
        public virtual void onError(int i, string str)
        {
        }

        public virtual void onError(IErrorEvent iee)
        {
        }

        public virtual void onStatus(int i, string str)
        {
        }

        public virtual void onStatus(IStatusEvent ise)
        {
        }

        public virtual void onWarning(int i, string str)
        {
        }

        public virtual void onWarning(IWarningEvent iwe)
        {
        }

        public virtual void onProgress(string str)
        {
        }

        public virtual void onProgress(IOptimizationProgress iop)
        {
        }

        public virtual void onAsynchronousOptimizationResult(IOptimizationResult ior)
        {
        }

        /// <summary>
        /// According to its signature attribute, the list holds INodeFilterReason elements, but it
        /// is passed as a raw java.util.List, so an override has to cast each element.
        /// </summary>
        [global::IKVM.Attributes.Signature("(ILjava/lang/String;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;)V")]
        public virtual void onNodeFiltering(int i, string str, global::java.util.List l)
        {
        }

        public virtual void onNodeFiltering(NodeFilteringEvent nfe)
        {
        }

        public virtual void onRequestCodeExecutionDone(string str)
        {
        }

        public virtual void requestedAsynchronousOptimizationResult(IOptimizationResult ior)
        {
        }

        public virtual void onBeforeNodeFilteringOptimizationResult(IOptimizationResult ior)
        {
        }

        public virtual void onAfterNodeFilteringOptimizationResult(IOptimizationResult ior)
        {
        }
    }
}
