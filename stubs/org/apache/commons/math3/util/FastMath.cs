// Stand-in for org.apache.commons.math3.util.FastMath (Apache Commons Math 3).
namespace org.apache.commons.math3.util
{
    // FastMath gives the results of java.lang.Math (to within an ulp), so it hands on to it.
    public static class FastMath
    {
        public static double pow(double x, double y) => java.lang.Math.pow(x, y);
        public static double exp(double x) => java.lang.Math.exp(x);
    }
}
