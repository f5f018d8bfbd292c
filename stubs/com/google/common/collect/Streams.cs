// Stand-in for com.google.common.collect.Streams (Guava).
namespace com.google.common.collect
{
    public static class Streams
    {
        // Pairs the elements of both streams in order through function, as long as the shorter one lasts.
        public static java.util.stream.Stream zip(java.util.stream.Stream streamA, java.util.stream.Stream streamB, java.util.function.BiFunction function) =>
            java.util.stream.StreamSupport.stream(java.util.Spliterators.spliteratorUnknownSize(
                new Zipper(streamA.iterator(), streamB.iterator(), function), 0), false);

        private sealed class Zipper : java.lang.Object, java.util.Iterator
        {
            private readonly java.util.Iterator a, b;
            private readonly java.util.function.BiFunction function;

            internal Zipper(java.util.Iterator a, java.util.Iterator b, java.util.function.BiFunction function)
            {
                this.a = a; this.b = b; this.function = function;
            }

            public bool hasNext() => a.hasNext() && b.hasNext();
            public object next() => function.apply(a.next(), b.next());
        }
    }
}
