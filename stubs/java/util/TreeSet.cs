// Stand-in for java.util.TreeSet (Java class library): the HashSet machinery over a TreeMap, so
// elements iterate in comparator (or natural) order.
namespace java.util
{
    public class TreeSet : HashSet
    {
        public TreeSet() : base(new TreeMap()) { }
        public TreeSet(Comparator comparator) : base(new TreeMap(comparator)) { }

        public TreeSet(Collection c) : this()
        {
            addAll(c);
        }
    }
}
