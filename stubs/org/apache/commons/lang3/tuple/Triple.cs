// Stand-in for org.apache.commons.lang3.tuple.Triple (Apache Commons Lang 3).
namespace org.apache.commons.lang3.tuple
{
    /// <summary>
    /// Not Comparable, unlike Commons Lang's Triple.
    /// </summary>
    public abstract class Triple : java.lang.Object
    {
        public abstract object getLeft();
        public abstract object getMiddle();
        public abstract object getRight();

        public override bool equals(object obj) =>
            obj == this || obj is Triple t && java.util.Objects.equals(getLeft(), t.getLeft())
                && java.util.Objects.equals(getMiddle(), t.getMiddle()) && java.util.Objects.equals(getRight(), t.getRight());
        public override int hashCode() =>
            java.util.Objects.hashCode(getLeft()) ^ java.util.Objects.hashCode(getMiddle()) ^ java.util.Objects.hashCode(getRight());
        public override string toString() =>
            "(" + java.lang.String.valueOf(getLeft()) + "," + java.lang.String.valueOf(getMiddle()) + "," + java.lang.String.valueOf(getRight()) + ")";
    }
}
