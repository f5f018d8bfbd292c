// Stand-in for java.util.AbstractMap (Java class library).
using java.util.function;

namespace java.util
{
    public abstract class AbstractMap : java.lang.Object, Map
    {
        public abstract Set entrySet();
        public virtual int size() => entrySet().size();
        public virtual bool isEmpty() => size() == 0;

        private Map.Entry Find(object key)
        {
            for (Iterator it = entrySet().iterator(); it.hasNext();)
            {
                var e = (Map.Entry)it.next();
                if (Objects.equals(key, e.getKey())) return e;
            }
            return null;
        }

        public virtual bool containsKey(object key) => Find(key) != null;
        public virtual object get(object key) => Find(key)?.getValue();
        public virtual object put(object key, object value) => throw new java.lang.UnsupportedOperationException();

        public virtual bool containsValue(object value)
        {
            for (Iterator it = entrySet().iterator(); it.hasNext();)
                if (Objects.equals(value, ((Map.Entry)it.next()).getValue())) return true;
            return false;
        }

        public virtual object remove(object key)
        {
            for (Iterator it = entrySet().iterator(); it.hasNext();)
            {
                var e = (Map.Entry)it.next();
                if (Objects.equals(key, e.getKey()))
                {
                    it.remove();
                    return e.getValue();
                }
            }
            return null;
        }

        public virtual void putAll(Map m)
        {
            foreach (Map.Entry e in m.entrySet().toArray()) put(e.getKey(), e.getValue());
        }

        public virtual void clear() => entrySet().clear();
        /// <summary>
        /// Each call builds a new key-set view, and values() below does the same. Java's
        /// AbstractMap creates each view once and returns that same object afterwards.
        /// </summary>
        public virtual Set keySet() => new KeySet(this);
        public virtual Collection values() => new Values(this);
        public virtual object getOrDefault(object key, object defaultValue) => Map.__DefaultMethods.getOrDefault(this, key, defaultValue);
        public virtual void forEach(BiConsumer action) => Map.__DefaultMethods.forEach(this, action);
        public virtual object putIfAbsent(object key, object value) => Map.__DefaultMethods.putIfAbsent(this, key, value);
        public virtual object computeIfAbsent(object key, Function f) => Map.__DefaultMethods.computeIfAbsent(this, key, f);
        public virtual object computeIfPresent(object key, BiFunction f) => Map.__DefaultMethods.computeIfPresent(this, key, f);
        public virtual object compute(object key, BiFunction f) => Map.__DefaultMethods.compute(this, key, f);
        public virtual object merge(object key, object value, BiFunction f) => Map.__DefaultMethods.merge(this, key, value, f);
        public virtual object replace(object key, object value) => Map.__DefaultMethods.replace(this, key, value);

        public override bool equals(object o)
        {
            if (o == this) return true;
            // Java catches ClassCastException and NullPointerException from the other map's
            // lookups and answers false. Here, exceptions from m.get or m.containsKey propagate
            // out of equals.
            if (o is not Map m || m.size() != size()) return false;
            for (Iterator it = entrySet().iterator(); it.hasNext();)
            {
                var e = (Map.Entry)it.next();
                object k = e.getKey(), v = e.getValue();
                if (v == null ? m.get(k) != null || !m.containsKey(k) : !Objects.equals(v, m.get(k))) return false;
            }
            return true;
        }

        public override int hashCode()
        {
            int h = 0;
            for (Iterator it = entrySet().iterator(); it.hasNext();) h += Objects.hashCode(it.next());
            return h;
        }

        public override string toString()
        {
            var sb = new System.Text.StringBuilder("{");
            for (Iterator it = entrySet().iterator(); it.hasNext();)
            {
                var e = (Map.Entry)it.next();
                object k = e.getKey(), v = e.getValue();
                sb.Append(k == this ? "(this Map)" : java.lang.String.valueOf(k)).Append('=').Append(v == this ? "(this Map)" : java.lang.String.valueOf(v));
                if (it.hasNext()) sb.Append(", ");
            }
            return sb.Append('}').ToString();
        }

        public class SimpleEntry : java.lang.Object, Map.Entry
        {
            internal object key, value;

            public SimpleEntry(object key, object value) { this.key = key; this.value = value; }
            public virtual object getKey() => key;
            public virtual object getValue() => value;

            public virtual object setValue(object value)
            {
                object old = this.value;
                this.value = value;
                return old;
            }

            public override bool equals(object o) => o is Map.Entry e && Objects.equals(key, e.getKey()) && Objects.equals(value, e.getValue());
            public override int hashCode() => Objects.hashCode(key) ^ Objects.hashCode(value);
            public override string toString() => java.lang.String.valueOf(key) + "=" + java.lang.String.valueOf(value);
        }

        // The entry set of a map that has its own lookups (HashMap, TreeMap); the map supplies the iterator.
        internal sealed class EntryView : AbstractSet
        {
            private readonly AbstractMap m;
            private readonly System.Func<Iterator> entries;
            internal EntryView(AbstractMap m, System.Func<Iterator> entries) { this.m = m; this.entries = entries; }
            public override int size() => m.size();
            public override void clear() => m.clear();
            public override Iterator iterator() => entries();
            public override bool contains(object o) => o is Map.Entry e && m.containsKey(e.getKey()) && Objects.equals(m.get(e.getKey()), e.getValue());

            public override bool remove(object o)
            {
                if (!contains(o)) return false;
                m.remove(((Map.Entry)o).getKey());
                return true;
            }
        }

        private sealed class KeySet : AbstractSet
        {
            private readonly AbstractMap m;
            internal KeySet(AbstractMap m) { this.m = m; }
            public override int size() => m.size();
            public override bool contains(object o) => m.containsKey(o);
            public override void clear() => m.clear();
            public override Iterator iterator() => new EntryPart(m.entrySet().iterator(), true);

            public override bool remove(object o)
            {
                if (!m.containsKey(o)) return false;
                m.remove(o);
                return true;
            }
        }

        private sealed class Values : AbstractCollection
        {
            private readonly AbstractMap m;
            internal Values(AbstractMap m) { this.m = m; }
            public override int size() => m.size();
            public override bool contains(object o) => m.containsValue(o);
            public override void clear() => m.clear();
            public override Iterator iterator() => new EntryPart(m.entrySet().iterator(), false);
        }

        // Iterates the keys or the values of an entry iterator; remove goes through to it.
        private sealed class EntryPart : java.lang.Object, Iterator
        {
            private readonly Iterator entries;
            private readonly bool key;
            internal EntryPart(Iterator entries, bool key) { this.entries = entries; this.key = key; }
            public bool hasNext() => entries.hasNext();

            public object next()
            {
                var e = (Map.Entry)entries.next();
                return key ? e.getKey() : e.getValue();
            }

            public void remove() => entries.remove();
        }
    }
}
