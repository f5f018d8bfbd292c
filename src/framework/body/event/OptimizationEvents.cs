/*
 * Holds one completion future for the final optimization result and nine bounded replay subjects,
 * one for each event kind. Producers push events into the subjects and subscribers read from them.
 * Each subject keeps only its most recent events, so a subscriber that arrives late still receives
 * the latest ones. When the future completes, whether normally or with an exception, a handler
 * completes every subject and then calls the overridable completeExternalEvents hook, so all
 * streams end together. Accessor methods and read-only properties expose the same objects, and
 * createBoundSubject derives a filtered, separately buffered copy of any subject.
 */
using System;
using System.Runtime.CompilerServices;

using global::com.draravan.jopt.framework.codedefinition;
using global::com.draravan.jopt.framework.outcomewrapper;
using global::com.draravan.jopt.framework.stream.info.autofilter;
using global::io.reactivex.rxjava3.subjects;
using global::io.reactivex.rxjava3.functions;
using global::java.lang;
using global::java.util;

namespace com.draravan.jopt.framework.body.@event
{
    [global::IKVM.Attributes.SourceFile(null)]
    public class OptimizationEvents : global::java.lang.Object
    {
        /// <summary>
        /// Completed once with the final result. Its completion, successful or failed, is what ends
        /// every event stream, through the handler the constructor registers.
        /// </summary>
        [global::IKVM.Attributes.Signature("Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
        internal global::java.util.concurrent.CompletableFuture resultCompletion;

        /// <summary>
        /// Requested intermediate results. Like every subject here, it is created in the
        /// constructor with a fixed replay size and completed by completeEvents.
        /// </summary>
        [global::IKVM.Attributes.Signature("Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
        internal global::io.reactivex.rxjava3.subjects.ReplaySubject requestedResults;

        [global::IKVM.Attributes.Signature("Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
        internal global::io.reactivex.rxjava3.subjects.ReplaySubject beforeFilteringResults;

        [global::IKVM.Attributes.Signature("Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
        internal global::io.reactivex.rxjava3.subjects.ReplaySubject afterFilteringResults;

        [global::IKVM.Attributes.Signature("Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationProgress;>;")]
        internal global::io.reactivex.rxjava3.subjects.ReplaySubject progressEvents;

        /// <summary>
        /// Errors, warnings and status replay the last 20 items rather than 10. For example, a
        /// subscriber that joins after 25 errors receives errors 6 through 25.
        /// </summary>
        [global::IKVM.Attributes.Signature("Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/codedefinition/IErrorEvent;>;")]
        internal global::io.reactivex.rxjava3.subjects.ReplaySubject errorEvents;

        [global::IKVM.Attributes.Signature("Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/codedefinition/IWarningEvent;>;")]
        internal global::io.reactivex.rxjava3.subjects.ReplaySubject warningEvents;

        [global::IKVM.Attributes.Signature("Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/codedefinition/IStatusEvent;>;")]
        internal global::io.reactivex.rxjava3.subjects.ReplaySubject statusEvents;

        /// <summary>
        /// Node filtering has the largest buffer, 100 items, because it can emit many more events
        /// than the other kinds.
        /// </summary>
        [global::IKVM.Attributes.Signature("Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/stream/info/autofilter/NodeFilteringEvent;>;")]
        internal global::io.reactivex.rxjava3.subjects.ReplaySubject nodeFilteringEvents;

        /// <summary>
        /// Carries plain strings rather than event objects.
        /// </summary>
        [global::IKVM.Attributes.Signature("Lio/reactivex/rxjava3/subjects/ReplaySubject<Ljava/lang/String;>;")]
        internal global::io.reactivex.rxjava3.subjects.ReplaySubject codeExecutionDoneEvents;

        /// <summary>
        /// Returns the same future that the result property exposes. Completing it in either way
        /// completes all subjects.
        /// </summary>
        [global::IKVM.Attributes.Signature("()Ljava/util/concurrent/CompletableFuture<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
        public virtual global::java.util.concurrent.CompletableFuture resultFuture()
        {
            return resultCompletion;
        }

        /// <summary>
        /// Each accessor returns the live subject, so callers can subscribe to it and also push
        /// events with onNext. RxJava subjects ignore anything pushed after they have completed.
        /// </summary>
        [global::IKVM.Attributes.Signature("()Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
        public virtual global::io.reactivex.rxjava3.subjects.ReplaySubject requestedResultSubject()
        {
            return requestedResults;
        }

        [global::IKVM.Attributes.Signature("()Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationProgress;>;")]
        public virtual global::io.reactivex.rxjava3.subjects.ReplaySubject progressSubject()
        {
            return progressEvents;
        }

        /// <summary>
        /// The progress lines of the simple progress streamer; they go out on the progress stream,
        /// so progress subscribers and listeners receive them.
        /// </summary>
        public global::io.reactivex.rxjava3.subjects.ReplaySubject simpleInfoSubject => progressEvents;

        [global::IKVM.Attributes.Signature("()Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/codedefinition/IErrorEvent;>;")]
        public virtual global::io.reactivex.rxjava3.subjects.ReplaySubject errorSubject()
        {
            return errorEvents;
        }

        [global::IKVM.Attributes.Signature("()Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/codedefinition/IWarningEvent;>;")]
        public virtual global::io.reactivex.rxjava3.subjects.ReplaySubject warningSubject()
        {
            return warningEvents;
        }

        [global::IKVM.Attributes.Signature("()Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/codedefinition/IStatusEvent;>;")]
        public virtual global::io.reactivex.rxjava3.subjects.ReplaySubject statusSubject()
        {
            return statusEvents;
        }

        [global::IKVM.Attributes.Signature("()Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
        public virtual global::io.reactivex.rxjava3.subjects.ReplaySubject beforeNodeFilteringResultSubject()
        {
            return beforeFilteringResults;
        }

        [global::IKVM.Attributes.Signature("()Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/outcomewrapper/IOptimizationResult;>;")]
        public virtual global::io.reactivex.rxjava3.subjects.ReplaySubject afterNodeFilteringResultSubject()
        {
            return afterFilteringResults;
        }

        [global::IKVM.Attributes.Signature("()Lio/reactivex/rxjava3/subjects/ReplaySubject<Lcom/draravan/jopt/framework/stream/info/autofilter/NodeFilteringEvent;>;")]
        public virtual global::io.reactivex.rxjava3.subjects.ReplaySubject nodeFilteringSubject()
        {
            return nodeFilteringEvents;
        }

        [global::IKVM.Attributes.Signature("()Lio/reactivex/rxjava3/subjects/ReplaySubject<Ljava/lang/String;>;")]
        public virtual global::io.reactivex.rxjava3.subjects.ReplaySubject requestCodeExecutionDoneSubject()
        {
            return codeExecutionDoneEvents;
        }

        /// <summary>
        /// Builds a new subject that replays at most i of the source's accepted values. Example: a
        /// source holds ten warnings, p accepts three of them, and i is 2. The bound subject
        /// receives all three in order but keeps only the last two for its own late subscribers. If
        /// the source has already completed, the bound subject completes right after the replay.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<T:Ljava/lang/Object;>(Lio/reactivex/rxjava3/subjects/ReplaySubject<TT;>;Ljava/util/function/Predicate<TT;>;I)Lio/reactivex/rxjava3/subjects/ReplaySubject<TT;>;")]
        public static global::io.reactivex.rxjava3.subjects.ReplaySubject createBoundSubject(global::io.reactivex.rxjava3.subjects.ReplaySubject rs, global::java.util.function.Predicate p, int i)
        {
            var replaySubject = global::io.reactivex.rxjava3.subjects.ReplaySubject.createWithSize(i);
            // Subscribing pushes everything the source still replays through the filter at once,
            // then keeps forwarding new values, an error or completion.
            rs.subscribe(new FilteredConsumer(p, replaySubject), new ErrorForwarder(replaySubject), new CompletionForwarder(replaySubject));
            // The subscription handle is not kept, so the bound subject stays attached until the
            // source terminates.
            return replaySubject;
        }

        /// <summary>
        /// Per-item callback for createBoundSubject. It holds the predicate and the target and
        /// defers to forwardIfAccepted, so values the predicate rejects are dropped rather than
        /// buffered.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class FilteredConsumer : global::io.reactivex.rxjava3.functions.Consumer
        {
            private readonly global::java.util.function.Predicate predicate;

            private readonly global::io.reactivex.rxjava3.subjects.ReplaySubject target;

            internal FilteredConsumer(global::java.util.function.Predicate predicate, global::io.reactivex.rxjava3.subjects.ReplaySubject target)
                : base()
            {
                this.predicate = predicate;
                this.target = target;
            }

            public void accept(object value)
            {
                forwardIfAccepted(predicate, target, value);
            }
        }

        /// <summary>
        /// Passes the source's error to the target, cast to System.Exception. The target then
        /// terminates and replays that error to later subscribers after its buffered items.
        /// </summary>
        private sealed class ErrorForwarder : global::io.reactivex.rxjava3.functions.Consumer
        {
            private readonly global::io.reactivex.rxjava3.subjects.ReplaySubject target;

            internal ErrorForwarder(global::io.reactivex.rxjava3.subjects.ReplaySubject target)
                : base()
            {
                this.target = target;
            }

            public void accept(object error)
            {
                target.onError((global::System.Exception)error);
            }
        }

        /// <summary>
        /// Completes the target when the source completes. A subject bound to one of this class's
        /// subjects therefore ends when completeEvents runs.
        /// </summary>
        private sealed class CompletionForwarder : global::io.reactivex.rxjava3.functions.Action
        {
            private readonly global::io.reactivex.rxjava3.subjects.ReplaySubject target;

            internal CompletionForwarder(global::io.reactivex.rxjava3.subjects.ReplaySubject target)
                : base()
            {
                this.target = target;
            }

            public void run()
            {
                target.onComplete();
            }
        }

        /// <summary>
        /// Shared by every FilteredConsumer. A value reaches the target only when predicate.test
        /// returns true, and the declared Throwable covers whatever the predicate itself throws.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.Throwable" })]
        private static void forwardIfAccepted(global::java.util.function.Predicate predicate, global::io.reactivex.rxjava3.subjects.ReplaySubject target, object value)
        {
            if (predicate.test(value))
            {
                target.onNext(value);
            }
        }

        /// <summary>
        /// Runs once the result future completes. On success throwable is null; on failure
        /// optimizationResult is null. The built-in subjects are closed first and the subclass hook
        /// second, and the value is then returned unchanged, so the stage created by handle carries
        /// the result, or null after a failure.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult onResultHandled(IOptimizationResult optimizationResult, global::System.Exception throwable)
        {
            completeEvents();
            completeExternalEvents();
            return optimizationResult;
        }

        /// <summary>
        /// Replay sizes are 10 for results, progress and code execution done, 20 for errors,
        /// warnings and status, and 100 for node filtering. The handler registered last ties the
        /// lifetime of every subject to the result future.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OptimizationEvents()
            : base()
        {
            // Create result future
            resultCompletion = new global::java.util.concurrent.CompletableFuture();
            // Create requestedresult event
            requestedResults = ReplaySubject.createWithSize(10);
            // Create beforeNodeFiltering event
            beforeFilteringResults = ReplaySubject.createWithSize(10);
            // Create afterNodeFiltering event
            afterFilteringResults = ReplaySubject.createWithSize(10);
            // Create progress event
            progressEvents = ReplaySubject.createWithSize(10);
            // Create error event
            errorEvents = ReplaySubject.createWithSize(20);
            // Create warning event
            warningEvents = ReplaySubject.createWithSize(20);
            // Create status event
            statusEvents = ReplaySubject.createWithSize(20);
            // Create nodeFiltering event
            nodeFilteringEvents = ReplaySubject.createWithSize(100);
            // Create requestCodeExecutionDone event
            codeExecutionDoneEvents = ReplaySubject.createWithSize(10);

            // handle fires on both normal and exceptional completion because it receives both the
            // value and the exception. The stage it returns is not kept, so callers observe
            // completion through resultFuture.
            resultCompletion.handle(new ResultCompletionHandler(this));
        }

        /// <summary>
        /// Completes all nine subjects. Current subscribers receive onComplete. Later subscribers
        /// receive the buffered events followed by completion. Events pushed afterwards are
        /// ignored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void completeEvents()
        {
            requestedResults.onComplete();
            progressEvents.onComplete();
            errorEvents.onComplete();
            warningEvents.onComplete();
            statusEvents.onComplete();
            nodeFilteringEvents.onComplete();
            beforeFilteringResults.onComplete();
            afterFilteringResults.onComplete();
            codeExecutionDoneEvents.onComplete();
        }

        /// <summary>
        /// Hook for subclasses to end streams of their own. It runs after the nine built-in
        /// subjects have completed and does nothing here.
        /// </summary>
        public virtual void completeExternalEvents()
        {
        }

        /// <summary>
        /// Same as the three-argument overload with a replay size of 10, which matches most
        /// subjects created in the constructor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<T:Ljava/lang/Object;>(Lio/reactivex/rxjava3/subjects/ReplaySubject<TT;>;Ljava/util/function/Predicate<TT;>;)Lio/reactivex/rxjava3/subjects/ReplaySubject<TT;>;")]
        public static global::io.reactivex.rxjava3.subjects.ReplaySubject createBoundSubject(global::io.reactivex.rxjava3.subjects.ReplaySubject rs, global::java.util.function.Predicate p)
        {
            return createBoundSubject(rs, p, 10);
        }

        /// <summary>
        /// Property views of the same fields the accessor methods return. The setters are private,
        /// so outside code can read the future and subjects but cannot replace them.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
        public global::java.util.concurrent.CompletableFuture result
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return resultCompletion;
            }

            [global::IKVM.Attributes.HideFromJava]
            private set
            {
                resultCompletion = value;
            }
        }

        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
        public global::io.reactivex.rxjava3.subjects.ReplaySubject requestedresult
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return requestedResults;
            }

            [global::IKVM.Attributes.HideFromJava]
            private set
            {
                requestedResults = value;
            }
        }

        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
        public global::io.reactivex.rxjava3.subjects.ReplaySubject beforeNodeFilteringResult
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return beforeFilteringResults;
            }

            [global::IKVM.Attributes.HideFromJava]
            private set
            {
                beforeFilteringResults = value;
            }
        }

        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
        public global::io.reactivex.rxjava3.subjects.ReplaySubject afterNodeFilteringResult
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return afterFilteringResults;
            }

            [global::IKVM.Attributes.HideFromJava]
            private set
            {
                afterFilteringResults = value;
            }
        }

        /// <summary>
        /// Returns the same subject as progressSubject and simpleInfoSubject.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
        public global::io.reactivex.rxjava3.subjects.ReplaySubject progress
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return progressEvents;
            }

            [global::IKVM.Attributes.HideFromJava]
            private set
            {
                progressEvents = value;
            }
        }

        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
        public global::io.reactivex.rxjava3.subjects.ReplaySubject error
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return errorEvents;
            }

            [global::IKVM.Attributes.HideFromJava]
            private set
            {
                errorEvents = value;
            }
        }

        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
        public global::io.reactivex.rxjava3.subjects.ReplaySubject warning
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return warningEvents;
            }

            [global::IKVM.Attributes.HideFromJava]
            private set
            {
                warningEvents = value;
            }
        }

        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
        public global::io.reactivex.rxjava3.subjects.ReplaySubject status
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return statusEvents;
            }

            [global::IKVM.Attributes.HideFromJava]
            private set
            {
                statusEvents = value;
            }
        }

        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
        public global::io.reactivex.rxjava3.subjects.ReplaySubject nodeFiltering
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return nodeFilteringEvents;
            }

            [global::IKVM.Attributes.HideFromJava]
            private set
            {
                nodeFilteringEvents = value;
            }
        }

        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final)]
        public global::io.reactivex.rxjava3.subjects.ReplaySubject requestCodeExecutionDone
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return codeExecutionDoneEvents;
            }

            [global::IKVM.Attributes.HideFromJava]
            private set
            {
                codeExecutionDoneEvents = value;
            }
        }

        /// <summary>
        /// The BiFunction passed to handle in the constructor. apply casts the value and the
        /// exception and delegates to the owning instance's onResultHandled.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ResultCompletionHandler : global::java.util.function.BiFunction
        {
            private readonly OptimizationEvents events;

            internal ResultCompletionHandler(OptimizationEvents events)
                : base()
            {
                this.events = events;
            }

            /// <summary>
            /// value is null when the future failed, and throwable is null when it succeeded. Both
            /// casts accept null, so either case reaches onResultHandled.
            /// </summary>
            public object apply(object value, object throwable)
            {
                var result = events.onResultHandled((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)value, (global::System.Exception)throwable);
                return result;
            }

            /// <summary>
            /// Provides BiFunction's andThen by delegating to the interface's shared default
            /// implementation.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.BiFunction andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.BiFunction.__DefaultMethods.andThen(this, after);
            }
        }

        /// <summary>
        /// Immutable pairing of a pass flag with a message. Both fields are set only in the
        /// constructor.
        /// </summary>
        [global::IKVM.Attributes.SourceFile(null)]
        public class PassOutcome : global::java.lang.Object
        {
            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
            private bool passed;

            [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
            private string message;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PassOutcome(bool passed, string str)
                : base()
            {
                this.passed = passed;
                this.message = str;
            }

            public virtual string GetMessage()
            {
                return message;
            }

            public virtual bool IsPassed()
            {
                return passed;
            }

            /// <summary>
            /// Example: new PassOutcome(true, "ok") renders as "Passed: true Message: ok". A null
            /// message is appended as "null".
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string toString()
            {
                return new StringBuilder().append("Passed: ")
                    .append(passed)
                    .append(" Message: ")
                    .append(message)
                    .toString();
            }
        }

        /// <summary>
        /// Wraps an RxJava mapper and casts its result to PassOutcome. A mapper that returns any
        /// other type fails with a cast exception here rather than further downstream.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class PassOutcomeMapper : global::io.reactivex.rxjava3.functions.Function
        {
            private readonly global::io.reactivex.rxjava3.functions.Function mapper;

            internal PassOutcomeMapper(global::io.reactivex.rxjava3.functions.Function mapper)
                : base()
            {
                this.mapper = mapper;
            }

            public object apply(object value)
            {
                PassOutcome outcome = (PassOutcome)mapper.apply(value);
                return outcome;
            }
        }
    }
}
