// Stand-in for java.lang.Math (Java class library).
namespace java.lang
{
    public static class Math
    {
        public const double PI = global::System.Math.PI;
        public const double E = global::System.Math.E;
        private static readonly global::System.Random rnd = new global::System.Random();

        public static int abs(int a) => a < 0 ? -a : a;
        public static long abs(long a) => a < 0 ? -a : a;
        public static double abs(double a) => global::System.Math.Abs(a);
        public static float abs(float a) => global::System.Math.Abs(a);
        public static int max(int a, int b) => a >= b ? a : b;
        public static long max(long a, long b) => a >= b ? a : b;
        public static double max(double a, double b) => global::System.Math.Max(a, b);
        public static float max(float a, float b) => global::System.Math.Max(a, b);
        public static int min(int a, int b) => a <= b ? a : b;
        public static long min(long a, long b) => a <= b ? a : b;
        public static double min(double a, double b) => global::System.Math.Min(a, b);
        public static float min(float a, float b) => global::System.Math.Min(a, b);

        // Java rounds half up: floor(x + 0.5), NaN gives 0, out-of-range values saturate.
        public static long round(double a) => double.IsNaN(a) ? 0 : global::IKVM.Runtime.ByteCodeHelper.d2l(global::System.Math.Floor(a + 0.5));
        public static int round(float a) => float.IsNaN(a) ? 0 : global::IKVM.Runtime.ByteCodeHelper.d2i(global::System.Math.Floor(a + 0.5));
        public static double floor(double a) => global::System.Math.Floor(a);
        public static double ceil(double a) => global::System.Math.Ceiling(a);
        public static double sqrt(double a) => global::System.Math.Sqrt(a);
        public static double pow(double a, double b) => global::System.Math.Pow(a, b);
        public static double exp(double a) => global::System.Math.Exp(a);
        public static double log(double a) => global::System.Math.Log(a);
        public static double sin(double a) => global::System.Math.Sin(a);
        public static double cos(double a) => global::System.Math.Cos(a);
        public static double atan2(double y, double x) => global::System.Math.Atan2(y, x);
        public static double toDegrees(double rad) => rad * 180.0 / PI;
        public static double signum(double d) => d == 0 || double.IsNaN(d) ? d : (d > 0 ? 1.0 : -1.0);
        public static float signum(float f) => f == 0 || float.IsNaN(f) ? f : (f > 0 ? 1f : -1f);

        public static double random()
        {
            lock (rnd) return rnd.NextDouble();
        }
    }
}
