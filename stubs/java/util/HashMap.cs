// Stand-in for java.util.HashMap (Java class library). Keys are matched by Java equals/hashCode;
// iteration follows insertion order (Java leaves HashMap's order unspecified).
using System.Collections.Generic;

namespace java.util
{
    public class HashMap : AbstractMap
    {
        private static readonly object NullKey = new object();
        private readonly Dictionary<object, Node> index = new Dictionary<object, Node>(JavaKeys.Instance);
        private Node head, tail;

        public HashMap() { }
        public HashMap(int initialCapacity) { if (initialCapacity < 0) throw new java.lang.IllegalArgumentException("Illegal initial capacity: " + initialCapacity); }
        /// <summary>
        /// The load factor is ignored here, whereas Java throws IllegalArgumentException for one
        /// that is not positive or is NaN.
        /// </summary>
        public HashMap(int initialCapacity, float loadFactor) : this(initialCapacity) { }
        public HashMap(Map m) { putAll(m); }

        public override int size() => index.Count;
        public override bool isEmpty() => index.Count == 0;
        public override bool containsKey(object key) => index.ContainsKey(key ?? NullKey);
        public override object get(object key) => index.TryGetValue(key ?? NullKey, out Node n) ? n.value : null;

        public override object put(object key, object value)
        {
            if (index.TryGetValue(key ?? NullKey, out Node n)) return n.setValue(value);
            n = new Node(key, value) { before = tail };
            if (tail == null) head = n;
            else tail.after = n;
            tail = n;
            index.Add(key ?? NullKey, n);
            return null;
        }

        public override object remove(object key)
        {
            if (!index.Remove(key ?? NullKey, out Node n)) return null;
            Unlink(n);
            return n.value;
        }

        public override void clear()
        {
            index.Clear();
            head = tail = null;
        }

        public override Set entrySet() => new EntryView(this, () => new NodeIterator(this));

        private void Unlink(Node n)
        {
            if (n.before == null) head = n.after;
            else n.before.after = n.after;
            if (n.after == null) tail = n.before;
            else n.after.before = n.before;
        }

        private sealed class Node : SimpleEntry
        {
            internal Node before, after;
            internal Node(object key, object value) : base(key, value) { }
        }

        /// <summary>
        /// Unlike Java's fail-fast iterators, this one never throws ConcurrentModificationException
        /// when the map is changed during iteration other than through its own remove.
        /// </summary>
        private sealed class NodeIterator : java.lang.Object, Iterator
        {
            private readonly HashMap m;
            private Node next, last;
            internal NodeIterator(HashMap m) { this.m = m; next = m.head; }
            public bool hasNext() => next != null;

            object Iterator.next()
            {
                last = next ?? throw new NoSuchElementException();
                next = next.after;
                return last;
            }

            public void remove()
            {
                if (last == null) throw new java.lang.IllegalStateException();
                m.remove(last.key);
                last = null;
            }
        }

        // Java equality for keys: equals/hashCode of Java objects, Java's String.hashCode for strings.
        private sealed class JavaKeys : IEqualityComparer<object>
        {
            internal static readonly JavaKeys Instance = new JavaKeys();
            public new bool Equals(object a, object b) => ReferenceEquals(a, b) || a != NullKey && b != NullKey && java.lang.Object.instancehelper_equals(a, b);
            public int GetHashCode(object o) => o == NullKey ? 0 : java.lang.Object.instancehelper_hashCode(o);
        }
    }
}
