/*
 * Watches an optimization's progress events and ends the run once the cost stops changing. The
 * constructor subscribes a ProgressConsumer, so each event goes through onProgress to
 * hasConverged. hasConverged drops events whose caller id matches no registered execution
 * algorithm, asks the subclass for a cost and counts how many events in a row repeat the last
 * cost. When that count reaches the threshold, onProgress streams a status message, calls
 * onConverged and starts a thread that waits on the returned future, then calls onDone and init.
 * The shared convergedPending flag blocks any new convergence until init clears it.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.util.costconverger;
using global::io.reactivex.rxjava3.functions;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util.concurrent;

namespace com.draravan.jopt.util.costconverger
{
    /// <summary>
    /// Subclasses only supply the cost of each event. They can override onConverged to add work
    /// before stopping, or onDone to change what stopping does.
    /// </summary>
    [SourceFile(null)]
    public abstract class AbstractCostConverger : java.lang.Object, ICostConverger
    {
        /// <summary>
        /// Shared by all instances and assigned in the static constructor, which the runtime runs
        /// before any static member such as InitializeStatics is used.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static org.apache.logging.log4j.Logger debuglogger;

        /// <summary>
        /// Number of consecutive repeats of one cost needed to converge. It is 10 by default, and
        /// setConvergenceThreshold only accepts values of 1 or more.
        /// </summary>
        internal int numMaxProgressCyclesConstantCost;

        /// <summary>
        /// Counts how many events in a row repeated lasCost; it is reset to 0 whenever the cost
        /// changes.
        /// </summary>
        internal int numCyclesConstantCost;

        /// <summary>
        /// Holds the cost from the previous matching event, compared by exact equality. init sets
        /// it to double.MinValue, so the first real cost almost always counts as a change.
        /// </summary>
        internal double lasCost;

        /// <summary>
        /// Upper bound for waiting on the future from onConverged. The default of long.MaxValue
        /// milliseconds makes the wait effectively unbounded.
        /// </summary>
        private long onConvergedtimeout;

        private java.util.concurrent.TimeUnit onConvergedTimeUnit;

        /// <summary>
        /// Set when convergence is reported and cleared only by init. It is volatile because init
        /// writes it on the converged worker thread while hasConverged reads it on the thread
        /// delivering progress events.
        /// </summary>
        private volatile bool convergedPending;

        /// <summary>
        /// Caller ids whose progress events take part in convergence. Matching ignores case, and
        /// while the list is empty no event can lead to convergence.
        /// </summary>
        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        internal java.util.List execAlgos;

        /// <summary>
        /// Returns the value tracked for convergence from one progress event. It is called only for
        /// events that pass the caller id filter while no convergence is pending.
        /// </summary>
        [IKVM.Attributes.HideFromJava(
            HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace
        )]
        public abstract double getConvergenceCost(IOptimizationProgress
        progress);

        /// <summary>
        /// Has no body, but calling it from a subclass's static constructor makes the runtime run
        /// this class's static constructor first, so debuglogger is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        protected internal static void InitializeStatics()
        {
        }

        /// <summary>
        /// Returns true at most once until init runs again. Example with the default threshold 10:
        /// costs 7, 7, 7 and so on give counts 0 (7 differs from double.MinValue), 1, 2, and so on.
        /// The eleventh straight 7 brings the count to 10 and returns true. With threshold 1, the
        /// second equal cost already does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool hasConverged(IOptimizationProgress progress)
        {
            // noneMatch is true for an empty list, so with no registered algorithm every event is
            // dropped here before any cost is computed.
            if (
                execAlgos.stream().noneMatch(
                    new AbstractCostConverger.CallerIdPredicate(progress)
                )
            )
            {
                return false;
            }
            // While a convergence is being handled, events are dropped without touching the
            // counter or lasCost.
            if (convergedPending)
            {
                return false;
            }
            int num = 0;
            double convergenceCost = getConvergenceCost(progress);
            // Any change in the cost, however small, restarts the count. A NaN cost never equals
            // itself, so it resets the count on every event.
            if (lasCost != convergenceCost)
            {
                numCyclesConstantCost = 0;
                lasCost = convergenceCost;
            }
            else
            {
                numCyclesConstantCost++;
                lasCost = convergenceCost;
            }
            // Once the threshold is reached, the count is not reset here. Later events are ignored
            // until awaitConvergedFuture calls init.
            if (numCyclesConstantCost >= numMaxProgressCyclesConstantCost)
            {
                debuglogger.info("Converged");
                convergedPending = true;
                num = 1;
            }
            int num1 = num;
            return num1 != 0;
        }

        /// <summary>
        /// Puts the counter state back to its start. It runs in the constructor and after onDone on
        /// the worker thread, which is the only place that clears convergedPending.
        /// </summary>
        private void init()
        {
            numCyclesConstantCost = 0;
            lasCost = double.MinValue;
            convergedPending = false;
        }

        /// <summary>
        /// Uses the registered id as the receiver, so the comparison ignores case. A null caller id
        /// from the progress event gives false rather than an exception.
        /// </summary>
        [
            MethodImpl(MethodImplOptions.NoInlining),
            Modifiers(
                Modifiers.Private | Modifiers.Static | Modifiers.Synthetic
            )
        ]
        private static bool matchesCallerId(
            IOptimizationProgress progress,
            string callerId
        )
        {
            return java.lang.String.instancehelper_equalsIgnoreCase(
                callerId,
                progress.getCallerId()
            );
        }

        /// <summary>
        /// Runs for every event from the subscription. On convergence it streams the status
        /// message, gets the future from onConverged, then hands the waiting to a separate thread,
        /// so the event thread never blocks on the future.
        /// </summary>
        [
            MethodImpl(MethodImplOptions.NoInlining),
            Throws(new string[] { "java.lang.Throwable" }),
            Modifiers(
                Modifiers.Private | Modifiers.Synthetic
            )
        ]
        private void onProgress(IOptimization optimization, IOptimizationProgress progress)
        {
            int num = (hasConverged(progress) ? 1 : 0);
            if (num != 0)
            {
                debuglogger.debug("Converged");
                optimization.getOptimizationSetup()
                    .getStatusStreamer()
                    .stream(
                        global::com.draravan.jopt.framework.codedefinition
                            .StatusCode
                            .ExternalStatusEventCode,
                        "Optimization converged."
                    );
                debuglogger.debug("Calling onConverged()");
                // A subclass may return a future that completes later. The default one is already
                // complete, so the worker goes straight to onDone.
                CompletableFuture completableFuture = onConverged(optimization);
                debuglogger.debug("Getting future");
                java.lang.Runnable runnable =
                    new ConvergedRunnable(this, completableFuture, optimization);
                // Every converged event starts a new thread. Events before init runs do not count
                // as converged again.
                new java.lang.Thread(runnable).start();
            }
        }

        /// <summary>
        /// Runs on the thread started by onProgress. On the normal path it calls onDone and then
        /// init, so a later plateau can converge again. InterruptedException, ExecutionException
        /// and TimeoutException are each logged as fatal and passed to the setup's uncaught
        /// exception handler when one is set. Each then re-sets this thread's interrupt flag. init
        /// runs only on the normal path.
        /// </summary>
        [
            MethodImpl(MethodImplOptions.NoInlining),
            Modifiers(
                Modifiers.Private | Modifiers.Synthetic
            )
        ]
        private void awaitConvergedFuture(CompletableFuture future, IOptimization optimization)
        {
            try
            {
                try
                {
                    try
                    {
                        // Blocks for at most the configured timeout. A future that completed
                        // exceptionally surfaces as ExecutionException, and one not done in time
                        // as TimeoutException.
                        future.@get(
                            this.onConvergedtimeout,
                            this.onConvergedTimeUnit
                        );
                        debuglogger.debug("Checking isDone on Future");
                        if (future.isDone())
                        {
                            debuglogger.debug("Calling onDone()");
                            // onDone runs before init, so convergedPending stays set until onDone
                            // returns and no second convergence starts during stopping.
                            this.onDone(optimization);
                            this.init();
                        }
                        return;
                    }
                    catch (java.lang.InterruptedException interruptedException)
                    {
                        Exception exception =
                 ByteCodeHelper.MapException<java.lang.InterruptedException>
                 (
                            interruptedException,
                            ByteCodeHelper.MapFlags.NoRemapping
                        );
                        Exception ex = exception;
                        if (optimization.getOptimizationSetup()
                            .getUncaughtExceptionHandler() !=
                            null)
                        {
                            AbstractCostConverger.debuglogger.fatal(
                                java.lang.Throwable.instancehelper_getMessage(ex),
                                ex
                            );
                            optimization.getOptimizationSetup()
                                .getUncaughtExceptionHandler()
                                .uncaughtException(
                                    java.lang.Thread.currentThread(),
                                    ex
                                );
                        }
                        else
                        {
                            AbstractCostConverger.debuglogger.fatal(
                                java.lang.Throwable.instancehelper_getMessage(ex),
                                ex
                            );
                        }
                        // Restores the interrupt status, which is cleared when
                        // InterruptedException is thrown.
                        java.lang.Thread.currentThread().interrupt();
                        return;
                    }
                }
                catch (java.util.concurrent.ExecutionException
                executionException)
                {
                    Exception exception1 =
                        ByteCodeHelper.MapException<
                            java.util.concurrent.ExecutionException
                        >(
                            executionException,
                            ByteCodeHelper.MapFlags.NoRemapping
                        );
                    Exception ex1 = exception1;
                    if (optimization.getOptimizationSetup()
                        .getUncaughtExceptionHandler() !=
                        null)
                    {
                        AbstractCostConverger.debuglogger.fatal(
                            java.lang.Throwable.instancehelper_getMessage(ex1),
                            ex1
                        );
                        optimization.getOptimizationSetup()
                            .getUncaughtExceptionHandler()
                            .uncaughtException(
                                java.lang.Thread.currentThread(),
                                ex1
                            );
                    }
                    else
                    {
                        AbstractCostConverger.debuglogger.fatal(
                            java.lang.Throwable.instancehelper_getMessage(ex1),
                            ex1
                        );
                    }
                    java.lang.Thread.currentThread().interrupt();
                    return;
                }
            }
            catch (java.util.concurrent.TimeoutException timeoutException)
            {
                Exception exception2 = 
                             ByteCodeHelper.MapException<
                                 java.util.concurrent.TimeoutException
                             >(
                                    timeoutException,
                                    ByteCodeHelper.MapFlags.NoRemapping
                                )
                             ;
                Exception ex2 = exception2;
                if (optimization.getOptimizationSetup()
                    .getUncaughtExceptionHandler() !=
                    null)
                {
                    AbstractCostConverger.debuglogger.fatal(
                        java.lang.Throwable.instancehelper_getMessage(ex2),
                        ex2
                    );
                    optimization.getOptimizationSetup()
                        .getUncaughtExceptionHandler()
                        .uncaughtException(
                            java.lang.Thread.currentThread(),
                            ex2
                        );
                }
                else
                {
                    AbstractCostConverger.debuglogger.fatal(
                        java.lang.Throwable.instancehelper_getMessage(ex2),
                        ex2
                    );
                }
                java.lang.Thread.currentThread().interrupt();
            }
        }

        /// <summary>
        /// Hook called on the event thread once per convergence. The default returns a future
        /// already completed with null, so nothing is waited for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [
            Signature(
                "(Lcom/draravan/jopt/framework/body/IOptimization;)Ljava/util/concurrent/CompletableFuture<Ljava/lang/Void;>;"
            )
        ]
        public virtual CompletableFuture onConverged(IOptimization io)
        {
            CompletableFuture completableFuture = new CompletableFuture();
            completableFuture.complete(null);
            return completableFuture;
        }

        /// <summary>
        /// Called on the worker thread after the future completes; the default stops the
        /// optimization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void onDone(IOptimization io)
        {
            io.stopOptimization();
        }

        /// <summary>
        /// Defaults are assigned before the null check, and a null optimization throws
        /// IllegalStateException. The subscription comes after init, so the first event sees a
        /// reset counter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal AbstractCostConverger(IOptimization io)
        {
            this.numMaxProgressCyclesConstantCost = 10;
            this.onConvergedtimeout = long.MaxValue;
            this.onConvergedTimeUnit = global::java
                .util
                .concurrent
                .TimeUnit
                .MILLISECONDS;
            this.execAlgos = new java.util.ArrayList();
            if (io == null)
            {
                string message = "Optimization Object is null.";
                throw new global::java.lang.IllegalStateException(message);
            }
            this.init();
            Consumer consumer = new ProgressConsumer(this, io);
            io.getOptimizationEvents()
                .progress.subscribe(consumer);
        }

        /// <summary>
        /// Both values are stored as given and read when the worker thread calls get, so a change
        /// affects only later waits.
        /// </summary>
        public virtual void setOnConvergedTimeOut(
            long l,
            java.util.concurrent.TimeUnit tu
        )
        {
            this.onConvergedtimeout = l;
            this.onConvergedTimeUnit = tu;
        }

        /// <summary>
        /// Values of 0 or below throw IllegalStateException. With 1, the first repeat of a cost
        /// triggers convergence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setConvergenceThreshold(int i)
        {
            if (i <= 0)
            {
                string text = "numProgressSteps needs to be at least 1.";
                throw new global::java.lang.IllegalStateException(text);
            }
            this.numMaxProgressCyclesConstantCost = i;
        }

        /// <summary>
        /// Null or empty ids throw. Duplicates are kept, which changes nothing because the filter
        /// only asks whether any id matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addExecutionAlgorithm(string str)
        {
            if (str == null || java.lang.String.instancehelper_isEmpty(str))
            {
                string text = "ExectutionAlgo is empty.";
                throw new global::java.lang.IllegalStateException(text);
            }
            this.execAlgos.@add(str);
        }

        static AbstractCostConverger()
        {
            debuglogger =
                global::org
                    .apache
                    .logging
                    .log4j
                    .LogManager.getLogger(
                        global::ikvm.@internal
                            .ClassLiteral<AbstractCostConverger>
                            .Value);
        }

        /// <summary>
        /// Connects the subscription to onProgress for one optimization. Each emitted value must be
        /// an IOptimizationProgress, or the cast in accept throws InvalidCastException.
        /// </summary>
        [SpecialName]
        private sealed class ProgressConsumer : Consumer
        {
            private readonly AbstractCostConverger converger;

            private readonly IOptimization optimization;

            internal ProgressConsumer(
                AbstractCostConverger converger,
                IOptimization optimization
            )
            {
                this.converger = converger;
                this.optimization = optimization;
            }

            public void accept(object value)
            {
                this.converger.onProgress(
                    this.optimization,
                    (IOptimizationProgress)value
                );
            }
        }

        /// <summary>
        /// Tests one registered id against the caller id of a fixed progress event. and, negate and
        /// or fall back to the standard Predicate default behaviour.
        /// </summary>
        [SpecialName]
        private sealed class CallerIdPredicate : java.util.function.Predicate
        {
            private readonly IOptimizationProgress progress;

            internal CallerIdPredicate(IOptimizationProgress progress)
            {
                this.progress = progress;
            }

            public bool test(object value)
            {
                return AbstractCostConverger.matchesCallerId(this.progress, (string)value);
            }

            [SpecialName]
            public java.util.function.Predicate @and(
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
            public java.util.function.Predicate @or(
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
        /// Carries the future and the optimization to the new thread, so awaitConvergedFuture runs
        /// there rather than on the event thread.
        /// </summary>
        [SpecialName]
        private sealed class ConvergedRunnable : java.lang.Runnable
        {
            private readonly AbstractCostConverger converger;

            private readonly CompletableFuture future;

            private readonly IOptimization optimization;

            internal ConvergedRunnable(
                AbstractCostConverger converger,
                CompletableFuture future,
                IOptimization optimization
            )
            {
                this.converger = converger;
                this.future = future;
                this.optimization = optimization;
            }

            public void run()
            {
                this.converger.awaitConvergedFuture(this.future, this.optimization);
            }
        }
    }
}
