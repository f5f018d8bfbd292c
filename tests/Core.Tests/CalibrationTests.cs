/*
 * Splits the registered cost weights into two buckets, the last weight alone and all the others.
 * It checks that an objective refuses to be built unless its buckets together cover every
 * registered weight. The refusal message is expected to name the uncovered weights and not the
 * covered one.
 */
using com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration;
using java.lang;
using Xunit;
using ImmutableList = com.google.common.collect.ImmutableList;

namespace Core.Tests
{
    // The cost calibration's objective rules.
    public class CalibrationTests
    {
        // Validation never evaluates a bucket, so its cost function only has to exist.
        private sealed class NoCost : java.util.function.Function
        {
            public object apply(object algorithm) => Double.valueOf(0.0);
        }

        [Fact]
        public void OneBucketMustCoverEveryRegisteredWeight()
        {
            ImmutableList all = CostWeightRegistry.AllWeights;
            // The last registered weight stands alone here; the message assertions below expect it
            // to be the zone-code weight.
            CostBucket zones = CostBucket.Create("zones", ImmutableList.of(all.get(all.size() - 1)), new NoCost());
            CostBucket rest = CostBucket.Create("rest", (ImmutableList)ImmutableList.copyOf(all.subList(0, all.size() - 1)), new NoCost());

            var refused = Assert.Throws<IllegalStateException>(
                () => Objective.CopyOf(ImmutableList.of(BucketWithDesiredContribution.Of(zones, 1.0))));
            Assert.Contains("JOptWeight.TimeWindow.ServiceHours", refused.Message);
            Assert.DoesNotContain("JOptWeight.ZoneCode", refused.Message);

            // Adding the rest bucket at weight 2.0 covers all weights, and the objective is built
            // with both buckets.
            Objective objective = Objective.CopyOf(ImmutableList.of(
                BucketWithDesiredContribution.Of(zones, 1.0), BucketWithDesiredContribution.Of(rest, 2.0)));
            Assert.Equal(2, objective.GetCostBuckets().size());
        }
    }
}
