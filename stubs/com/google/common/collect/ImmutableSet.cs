// Stand-in for com.google.common.collect.ImmutableSet (Guava).
using java.util;

namespace com.google.common.collect
{
    // A java.util.Set in first-insertion order: no null elements, every mutator throws UnsupportedOperationException.
    public sealed class ImmutableSet : AbstractSet
    {
        private readonly LinkedHashSet set;

        private ImmutableSet(LinkedHashSet set) { this.set = set; }

        public static ImmutableSet copyOf(Collection elements)
        {
            if (elements is ImmutableSet s) return s;
            var copy = new LinkedHashSet();
            for (Iterator it = elements.iterator(); it.hasNext();) copy.add(it.next() ?? throw new java.lang.NullPointerException());
            return new ImmutableSet(copy);
        }

        public override int size() => set.size();
        public override bool contains(object o) => set.contains(o);
        public override UnmodifiableIterator iterator() => UnmodifiableIterator.Of(set.iterator());

        public override bool add(object e) => throw new java.lang.UnsupportedOperationException();
        public override bool remove(object o) => throw new java.lang.UnsupportedOperationException();
        public override bool addAll(Collection c) => throw new java.lang.UnsupportedOperationException();
        public override bool removeAll(Collection c) => throw new java.lang.UnsupportedOperationException();
        public override bool retainAll(Collection c) => throw new java.lang.UnsupportedOperationException();
        public override bool removeIf(java.util.function.Predicate filter) => throw new java.lang.UnsupportedOperationException();
        public override void clear() => throw new java.lang.UnsupportedOperationException();
    }
}
