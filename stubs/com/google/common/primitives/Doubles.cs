// Stand-in for com.google.common.primitives.Doubles (Guava).
namespace com.google.common.primitives
{
    public static class Doubles
    {
        // Same as Double.hashCode(double): the folded bits, NaN canonical.
        public static int hashCode(double value) => java.lang.Double.hashCode(value);
    }
}
