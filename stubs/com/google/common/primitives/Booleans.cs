// Stand-in for com.google.common.primitives.Booleans (Guava).
namespace com.google.common.primitives
{
    public static class Booleans
    {
        // Same as Boolean.hashCode(boolean): 1231 for true, 1237 for false.
        public static int hashCode(bool value) => java.lang.Boolean.hashCode(value);
    }
}
