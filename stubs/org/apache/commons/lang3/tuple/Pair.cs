// Stand-in for org.apache.commons.lang3.tuple.Pair (Apache Commons Lang 3).
namespace org.apache.commons.lang3.tuple
{
    // A pair is a Map.Entry: equal to any entry with equal key and value, hashed and printed as lang3 does.
    public abstract class Pair : java.lang.Object, java.util.Map.Entry
    {
        public static Pair of(object left, object right) => new ImmutablePair(left, right);

        public abstract object getLeft();
        public abstract object getRight();
        public abstract object setValue(object value);
        public object getKey() => getLeft();
        public object getValue() => getRight();

        public override bool equals(object obj) =>
            obj == this || obj is java.util.Map.Entry e && java.util.Objects.equals(getKey(), e.getKey()) && java.util.Objects.equals(getValue(), e.getValue());
        public override int hashCode() => java.util.Objects.hashCode(getKey()) ^ java.util.Objects.hashCode(getValue());
        public override string toString() => "(" + java.lang.String.valueOf(getLeft()) + "," + java.lang.String.valueOf(getRight()) + ")";
    }
}
