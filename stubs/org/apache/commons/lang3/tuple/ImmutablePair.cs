// Stand-in for org.apache.commons.lang3.tuple.ImmutablePair (Apache Commons Lang 3).
namespace org.apache.commons.lang3.tuple
{
    public sealed class ImmutablePair : Pair
    {
        public readonly object left, right;

        public ImmutablePair(object left, object right) { this.left = left; this.right = right; }

        public override object getLeft() => left;
        public override object getRight() => right;
        public override object setValue(object value) => throw new java.lang.UnsupportedOperationException();
    }
}
