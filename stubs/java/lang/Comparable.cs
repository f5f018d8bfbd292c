// Stand-in for java.lang.Comparable (Java class library); as in IKVM also System.IComparable, whose CompareTo follows compareTo.
namespace java.lang
{
    public interface Comparable : global::System.IComparable
    {
        int compareTo(object o);

        int global::System.IComparable.CompareTo(object o) => compareTo(o);
    }
}
