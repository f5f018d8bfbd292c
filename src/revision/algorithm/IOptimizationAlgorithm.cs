/*
 * Declares what an optimization algorithm exposes: run control and asynchronous execution
 * requests, entity lists and the cost assessor, progress and result streaming, post-step managers,
 * operator selection, and a batch or continuous run mode. Two nested Java-style enums name the
 * algorithm flavour and the start mode. AsyncExecutionTask reads isOptimizing and
 * getUncaughtExceptionHandler, and NewSolutionPostStepManager relies on getCurrentBestEntity,
 * getEntityWorkingList and forceResortEntityWorkingList.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.stream.progress;
using com.draravan.jopt.framework.stream.result;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection;
using com.draravan.jopt.revision.algorithm.poststepmanagment;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using ikvm.@internal;

namespace com.draravan.jopt.revision.algorithm {
public interface IOptimizationAlgorithm : Runnable {
    string getTitle();
    void jumpToEnd();
    void pause();
    void proceed();
    /// <summary>
    /// The arguments match AsyncExecutionTask's constructor, where timeout limits the wait for the
    /// supplier and completionTimeout limits the wait for the matching done event.
    /// </summary>
    void requestAsynchExecution(IOptimization optimization, Supplier supplier, string taskId, Duration timeout, Duration completionTimeout);
    void requestProgress();
    void requestResult();
    OptimizationAlgorithmFlavour getAlgorithmFlavour();
    IEntity getCurrentBestEntity();
    int getNumTotalIterations();
    void setInitialEntities(List entities);
    void setRunMode(OptimizationAlgorithmStart runMode);
    void setUncaughtExceptionHandler(Thread.UncaughtExceptionHandler handler);
    void addPostStepManager(IPostStepManager postStepManager);
    void init();
    List getPostStepManager();
    /// <summary>
    /// NewSolutionPostStepManager adds entities to the returned list directly and then calls
    /// forceResortEntityWorkingList, so those additions only take effect if this is the live,
    /// modifiable working list.
    /// </summary>
    List getEntityWorkingList();
    List getDistinctEntityWorkingList();
    IEntityCostAssessor getAssessor();
    IOptimization getOptimization();
    double getProgressInPercentage();
    bool isBatchRun();
    bool isOptimizing();
    /// <summary>
    /// When this returns non-null, AsyncExecutionTask forwards interruption, execution and timeout
    /// failures to it in addition to logging them.
    /// </summary>
    Thread.UncaughtExceptionHandler getUncaughtExceptionHandler();
    void prepareRun(List entities);
    void settleRun();
    void performSingleStep();
    void setOptimization(IOptimization optimization);
    IProgressStreamer getProgressStreamer();
    List getInitialEntities();
    int getNumRepetions();
    void invokeProgressStream(IEntity entity, double progress, int step);
    IResultStreamer getResultStreamer();
    void invokeResultStream(IEntity entity, string message);
    string getDebugData();
    void setProgressStreamer(IProgressStreamer progressStreamer);
    void setResultStreamer(IResultStreamer resultStreamer);
    void setRunModeBatch();
    void setRunModeContinuous();
    void reset();
    int getCurrentProcessStep();
    void forceResortEntityWorkingList();
    IOperatorSelector getOperatorSelector();
    void updateOperators(IEntity entity);
    void addMissingOperators(List elements);

    /// <summary>
    /// Each constant is built once in the static constructor with a fixed ordinal: construction 0,
    /// heuristic 1, filter 2.
    /// </summary>
    public sealed class OptimizationAlgorithmFlavour : Enum {
        internal static OptimizationAlgorithmFlavour constructionInstance;
        public static OptimizationAlgorithmFlavour CONSTRUCTION_FLAVOUR { get { return constructionInstance; } }
        internal static OptimizationAlgorithmFlavour heuristicInstance;
        public static OptimizationAlgorithmFlavour HEURISTIC_FLAVOUR { get { return heuristicInstance; } }
        internal static OptimizationAlgorithmFlavour filterInstance;
        public static OptimizationAlgorithmFlavour FILTER_FLAVOUR { get { return filterInstance; } }
        private static OptimizationAlgorithmFlavour[] allValues;
        static OptimizationAlgorithmFlavour() {
            constructionInstance = new OptimizationAlgorithmFlavour("CONSTRUCTION_FLAVOUR", 0);
            heuristicInstance = new OptimizationAlgorithmFlavour("HEURISTIC_FLAVOUR", 1);
            filterInstance = new OptimizationAlgorithmFlavour("FILTER_FLAVOUR", 2);
            allValues = new OptimizationAlgorithmFlavour[]{constructionInstance, heuristicInstance, filterInstance};
        }
        private OptimizationAlgorithmFlavour(string name, int ordinal) : base(name, ordinal) {
            global::System.GC.KeepAlive(this);
        }
        public static OptimizationAlgorithmFlavour[] values() {
            // Returns a copy so callers cannot reorder or overwrite the shared array of constants.
            return (OptimizationAlgorithmFlavour[])allValues.Clone();
        }
        public static OptimizationAlgorithmFlavour valueOf(string str) {
            // Looks a constant up by its exact name, for instance "HEURISTIC_FLAVOUR"; Java's
            // Enum.valueOf throws IllegalArgumentException for an unknown name and
            // NullPointerException for null.
            return (OptimizationAlgorithmFlavour)Enum.valueOf(ClassLiteral<OptimizationAlgorithmFlavour>.Value, str);
        }
    }
    /// <summary>
    /// Run-mode constants with ordinal 0 for batch and 1 for continuous, built once in the static
    /// constructor.
    /// </summary>
    public sealed class OptimizationAlgorithmStart : Enum {
        internal static OptimizationAlgorithmStart BatchModeInstance;
        public static OptimizationAlgorithmStart STATE_MODE_BATCH { get { return BatchModeInstance; } }
        internal static OptimizationAlgorithmStart ContinuousModeInstance;
        public static OptimizationAlgorithmStart STATE_MODE_CONTINIOUS { get { return ContinuousModeInstance; } }
        private static OptimizationAlgorithmStart[] allValues;
        static OptimizationAlgorithmStart() {
            BatchModeInstance = new OptimizationAlgorithmStart("STATE_MODE_BATCH", 0);
            ContinuousModeInstance = new OptimizationAlgorithmStart("STATE_MODE_CONTINIOUS", 1);
            allValues = new OptimizationAlgorithmStart[]{BatchModeInstance, ContinuousModeInstance};
        }
        private OptimizationAlgorithmStart(string name, int ordinal) : base(name, ordinal) {
            global::System.GC.KeepAlive(this);
        }
        public static OptimizationAlgorithmStart[] values() {
            // A copy again, so the shared array stays unchanged.
            return (OptimizationAlgorithmStart[])allValues.Clone();
        }
        public static OptimizationAlgorithmStart valueOf(string str) {
            // Takes the constant's exact name, for instance "STATE_MODE_BATCH", and fails the same
            // way as the flavour lookup for unknown or null names.
            return (OptimizationAlgorithmStart)Enum.valueOf(ClassLiteral<OptimizationAlgorithmStart>.Value, str);
        }
    }
}
}
