// Stand-in for java.util.Objects (Java class library).
namespace java.util
{
    public sealed class Objects
    {
        private Objects() { }

        public static bool equals(object a, object b) => a == b || a != null && java.lang.Object.instancehelper_equals(a, b);
        public static int hashCode(object o) => o == null ? 0 : java.lang.Object.instancehelper_hashCode(o);
        public static int hash(params object[] values) => Arrays.hashCode(values);
        public static bool isNull(object o) => o == null;
        public static bool nonNull(object o) => o != null;
        public static T requireNonNull<T>(T o) => o == null ? throw new java.lang.NullPointerException() : o;
        public static T requireNonNull<T>(T o, string message) => o == null ? throw new java.lang.NullPointerException(message) : o;
    }
}
