/*
 * Connects the event streams of an optimization run to a single listener. CreateJobDoneFuture
 * subscribes one small consumer per stream. Each consumer casts the emitted value to the type its
 * stream carries and calls the matching listener method, in several cases through a Dispatch
 * helper that calls two overloads in turn. Listener calls for a stream happen on whatever thread
 * that stream emits on. The class holds no state and is not instantiated.
 */
namespace com.draravan.jopt.framework.body.@event {
    using global::com.draravan.jopt.framework.codedefinition;
    using global::com.draravan.jopt.framework.outcomewrapper;
    using global::com.draravan.jopt.framework.stream.info.autofilter;
    
    
    public class OptimizationEventDispatcher : object {
        /// <summary>
        /// Every error reaches both overloads, in this order: first the event object, then the code
        /// taken from the event's code definition together with the event's string form.
        /// </summary>
        private static void DispatchError(IOptimizationEventListener listener, global::com.draravan.jopt.framework.codedefinition.IErrorEvent errorEvent) {
            listener.onError(errorEvent);
            listener.onError(errorEvent.getCode().getCode(), global::java.lang.Object.instancehelper_toString(errorEvent));
        }
        
        /// <summary>
        /// Same two-call order as DispatchError: the object overload first, then the code and text.
        /// </summary>
        private static void DispatchStatus(IOptimizationEventListener listener, global::com.draravan.jopt.framework.codedefinition.IStatusEvent statusEvent) {
            listener.onStatus(statusEvent);
            listener.onStatus(statusEvent.getCode().getCode(), global::java.lang.Object.instancehelper_toString(statusEvent));
        }
        
        /// <summary>
        /// Same two-call order as DispatchError, applied to warnings.
        /// </summary>
        private static void DispatchWarning(IOptimizationEventListener listener, global::com.draravan.jopt.framework.codedefinition.IWarningEvent warningEvent) {
            listener.onWarning(warningEvent);
            listener.onWarning(warningEvent.getCode().getCode(), global::java.lang.Object.instancehelper_toString(warningEvent));
        }
        
        /// <summary>
        /// Here the order is reversed compared with the other helpers: the progress string goes
        /// first, then the progress object.
        /// </summary>
        private static void DispatchProgress(IOptimizationEventListener listener, global::com.draravan.jopt.framework.outcomewrapper.IOptimizationProgress progress) {
            listener.onProgress(progress.getProgressString());
            listener.onProgress(progress);
        }
        
        /// <summary>
        /// The second call hands over the code, its message and the filter reasons as separate
        /// arguments rather than as the event object.
        /// </summary>
        private static void DispatchNodeFiltering(IOptimizationEventListener listener, global::com.draravan.jopt.framework.stream.info.autofilter.NodeFilteringEvent filteringEvent) {
            listener.onNodeFiltering(filteringEvent);
            listener.onNodeFiltering(filteringEvent.getCode().getCode(), filteringEvent.getCode().getCodeMessage(), filteringEvent.getFilterReasons());
        }
        
        /// <summary>
        /// Private because the class is used only through its static members.
        /// </summary>
        private OptimizationEventDispatcher() {
        }
        
        /// <summary>
        /// Subscribes the listener to every event stream of the run (a failing stream hands its
        /// error to errorHandler) and returns the future that completes, without a value, once the
        /// final result has been handed to the listener.
        /// </summary>
        [global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/body/event/IOptimizationEventListener;Lcom/draravan/jopt/framework/body/event/OptimizationEvents;Lio/reactivex/rxjava3/functions/Consumer<-Ljava/lang/Throwable;>;)Ljava/util/concurrent/CompletableFuture<Ljava/lang/Void;>;")]
        public static global::java.util.concurrent.CompletableFuture CreateJobDoneFuture(IOptimizationEventListener listener, OptimizationEvents events, global::io.reactivex.rxjava3.functions.Consumer errorHandler) {
            // If a consumer throws, RxJava passes that exception to errorHandler and ends only
            // that subscription. The other streams keep delivering.
            events.requestedResultSubject().subscribe(new ResultRequestedConsumer(listener), errorHandler);
            events.beforeNodeFilteringResultSubject().subscribe(new BeforeFilteringResultConsumer(listener), errorHandler);
            events.afterNodeFilteringResultSubject().subscribe(new AfterFilteringResultConsumer(listener), errorHandler);
            events.progressSubject().subscribe(new ProgressConsumer(listener), errorHandler);
            events.errorSubject().subscribe(new ErrorConsumer(listener), errorHandler);
            events.warningSubject().subscribe(new WarningConsumer(listener), errorHandler);
            events.statusSubject().subscribe(new StatusConsumer(listener), errorHandler);
            events.nodeFilteringSubject().subscribe(new NodeFilteringConsumer(listener), errorHandler);
            events.requestCodeExecutionDoneSubject().subscribe(new CodeExecutionDoneConsumer(listener), errorHandler);
            // thenAccept returns a dependent future that completes after
            // onAsynchronousOptimizationResult returns. If the result future fails, the listener
            // is not called and the returned future completes exceptionally. The returned future
            // also completes exceptionally if the listener throws.
            return events.resultFuture().thenAccept(new AsynchronousResultConsumer(listener));
        }
        
        /// <summary>
        /// Each consumer below holds the listener and does one cast and one call. A value of
        /// another type makes the cast throw.
        /// </summary>
        private sealed class ResultRequestedConsumer : global::io.reactivex.rxjava3.functions.Consumer {
            
            private readonly IOptimizationEventListener listener;
            
            internal ResultRequestedConsumer(IOptimizationEventListener listener) {
                this.listener = listener;
            }
            
            public void accept(object value) {
                listener.requestedAsynchronousOptimizationResult((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)value);
            }
        }
        
        /// <summary>
        /// Results from before and after node filtering go to separate listener methods, so the
        /// listener receives both.
        /// </summary>
        private sealed class BeforeFilteringResultConsumer : global::io.reactivex.rxjava3.functions.Consumer {
            
            private readonly IOptimizationEventListener listener;
            
            internal BeforeFilteringResultConsumer(IOptimizationEventListener listener) {
                this.listener = listener;
            }
            
            public void accept(object value) {
                listener.onBeforeNodeFilteringOptimizationResult((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)value);
            }
        }
        
        private sealed class AfterFilteringResultConsumer : global::io.reactivex.rxjava3.functions.Consumer {
            
            private readonly IOptimizationEventListener listener;
            
            internal AfterFilteringResultConsumer(IOptimizationEventListener listener) {
                this.listener = listener;
            }
            
            public void accept(object value) {
                listener.onAfterNodeFilteringOptimizationResult((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)value);
            }
        }
        
        /// <summary>
        /// Forwards to DispatchProgress so that both progress overloads are called.
        /// </summary>
        private sealed class ProgressConsumer : global::io.reactivex.rxjava3.functions.Consumer {
            
            private readonly IOptimizationEventListener listener;
            
            internal ProgressConsumer(IOptimizationEventListener listener) {
                this.listener = listener;
            }
            
            public void accept(object value) {
                OptimizationEventDispatcher.DispatchProgress(listener, (global::com.draravan.jopt.framework.outcomewrapper.IOptimizationProgress)value);
            }
        }
        
        /// <summary>
        /// Forwards to DispatchError so that both error overloads are called.
        /// </summary>
        private sealed class ErrorConsumer : global::io.reactivex.rxjava3.functions.Consumer {
            
            private readonly IOptimizationEventListener listener;
            
            internal ErrorConsumer(IOptimizationEventListener listener) {
                this.listener = listener;
            }
            
            public void accept(object value) {
                OptimizationEventDispatcher.DispatchError(listener, (global::com.draravan.jopt.framework.codedefinition.IErrorEvent)value);
            }
        }
        
        /// <summary>
        /// Forwards to DispatchWarning so that both warning overloads are called.
        /// </summary>
        private sealed class WarningConsumer : global::io.reactivex.rxjava3.functions.Consumer {
            
            private readonly IOptimizationEventListener listener;
            
            internal WarningConsumer(IOptimizationEventListener listener) {
                this.listener = listener;
            }
            
            public void accept(object value) {
                OptimizationEventDispatcher.DispatchWarning(listener, (global::com.draravan.jopt.framework.codedefinition.IWarningEvent)value);
            }
        }
        
        /// <summary>
        /// Forwards to DispatchStatus so that both status overloads are called.
        /// </summary>
        private sealed class StatusConsumer : global::io.reactivex.rxjava3.functions.Consumer {
            
            private readonly IOptimizationEventListener listener;
            
            internal StatusConsumer(IOptimizationEventListener listener) {
                this.listener = listener;
            }
            
            public void accept(object value) {
                OptimizationEventDispatcher.DispatchStatus(listener, (global::com.draravan.jopt.framework.codedefinition.IStatusEvent)value);
            }
        }
        
        /// <summary>
        /// Forwards to DispatchNodeFiltering so that both node-filtering overloads are called.
        /// </summary>
        private sealed class NodeFilteringConsumer : global::io.reactivex.rxjava3.functions.Consumer {
            
            private readonly IOptimizationEventListener listener;
            
            internal NodeFilteringConsumer(IOptimizationEventListener listener) {
                this.listener = listener;
            }
            
            public void accept(object value) {
                OptimizationEventDispatcher.DispatchNodeFiltering(listener, (global::com.draravan.jopt.framework.stream.info.autofilter.NodeFilteringEvent)value);
            }
        }
        
        /// <summary>
        /// The stream carries strings, which are passed to the listener unchanged.
        /// </summary>
        private sealed class CodeExecutionDoneConsumer : global::io.reactivex.rxjava3.functions.Consumer {
            
            private readonly IOptimizationEventListener listener;
            
            internal CodeExecutionDoneConsumer(IOptimizationEventListener listener) {
                this.listener = listener;
            }
            
            public void accept(object value) {
                listener.onRequestCodeExecutionDone((string)value);
            }
        }
        
        /// <summary>
        /// A java.util.function.Consumer rather than an RxJava one, because
        /// CompletableFuture.thenAccept requires it. Its andThen uses the interface's default
        /// implementation.
        /// </summary>
        private sealed class AsynchronousResultConsumer : global::java.util.function.Consumer {
            
            private readonly IOptimizationEventListener listener;
            
            internal AsynchronousResultConsumer(IOptimizationEventListener listener) {
                this.listener = listener;
            }
            
            public void accept(object value) {
                listener.onAsynchronousOptimizationResult((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)value);
            }
            
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other) {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
            }
        }
    }
}
