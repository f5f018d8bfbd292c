using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.operators;
using com.draravan.jopt.framework.Combinators;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.stream.info;
using com.draravan.jopt.framework.stream.progress;
using com.draravan.jopt.framework.stream.result;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.poststepmanagment;
using com.draravan.jopt.revision.@operator;
using java.lang;
using java.time;
using java.util;
using java.util.concurrent;
using java.util.function;
using org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm
{
    [Implements(new string[] {"com.draravan.jopt.revision.algorithm.IOptimizationAlgorithm"})]
    [SourceFile((string)null)]
    public abstract class AbstractOptimizationAlgorithm : Object, IOptimizationAlgorithm, Runnable
    {
        [Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
        private static Logger logger;

        [Modifiers(Modifiers.Protected | Modifiers.Final)]
        protected internal IEntityCostAssessor CostAssessor
        {
            [HideFromJava]
            get
            {
                return Assessor;
            }

            [HideFromJava]
            private set
            {
                Assessor = value;
            }
        }

        private bool isDone;
        internal IEntityCostAssessor Assessor;
        private IOptimization opti;
        private IProgressStreamer progressStreamer;
        private bool optimizing;
        private bool fPause;
        private bool fJump;
        private bool fRequestResult;
        private bool fRequestProgress;
        private bool fRequestAsynchCodeExecute;
        private bool fIsFirstRun;
        private bool fIsRunBatch;
        private int singlePercentCount;
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        private List initialEntities;
        private int currentRepetion;
        private IResultStreamer resultStreamer;
        private int currentProcessStep;
        [Signature("Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/IPostStepManager;>;")]
        private List postStepManagers;
        private Thread.UncaughtExceptionHandler uncaughtExceptionHandler;
        private double currentProgressInPercentage;
        [Signature("Lcom/draravan/jopt/framework/b/b<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
        private IResultFilter operatorPicker;
        internal double desiredOnProgressOutPercentage;
        [Signature("Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/b;>;")]
        internal List asynchExecutionTask;
        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract IEntity getCurrentBestEntity();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract string getDebugData();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract int getNumRepetions();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract int getNumTotalIterations();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract IOperatorSelector getOperatorSelector();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract string getTitle();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract void performSingleStep();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract void prepareRun(List entities);

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract void reset();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract void settleRun();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract List getDistinctEntityWorkingList();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract List getEntityWorkingList();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour();

        [HideFromJava(HideFromJavaFlags.Reflection | HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace)]
        public abstract void forceResortEntityWorkingList();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        protected internal static void InitializeStatics() { }

        [Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Ljava/util/Optional<Lorg/apache/logging/log4j/Logger;>;Lcom/draravan/jopt/framework/codedefinition/StatusCode;Ljava/lang/String;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void streamDebugStatus(IPropertyProvider ipp, Optional o, StatusCode sc, string str)
        {
            bool isStreaming = false;
            if (ipp != null)
            {
                // Streaming to the status streamer needs a provider, a streamer and cluster debug
                // output switched on; otherwise the text goes to the given logger, or to the class
                // logger if none is given.
                isStreaming = ipp.getPropertyProviderHelper().isClusterDebugOutput();
            }
            if (!(ipp == null || ipp.getStatusStreamer() == null || !isStreaming))
            {
                StatusEvent statusEvent = new StatusEvent(sc, str);
                ((ICanStreamToOptimization)ipp.getStatusStreamer()).stream(statusEvent);
                return;
            }
            if (o.isPresent())
            {
                ((Logger)o.get()).debug(str);
                return;
            }
            logger.debug(str);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal AbstractOptimizationAlgorithm(IEntityCostAssessor ieca, IOptimization io)
        {
            this.isDone = false;
            this.optimizing = false;
            this.fPause = false;
            this.fJump = false;
            this.fRequestResult = false;
            this.fRequestProgress = false;
            this.fRequestAsynchCodeExecute = false;
            this.fIsFirstRun = true;
            this.fIsRunBatch = true;
            this.singlePercentCount = 1;
            this.currentRepetion = 0;
            this.currentProcessStep = 0;
            this.currentProgressInPercentage = 0.0;
            this.desiredOnProgressOutPercentage = 1.0;
            this.asynchExecutionTask = (List)new CopyOnWriteArrayList();
            this.setOptimization(io);
            if (ieca == null)
            {
                string message = "Cost Assessor can not be null";
                throw new IllegalArgumentException(message);
            }
            this.Assessor = ieca;
            if (ieca.getPropertyProvider() == null)
            {
                string message = "Property Provider can not be null";
                throw new IllegalArgumentException(message);
            }
            // The status streamer is used without a null check; the initialized status carries the
            // subclass title, so getTitle must work before the subclass constructor has run.
            ieca.getPropertyProvider().getStatusStreamer().stream(StatusCode.AlgoInitializedCode, this.getTitle());
            this.postStepManagers = (List)new ArrayList();
            // Post-step managers and the operator picker are created after the status call, so
            // getTitle must not rely on them.
            this.operatorPicker = new OperatorDiagnostics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double calculateSubPercentage(double part, double total)
        {
            return Double.valueOf(part).doubleValue() / Double.valueOf(total).doubleValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkAsynchExecution()
        {
            // Runs if either the flag was set or tasks are queued; tasks run one after another on
            // a single-thread pool, each limited by its own timeout.
            if (this.fRequestAsynchCodeExecute || !this.asynchExecutionTask.isEmpty())
            {
                this.fRequestAsynchCodeExecute = false;
                logger.debug("Found task to be executed via AsynchExecution.");
                logger.debug("Creating thread pool with one thread.");
                ExecutorService executorService = Executors.newFixedThreadPool(1);
                List tasks = (List)new ArrayList((Collection)this.asynchExecutionTask);
                foreach (AsyncExecutionTask task in tasks)
                {
                    long timeout = task.GetTimeout();
                    TimeUnit timeUnit = task.GetTimeUnit();
                    logger.debug("Submitting task...");
                    Future future = executorService.submit((Callable)task);
                    try
                    {
                        logger.debug("Waiting for task to be done...");
                        future.get(timeout, timeUnit);
                        logger.debug("Done...");
                    }
                    catch (System.Exception exception) when (exception is java.lang.InterruptedException || exception is ExecutionException || exception is java.util.concurrent.TimeoutException)
                    {
                        // On a timeout, interrupt or task failure all remaining tasks of this pass
                        // are dropped, the handler is told if one is set, and this thread is marked
                        // interrupted.
                        this.asynchExecutionTask.removeAll((Collection)tasks);
                        if (this.getUncaughtExceptionHandler() != null)
                        {
                            logger.error(Throwable.instancehelper_getMessage(exception), exception);
                            this.getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), exception);
                        }
                        else
                        {
                            logger.error(Throwable.instancehelper_getMessage(exception), exception);
                        }
                        Thread.currentThread().interrupt();
                        break;
                    }
                }
                executorService.shutdown();
                // The tasks taken for this pass are removed after it, so each task is submitted
                // to this pool only once.
                this.asynchExecutionTask.removeAll((Collection)tasks);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkPause()
        {
            // Thread.interrupted clears the interrupt flag, so an interrupted thread skips one
            // pause check and later checks wait normally.
            if (Thread.interrupted())
            {
                return;
            }
            AbstractOptimizationAlgorithm abstractOptimizationAlgorithm;
            System.Threading.Monitor.Enter((object)(abstractOptimizationAlgorithm = this));
            try
            {
                // The wait is in a loop so a notifyAll from requestProgress, requestResult or a
                // mode change does not end the pause; only proceed() clearing fPause does.
                while (this.fPause)
                {
                    try
                    {
                        Object.instancehelper_wait((object)this);
                    }
                    catch (java.lang.Exception exception)
                    {
                        if (this.getUncaughtExceptionHandler() != null)
                        {
                            logger.error(Throwable.instancehelper_getMessage(exception), exception);
                            this.getUncaughtExceptionHandler().uncaughtException(Thread.currentThread(), exception);
                        }
                        else
                        {
                            logger.error(Throwable.instancehelper_getMessage(exception), exception);
                        }
                        // The interrupt flag is restored after a failed wait so callers further up
                        // can still see it.
                        Thread.currentThread().interrupt();
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit((object)abstractOptimizationAlgorithm);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void doInitialPostepManagerRunAfterResumeFromSnapshot()
        {
            // Runs only if there are managers and an optimization whose entity was set by the
            // user; each manager must opt in and unblock first.
            if (!(this.getPostStepManager().isEmpty() || this.getOptimization() == null || !this.getOptimization().hasEntitySetByUser()))
            {
                foreach (IPostStepManager iPostStepManager in this.getPostStepManager())
                {
                    if (!iPostStepManager.isPerformInitalCallAfterSnapshotResume())
                        continue;
                    bool isUnblocked = iPostStepManager.tryUnblocking();
                    if (!isUnblocked)
                        continue;
                    iPostStepManager.perform(this);
                }
            }
        }

        public virtual IEntityCostAssessor getAssessor()
        {
            return (IEntityCostAssessor)this.Assessor;
        }

        public virtual int getCurrentProcessStep()
        {
            return this.currentProcessStep;
        }

        public virtual int getCurrentRepetionCount()
        {
            return this.currentRepetion;
        }

        // Throws rather than returns null until setInitialEntities has been called, so run() fails
        // at once without them.
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual List getInitialEntities()
        {
            if (this.initialEntities == null)
            {
                string message = "List of entities was not set";
                throw new IllegalArgumentException(message);
            }
            return (List)this.initialEntities;
        }

        public virtual double getOnProgressAfterPercentage()
        {
            return (double)this.desiredOnProgressOutPercentage;
        }

        [Signature("()Lcom/draravan/jopt/framework/b/b<Lcom/draravan/jopt/revision/operator/IOperator;>;")]
        private IResultFilter getOperatorPicker()
        {
            return (IResultFilter)this.operatorPicker;
        }

        public virtual IOptimization getOptimization()
        {
            return (IOptimization)this.opti;
        }

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/poststepmanagment/IPostStepManager;>;")]
        public virtual List getPostStepManager()
        {
            return (List)this.postStepManagers;
        }

        public virtual double getProgressInPercentage()
        {
            return (double)this.currentProgressInPercentage;
        }

        public virtual IProgressStreamer getProgressStreamer()
        {
            return (IProgressStreamer)this.progressStreamer;
        }

        public virtual IResultStreamer getResultStreamer()
        {
            return (IResultStreamer)this.resultStreamer;
        }

        public virtual Thread.UncaughtExceptionHandler getUncaughtExceptionHandler()
        {
            return (Thread.UncaughtExceptionHandler)this.uncaughtExceptionHandler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void invokeProgressStream(IEntity ie, double d, int i)
        {
            if (this.getProgressStreamer().getOptimization() == null && this.getOptimization() != null)
            {
                this.getProgressStreamer().setOptimization(this.getOptimization());
            }
            this.getProgressStreamer().setDebugData(this.getDebugData());
            this.getProgressStreamer().setCurrentProgress((double)d);
            this.getProgressStreamer().stream(ie);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void invokeResultStream(IEntity ie, string str)
        {
            if (this.getResultStreamer().getOptimization() == null && this.getOptimization() != null)
            {
                this.getResultStreamer().setOptimization(this.getOptimization());
            }
            this.getResultStreamer().addDebugData(str);
            this.getResultStreamer().stream(ie);
        }

        private bool isProgressRequest()
        {
            return (bool)this.fRequestProgress;
        }

        private bool isResultRequest()
        {
            return (bool)this.fRequestResult;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetFullProbability(IOperator iOperator)
        {
            iOperator.setProbabilityScore(1);
        }

        /// <summary>
        /// True when every operator holds this very assessor instance (an empty list matches).
        /// </summary>
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/revision/operator/IOperator;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Z")]
        public static bool allMatchAssessor(List operators, IEntityCostAssessor ieca)
        {
            return ((Collection)operators).stream().allMatch(new AssessorMatchPredicate(ieca));
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasAssessor(IEntityCostAssessor entityCostAssessor, IOperator iOperator)
        {
            // Compares by reference, so an operator matches only if it holds this exact assessor
            // instance.
            return (object)iOperator.getAssessor() == (object)entityCostAssessor;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetZeroProbability(IOperator iOperator)
        {
            iOperator.setProbabilityScore(0);
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetBoostProbability(IOperator iOperator)
        {
            iOperator.setProbabilityScore(1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void performProgressRequest(int step, int steps)
        {
            AbstractOptimizationAlgorithm abstractOptimizationAlgorithm;
            System.Threading.Monitor.Enter((object)(abstractOptimizationAlgorithm = this));
            try
            {
                // Cleared under the lock so a request made while this progress is streaming is
                // kept for the next check.
                this.fRequestProgress = false;
                Object.instancehelper_notifyAll((object)this);
                double progress = (double)this.getProgressInPercentage();
                double subPercentage = (double)this.calculateSubPercentage(step, steps);
                double total = progress + subPercentage;
                this.invokeProgressStream(this.getCurrentBestEntity(), total, this.getCurrentRepetionCount());
            }
            finally
            {
                System.Threading.Monitor.Exit((object)abstractOptimizationAlgorithm);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void performResultRequest()
        {
            AbstractOptimizationAlgorithm abstractOptimizationAlgorithm;
            System.Threading.Monitor.Enter((object)(abstractOptimizationAlgorithm = this));
            try
            {
                // A copy of the best entity is assessed and published, so the algorithm's own
                // working entity is not changed by the assessment.
                IEntity ie = this.getCurrentBestEntity().copy();
                this.getAssessor().assess(ie, true);
                this.getOptimization().setWorkEntity(ie);
                AbstractOptimizationAlgorithm abstractOptimizationAlgorithm2;
                System.Threading.Monitor.Enter((object)(abstractOptimizationAlgorithm2 = this));
                try
                {
                    // The flag is cleared and waiters notified before the result is streamed, so a
                    // caller waiting on the request is released before streaming ends.
                    this.fRequestResult = false;
                    Object.instancehelper_notifyAll((object)this);
                }
                finally
                {
                    System.Threading.Monitor.Exit((object)abstractOptimizationAlgorithm2);
                }
                this.invokeResultStream(ie, "");
            }
            finally
            {
                System.Threading.Monitor.Exit((object)abstractOptimizationAlgorithm);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void performSinglePercent(int steps, int progressInterval, int repetition)
        {
            int step = 0;
            while (step < steps)
            {
                // Once a jump is requested the loop keeps counting steps but does no work, so it
                // ends quickly without breaking.
                if (!this.fJump)
                {
                    this.setIsOptimizing(true);
                    this.performSingleStep();
                    this.setIsOptimizing(false);
                    if (this.opti != null)
                    {
                        this.opti.setWorkEntity(this.getCurrentBestEntity());
                    }
                    if (!this.getPostStepManager().isEmpty())
                    {
                        foreach (IPostStepManager iPostStepManager in this.getPostStepManager())
                        {
                            iPostStepManager.perform(this);
                        }
                    }
                    this.setCurrentProcessStep(this.getCurrentProcessStep() + 1);
                    // Order matters: pause is honoured before async tasks and result requests, so
                    // a paused run blocks here until proceed() is called.
                    this.checkPause();
                    this.checkAsynchExecution();
                    if (this.isResultRequest())
                    {
                        this.performResultRequest();
                    }
                    // Progress is requested every progressInterval steps, counted from step 0
                    // within this slice, so the first step of every slice always requests it.
                    int remainder = step % progressInterval;
                    if (remainder == 0)
                    {
                        this.requestProgress();
                    }
                    if (this.isProgressRequest())
                    {
                        // The streamed value is the last finished percent plus step/steps of the
                        // current slice; e.g. percent 42 and step 5 of 10 gives 42.5.
                        this.performProgressRequest(step, steps);
                    }
                    // Stops the repetition once the global step counter reaches the total of the
                    // repetitions so far, even if percent slices remain; performSingleRun then
                    // skips the rest via isDone.
                    if (this.getNumTotalIterations() * (repetition + 1) == this.getCurrentProcessStep())
                    {
                        this.isDone = true;
                        break;
                    }
                }
                ++step;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void performSingleRun(int repetition, int progressInterval)
        {
            int percent = 0;
            while (percent <= 100)
            {
                if (!this.fJump && !this.isDone)
                {
                    this.performSinglePercent(this.singlePercentCount, progressInterval, repetition);
                    this.setProgressInPercentage((double)percent);
                }
                ++percent;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void requestProgress()
        {
            AbstractOptimizationAlgorithm abstractOptimizationAlgorithm;
            System.Threading.Monitor.Enter((object)(abstractOptimizationAlgorithm = this));
            try
            {
                this.fRequestProgress = true;
                Object.instancehelper_notifyAll((object)this);
            }
            finally
            {
                System.Threading.Monitor.Exit((object)abstractOptimizationAlgorithm);
            }
        }

        private void resetAlgo()
        {
            this.fIsFirstRun = true;
            this.isDone = false;
        }

        public virtual void setCurrentProcessStep(int i)
        {
            this.currentProcessStep = i;
        }

        public virtual void setCurrentRepetion(int i)
        {
            this.currentRepetion = i;
        }

        private void setIsOptimizing(bool optimizing)
        {
            AbstractOptimizationAlgorithm abstractOptimizationAlgorithm;
            System.Threading.Monitor.Enter((object)(abstractOptimizationAlgorithm = this));
            try
            {
                this.optimizing = optimizing;
            }
            finally
            {
                System.Threading.Monitor.Exit((object)abstractOptimizationAlgorithm);
            }
        }

        public virtual void setOptimization(IOptimization io)
        {
            this.opti = io;
        }

        private void setProgressInPercentage(double percentage)
        {
            this.currentProgressInPercentage = (double)percentage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setRunModeBatch()
        {
            AbstractOptimizationAlgorithm abstractOptimizationAlgorithm;
            System.Threading.Monitor.Enter((object)(abstractOptimizationAlgorithm = this));
            try
            {
                this.fIsRunBatch = true;
                Object.instancehelper_notifyAll((object)this);
            }
            finally
            {
                System.Threading.Monitor.Exit((object)abstractOptimizationAlgorithm);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setRunModeContinuous()
        {
            AbstractOptimizationAlgorithm abstractOptimizationAlgorithm;
            System.Threading.Monitor.Enter((object)(abstractOptimizationAlgorithm = this));
            try
            {
                this.fIsRunBatch = false;
                Object.instancehelper_notifyAll((object)this);
            }
            finally
            {
                System.Threading.Monitor.Exit((object)abstractOptimizationAlgorithm);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void updateOperators(IEntity ie)
        {
            if (this.getOperatorSelector() != null)
            {
                // The filters work on a copied list; the selector's update() is what brings the
                // new scores into effect.
                List list = this.getOperatorSelector().getCopiedOperatorList();
                // Operators returned by FilterEntity for this entity get probability 0, and then
                // those returned by FilterEntityRegistered get 1; an operator in both lists ends
                // at 1 because the boost runs second.
                List list2 = (List)this.getOperatorPicker().FilterEntity(this.getAssessor(), ie, list);
                list2.stream().forEach((Consumer)new ZeroProbabilityConsumer());
                List list3 = (List)this.getOperatorPicker().FilterEntityRegistered(this.getAssessor(), ie, list);
                list3.stream().forEach((Consumer)new BoostProbabilityConsumer());
                this.getOperatorSelector().update();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal AbstractOptimizationAlgorithm(IEntityCostAssessor ieca)
            : this(ieca, null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void streamDebugStatus(IPropertyProvider ipp, StatusCode sc, string str)
        {
            streamDebugStatus(ipp, Optional.empty(), sc, str);
        }

        public virtual bool isBatchRun()
        {
            return (bool)this.fIsRunBatch;
        }

        public virtual void setProgressStreamer(IProgressStreamer ips)
        {
            this.progressStreamer = ips;
        }

        public virtual void setResultStreamer(IResultStreamer irs)
        {
            this.resultStreamer = irs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void init()
        {
            if (this.progressStreamer == null)
            {
                this.progressStreamer = new SimpleProgressStreamer(this);
            }
            if (this.resultStreamer == null)
            {
                this.resultStreamer = new SimpleResultStreamer(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setUncaughtExceptionHandler(Thread.UncaughtExceptionHandler tueh)
        {
            if (tueh == null)
            {
                string message = "Uncaught Exception Hanlder can not be null!";
                throw new IllegalArgumentException(message);
            }
            // Tasks that fail and pause waits that break report to this handler when set;
            // otherwise they are only logged.
            this.uncaughtExceptionHandler = (Thread.UncaughtExceptionHandler)tueh;
        }

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setInitialEntities(List l)
        {
            if (l == null)
            {
                string message = "List of entities can not be null";
                throw new IllegalArgumentException(message);
            }
            // Empty lists are refused here, so the emptiness check in run() only matters if the
            // list is emptied later.
            if (l.isEmpty())
            {
                string message = "List of entities can not be empty";
                throw new IllegalArgumentException(message);
            }
            this.initialEntities = (List)l;
        }

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addMissingOperators(List l)
        {
            if (this.getOperatorSelector() != null)
            {
                List list = this.getOperatorSelector().getCopiedOperatorList();
                // Operators matching the registered elements get full probability; nothing is set
                // to zero here.
                List list2 = (List)this.getOperatorPicker().FilterRegisteredElements(this.getAssessor(), l, list);
                list2.stream().forEach((Consumer)new FullProbabilityConsumer());
                this.getOperatorSelector().update();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void run()
        {
            this.setIsOptimizing(true);
            this.prepareRun(this.getInitialEntities());
            // The first initial entity is the one operators are tuned for.
            if (!this.getInitialEntities().isEmpty())
            {
                this.updateOperators((IEntity)((IEntity)this.getInitialEntities().get(0)));
            }
            // Rounded up: fewer than 100 total iterations gives 0, which sends each
            // repetition down the plain per-iteration loop below instead of the 101 percent
            // slices. With 250 iterations this is 3, so 303 steps fit in the slices and the
            // stop check in performSinglePercent ends each repetition after 250.
            int totalIterations = this.getNumTotalIterations();
            this.singlePercentCount = totalIterations < 100 ? 0 : totalIterations / 100 + (totalIterations % 100 == 0 ? 0 : 1);
            // The progress interval is singlePercentCount scaled by the desired output percentage
            // and truncated to int; e.g. 1000 iterations give singlePercentCount 10, and with the
            // default 1.0 the interval is 10 steps. A result of 0 is raised to 1 so the modulo in
            // performSinglePercent never divides by zero.
            int progressInterval = ByteCodeHelper.d2i((double)((double)this.singlePercentCount * this.getOnProgressAfterPercentage()));
            if (progressInterval == 0)
            {
                progressInterval = 1;
            }
            // Loops until jumpToEnd is called, or in batch mode once the first pass has finished;
            // in continuous mode it keeps restarting with reset() until a jump is requested.
            while (!(this.fIsRunBatch && !this.fIsFirstRun || this.fJump))
            {
                this.reset();
                if (this.fIsFirstRun)
                {
                    // Post-step managers get their snapshot-resume call only on the first pass,
                    // never on the continuous-mode restarts.
                    this.doInitialPostepManagerRunAfterResumeFromSnapshot();
                }
                // Cleared before the repetitions so a switch to batch mode during this pass ends
                // the outer loop after it.
                this.fIsFirstRun = false;
                int repetition = 0;
                while (repetition < this.getNumRepetions())
                {
                    this.getAssessor().getPropertyProvider().getStatusStreamer().stream(StatusCode.AlgoStartingCode, this.getTitle());
                    this.setCurrentRepetion(repetition);
                    this.isDone = false;
                    // Path for fewer than 100 iterations: every step requests progress, since
                    // there is no percent slice to pace the output.
                    if (this.singlePercentCount == 0 && this.getNumTotalIterations() > 0)
                    {
                        int iteration = 0;
                        while (iteration < this.getNumTotalIterations())
                        {
                            if (!this.fJump)
                            {
                                this.setIsOptimizing(true);
                                this.performSingleStep();
                                this.setIsOptimizing(false);
                                if (this.opti != null)
                                {
                                    this.opti.setWorkEntity(this.getCurrentBestEntity());
                                }
                                if (!this.getPostStepManager().isEmpty())
                                {
                                    foreach (IPostStepManager iPostStepManager in this.getPostStepManager())
                                    {
                                        iPostStepManager.perform(this);
                                    }
                                }
                                this.setCurrentProcessStep(this.getCurrentProcessStep() + 1);
                                this.requestProgress();
                                this.checkPause();
                                this.checkAsynchExecution();
                                if (this.isResultRequest())
                                {
                                    this.performResultRequest();
                                }
                            }
                            ++iteration;
                        }
                    }
                    else if (this.getNumTotalIterations() > 0)
                    {
                        this.performSingleRun(repetition, progressInterval);
                    }
                    // Sent once per repetition, including when a jump skipped every step.
                    this.getAssessor().getPropertyProvider().getStatusStreamer().stream(StatusCode.AlgoDoneCode, this.getTitle());
                    ++repetition;
                }
            }
            // settleRun and resetAlgo run even after a jump, so the next run starts as a first run
            // with isDone cleared; fJump itself is not cleared here.
            this.settleRun();
            this.resetAlgo();
            this.setIsOptimizing(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addPostStepManager(IPostStepManager ipsm)
        {
            this.postStepManagers.add((object)ipsm);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void requestResult()
        {
            AbstractOptimizationAlgorithm abstractOptimizationAlgorithm;
            System.Threading.Monitor.Enter((object)(abstractOptimizationAlgorithm = this));
            try
            {
                this.fRequestResult = true;
                Object.instancehelper_notifyAll((object)this);
            }
            finally
            {
                System.Threading.Monitor.Exit((object)abstractOptimizationAlgorithm);
            }
        }

        [Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/function/Supplier<Ljava/lang/String;>;Ljava/lang/String;Ljava/time/Duration;Ljava/time/Duration;)V")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void requestAsynchExecution(IOptimization io, Supplier s, string str, Duration d1, Duration d2)
        {
            // The task is queued for the step loop, which runs its supplier (call); the common
            // pool runs only its wait for the done event (run), so the supplier runs once.
            AsyncExecutionTask task = new AsyncExecutionTask(this, io, s, str, d1, d2);
            this.asynchExecutionTask.add((object)task);
            this.fRequestAsynchCodeExecute = true;
            CompletableFuture.runAsync((Runnable)task);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void jumpToEnd()
        {
            AbstractOptimizationAlgorithm abstractOptimizationAlgorithm;
            System.Threading.Monitor.Enter((object)(abstractOptimizationAlgorithm = this));
            try
            {
                this.fJump = true;
                Object.instancehelper_notifyAll((object)this);
            }
            finally
            {
                System.Threading.Monitor.Exit((object)abstractOptimizationAlgorithm);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void proceed()
        {
            AbstractOptimizationAlgorithm abstractOptimizationAlgorithm;
            System.Threading.Monitor.Enter((object)(abstractOptimizationAlgorithm = this));
            try
            {
                this.fPause = false;
                Object.instancehelper_notifyAll((object)this);
            }
            finally
            {
                System.Threading.Monitor.Exit((object)abstractOptimizationAlgorithm);
            }
        }

        // Sets the flag without the lock or notify; it takes effect at the next checkPause after a
        // step.
        public virtual void pause()
        {
            this.fPause = true;
        }

        public virtual bool isOptimizing()
        {
            return (bool)this.optimizing;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setRunMode(IOptimizationAlgorithm.OptimizationAlgorithmStart ioaoas)
        {
            if (ioaoas == IOptimizationAlgorithm.OptimizationAlgorithmStart.BatchModeInstance)
            {
                this.setRunModeBatch();
            }
            if (ioaoas == IOptimizationAlgorithm.OptimizationAlgorithmStart.ContinuousModeInstance)
            {
                this.setRunModeContinuous();
            }
        }

        static AbstractOptimizationAlgorithm()
        {
            logger = LogManager.getLogger((Class)ClassLiteral<AbstractOptimizationAlgorithm>.Value);
        }

        [SpecialName]
        private sealed class ZeroProbabilityConsumer : Consumer
        {
            internal ZeroProbabilityConsumer()
            {
            }

            public void accept(object item)
            {
                AbstractOptimizationAlgorithm.SetZeroProbability((IOperator)item);
            }

            [SpecialName]
            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        [SpecialName]
        private sealed class BoostProbabilityConsumer : Consumer
        {
            internal BoostProbabilityConsumer()
            {
            }

            public void accept(object item)
            {
                AbstractOptimizationAlgorithm.SetBoostProbability((IOperator)item);
            }

            [SpecialName]
            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        [SpecialName]
        private sealed class FullProbabilityConsumer : Consumer
        {
            internal FullProbabilityConsumer()
            {
            }

            public void accept(object item)
            {
                AbstractOptimizationAlgorithm.SetFullProbability((IOperator)item);
            }

            [SpecialName]
            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen((Consumer)this, after);
            }
        }

        [SpecialName]
        private sealed class OperatorTypePredicate : Predicate
        {
            private readonly Class operatorClass;

            internal OperatorTypePredicate(Class operatorClass)
            {
                this.operatorClass = operatorClass;
            }

            public bool test(object item)
            {
                return this.operatorClass.isInstance((IOperator)item);
            }

            [SpecialName]
            public Predicate and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.and((Predicate)this, predicate);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.or((Predicate)this, predicate);
            }
        }

        [SpecialName]
        private sealed class OperatorCastFunction : Function
        {
            private readonly Class targetClass;

            internal OperatorCastFunction(Class targetClass)
            {
                this.targetClass = targetClass;
            }

            public object apply(object item)
            {
                return (object)(OperatorBase)this.targetClass.cast((IOperator)item);
            }

            [SpecialName]
            public Function compose(Function function)
            {
                return Function.__DefaultMethods.compose((Function)this, function);
            }

            [SpecialName]
            public Function andThen(Function function)
            {
                return Function.__DefaultMethods.andThen((Function)this, function);
            }
        }

        [SpecialName]
        private sealed class AssessorMatchPredicate : Predicate
        {
            private readonly IEntityCostAssessor assessor;

            internal AssessorMatchPredicate(IEntityCostAssessor assessor)
            {
                this.assessor = assessor;
            }

            public bool test(object item)
            {
                return AbstractOptimizationAlgorithm.HasAssessor((IEntityCostAssessor)assessor, (IOperator)item);
            }

            [SpecialName]
            public Predicate and(Predicate predicate)
            {
                return Predicate.__DefaultMethods.and((Predicate)this, predicate);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate((Predicate)this);
            }

            [SpecialName]
            public Predicate or(Predicate predicate)
            {
                return Predicate.__DefaultMethods.or((Predicate)this, predicate);
            }
        }
    }
}
