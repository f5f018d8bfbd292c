// Stand-in for com.google.common.base.Preconditions (Guava).
namespace com.google.common.@base
{
    public static class Preconditions
    {
        public static void checkState(bool expression)
        {
            if (!expression) throw new java.lang.IllegalStateException();
        }

        public static void checkState(bool expression, object errorMessage)
        {
            if (!expression) throw new java.lang.IllegalStateException(java.lang.String.valueOf(errorMessage));
        }
    }
}
