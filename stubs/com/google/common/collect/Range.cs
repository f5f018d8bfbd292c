// Stand-in for com.google.common.collect.Range (Guava).
namespace com.google.common.collect
{
    // A closed interval [lower..upper] of Comparable values (the only kind the callers make).
    public sealed class Range : java.lang.Object
    {
        private readonly object lower, upper;

        private Range(object lower, object upper) { this.lower = lower; this.upper = upper; }

        public static Range closed(object lower, object upper)
        {
            if (Compare(lower, upper) > 0)
                throw new java.lang.IllegalArgumentException("Invalid range: " + Text(lower, upper));
            return new Range(lower, upper);
        }

        public object lowerEndpoint() => lower;
        public object upperEndpoint() => upper;
        public bool contains(object value) => Compare(lower, value) <= 0 && Compare(value, upper) <= 0;

        // The largest range enclosed by both; throws IllegalArgumentException when they do not meet.
        public Range intersection(Range connectedRange)
        {
            object lo = Compare(lower, connectedRange.lower) >= 0 ? lower : connectedRange.lower;
            object hi = Compare(upper, connectedRange.upper) <= 0 ? upper : connectedRange.upper;
            if (Compare(lo, hi) > 0)
                throw new java.lang.IllegalArgumentException("intersection is undefined for disconnected ranges " + this + " and " + connectedRange);
            return lo == lower && hi == upper ? this : lo == connectedRange.lower && hi == connectedRange.upper ? connectedRange : new Range(lo, hi);
        }

        /// <summary>
        /// Endpoints are matched with equals here, whereas Guava compares them with compareTo, so
        /// ranges over BigDecimal 1.0 and 1.00 differ here but are equal in Guava.
        /// </summary>
        public override bool equals(object o) => o is Range r && java.lang.Object.instancehelper_equals(lower, r.lower) && java.lang.Object.instancehelper_equals(upper, r.upper);
        public override int hashCode() => java.lang.Object.instancehelper_hashCode(lower) * 31 + java.lang.Object.instancehelper_hashCode(upper);
        public override string toString() => Text(lower, upper);

        private static string Text(object lower, object upper) => "[" + java.lang.String.valueOf(lower) + ".." + java.lang.String.valueOf(upper) + "]";
        private static int Compare(object a, object b) => ((java.lang.Comparable)(a ?? throw new java.lang.NullPointerException())).compareTo(b ?? throw new java.lang.NullPointerException());
    }
}
