// Stand-in for com.google.common.collect.ImmutableMap (Guava).
using java.util;
using java.util.function;

namespace com.google.common.collect
{
    // A java.util.Map in insertion order: no null keys or values, no repeated key, every mutator throws
    // UnsupportedOperationException.
    public sealed class ImmutableMap : AbstractMap
    {
        private static readonly ImmutableMap Empty = new ImmutableMap(new LinkedHashMap());
        private readonly LinkedHashMap map;
        private ImmutableSet entries;

        private ImmutableMap(LinkedHashMap map) { this.map = map; }

        public static ImmutableMap of() => Empty;
        public static ImmutableMap of(object k1, object v1, object k2, object v2, object k3, object v3, object k4, object v4)
            => new Builder().put(k1, v1).put(k2, v2).put(k3, v3).put(k4, v4).build();
        public static Builder builder() => new Builder();
        public static ImmutableMap copyOf(Map map) => map as ImmutableMap ?? new Builder().putAll(map).build();

        public override int size() => map.size();
        public override bool containsKey(object key) => map.containsKey(key);
        public override object get(object key) => map.get(key);

        public override Set entrySet()
        {
            if (entries != null) return entries;
            var list = new ArrayList();
            for (Iterator it = map.entrySet().iterator(); it.hasNext();)
            {
                var e = (Map.Entry)it.next();
                list.add(new ImmutableEntry(e.getKey(), e.getValue()));
            }
            return entries = ImmutableSet.copyOf(list);
        }

        public override Set keySet() => ImmutableSet.copyOf(map.keySet());
        public override Collection values() => ImmutableList.copyOf(map.values());

        public override object put(object key, object value) => throw new java.lang.UnsupportedOperationException();
        public override object remove(object key) => throw new java.lang.UnsupportedOperationException();
        public override void putAll(Map m) => throw new java.lang.UnsupportedOperationException();
        public override void clear() => throw new java.lang.UnsupportedOperationException();
        public override object putIfAbsent(object key, object value) => throw new java.lang.UnsupportedOperationException();
        public override object computeIfAbsent(object key, Function f) => throw new java.lang.UnsupportedOperationException();
        public override object computeIfPresent(object key, BiFunction f) => throw new java.lang.UnsupportedOperationException();
        public override object compute(object key, BiFunction f) => throw new java.lang.UnsupportedOperationException();
        public override object merge(object key, object value, BiFunction f) => throw new java.lang.UnsupportedOperationException();
        public override object replace(object key, object value) => throw new java.lang.UnsupportedOperationException();

        private sealed class ImmutableEntry : SimpleEntry
        {
            internal ImmutableEntry(object key, object value) : base(key, value) { }
            public override object setValue(object value) => throw new java.lang.UnsupportedOperationException();
        }

        // Gathers entries for one ImmutableMap: nulls throw NullPointerException at once, a key given
        // twice makes build() throw IllegalArgumentException.
        public sealed class Builder : java.lang.Object
        {
            private readonly System.Collections.Generic.List<(object key, object value)> items = new();

            public Builder put(object key, object value)
            {
                if (key == null || value == null)
                    throw new java.lang.NullPointerException("null " + (key == null ? "key" : "value") + " in entry: "
                        + java.lang.String.valueOf(key) + "=" + java.lang.String.valueOf(value));
                items.Add((key, value));
                return this;
            }

            public Builder put(Map.Entry entry) => put(entry.getKey(), entry.getValue());

            public Builder putAll(Map map)
            {
                for (Iterator it = map.entrySet().iterator(); it.hasNext();) put((Map.Entry)it.next());
                return this;
            }

            public ImmutableMap build()
            {
                if (items.Count == 0) return Empty;
                var m = new LinkedHashMap();
                foreach (var (key, value) in items)
                {
                    if (m.containsKey(key))
                        throw new java.lang.IllegalArgumentException("Multiple entries with same key: " + java.lang.String.valueOf(key) + "="
                            + java.lang.String.valueOf(m.get(key)) + " and " + java.lang.String.valueOf(key) + "=" + java.lang.String.valueOf(value));
                    m.put(key, value);
                }
                return new ImmutableMap(m);
            }
        }
    }
}
