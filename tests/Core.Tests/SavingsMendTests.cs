/*
 * Calls a private merge helper on three savings algorithms by reflection and checks that route 0's
 * elements come first, followed by route 2's. It also sorts three tuning results with the setup
 * report's two comparators. The helper name and the flags must match each private method's
 * signature, because Invoke gets exactly two routes plus the flags. SortByLastCostMean builds
 * results that differ only in their cost mean.
 */
using System.Reflection;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.revision.algorithm.greedy.Savings;
using com.draravan.jopt.revision.algorithm.poststepmanagment.OperatorScoring;
using com.draravan.jopt.revision.@operator.a.e;
using java.util;
using org.apache.commons.math3.stat.descriptive;
using Xunit;

namespace Core.Tests
{
    // Order of merged savings routes and of sorted tuning results.
    public class SavingsMendTests
    {
        // Merges the demo entity's two filled routes (0 then 2) through the algorithm's private helper.
        private static void AssertMergeKeepsOrder(object algorithm, string helper, params object[] flags)
        {
            IEntity entity = RouteExchangeOperator2.CreateDemoEntity();
            ILogicEntityRoute first = entity.getRoute(0);
            ILogicEntityRoute second = entity.getRoute(2);
            // The arguments are the two routes followed by the flags, for example
            // MergeRoutes(first, second, true); a wrong count makes Invoke throw
            // TargetParameterCountException.
            object[] args = new object[2 + flags.Length];
            args[0] = first;
            args[1] = second;
            flags.CopyTo(args, 2);
            // GetMethod returns null when no private instance method has that name, so a misspelt
            // helper fails here with NullReferenceException.
            var merged = (ILogicEntityRoute)algorithm.GetType().GetMethod(helper, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(algorithm, args);
            // The expected list is route 0's optimizable elements followed by route 2's, compared
            // element by element and in order.
            ArrayList expected = new ArrayList(first.getRouteOptimizableElements());
            expected.addAll(second.getRouteOptimizableElements());
            Assert.Equal(expected.toArray(), merged.getRouteOptimizableElements().toArray());
        }

        [Fact]
        public void MultiAttemptMergePutsFirstRouteFirst()
        {
            // MergeRoutes takes one trailing flag, which is true here and false in the parallel
            // hybrid test.
            AssertMergeKeepsOrder(new MultiAttemptSavingsAlgorithm(JobTests.NewAssessor(), null), "MergeRoutes", true);
        }

        [Fact]
        public void ParallelHybridMergePutsFirstRouteFirst()
        {
            AssertMergeKeepsOrder(new ParallelHybridSavingsAlgorithm(JobTests.NewAssessor(), null), "MergeRoutes", false);
        }

        [Fact]
        public void SequentialMergePutsFirstRouteFirst()
        {
            // _mergeRoutes takes no flag, so only the two routes are passed.
            AssertMergeKeepsOrder(new SequentialSavingsAlgorithm(JobTests.NewAssessor()), "_mergeRoutes");
        }

        private static List SortByLastCostMean(Comparator comparator)
        {
            // All three results share one property item, so only the cost mean tells them apart.
            var props = OperatorProbabilityTunerPropertyItem.Of(0.1, 0.9, 0.5, 0.5, false, false);
            ArrayList results = new ArrayList();
            // The means are inserted as 2, 3, 1, so neither end of the list is already in place
            // for either sort order.
            foreach (double mean in new[] { 2.0, 3.0, 1.0 })
            {
                // Each statistic holds a single value, so its mean is that value.
                results.add(OperatorTuningResult.Create(1, 0.0, 1.0, 1, false, props, new DescriptiveStatistics(new[] { mean }), new DescriptiveStatistics(new[] { mean })));
            }
            Collections.sort(results, comparator);
            return results;
        }

        [Fact]
        public void DescendingMeanComparatorPutsLargestMeanFirst()
        {
            List sorted = SortByLastCostMean(SetupReport.DescendingMeanComparator);
            // After the descending sort, the largest of 2, 3 and 1 comes first.
            Assert.Equal(3.0, ((OperatorTuningResult)sorted.get(0)).LastCostStatistics().getMean());
        }

        [Fact]
        public void AscendingMeanComparatorPutsSmallestMeanFirst()
        {
            List sorted = SortByLastCostMean(SetupReport.AscendingMeanComparator);
            // After the ascending sort, the smallest, 1, comes first.
            Assert.Equal(1.0, ((OperatorTuningResult)sorted.get(0)).LastCostStatistics().getMean());
        }
    }
}
