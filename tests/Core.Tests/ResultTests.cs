/*
 * Tests result analysis: comparing two runs' entities cost by cost, the per-route advantage items
 * for late and missed service hours, and the JSON round trip of a plugin result. Run wraps an
 * assessed entity and an ident in an Outcome proxy that implements the result interface. The proxy
 * answers only the entity and ident getters and throws on any other call.
 */
using System.Reflection;
using com.draravan.jopt.cloud.touroptimizer.pluginservice.algorithm;
using com.draravan.jopt.config.serialize;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.@operator.a.e;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.container;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.interpreter;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.item;
using ikvm.@internal;
using Xunit;

namespace Core.Tests
{
    public class ResultTests
    {
        // The outcome of a run over an assessed entity; the comparison reads only the entity and the ident.
        public class Outcome : DispatchProxy
        {
            internal IEntity Entity;
            internal string Ident;
            /// <summary>
            /// Methods are matched by name only. Any other interface call throws
            /// NotSupportedException, so a comparison that needed more would fail at once.
            /// </summary>
            protected override object Invoke(MethodInfo m, object[] a) =>
                m.Name == "getResultEntity" ? Entity : m.Name == "getOptimizationIdent" ? Ident : throw new System.NotSupportedException(m.Name);
        }

        private static IEntity Assessed(IEntity e)
        {
            JobTests.NewAssessor().assess(e, true);
            return e;
        }

        private static IOptimizationResult Run(IEntity e, string ident)
        {
            // DispatchProxy.Create returns an object that derives from Outcome and implements the
            // interface, which is why the cast through object reaches the fields.
            var r = DispatchProxy.Create<IOptimizationResult, Outcome>();
            ((Outcome)(object)r).Entity = Assessed(e);
            ((Outcome)(object)r).Ident = ident;
            return r;
        }

        [Fact]
        public void ComparisonOfTwoEntitiesNamesTheCheaperOne()
        {
            IEntity reversed = RouteExchangeOperator2.CreateDemoEntity();
            // Reversing the first route's stops is expected to make that entity dearer, which the
            // first assertion checks before the comparison.
            java.util.Collections.reverse(reversed.getRoute(0).getRouteOptimizableElements());
            IOptimizationResult cheaper = Run(RouteExchangeOperator2.CreateDemoEntity(), "base"), dearer = Run(reversed, "compare");
            Assert.True(cheaper.getResultEntity().getJoinedCost() < dearer.getResultEntity().getJoinedCost());

            // The cheaper run is passed first as the base, so the base's route distance KPI must
            // be the lower one.
            var jar = (JobAdvantageResult)JobAdvantagesController.compare(cheaper, dearer).get();
            Assert.Equal(24, jar.invokedRestrictionIds().size());
            var distance = (RouteSingleAdvantageResult)((java.util.List)((java.util.Map)jar.restrictionIdSingleAdvantagesMap().get()).get(CostComparisonAdvantageItems.ROUTEDISTANCE_IDENT)).get(0);
            Assert.True(distance.baseKpiValue() < distance.compareKpiValue(), distance.toString());
            Assert.Contains("Result       : Base job has lower cost.", new RecommendationComparisonCostAdvantageInterpreter().generateTextReport(jar));
        }

        [Fact]
        public void MissedServiceHoursShowUnderTheServiceHourItem()
        {
            IEntity late = Assessed(RouteExchangeOperator2.CreateDemoEntity()), missed = Assessed(RouteExchangeOperator2.CreateDemoEntity());
            late.getRoute(0).getRouteCostAndViolationController().setCostLate(7);
            // Both entities are the same demo assessed alike, so only the two overwritten costs
            // differ. Taken base minus compare, service hour gives 0 − 5 = −5 and late gives 7 − 0
            // = 7.
            missed.getRoute(0).getRouteCostAndViolationController().setCostMissedServiceHour(5);

            var items = new RouteAdvantagesContainer(late.getRoute(0), missed.getRoute(0), CostComparisonAdvantageItems.allCostComparisonAdvantageItem);
            Assert.Equal(-5.0, items.getContainerHelper(CostComparisonAdvantageItems.SERVICE_HOUR_IDENT).getDiffCost());
            Assert.Equal(7.0, items.getContainerHelper(CostComparisonAdvantageItems.LATE_IDENT).getDiffCost());
        }

        [Fact]
        public void PluginResultIsWrittenAndReadBackAndNeedsAStatus()
        {
            var mapper = ConfigSerialization.objectMapper();
            var done = OptimizationAlgorithmPluginResult.builder().status(AbstractAlgorithmPluginResultStatus.defaultSuccessResult(java.util.Optional.of("done"))).build();
            string json = mapper.writeValueAsString(done);
            Assert.Equal(done, mapper.readValue(json, ClassLiteral<OptimizationAlgorithmPluginResult>.Value));

            // This JSON omits status, which the builder requires, so reading it must fail with a
            // mapping error that names the attribute.
            var e = Assert.ThrowsAny<com.fasterxml.jackson.databind.JsonMappingException>(() => mapper.readValue("{\"ens\":[]}", ClassLiteral<OptimizationAlgorithmPluginResult>.Value));
            Assert.Contains("required attributes are not set [status]", e.getMessage());
        }
    }
}
