using com.google.common.collect;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.Calibration
{
    /// <summary>
    /// The predefined objectives (cost buckets) that CostObjective.ValidateCostBuckets suggests.
    /// </summary>
    public static class ObjectiveRegistry
    {
        // The first commit defines no cost bucket (no weight is tied to a cost function anywhere), so none is registered.
        public static readonly ImmutableList AllObjectives = ImmutableList.of();
    }
}
