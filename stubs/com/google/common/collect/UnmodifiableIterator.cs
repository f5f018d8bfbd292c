// Stand-in for com.google.common.collect.UnmodifiableIterator (Guava).
namespace com.google.common.collect
{
    public abstract class UnmodifiableIterator : java.lang.Object, java.util.Iterator
    {
        public abstract bool hasNext();
        public abstract object next();
        public void remove() => throw new java.lang.UnsupportedOperationException();

        // Walks any Java iterator without letting remove() through.
        internal static UnmodifiableIterator Of(java.util.Iterator it) => new Wrapper(it);

        private sealed class Wrapper : UnmodifiableIterator
        {
            private readonly java.util.Iterator it;
            internal Wrapper(java.util.Iterator it) { this.it = it; }
            public override bool hasNext() => it.hasNext();
            public override object next() => it.next();
        }
    }
}
