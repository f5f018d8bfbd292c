// Stand-in for java.util.Map (Java class library).
using java.util.function;

namespace java.util
{
    public interface Map
    {
        int size();
        bool isEmpty();
        bool containsKey(object key);
        bool containsValue(object value);
        object get(object key);
        object put(object key, object value);
        object remove(object key);
        void putAll(Map m);
        void clear();
        Set keySet();
        Collection values();
        Set entrySet();
        bool equals(object o) => ReferenceEquals(this, o);
        int hashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        object getOrDefault(object key, object defaultValue) => __DefaultMethods.getOrDefault(this, key, defaultValue);
        void forEach(BiConsumer action) => __DefaultMethods.forEach(this, action);
        object putIfAbsent(object key, object value) => __DefaultMethods.putIfAbsent(this, key, value);
        object computeIfAbsent(object key, Function f) => __DefaultMethods.computeIfAbsent(this, key, f);
        object computeIfPresent(object key, BiFunction f) => __DefaultMethods.computeIfPresent(this, key, f);
        object compute(object key, BiFunction f) => __DefaultMethods.compute(this, key, f);
        object merge(object key, object value, BiFunction f) => __DefaultMethods.merge(this, key, value, f);
        object replace(object key, object value) => __DefaultMethods.replace(this, key, value);

        public interface Entry
        {
            object getKey();
            object getValue();
            object setValue(object value);
            bool equals(object o) => ReferenceEquals(this, o);
            int hashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public static class __DefaultMethods
        {
            public static object getOrDefault(Map m, object key, object defaultValue)
            {
                object v = m.get(key);
                return v != null || m.containsKey(key) ? v : defaultValue;
            }

            public static void forEach(Map m, BiConsumer action)
            {
                for (Iterator it = m.entrySet().iterator(); it.hasNext();)
                {
                    var e = (Entry)it.next();
                    action.accept(e.getKey(), e.getValue());
                }
            }

            public static object putIfAbsent(Map m, object key, object value)
            {
                object v = m.get(key);
                return v ?? m.put(key, value);
            }

            /// <summary>
            /// Java's computeIfAbsent, computeIfPresent and merge reject a null function with
            /// NullPointerException up front. These check nothing, so a null function goes
            /// unnoticed whenever it is not called, as when computeIfAbsent finds a non-null value
            /// or merge finds none.
            /// </summary>
            public static object computeIfAbsent(Map m, object key, Function f)
            {
                object v = m.get(key);
                if (v != null) return v;
                v = f.apply(key);
                if (v != null) m.put(key, v);
                return v;
            }

            public static object computeIfPresent(Map m, object key, BiFunction f)
            {
                object old = m.get(key);
                if (old == null) return null;
                object v = f.apply(key, old);
                if (v != null) m.put(key, v);
                else m.remove(key);
                return v;
            }

            public static object compute(Map m, object key, BiFunction f)
            {
                object old = m.get(key);
                object v = f.apply(key, old);
                if (v != null) m.put(key, v);
                else if (old != null || m.containsKey(key)) m.remove(key);
                return v;
            }

            public static object merge(Map m, object key, object value, BiFunction f)
            {
                java.util.Objects.requireNonNull(value);
                object old = m.get(key);
                object v = old == null ? value : f.apply(old, value);
                if (v == null) m.remove(key);
                else m.put(key, v);
                return v;
            }

            public static object replace(Map m, object key, object value) => m.get(key) != null || m.containsKey(key) ? m.put(key, value) : null;
        }
    }
}
