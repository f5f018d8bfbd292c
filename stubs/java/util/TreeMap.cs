// Stand-in for java.util.TreeMap (Java class library): entries kept sorted by the comparator
// (or the keys' natural order) in an array list, found by binary search.
using System.Collections.Generic;

namespace java.util
{
    public class TreeMap : AbstractMap
    {
        private readonly List<SimpleEntry> entries = new List<SimpleEntry>();
        private readonly Comparator cmp;

        public TreeMap() { }
        public TreeMap(Comparator comparator) { cmp = comparator; }
        public TreeMap(Map m) { putAll(m); }

        // Index of the key, or ~(insertion point) when absent.
        private int Find(object key)
        {
            Comparator c = cmp ?? Comparator.NaturalOrder;
            if (key == null && cmp == null) throw new java.lang.NullPointerException();
            int lo = 0, hi = entries.Count - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) >>> 1;
                int r = c.compare(entries[mid].key, key);
                if (r < 0) lo = mid + 1;
                else if (r > 0) hi = mid - 1;
                else return mid;
            }
            return ~lo;
        }

        public override int size() => entries.Count;
        public override bool containsKey(object key) => Find(key) >= 0;

        public override object get(object key)
        {
            int i = Find(key);
            return i >= 0 ? entries[i].value : null;
        }

        public override object put(object key, object value)
        {
            if (entries.Count == 0) (cmp ?? Comparator.NaturalOrder).compare(key, key);
            int i = Find(key);
            if (i >= 0) return entries[i].setValue(value);
            entries.Insert(~i, new SimpleEntry(key, value));
            return null;
        }

        public override object remove(object key)
        {
            int i = Find(key);
            if (i < 0) return null;
            object old = entries[i].value;
            entries.RemoveAt(i);
            return old;
        }

        public override void clear() => entries.Clear();
        public override Set entrySet() => new EntryView(this, () => new Itr(this));

        /// <summary>
        /// Java's TreeMap iterators are fail-fast and throw ConcurrentModificationException after
        /// outside changes; this one never does and just reads whatever entry sits at its index.
        /// </summary>
        private sealed class Itr : java.lang.Object, Iterator
        {
            private readonly TreeMap m;
            private int cursor, lastRet = -1;
            internal Itr(TreeMap m) { this.m = m; }
            public bool hasNext() => cursor < m.entries.Count;

            public object next()
            {
                if (cursor >= m.entries.Count) throw new NoSuchElementException();
                lastRet = cursor;
                return m.entries[cursor++];
            }

            public void remove()
            {
                if (lastRet < 0) throw new java.lang.IllegalStateException();
                m.entries.RemoveAt(lastRet);
                cursor = lastRet;
                lastRet = -1;
            }
        }
    }
}
