// Stand-in for java.util.HashSet (Java class library), backed by a HashMap as in Java.
namespace java.util
{
    public class HashSet : AbstractSet
    {
        private static readonly object Present = new object();
        private readonly Map map;

        public HashSet() { map = new HashMap(); }
        public HashSet(int initialCapacity) { map = new HashMap(initialCapacity); }

        public HashSet(Collection c) : this()
        {
            addAll(c);
        }

        internal HashSet(Map map) { this.map = map; }

        public override Iterator iterator() => map.keySet().iterator();
        public override int size() => map.size();
        public override bool isEmpty() => map.isEmpty();
        public override bool contains(object o) => map.containsKey(o);
        public override bool add(object e) => map.put(e, Present) == null;
        public override bool remove(object o) => map.remove(o) == Present;
        public override void clear() => map.clear();
    }
}
