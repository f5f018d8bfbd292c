// Stand-in for org.apache.commons.lang3.tuple.ImmutableTriple (Apache Commons Lang 3).
namespace org.apache.commons.lang3.tuple
{
    public sealed class ImmutableTriple : Triple
    {
        public readonly object left, middle, right;

        public ImmutableTriple(object left, object middle, object right) { this.left = left; this.middle = middle; this.right = right; }

        public override object getLeft() => left;
        public override object getMiddle() => middle;
        public override object getRight() => right;
    }
}
