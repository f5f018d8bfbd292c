/*
 * Covers several framework pieces with demo data. An export target hands its entity to a consumer,
 * and a bound event subject completes together with the result. Two KML exports in a row must
 * match, a reassigned node must take its cheapest slot, an integer setting must be clamped, and
 * the condition arranger must leave a locked route alone. OneRouteEntity builds an unassessed
 * single route on the first working hours of the first demo resource, so tests that need costs
 * assess it themselves.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.framework.body.@event;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.framework.firstentitycreation.reassign;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.io.exporting.kml;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.@operator.a.e;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Export targets, derived event streams, KML export, reassignment, settings and the condition arranger.
    public class FrameworkTests
    {
        /// <summary>
        /// Records whatever the consumer is handed, so the test can check what was passed and how
        /// often.
        /// </summary>
        private sealed class Collect : java.util.function.Consumer
        {
            internal readonly ArrayList Seen = new ArrayList();
            public void accept(object t) => Seen.add(t);
        }

        /// <summary>
        /// Lets every item through, so filtering plays no part in when the bound stream ends.
        /// </summary>
        private sealed class Always : java.util.function.Predicate
        {
            public bool test(object t) => true;
        }

        // A route of Jack's first day holding the given nodes, in an entity of its own.
        private static IEntity OneRouteEntity(params object[] nodes)
        {
            IResource jack = (IResource)RouteExchangeOperator2.CreateDemoResources().get(0);
            var route = new LogicEntityRoute();
            route.setCurrentVisitingResource(jack, 0);
            route.setRouteStart(jack);
            route.setRouteTermination(jack);
            route.setRouteId(0);
            // Nodes are added in the order given, and the reassignment test relies on that order.
            route.addAllToOptimizableElements(Arrays.asList(nodes));
            var entity = new Entity();
            entity.addRoute(route);
            return entity;
        }

        private static string Id(object element) => ((IOptimizationElement)element).getId();

        [Fact]
        public void AConsumerRunsOnTheEntityOfAnEntityTarget()
        {
            IEntity entity = RouteExchangeOperator2.CreateDemoEntity();
            var consumer = new Collect();
            // The consumer is expected to run once, and on the very same entity instance.
            ExportTarget.of(entity).matchEntityRun(consumer);
            Assert.Equal(1, consumer.Seen.size());
            Assert.Same(entity, consumer.Seen.get(0));
        }

        [Fact]
        public void ABoundProgressStreamEndsWhenTheResultIsKnown()
        {
            var events = new OptimizationEvents();
            // Derives a subject from the progress stream; completing the result future is expected
            // to complete both the source and the derived stream.
            var progress = OptimizationEvents.createBoundSubject(events.progressSubject(), new Always());
            events.resultFuture().complete(null);
            Assert.True(events.progressSubject().hasComplete());
            Assert.True(progress.hasComplete());
        }

        [Fact]
        public void ExportingTwiceWithOneKmlExporterWritesTheSameDocument()
        {
            IEntity entity = RouteExchangeOperator2.CreateDemoEntity();
            // Details are switched on before assessing, so both exports start from the same
            // assessed state.
            for (Iterator it = entity.getRoutes().iterator(); it.hasNext();)
                ((ILogicEntityRoute)it.next()).setRequestElementDetails(true);
            JobTests.NewAssessor().assess(entity, true);
            var exporter = new EntityKMLExporter();
            exporter.setTitle("plan");
            var first = new java.io.ByteArrayOutputStream();
            var second = new java.io.ByteArrayOutputStream();
            exporter.export(entity, first);
            exporter.export(entity, second);
            // Reusing one exporter must not carry any state from the first export into the second.
            Assert.Equal(first.toString("UTF-8"), second.toString("UTF-8"));
        }

        [Fact]
        public void AReassignedNodeTakesItsCheapestSlotAtTheEndOfTheRoute()
        {
            // Koeln, Dueren, Essen; from Aachen, Essen fits best after Koeln, before the way home.
            List north = RouteExchangeOperator2.CreateFirstDemoNodes();
            // The route starts as Dueren, Koeln, putting the second demo node before the first;
            // Essen is the third demo node and is not yet on it.
            IEntity entity = OneRouteEntity(north.get(1), north.get(0));
            IEntityCostAssessor assessor = JobTests.NewAssessor();
            assessor.assess(entity, true);

            // Inserts Essen into the existing entity in place; the route is expected to keep its
            // order and gain Essen at the end.
            new ReassignPointFinder().ReassignNode(entity, (INode)north.get(2), assessor, null, false, false);

            List elements = entity.getRoute(0).getRouteOptimizableElements();
            Assert.Equal(3, elements.size());
            Assert.Equal("Dueren", Id(elements.get(0)));
            Assert.Equal("Koeln", Id(elements.get(1)));
            Assert.Equal("Essen", Id(elements.get(2)));
        }

        [Fact]
        public void AnIntSettingAboveItsMaximumIsSetToTheMaximum()
        {
            var provider = new DefaultPropertyProvider();
            var properties = new Properties();
            // 500 lies above this setting's maximum, so the provider is expected to clamp it to
            // 100.
            properties.setProperty("JOpt.Algorithm.Operator.SA.numReselects", "500");
            provider.invokeUserProperties(properties);
            Assert.Equal(100, provider.getPropertyProviderHelper().getJoptNumSAOperatorReselects());
        }

        [Fact]
        public void ANodeBreakingAHardConditionStaysOnItsLockedDownRoute()
        {
            // Koeln must not be visited by Jack, but Jack's only route is locked down.
            List north = RouteExchangeOperator2.CreateFirstDemoNodes();
            var notJack = new ExcludingResourceConstraint();
            notJack.addResource("Jack", 1);
            // Marked hard, so Koeln on Jack's route breaks a hard condition rather than only
            // adding cost.
            notJack.setIsHard(true);
            ((INode)north.get(0)).addConstraint(notJack);
            IEntity entity = OneRouteEntity(north.get(0), north.get(1));
            // Locking the route down means the arranger may not move Koeln off it, even though
            // Koeln breaks the hard exclusion.
            entity.getRoute(0).setIsLockedDown(true);
            IEntityCostAssessor assessor = JobTests.NewAssessor();
            assessor.assess(entity, true);

            // Both trailing arguments are null; the assertions only check that the route still
            // holds two nodes, Koeln among them.
            new EntityConditionArranger().arrangeConditions(entity, assessor, null, null);

            List elements = entity.getRoute(0).getRouteOptimizableElements();
            Assert.Equal(2, elements.size());
            Assert.True(elements.contains(north.get(0)), "Koeln is on no route");
        }
    }
}
