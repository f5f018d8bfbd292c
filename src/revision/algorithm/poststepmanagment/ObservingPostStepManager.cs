/*
 * Keeps the latest value emitted by an Rx observable and hands it to a subclass on the next
 * perform call. Values arriving between two perform calls overwrite each other, so only the newest
 * is processed, and perform with nothing pending does nothing.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using java.util;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment {
public abstract class ObservingPostStepManager : PostStepManagerBase, IGenericPostStepManager, IPostStepManager {
    private Optional pendingValue;

    public abstract void Perform(object value, IOptimizationAlgorithm algorithm);

    private void StoreValue(object value) {
        pendingValue = Optional.of(value);
    }

    protected internal ObservingPostStepManager(IEntityCostAssessor costAssessor, IOptimization optimization, global::io.reactivex.rxjava3.core.Observable source) : base(costAssessor, optimization) {
        this.pendingValue = Optional.empty();
        source.subscribe(new OptionalStoreConsumer(this));
    }

    public sealed override void perform(IOptimizationAlgorithm algorithm) {
        if (pendingValue.isPresent()) {
            Perform(pendingValue.get(), algorithm);
            // Cleared after processing so the same value is not handled twice; if Perform throws,
            // this line is skipped and the value stays pending.
            pendingValue = Optional.empty();
        }
    }

    private sealed class OptionalStoreConsumer : global::io.reactivex.rxjava3.functions.Consumer {
        private readonly ObservingPostStepManager owner;
        internal OptionalStoreConsumer(ObservingPostStepManager owner) {
            this.owner = owner;
        }
        public void accept(object value) {
            owner.StoreValue(value);
        }
    }
}
}
