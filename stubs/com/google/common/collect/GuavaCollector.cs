// Stand-in for the java.util.stream.Collector that Guava's toImmutableList() hands out (Guava).
namespace com.google.common.collect
{
    // A Collector built from three delegates: a new container, add one element, finish into the result.
    internal sealed class GuavaCollector : java.lang.Object, java.util.stream.Collector, java.util.function.Supplier,
        java.util.function.BiConsumer, java.util.function.Function
    {
        private readonly System.Func<object> create;
        private readonly System.Action<object, object> add;
        private readonly System.Func<object, object> finish;

        internal GuavaCollector(System.Func<object> create, System.Action<object, object> add, System.Func<object, object> finish)
        {
            this.create = create; this.add = add; this.finish = finish;
        }

        public java.util.function.Supplier supplier() => this;
        public java.util.function.BiConsumer accumulator() => this;
        public java.util.function.Function finisher() => this;
        public object get() => create();
        public void accept(object container, object element) => add(container, element);
        public object apply(object container) => finish(container);
    }
}
