// Stand-in for org.apache.commons.math3.util.MathUtils (Apache Commons Math 3).
namespace org.apache.commons.math3.util
{
    public static class MathUtils
    {
        public static void checkNotNull(object o)
        {
            if (o == null) throw new exception.NullArgumentException();
        }
    }
}
