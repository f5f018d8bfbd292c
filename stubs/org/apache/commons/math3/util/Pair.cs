// Stand-in for org.apache.commons.math3.util.Pair (Apache Commons Math 3).
namespace org.apache.commons.math3.util
{
    public class Pair : java.lang.Object
    {
        private readonly object key, value;

        public Pair(object k, object v) { key = k; value = v; }

        public static Pair create(object k, object v) => new Pair(k, v);

        public object getKey() => key;
        public object getValue() => value;
        public object getFirst() => key;
        public object getSecond() => value;

        public override bool equals(object o) =>
            this == o || o is Pair p && java.util.Objects.equals(key, p.key) && java.util.Objects.equals(value, p.value);

        public override int hashCode()
        {
            int h = java.util.Objects.hashCode(value);
            return 37 * java.util.Objects.hashCode(key) + h ^ (int)((uint)h >> 16);
        }

        public override string toString() => "[" + java.lang.String.valueOf(key) + ", " + java.lang.String.valueOf(value) + "]";
    }
}
