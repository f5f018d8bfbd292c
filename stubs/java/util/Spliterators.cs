// Stand-in for java.util.Spliterators (Java class library).
namespace java.util
{
    public sealed class Spliterators
    {
        private Spliterators() { }

        public static Spliterator spliterator(Collection c, int characteristics) => new IteratorSpliterator(c, null, characteristics | Spliterator.SIZED | Spliterator.SUBSIZED);

        /// <summary>
        /// Java clears SIZED and SUBSIZED from the given characteristics here; this stub keeps
        /// them.
        /// </summary>
        public static Spliterator spliteratorUnknownSize(Iterator it, int characteristics) => new IteratorSpliterator(null, it, characteristics);

        // Walks a collection (its iterator is taken on first use) or a given iterator; does not split.
        private sealed class IteratorSpliterator : java.lang.Object, Spliterator
        {
            private readonly Collection c;
            private Iterator it;
            private readonly int chars;

            internal IteratorSpliterator(Collection c, Iterator it, int chars) { this.c = c; this.it = it; this.chars = chars; }

            public bool tryAdvance(java.util.function.Consumer action)
            {
                it ??= c.iterator();
                if (!it.hasNext()) return false;
                action.accept(it.next());
                return true;
            }

            public void forEachRemaining(java.util.function.Consumer action)
            {
                it ??= c.iterator();
                while (it.hasNext()) action.accept(it.next());
            }

            public Spliterator trySplit() => null;
            /// <summary>
            /// Once iteration starts, this stub gives long.MaxValue; Java keeps returning the size
            /// it first read.
            /// </summary>
            public long estimateSize() => c != null && it == null ? c.size() : long.MaxValue;
            public int characteristics() => chars;
        }
    }
}
