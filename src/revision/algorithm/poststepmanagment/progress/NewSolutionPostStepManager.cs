/*
 * Reacts to optimization progress events by asking a request operator for a new solution based on
 * the algorithm's current best entity. A returned entity is marked unassessed, assessed, appended
 * to the working list, and the list is forced to resort; an empty reply changes nothing. Because
 * the base class keeps only the latest event, at most one request is made per perform call.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.@event;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.@operator;
using java.util;
using java.util.function;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.progress {
public class NewSolutionPostStepManager : ObservingPostStepManager {
    private RequestOperator solutionRequester;

    public override void Perform(object obj, IOptimizationAlgorithm algorithm) {
        IOptimizationProgress progress = (IOptimizationProgress)obj;
        Perform(progress, algorithm);
    }

    public virtual void Perform(IOptimizationProgress progress, IOptimizationAlgorithm algorithm) {
        IEntity bestEntity = algorithm.getCurrentBestEntity();
        List list = solutionRequester.request(Collections.singletonList(bestEntity));
        if (!list.isEmpty()) {
            // Only the first returned entity is used; any further ones are dropped.
            IEntity entity = (IEntity)list.get(0);
            entity.setIsUnassessed(true);
            getAssessor().assess(entity, false);
            algorithm.getEntityWorkingList().add(entity);
            algorithm.forceResortEntityWorkingList();
        }
    }

    public NewSolutionPostStepManager(IEntityCostAssessor costAssessor, IOptimization optimization, RequestOperator solutionRequester) : base(costAssessor, optimization, optimization.getOptimizationEvents().progressSubject()) {
        this.solutionRequester = solutionRequester;
    }

    /// <summary>
    /// Same as the other constructor, except that the progress subject is combined with filter
    /// through OptimizationEvents.createBoundSubject before subscribing.
    /// </summary>
    public NewSolutionPostStepManager(IEntityCostAssessor costAssessor, IOptimization optimization, RequestOperator solutionRequester, Predicate filter) : base(costAssessor, optimization, OptimizationEvents.createBoundSubject(optimization.getOptimizationEvents().progressSubject(), filter)) {
        this.solutionRequester = solutionRequester;
    }
}
}
