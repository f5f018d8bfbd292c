/*
 * Builds a shared cost that adds a fixed distance penalty to the flat-earth distance between two
 * clusters when their elements' merged duty-hour windows do not overlap. The static constructor
 * creates the base function once and wraps it in an adapter that casts the arguments and the
 * result. Both properties return these shared instances. The distance comes from ClusterMetrics'
 * shared function, so that class is initialized on first use here.
 */
using System;

namespace com.draravan.jopt.util.cluster.Metrics
{
    public sealed class PenaltyFunctions : java.lang.Object
    {
        internal static java.util.function.BiFunction overlapPenalty;
        internal static java.util.function.BiFunction dutyPenalty;

        /// <summary>
        /// Has an empty body; calling it makes sure the static constructor has built both
        /// functions.
        /// </summary>
        public static void InitializeStatics()
        {
        }

        /// <summary>
        /// Example: two clusters 12,000 m apart whose merged windows do not overlap cost 5,012,000
        /// m; if the windows overlap, the cost is the 12,000 m distance alone.
        /// </summary>
        private static javax.measure.Quantity ComputeOverlapPenalty(com.draravan.jopt.util.cluster.Clusters.ICluster d, com.draravan.jopt.util.cluster.Clusters.ICluster e)
        {
            javax.measure.Quantity distance = (javax.measure.Quantity)com.draravan.jopt.util.cluster.Metrics.ClusterMetrics.elementDistanceCost.apply(d, e);
            com.draravan.jopt.member.unit.IOptimizationElement first = (com.draravan.jopt.member.unit.IOptimizationElement)d.GetElement();
            com.draravan.jopt.member.unit.IOptimizationElement second = (com.draravan.jopt.member.unit.IOptimizationElement)e.GetElement();
            // MergeTimeWindows reduces each element's whole list of duty hours to one window
            // before the overlap test.
            com.draravan.jopt.member.unit.hours.TimeWindow window = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(first.getDutyHours());
            com.draravan.jopt.member.unit.hours.TimeWindow window2 = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(second.getDutyHours());
            // Windows that do not overlap add 5,000,000 m and overlapping ones add zero metres, so
            // the sum keeps a length unit either way.
            javax.measure.Quantity penalty = !com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(window, window2) ? tec.units.ri.quantity.Quantities.getQuantity((java.lang.Number)java.lang.Integer.valueOf(5000000), tec.units.ri.unit.Units.METRE) : tec.units.ri.quantity.Quantities.getQuantity((java.lang.Number)java.lang.Integer.valueOf(0), tec.units.ri.unit.Units.METRE);
            return distance.add(penalty);
        }

        public PenaltyFunctions()
        {
        }

        /// <summary>
        /// The adapter is built after overlapPenalty is assigned, because it wraps that instance.
        /// </summary>
        static PenaltyFunctions()
        {
            overlapPenalty = new OverlapPenaltyFunction();
            dutyPenalty = new DutyPenaltyFunctionAdapter(overlapPenalty);
        }

        public static java.util.function.BiFunction PenaltyFunction
        {
            get
            {
                return overlapPenalty;
            }
        }

        public static java.util.function.BiFunction DutyPenalty
        {
            get
            {
                return dutyPenalty;
            }
        }

        private sealed class OverlapPenaltyFunction : java.util.function.BiFunction
        {
            internal OverlapPenaltyFunction()
            {
            }

            public object apply(object obj, object obj2)
            {
                return com.draravan.jopt.util.cluster.Metrics.PenaltyFunctions.ComputeOverlapPenalty((com.draravan.jopt.util.cluster.Clusters.ICluster)obj, (com.draravan.jopt.util.cluster.Clusters.ICluster)obj2);
            }

            public java.util.function.BiFunction andThen(java.util.function.Function function)
            {
                return java.util.function.BiFunction.__DefaultMethods.andThen(this, function);
            }
        }

        /// <summary>
        /// Casts both arguments to ICluster and the result to Quantity, and otherwise returns the
        /// wrapped penalty unchanged.
        /// </summary>
        private sealed class DutyPenaltyFunctionAdapter : java.util.function.BiFunction
        {
            private readonly java.util.function.BiFunction inner;

            internal DutyPenaltyFunctionAdapter(java.util.function.BiFunction function)
            {
                inner = function;
            }

            public object apply(object obj, object obj2)
            {
                return (javax.measure.Quantity)inner.apply((com.draravan.jopt.util.cluster.Clusters.ICluster)obj, (com.draravan.jopt.util.cluster.Clusters.ICluster)obj2);
            }

            public java.util.function.BiFunction andThen(java.util.function.Function d)
            {
                return java.util.function.BiFunction.__DefaultMethods.andThen(this, d);
            }
        }
    }
}
