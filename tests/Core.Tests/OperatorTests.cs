using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.@operator.a.e;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Operators of revision/operator on the exchange demo's entity.
    public class OperatorTests
    {
        private static IEntity AssessedDemo(IEntityCostAssessor assessor)
        {
            IEntity entity = RouteExchangeOperator2.CreateDemoEntity();
            assessor.assess(entity, true);
            return entity;
        }

        // Every stop of the entity's routes, by id; a stop lost or held twice shows in the list.
        private static string Stops(IEntity entity)
        {
            var ids = new System.Collections.Generic.List<string>();
            for (int i = 0; i < entity.getRouteCount(); i++)
            {
                List elements = entity.getRoute(i).getRouteOptimizableElements();
                for (int j = 0; j < elements.size(); j++)
                    ids.Add(((com.draravan.jopt.member.unit.IOptimizationElement)elements.get(j)).getId());
            }
            ids.Sort(System.StringComparer.Ordinal);
            return string.Join(",", ids);
        }

        [Fact]
        public void RouteExchangeWritesTheImprovementBackIntoTheCallersEntity()
        {
            IEntityCostAssessor assessor = JobTests.NewAssessor();
            IEntity entity = AssessedDemo(assessor);
            double before = entity.getJoinedCost();
            string stops = Stops(entity);

            // Jack's route 0 overlaps John's route 2; the improvement reorders John's stops.
            Assert.True(new RouteExchangeOperator2(assessor).TryExchangeRoute(entity, 0, 10));

            entity.setIsUnassessed(true);
            assessor.assess(entity, true);
            Assert.True(entity.getJoinedCost() < before - 1e-6, entity.getJoinedCost() + " !< " + before);
            Assert.Equal(stops, Stops(entity));
        }
    }
}
