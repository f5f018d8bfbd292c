// Stand-in for java.util.LinkedHashMap (Java class library); HashMap already iterates in insertion order.
namespace java.util
{
    public class LinkedHashMap : HashMap
    {
        public LinkedHashMap() { }
        public LinkedHashMap(int initialCapacity) : base(initialCapacity) { }
        public LinkedHashMap(Map m) : base(m) { }
    }
}
