/*
 * Common base for post-step managers that stores the cost assessor and optimization they work
 * with, plus a flag for whether they should run once right after resuming from a snapshot. The
 * constructor rejects a null assessor or one without a property provider; the optimization is not
 * checked here.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using java.lang;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment {
public abstract class PostStepManagerBase : Object, IPostStepManager {
    private IEntityCostAssessor costAssessor;
    private IOptimization optimization;
    private bool initialCallAfterSnapshotResume;

    public abstract void perform(IOptimizationAlgorithm algorithm);

    public virtual void SetCostAssessor(IEntityCostAssessor costAssessor) {
        this.costAssessor = costAssessor;
    }

    public virtual void SetOptimization(IOptimization optimization) {
        this.optimization = optimization;
    }

    public PostStepManagerBase(IEntityCostAssessor costAssessor, IOptimization optimization) {
        // Off by default; only performInitialCallAfterSnapshotResume changes it.
        initialCallAfterSnapshotResume = false;
        if (costAssessor == null) {
            string text = "Cost Assessor can not be null";
            throw new IllegalArgumentException(text);
        }
        if (costAssessor.getPropertyProvider() == null) {
            string text2 = "Property Provider can not be null";
            throw new IllegalArgumentException(text2);
        }
        SetCostAssessor(costAssessor);
        SetOptimization(optimization);
    }

    public virtual IEntityCostAssessor getAssessor() {
        return costAssessor;
    }

    public virtual IOptimization getOptimization() {
        return optimization;
    }

    public virtual void performInitialCallAfterSnapshotResume(bool enabled) {
        initialCallAfterSnapshotResume = enabled;
    }

    public virtual bool isPerformInitalCallAfterSnapshotResume() {
        return initialCallAfterSnapshotResume;
    }

    public virtual bool tryUnblocking() {
        // Reports that nothing could be unblocked unless a subclass overrides it.
        return false;
    }
}
}
