// Stand-in for java.util.Comparator (Java class library).
using java.util.function;

namespace java.util
{
    public interface Comparator
    {
        int compare(object o1, object o2);
        bool equals(object o) => ReferenceEquals(this, o);
        Comparator reversed() => __DefaultMethods.reversed(this);
        Comparator thenComparing(Comparator other) => __DefaultMethods.thenComparing(this, other);
        Comparator thenComparing(Function keyExtractor, Comparator keyComparator) => __DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
        Comparator thenComparing(Function keyExtractor) => __DefaultMethods.thenComparing(this, keyExtractor);
        Comparator thenComparingInt(ToIntFunction keyExtractor) => __DefaultMethods.thenComparingInt(this, keyExtractor);
        Comparator thenComparingLong(ToLongFunction keyExtractor) => __DefaultMethods.thenComparingLong(this, keyExtractor);
        Comparator thenComparingDouble(ToDoubleFunction keyExtractor) => __DefaultMethods.thenComparingDouble(this, keyExtractor);

        public static Comparator naturalOrder() => NaturalOrder;
        /// <summary>
        /// Java's comparing, comparingInt, comparingLong and comparingDouble reject a null key
        /// extractor (and comparing rejects a null key comparator) with NullPointerException when
        /// called. These factories check nothing, so a null fails only at the first compare.
        /// </summary>
        public static Comparator comparing(Function keyExtractor) => new Lambda((a, b) => Natural(keyExtractor.apply(a), keyExtractor.apply(b)));
        public static Comparator comparing(Function keyExtractor, Comparator keyComparator) => new Lambda((a, b) => keyComparator.compare(keyExtractor.apply(a), keyExtractor.apply(b)));
        public static Comparator comparingInt(ToIntFunction keyExtractor) => new Lambda((a, b) => java.lang.Integer.compare(keyExtractor.applyAsInt(a), keyExtractor.applyAsInt(b)));
        public static Comparator comparingLong(ToLongFunction keyExtractor) => new Lambda((a, b) => java.lang.Long.compare(keyExtractor.applyAsLong(a), keyExtractor.applyAsLong(b)));
        public static Comparator comparingDouble(ToDoubleFunction keyExtractor) => new Lambda((a, b) => java.lang.Double.compare(keyExtractor.applyAsDouble(a), keyExtractor.applyAsDouble(b)));

        public static class __DefaultMethods
        {
            public static Comparator reversed(Comparator c) => new Lambda((a, b) => c.compare(b, a));
            public static Comparator thenComparing(Comparator c, Comparator other)
            {
                java.util.Objects.requireNonNull(other);
                return new Lambda((a, b) => { int r = c.compare(a, b); return r != 0 ? r : other.compare(a, b); });
            }
            public static Comparator thenComparing(Comparator c, Function keyExtractor, Comparator keyComparator) => thenComparing(c, comparing(keyExtractor, keyComparator));
            public static Comparator thenComparing(Comparator c, Function keyExtractor) => thenComparing(c, comparing(keyExtractor));
            public static Comparator thenComparingInt(Comparator c, ToIntFunction keyExtractor) => thenComparing(c, comparingInt(keyExtractor));
            public static Comparator thenComparingLong(Comparator c, ToLongFunction keyExtractor) => thenComparing(c, comparingLong(keyExtractor));
            public static Comparator thenComparingDouble(Comparator c, ToDoubleFunction keyExtractor) => thenComparing(c, comparingDouble(keyExtractor));
        }

        internal static readonly Comparator NaturalOrder = new Lambda(Natural);

        // Comparable.compareTo for Java objects and strings, CompareTo for boxed .NET values.
        internal static int Natural(object a, object b)
        {
            switch (a)
            {
                case null: throw new java.lang.NullPointerException();
                case java.lang.Comparable c: return c.compareTo(b);
                case string s: return java.lang.String.instancehelper_compareTo(s, b ?? throw new java.lang.NullPointerException());
                case System.IComparable ic: return ic.CompareTo(b ?? throw new java.lang.NullPointerException());
                default: throw new java.lang.ClassCastException(a.GetType().FullName + " cannot be cast to java.lang.Comparable");
            }
        }

        internal sealed class Lambda : java.lang.Object, Comparator
        {
            private readonly System.Func<object, object, int> f;
            internal Lambda(System.Func<object, object, int> f) { this.f = f; }
            public int compare(object o1, object o2) => f(o1, o2);
        }
    }
}
