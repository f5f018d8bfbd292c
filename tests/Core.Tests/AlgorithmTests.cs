/*
 * Builds a simulated annealing run over the demo entity and checks that its step counter reaches
 * the configured iteration count, both with and without a post-step manager attached. NewAnnealing
 * sets the iteration count on the assessor's property provider before it constructs and
 * initialises the algorithm. It also assesses the demo entity before handing it over as the only
 * initial entity.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.algorithm.heuristic.Annealing;
using com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring;
using com.draravan.jopt.revision.@operator.a.e;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Step counts of a heuristic run, as the heuristics job starts it.
    public class AlgorithmTests
    {
        private static SimulatedAnnealingAlgorithm NewAnnealing(IEntityCostAssessor assessor, int iterations)
        {
            // The iteration count reaches the algorithm through the assessor's property provider,
            // not through the algorithm itself.
            assessor.getPropertyProvider().getPropertyProviderHelper().setJoptNumIterations(iterations);
            var algorithm = new SimulatedAnnealingAlgorithm(assessor);
            algorithm.init();
            IEntity entity = RouteExchangeOperator2.CreateDemoEntity();
            // The starting entity is assessed, so it carries costs before the run begins.
            assessor.assess(entity, true);
            ArrayList entities = new ArrayList();
            entities.add(entity);
            algorithm.setInitialEntities(entities);
            return algorithm;
        }

        [Fact]
        public void RunPerformsEveryConfiguredIteration()
        {
            var algorithm = NewAnnealing(JobTests.NewAssessor(), 250);
            algorithm.run();
            Assert.Equal(250, algorithm.getCurrentProcessStep());
        }

        [Fact]
        public void StepLimitedPostStepManagerRunsInAShortRun()
        {
            IEntityCostAssessor assessor = JobTests.NewAssessor();
            var algorithm = NewAnnealing(assessor, 50);
            // With a zero duration and a step limit of 5, the run must still count all 50 steps
            // while the adjuster is attached.
            var adjuster = new OperatorProbabilityAdjuster2(assessor, null, java.time.Duration.ofMillis(0L));
            adjuster.SetLimit(5);
            algorithm.addPostStepManager(adjuster);
            algorithm.run();
            Assert.Equal(50, algorithm.getCurrentProcessStep());
        }
    }
}
