/*
 * Runs a supplier on another thread with a time limit and lets a separate waiter block until that
 * run is reported done. ExecuteWithTimeout, also reached through call, waits for the supplier's
 * string and publishes it on the optimization's code-execution-done subject. run subscribes to
 * that subject and blocks on an internal future that completes only when a published string equals
 * taskId. Failures in either path are logged, passed to the algorithm's uncaught-exception handler
 * when one is set, and leave the current thread's interrupt flag set.
 */
using com.draravan.jopt.framework.body;
using java.lang;
using java.time;
using java.util.concurrent;
using java.util.function;
using org.apache.logging.log4j;
using ikvm.@internal;

namespace com.draravan.jopt.revision.algorithm {
public class AsyncExecutionTask : Object, Runnable, Callable {
    private Supplier supplier;
    private IOptimizationAlgorithm algorithm;
    private IOptimization optimization;
    private string taskId;
    private long timeout;
    private TimeUnit timeUnit;
    private long completionTimeout;
    private TimeUnit completionTimeUnit;
    /// <summary>
    /// Completed only by OnCodeExecutionDone, and run is the only method that waits on it.
    /// </summary>
    private CompletableFuture completionFuture;
    private static Logger logger;

    public virtual object call() {
        return ExecuteWithTimeout();
    }

    public AsyncExecutionTask(IOptimizationAlgorithm algorithm, IOptimization optimization, Supplier supplier, string taskId, Duration timeout, Duration completionTimeout) {
        this.completionFuture = new CompletableFuture();
        this.supplier = supplier;
        // Durations are cut to whole milliseconds, so 1500 microseconds becomes 1 and anything
        // under 1 ms becomes 0, which makes the later get give up at once unless the result is
        // already there.
        this.timeout = timeout.toMillis();
        this.timeUnit = TimeUnit.MILLISECONDS;
        this.completionTimeout = completionTimeout.toMillis();
        this.completionTimeUnit = TimeUnit.MILLISECONDS;
        this.algorithm = algorithm;
        this.optimization = optimization;
        this.taskId = taskId;
    }

    public virtual long GetTimeout() {
        return timeout;
    }

    public virtual TimeUnit GetTimeUnit() {
        return timeUnit;
    }

    private void OnCodeExecutionDone(string doneId) {
        // The supplier's result must equal taskId for run to return before its timeout; other ids
        // published on the shared subject are ignored.
        if (java.lang.String.instancehelper_equals(doneId, taskId)) {
            completionFuture.complete(taskId);
            logger.debug("Internal secure future completed.");
        }
    }

    public virtual string ExecuteWithTimeout() {
        logger.debug(new StringBuilder().append("Executing AsynchExecution - Is Optimizing ").append(algorithm.isOptimizing()).toString());
        CompletableFuture completableFuture = CompletableFuture.supplyAsync(supplier);
        try
        {
            logger.debug("Getting future");
            string text = (string)completableFuture.get(timeout, timeUnit);
            // run's subscriber reacts to this value; nothing is published when the wait fails.
            optimization.getOptimizationEvents().requestCodeExecutionDoneSubject().onNext(text);
            logger.debug("Done AsynchExecution");
            return text;
        }
        catch (Exception ex) when (ex is InterruptedException || ex is ExecutionException || ex is TimeoutException)
        {
            if (algorithm.getUncaughtExceptionHandler() != null)
            {
                logger.error(Throwable.instancehelper_getMessage(ex), ex);
                algorithm.getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), ex);
            }
            else
            {
                logger.error(Throwable.instancehelper_getMessage(ex), ex);
            }
            // The flag is set for timeouts and execution failures too, and the method then returns
            // an empty string instead of throwing.
            Thread.currentThread().interrupt();
            logger.debug(new StringBuilder().append("Executing AsynchExecution done - Is Optimizing ").append(algorithm.isOptimizing()).toString());
            return "";
        }
    }

    public virtual void run() {
        // A new subscriber is added on each call, and it has to be in place before
        // ExecuteWithTimeout publishes, or the matching value is missed unless the subject replays
        // it.
        optimization.getOptimizationEvents().requestCodeExecutionDoneSubject().subscribe(new CodeExecutionDoneConsumer(this));
        try
        {
            // Blocks for up to completionTimeout milliseconds; the completed value is not used.
            completionFuture.get(completionTimeout, completionTimeUnit);
        }
        catch (Exception ex) when (ex is InterruptedException || ex is ExecutionException || ex is TimeoutException)
        {
            if (algorithm.getUncaughtExceptionHandler() != null)
            {
                logger.error(Throwable.instancehelper_getMessage(ex), ex);
                algorithm.getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), ex);
            }
            else
            {
                logger.error(Throwable.instancehelper_getMessage(ex), ex);
            }
            logger.error(new StringBuilder().append("Failed to finish AsynchExecution task with id: ").append(taskId).toString());
            Thread.currentThread().interrupt();
        }
    }

    static AsyncExecutionTask() {
        logger = LogManager.getLogger(ClassLiteral<AsyncExecutionTask>.Value);
    }

    private sealed class CodeExecutionDoneConsumer : global::io.reactivex.rxjava3.functions.Consumer {
        private readonly AsyncExecutionTask owner;
        internal CodeExecutionDoneConsumer(AsyncExecutionTask owner) {
            this.owner = owner;
        }
        public void accept(object value) {
            owner.OnCodeExecutionDone((string)value);
        }
    }
}
}
