// Stand-in for java.util.Hashtable (Java class library): a HashMap that refuses null keys and values.
namespace java.util
{
    public class Hashtable : HashMap
    {
        public Hashtable() { }
        public Hashtable(Map m) : base(m) { }

        public override object put(object key, object value)
        {
            if (key == null || value == null) throw new java.lang.NullPointerException();
            return base.put(key, value);
        }
    }
}
