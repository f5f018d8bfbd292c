/*
 * Checks that the simulated annealing and genetic evolution algorithms improve a deliberately
 * misplanned demo plan. MisplannedEntity builds a fresh copy of that plan on each call. Run feeds
 * one such copy to an algorithm and returns its best result after assessing it again. The test
 * compares both results against the assessed cost of the starting plan. It then checks that the
 * annealed routes are each limited to one region and together still hold all six nodes.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.heuristic.Annealing;
using com.draravan.jopt.revision.algorithm.heuristic.Genetic;
using com.draravan.jopt.revision.@operator.a.e;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Job: run a scheme's heuristic algorithms (annealing, genetic) on an entity.
    public class SchemeTests
    {
        // The demo entity of RouteExchangeOperator2 (both resources, one route a day each), but with
        // the Rhineland and the southern nodes mixed on the first day's routes.
        private static IEntity MisplannedEntity()
        {
            List resources = RouteExchangeOperator2.CreateDemoResources();
            List north = RouteExchangeOperator2.CreateFirstDemoNodes(), south = RouteExchangeOperator2.CreateSecondDemoNodes();
            Entity entity = new Entity();
            for (int r = 0; r < 4; r++)
            {
                // r / 2 maps routes 0 and 1 to resource 0 and routes 2 and 3 to resource 1, so the
                // demo list must hold at least two resources; r % 2 passes 0 for routes 0 and 2.
                IResource resource = (IResource)resources.get(r / 2);
                LogicEntityRoute route = new LogicEntityRoute();
                route.setCurrentVisitingResource(resource, r % 2);
                route.setRouteStart(resource);
                route.setRouteTermination(resource);
                route.setRouteId(r);
                // Only routes 0 and 2 get nodes, three each: two northern and one southern on
                // route 0, one northern and two southern on route 2, leaving routes 1 and 3 empty.
                if (r == 0) route.addAllToOptimizableElements(Arrays.asList(north.get(0), south.get(0), north.get(2)));
                if (r == 2) route.addAllToOptimizableElements(Arrays.asList(north.get(1), south.get(1), south.get(2)));
                entity.addRoute(route);
            }
            return entity;
        }

        /// <summary>
        /// Each call builds its own misplanned entity, so each algorithm starts from the same plan
        /// and not from the other's result.
        /// </summary>
        private static IEntity Run(AbstractOptimizationAlgorithm algorithm, IEntityCostAssessor assessor)
        {
            ArrayList entities = new ArrayList();
            entities.add(MisplannedEntity());
            algorithm.init();
            algorithm.setInitialEntities(entities);
            algorithm.run();
            algorithm.forceResortEntityWorkingList();
            IEntity best = algorithm.getCurrentBestEntity();
            // Reassessing the best entity with true makes its joined cost current before the
            // caller compares it.
            assessor.assess(best, true);
            return best;
        }

        /// <summary>
        /// A node counts as northern when its id is a substring of this space-separated name list.
        /// </summary>
        private static bool IsNorth(object node) => "Koeln Dueren Essen".Contains(((IOptimizationElement)node).getId());

        [Fact]
        public void AnnealingRegroupsAMisplannedEntityAndGeneticLowersItsCost()
        {
            IEntityCostAssessor assessor = JobTests.NewAssessor();
            PropertyProviderHelper settings = assessor.getPropertyProvider().getPropertyProviderHelper();
            // Both limits go into the property helper of the one assessor that both algorithms are
            // built with.
            settings.setJoptNumIterations(10000);
            settings.setjOptGenerationCount(50);
            IEntity misplanned = MisplannedEntity();
            assessor.assess(misplanned, true);
            double before = misplanned.getJoinedCost();

            IEntity annealed = Run(new SimulatedAnnealingAlgorithm(assessor), assessor);
            IEntity evolved = Run(new GeneticEvolutionAlgorithm(assessor), assessor);

            Assert.True(annealed.getJoinedCost() < before, annealed.getJoinedCost() + " >= " + before);
            Assert.True(evolved.getJoinedCost() < before, evolved.getJoinedCost() + " >= " + before);
            // Each route of the annealed plan holds nodes of one region only, and none is lost.
            int nodes = 0;
            for (int r = 0; r < annealed.getRouteCount(); r++)
            {
                List elements = annealed.getRoute(r).getRouteOptimizableElements();
                nodes += elements.size();
                // Every element is compared with the route's first element, so a route with zero
                // or one element passes without any assertion.
                for (int i = 1; i < elements.size(); i++)
                    Assert.Equal(IsNorth(elements.get(0)), IsNorth(elements.get(i)));
            }
            // Six is the 3 + 3 nodes placed on routes 0 and 2.
            Assert.Equal(6, nodes);
            // An empty initial entity list is rejected with IllegalArgumentException.
            Assert.Throws<java.lang.IllegalArgumentException>(() => new SimulatedAnnealingAlgorithm(assessor).setInitialEntities(new ArrayList()));
        }
    }
}
