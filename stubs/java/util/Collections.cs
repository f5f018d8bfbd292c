// Stand-in for java.util.Collections (Java class library).
namespace java.util
{
    public sealed class Collections
    {
        private Collections() { }

        private static Random shuffleRandom;

        public static void sort(List list) => list.sort(null);
        public static void sort(List list, Comparator c) => list.sort(c);

        public static void reverse(List list)
        {
            for (int i = 0, j = list.size() - 1; i < j; i++, j--) swap(list, i, j);
        }

        public static void swap(List list, int i, int j) => list.set(i, list.set(j, list.get(i)));

        public static void shuffle(List list) => shuffle(list, shuffleRandom ??= new Random());

        // Java's algorithm, so a seeded Random gives Java's permutation.
        public static void shuffle(List list, Random rnd)
        {
            object[] a = list.toArray();
            for (int i = a.Length; i > 1; i--)
            {
                int j = rnd.nextInt(i);
                (a[i - 1], a[j]) = (a[j], a[i - 1]);
            }
            ListIterator it = list.listIterator();
            foreach (object e in a) { it.next(); it.set(e); }
        }

        public static bool disjoint(Collection c1, Collection c2)
        {
            for (Iterator it = c1.iterator(); it.hasNext();)
                if (c2.contains(it.next())) return false;
            return true;
        }

        public static List singletonList(object o) => new Copies(1, o);

        public static List nCopies(int n, object o)
        {
            if (n < 0) throw new java.lang.IllegalArgumentException("List length = " + n);
            return new Copies(n, o);
        }

        public static List unmodifiableList(List list) => new UnmodifiableList(Objects.requireNonNull(list));
        public static Map unmodifiableMap(Map m) => new UnmodifiableMap(Objects.requireNonNull(m));

        // An immutable list holding one element n times (singletonList, nCopies).
        private sealed class Copies : AbstractList, RandomAccess
        {
            private readonly int n;
            private readonly object e;
            internal Copies(int n, object e) { this.n = n; this.e = e; }
            public override int size() => n;

            public override object get(int index)
            {
                CheckIndex(index, n);
                return e;
            }
        }

        /// <summary>
        /// Clearing an empty wrapper does nothing here, since AbstractList.clear removes no
        /// elements. Java's unmodifiable list always throws UnsupportedOperationException on clear.
        /// </summary>
        private sealed class UnmodifiableList : AbstractList
        {
            private readonly List list;
            internal UnmodifiableList(List list) { this.list = list; }
            public override int size() => list.size();
            public override object get(int index) => list.get(index);
        }

        private sealed class UnmodifiableMap : AbstractMap
        {
            private readonly Map m;
            internal UnmodifiableMap(Map m) { this.m = m; }
            public override int size() => m.size();
            public override bool containsKey(object key) => m.containsKey(key);
            public override object get(object key) => m.get(key);
            public override Set entrySet() => new UnmodifiableSet(m.entrySet());
        }

        private sealed class UnmodifiableSet : AbstractSet
        {
            private readonly Collection c;
            internal UnmodifiableSet(Collection c) { this.c = c; }
            public override int size() => c.size();
            public override bool contains(object o) => c.contains(o);
            public override Iterator iterator() => new ReadOnly(c.iterator());
        }

        private sealed class ReadOnly : java.lang.Object, Iterator
        {
            private readonly Iterator it;
            internal ReadOnly(Iterator it) { this.it = it; }
            public bool hasNext() => it.hasNext();
            /// <summary>
            /// Entries pass through unwrapped, so setValue on an entry from the entry set changes
            /// the backing map. Java's unmodifiable map prevents this by throwing
            /// UnsupportedOperationException.
            /// </summary>
            public object next() => it.next();
        }
    }
}
