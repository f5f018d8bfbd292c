/*
 * Builds a fixed set of shared function objects that compare and score pairs of clusters: a
 * flat-earth distance between the elements of two clusters, a duty-hour cost based on how much
 * their working windows overlap, inclusive less-or-equal predicates, and comparators that order
 * pairs by their right-hand value. The static constructor creates each object once, and the public
 * properties hand out those same instances. The typed distance and cost views wrap the base
 * functions instead of recomputing. The private Compute, Is and Compare methods hold the logic;
 * the nested classes only cast their arguments and forward to them.
 */
using System;

namespace com.draravan.jopt.util.cluster.Metrics
{
    public sealed class ClusterMetrics : java.lang.Object
    {
        internal static java.util.Comparator distancePairOrder;
        internal static java.util.Comparator longPairOrder;
        /// <summary>
        /// PenaltyFunctions reads this field directly rather than through the property; that access
        /// still runs this class's static constructor first, so the field is assigned by then.
        /// </summary>
        internal static java.util.function.BiFunction elementDistanceCost;
        internal static java.util.function.BiFunction elementDistance;
        internal static java.util.function.BiFunction nodeDistance;
        internal static java.util.function.BiFunction resourceDistance;
        internal static java.util.function.BiPredicate distanceLessOrEqual;
        internal static java.util.function.BiPredicate longLessOrEqual;
        internal static java.util.function.BiFunction elementDutyCost;
        internal static java.util.function.BiFunction dutyCost;

        /// <summary>
        /// Has an empty body; calling it only makes sure the static constructor has run and every
        /// shared function object exists.
        /// </summary>
        public static void InitializeOrders()
        {
        }

        /// <summary>
        /// Scores two clusters by how much their elements' duty hours overlap: a smaller result
        /// means more shared time relative to the hours worked, and long.MaxValue marks a pair with
        /// too little or no overlap. Both duty-hour lists must be non-empty, because their first
        /// and last entries are read before any check. Example: 8 h of duty on each side gives a
        /// combined 57,600,000 ms, and 4 h of overlap (14,400,000 ms) yields 2 × 57,600,000 /
        /// 14,400,000 = 8.
        /// </summary>
        private static java.lang.Long ComputeDutyCost(com.draravan.jopt.util.cluster.Clusters.ICluster k, com.draravan.jopt.util.cluster.Clusters.ICluster l)
        {
            java.util.List firstHours = ((com.draravan.jopt.member.unit.IOptimizationElement)k.GetElement()).getDutyHours();
            java.util.List secondHours = ((com.draravan.jopt.member.unit.IOptimizationElement)l.GetElement()).getDutyHours();
            com.draravan.jopt.member.unit.hours.IDutyHours firstStart = (com.draravan.jopt.member.unit.hours.IDutyHours)firstHours.get(0);
            com.draravan.jopt.member.unit.hours.IDutyHours firstEnd = (com.draravan.jopt.member.unit.hours.IDutyHours)firstHours.get(firstHours.size() - 1);
            com.draravan.jopt.member.unit.hours.IDutyHours secondEnd = (com.draravan.jopt.member.unit.hours.IDutyHours)secondHours.get(secondHours.size() - 1);
            // True when the first list's last window ends before the second list's first window
            // begins, so the whole first span lies earlier.
            bool endsBefore = firstEnd.getTimeWindow().getEnd().isBefore(((com.draravan.jopt.member.unit.hours.IDutyHours)secondHours.get(0)).getTimeWindow().getBegin());
            // True when the first list's first window begins after the second list's last window
            // ends.
            bool startsAfter = firstStart.getTimeWindow().getBegin().isAfter(secondEnd.getTimeWindow().getEnd());
            bool mayOverlap = !endsBefore && !startsAfter;
            java.lang.Long firstDuration = java.lang.Long.valueOf(0L);
            java.lang.Long secondDuration = java.lang.Long.valueOf(0L);
            long overlap = 0L;
            // Spans that cannot meet are rejected before the nested scan.
            if (!mayOverlap)
            {
                return java.lang.Long.valueOf(long.MaxValue);
            }
            // Sums the first list's durations and, for each of its windows, adds the correlator's
            // overlap with the second-list windows it meets.
            for (int i = 0; i < firstHours.size(); i++)
            {
                com.draravan.jopt.member.unit.hours.IDutyHours current = (com.draravan.jopt.member.unit.hours.IDutyHours)firstHours.get(i);
                firstDuration = java.lang.Long.valueOf(firstDuration.longValue() + current.getTimeWindow().getStart2EndDurationMillis());
                for (int j = 0; j < secondHours.size(); j++)
                {
                    com.draravan.jopt.member.unit.hours.IDutyHours other = (com.draravan.jopt.member.unit.hours.IDutyHours)secondHours.get(j);
                    // The second list's durations are summed only during the pass for the first
                    // outer entry, so each is counted exactly once.
                    if (i == 0)
                    {
                        secondDuration = java.lang.Long.valueOf(secondDuration.longValue() + other.getTimeWindow().getStart2EndDurationMillis());
                    }
                    if (current.getTimeWindow().getEnd().isBefore(other.getTimeWindow().getBegin()))
                    {
                        // On the first outer pass the scan continues past a later-starting window
                        // so every second-list duration is still summed. On later passes it stops
                        // there, and second-list windows after that point are not compared with
                        // this entry.
                        if (i == 0)
                        {
                            continue;
                        }
                        break;
                    }
                    // Reached only when current does not end before other begins; this test adds
                    // that other does not end before current begins, so the two windows meet or
                    // touch.
                    if (!other.getTimeWindow().getEnd().isBefore(current.getTimeWindow().getBegin()))
                    {
                        com.draravan.jopt.member.unit.hours.DutyHoursCorrelator correlator = new com.draravan.jopt.member.unit.hours.DutyHoursCorrelator();
                        ((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)correlator).setCorrelationInput(current, other);
                        long overlapMillis = ((com.draravan.jopt.member.unit.hours.IDutyHourCorrelator)correlator).getOverlap();
                        // Zero or negative results add nothing.
                        if (overlapMillis > 0L)
                        {
                            overlap += overlapMillis;
                        }
                    }
                }
            }
            java.lang.Long totalDuration = java.lang.Long.valueOf(firstDuration.longValue() + secondDuration.longValue());
            // Less than 7,200,000 ms of summed overlap counts as no usable overlap. Otherwise the
            // cost is twice the combined duration divided by the overlap: two identical windows of
            // length D give 2 × 2D / D = 4, and less overlap gives a larger cost. Integer division
            // truncates, for example 2 × 36,000,000 / 10,000,000 = 7.
            return overlap < 7200000L ? java.lang.Long.valueOf(long.MaxValue) : java.lang.Long.valueOf(2L * totalDuration.longValue() / overlap);
        }

        /// <summary>
        /// Backs LongLessOrEqualPredicate; equal values satisfy the relation.
        /// </summary>
        private static bool IsLongAtMost(java.lang.Long k, java.lang.Long l)
        {
            return k.longValue() <= l.longValue();
        }

        /// <summary>
        /// Converts both quantities to kilometres before comparing, so distances in different
        /// length units are compared on one scale; the comparison is inclusive.
        /// </summary>
        private static bool IsDistanceAtMost(javax.measure.Quantity k, javax.measure.Quantity l)
        {
            return k.to(tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE)).getValue().doubleValue() <= l.to(tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE)).getValue().doubleValue();
        }

        /// <summary>
        /// Orders pairs by their right-hand value (Pair.getValue) read as a Long. The left-hand
        /// element is ignored, so pairs with equal values compare as equal.
        /// </summary>
        private static int CompareLongPairs(org.apache.commons.lang3.tuple.Pair k, org.apache.commons.lang3.tuple.Pair l)
        {
            return java.lang.Long.compare((long)((java.lang.Long)k.getValue()).longValue(), (long)((java.lang.Long)l.getValue()).longValue());
        }

        /// <summary>
        /// Passes the longitude, then the latitude, of each cluster's element to the flat-earth
        /// distance and labels the result as metres.
        /// </summary>
        private static javax.measure.Quantity ComputeDistance(com.draravan.jopt.util.cluster.Clusters.ICluster k, com.draravan.jopt.util.cluster.Clusters.ICluster l)
        {
            double num = (double)com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarth(((com.draravan.jopt.member.unit.IOptimizationElement)k.GetElement()).getLongitude(), ((com.draravan.jopt.member.unit.IOptimizationElement)k.GetElement()).getLatitude(), ((com.draravan.jopt.member.unit.IOptimizationElement)l.GetElement()).getLongitude(), ((com.draravan.jopt.member.unit.IOptimizationElement)l.GetElement()).getLatitude());
            return tec.units.ri.quantity.Quantities.getQuantity((java.lang.Number)java.lang.Double.valueOf(num), tec.units.ri.unit.Units.METRE);
        }

        /// <summary>
        /// Same ordering as CompareLongPairs but on a Quantity value, converted to metres so mixed
        /// units order correctly. Double.compare places NaN after all other values and -0.0 before
        /// 0.0.
        /// </summary>
        private static int CompareDistancePairs(org.apache.commons.lang3.tuple.Pair k, org.apache.commons.lang3.tuple.Pair l)
        {
            double num = (double)((javax.measure.Quantity)k.getValue()).to(tec.units.ri.unit.Units.METRE).getValue().doubleValue();
            double num2 = (double)((javax.measure.Quantity)l.getValue()).to(tec.units.ri.unit.Units.METRE).getValue().doubleValue();
            return java.lang.Double.compare(num, num2);
        }

        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        private ClusterMetrics()
        {
        }

        /// <summary>
        /// Runs once, before the first use of any static member. The adapters wrap the base
        /// functions assigned above them, so this assignment order has to be kept.
        /// </summary>
        static ClusterMetrics()
        {
            distancePairOrder = new DistancePairComparer();
            longPairOrder = new LongPairComparer();
            elementDistanceCost = new DistanceFunction();
            // The typed views of the flat-earth distance all check for a Quantity result.
            elementDistance = new DistanceFunctionAdapter(elementDistanceCost);
            // nodeDistance and resourceDistance are separate adapter objects over the same
            // function and return the same values as elementDistance.
            nodeDistance = new DistanceFunctionAdapter(elementDistanceCost);
            resourceDistance = new DistanceFunctionAdapter(elementDistanceCost);
            distanceLessOrEqual = new DistanceLessOrEqualPredicate();
            longLessOrEqual = new LongLessOrEqualPredicate();
            elementDutyCost = new DutyCostFunction();
            // Casts the duty-cost result to Long, so callers get the boxed long from
            // ComputeDutyCost.
            dutyCost = new LongFunctionAdapter(elementDutyCost);
        }

        /// <summary>
        /// Returns the same shared comparator every time; it orders Pair objects whose value is a
        /// Quantity.
        /// </summary>
        public static java.util.Comparator DistancePairOrder
        {
            get
            {
                return distancePairOrder;
            }
        }

        public static java.util.Comparator LongPairOrder
        {
            get
            {
                return longPairOrder;
            }
        }

        /// <summary>
        /// The base distance function; ElementDistance, NodeDistance and ResourceDistance all wrap
        /// this same object.
        /// </summary>
        public static java.util.function.BiFunction ElementDistanceCost
        {
            get
            {
                return elementDistanceCost;
            }
        }

        public static java.util.function.BiFunction ElementDistance
        {
            get
            {
                return elementDistance;
            }
        }

        public static java.util.function.BiFunction NodeDistance
        {
            get
            {
                return nodeDistance;
            }
        }

        public static java.util.function.BiFunction ResourceDistance
        {
            get
            {
                return resourceDistance;
            }
        }

        public static java.util.function.BiPredicate DistanceLessOrEqual
        {
            get
            {
                return distanceLessOrEqual;
            }
        }

        public static java.util.function.BiPredicate LongLessOrEqual
        {
            get
            {
                return longLessOrEqual;
            }
        }

        /// <summary>
        /// Results are boxed longs, with long.MaxValue for pairs whose duty hours do not overlap
        /// enough.
        /// </summary>
        public static java.util.function.BiFunction ElementDutyCost
        {
            get
            {
                return elementDutyCost;
            }
        }

        public static java.util.function.BiFunction DutyCost
        {
            get
            {
                return dutyCost;
            }
        }

        /// <summary>
        /// Comparator over Pair objects that forwards to CompareDistancePairs; the other members
        /// forward to the Comparator interface's default behaviour.
        /// </summary>
        private sealed class DistancePairComparer : java.util.Comparator
        {
            internal DistancePairComparer()
            {
            }

            /// <summary>
            /// Both arguments must be Pair instances; any other type fails the cast.
            /// </summary>
            public int compare(object obj, object obj2)
            {
                return com.draravan.jopt.util.cluster.Metrics.ClusterMetrics.CompareDistancePairs((org.apache.commons.lang3.tuple.Pair)obj, (org.apache.commons.lang3.tuple.Pair)obj2);
            }

            public java.util.Comparator thenComparing(java.util.Comparator function)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, function);
            }

            /// <summary>
            /// Uses java.lang.Object equality, so a comparer is equal only to itself.
            /// </summary>
            public bool equals(object @object)
            {
                return java.lang.Object.instancehelper_equals(this, @object);
            }

            public java.util.Comparator reversed()
            {
                return java.util.Comparator.__DefaultMethods.reversed(this);
            }

            public java.util.Comparator thenComparing(java.util.function.Function function, java.util.Comparator comparator)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, function, comparator);
            }

            public java.util.Comparator thenComparing(java.util.function.Function function)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, function);
            }

            public java.util.Comparator thenComparingInt(java.util.function.ToIntFunction function)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingInt(this, function);
            }

            public java.util.Comparator thenComparingLong(java.util.function.ToLongFunction function)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingLong(this, function);
            }

            public java.util.Comparator thenComparingDouble(java.util.function.ToDoubleFunction function)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, function);
            }
        }

        /// <summary>
        /// Same shape as DistancePairComparer but forwards to CompareLongPairs, so the pair values
        /// must be Long.
        /// </summary>
        private sealed class LongPairComparer : java.util.Comparator
        {
            internal LongPairComparer()
            {
            }

            public int compare(object obj, object obj2)
            {
                return com.draravan.jopt.util.cluster.Metrics.ClusterMetrics.CompareLongPairs((org.apache.commons.lang3.tuple.Pair)obj, (org.apache.commons.lang3.tuple.Pair)obj2);
            }

            public java.util.Comparator thenComparing(java.util.Comparator function)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, function);
            }

            public bool equals(object @object)
            {
                return java.lang.Object.instancehelper_equals(this, @object);
            }

            public java.util.Comparator reversed()
            {
                return java.util.Comparator.__DefaultMethods.reversed(this);
            }

            public java.util.Comparator thenComparing(java.util.function.Function function, java.util.Comparator comparator)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, function, comparator);
            }

            public java.util.Comparator thenComparing(java.util.function.Function function)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, function);
            }

            public java.util.Comparator thenComparingInt(java.util.function.ToIntFunction function)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingInt(this, function);
            }

            public java.util.Comparator thenComparingLong(java.util.function.ToLongFunction function)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingLong(this, function);
            }

            public java.util.Comparator thenComparingDouble(java.util.function.ToDoubleFunction function)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, function);
            }
        }

        /// <summary>
        /// Wraps ComputeDistance as a BiFunction over two ICluster arguments that returns a
        /// Quantity in metres.
        /// </summary>
        private sealed class DistanceFunction : java.util.function.BiFunction
        {
            internal DistanceFunction()
            {
            }

            public object apply(object obj, object obj2)
            {
                return com.draravan.jopt.util.cluster.Metrics.ClusterMetrics.ComputeDistance((com.draravan.jopt.util.cluster.Clusters.ICluster)obj, (com.draravan.jopt.util.cluster.Clusters.ICluster)obj2);
            }

            /// <summary>
            /// The given function is applied to the distance result.
            /// </summary>
            public java.util.function.BiFunction andThen(java.util.function.Function function)
            {
                return java.util.function.BiFunction.__DefaultMethods.andThen(this, function);
            }
        }

        /// <summary>
        /// Casts both arguments to ICluster and the wrapped function's result to Quantity, so a
        /// wrong argument or result type fails here.
        /// </summary>
        private sealed class DistanceFunctionAdapter : java.util.function.BiFunction
        {
            private readonly java.util.function.BiFunction inner;

            internal DistanceFunctionAdapter(java.util.function.BiFunction function)
            {
                inner = function;
            }

            public object apply(object obj, object obj2)
            {
                return (javax.measure.Quantity)inner.apply((com.draravan.jopt.util.cluster.Clusters.ICluster)obj, (com.draravan.jopt.util.cluster.Clusters.ICluster)obj2);
            }

            public java.util.function.BiFunction andThen(java.util.function.Function k)
            {
                return java.util.function.BiFunction.__DefaultMethods.andThen(this, k);
            }
        }

        /// <summary>
        /// Predicate form of IsDistanceAtMost; its arguments are Quantity values, not clusters.
        /// </summary>
        private sealed class DistanceLessOrEqualPredicate : java.util.function.BiPredicate
        {
            internal DistanceLessOrEqualPredicate()
            {
            }

            public bool test(object obj, object obj2)
            {
                return com.draravan.jopt.util.cluster.Metrics.ClusterMetrics.IsDistanceAtMost((javax.measure.Quantity)obj, (javax.measure.Quantity)obj2);
            }

            public java.util.function.BiPredicate @and(java.util.function.BiPredicate predicate)
            {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, predicate);
            }

            public java.util.function.BiPredicate negate()
            {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }

            public java.util.function.BiPredicate @or(java.util.function.BiPredicate predicate)
            {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, predicate);
            }
        }

        /// <summary>
        /// Predicate form of IsLongAtMost; both arguments must be boxed Long values.
        /// </summary>
        private sealed class LongLessOrEqualPredicate : java.util.function.BiPredicate
        {
            internal LongLessOrEqualPredicate()
            {
            }

            public bool test(object obj, object obj2)
            {
                return com.draravan.jopt.util.cluster.Metrics.ClusterMetrics.IsLongAtMost((java.lang.Long)obj, (java.lang.Long)obj2);
            }

            public java.util.function.BiPredicate @and(java.util.function.BiPredicate predicate)
            {
                return java.util.function.BiPredicate.__DefaultMethods.and(this, predicate);
            }

            public java.util.function.BiPredicate negate()
            {
                return java.util.function.BiPredicate.__DefaultMethods.negate(this);
            }

            public java.util.function.BiPredicate @or(java.util.function.BiPredicate predicate)
            {
                return java.util.function.BiPredicate.__DefaultMethods.or(this, predicate);
            }
        }

        /// <summary>
        /// Wraps ComputeDutyCost as a BiFunction over two clusters.
        /// </summary>
        private sealed class DutyCostFunction : java.util.function.BiFunction
        {
            internal DutyCostFunction()
            {
            }

            public object apply(object obj, object obj2)
            {
                return com.draravan.jopt.util.cluster.Metrics.ClusterMetrics.ComputeDutyCost((com.draravan.jopt.util.cluster.Clusters.ICluster)obj, (com.draravan.jopt.util.cluster.Clusters.ICluster)obj2);
            }

            public java.util.function.BiFunction andThen(java.util.function.Function function)
            {
                return java.util.function.BiFunction.__DefaultMethods.andThen(this, function);
            }
        }

        /// <summary>
        /// Works like DistanceFunctionAdapter but casts the wrapped function's result to Long.
        /// </summary>
        private sealed class LongFunctionAdapter : java.util.function.BiFunction
        {
            private readonly java.util.function.BiFunction inner;

            internal LongFunctionAdapter(java.util.function.BiFunction function)
            {
                inner = function;
            }

            public object apply(object obj, object obj2)
            {
                return (java.lang.Long)inner.apply((com.draravan.jopt.util.cluster.Clusters.ICluster)obj, (com.draravan.jopt.util.cluster.Clusters.ICluster)obj2);
            }

            public java.util.function.BiFunction andThen(java.util.function.Function k)
            {
                return java.util.function.BiFunction.__DefaultMethods.andThen(this, k);
            }
        }
    }
}
