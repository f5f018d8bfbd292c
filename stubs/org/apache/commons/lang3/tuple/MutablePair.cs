// Stand-in for org.apache.commons.lang3.tuple.MutablePair (Apache Commons Lang 3).
namespace org.apache.commons.lang3.tuple
{
    public sealed class MutablePair : Pair
    {
        public object left, right;

        public MutablePair(object left, object right) { this.left = left; this.right = right; }

        public override object getLeft() => left;
        public override object getRight() => right;
        public void setRight(object right) => this.right = right;

        public override object setValue(object value)
        {
            object old = right;
            right = value;
            return old;
        }
    }
}
