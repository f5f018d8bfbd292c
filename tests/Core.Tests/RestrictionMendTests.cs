/*
 * Runs two separate checks. The first runs a capacity restriction on a single node with hand-set
 * transition data and reads the capacity cost it books on the route. The second runs simulated
 * annealing on the demo entity and reads how many steps it took. That test needs this order: set
 * the properties, init, assess the entity, set the initial entities, then run.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.nodelevel;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.pnd.capacity.simple;
using com.draravan.jopt.member.unit.pnd.depot.resource.simple;
using com.draravan.jopt.member.unit.pnd.loadexchange;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.algorithm.heuristic.Annealing;
using com.draravan.jopt.revision.@operator.a.e;
using java.time;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Depot costs of a node visit and the step count of repeated heuristic runs.
    public class RestrictionMendTests
    {
        private static readonly ZoneId Berlin = ZoneId.of("Europe/Berlin");

        [Fact]
        public void DepotVisitChargesTheDistanceCostOfEveryCarriedItem()
        {
            var jack = (CapacityResource)RouteExchangeOperator2.CreateDemoResources().get(0);
            var route = new LogicEntityRoute();
            // The route needs a visiting resource because the expected cost is priced at that
            // resource's per-kilometer rate.
            route.setCurrentVisitingResource(jack, 0);
            var depot = new SimpleResourceDepot("JackDepot", 10.0);
            depot.add(new SimpleLoadCapacity("Bricks", 10, 2));
            var holder = new EvaluatedNodeDataHolder();
            // This is the distance the restriction reads when it prices the carried load; the
            // asserted cost is derived from it.
            holder.setTransitionDistance(25000.0);
            // The only depot holds Bricks, so that is the one carried item the visit can charge
            // for.
            holder.setVisitDepotExchangeHelper(new ExchangeDepots(null, depot, new ArrayList()));
            ArrayList openingHours = new ArrayList();
            openingHours.add(new OpeningHours(ZonedDateTime.of(2020, 5, 6, 8, 0, 0, 0, Berlin), ZonedDateTime.of(2020, 5, 6, 17, 0, 0, 0, Berlin)));
            var koeln = new TimeWindowGeoNode("Koeln", 50.9333, 6.95, openingHours, Duration.ofMinutes(20), 1);

            // Most arguments are null; the restriction gets only the route, the node and the
            // holder set up above.
            new LoadCapacityNodeRestriction(null).invokeRestriction(null, route, koeln, null, null, holder, null, false);

            // 25 km give 2.5 times the default per-kilometer factor 1, priced at Jack's rate.
            Assert.Equal(2.5 * jack.getPerKilometerCost(), route.getRouteCostAndViolationController().getCostCapacity(), 9);
        }

        [Fact]
        public void EveryRepetitionPerformsTheConfiguredIterations()
        {
            IEntityCostAssessor assessor = JobTests.NewAssessor();
            // 250 iterations in each of 2 repetitions gives 250 × 2 = 500, so the step counter
            // must add up across repetitions instead of restarting.
            assessor.getPropertyProvider().getPropertyProviderHelper().setJoptNumIterations(250);
            assessor.getPropertyProvider().getPropertyProviderHelper().setJoptNumRep(2);
            var algorithm = new SimulatedAnnealingAlgorithm(assessor);
            algorithm.init();
            IEntity entity = RouteExchangeOperator2.CreateDemoEntity();
            // The entity is assessed before it is handed over, so the run starts from a costed
            // solution.
            assessor.assess(entity, true);
            ArrayList entities = new ArrayList();
            entities.add(entity);
            algorithm.setInitialEntities(entities);
            algorithm.run();
            Assert.Equal(500, algorithm.getCurrentProcessStep());
        }
    }
}
