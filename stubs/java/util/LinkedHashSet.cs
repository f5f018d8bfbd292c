// Stand-in for java.util.LinkedHashSet (Java class library); HashSet already iterates in insertion order.
namespace java.util
{
    public class LinkedHashSet : HashSet
    {
        public LinkedHashSet() { }
        public LinkedHashSet(int initialCapacity) : base(initialCapacity) { }
        public LinkedHashSet(Collection c) : base(c) { }
    }
}
