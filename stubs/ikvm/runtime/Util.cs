// Stand-in for ikvm.runtime.Util (IKVM runtime).
namespace ikvm.runtime
{
    public static class Util
    {
        public static java.lang.Class getClassFromTypeHandle(System.RuntimeTypeHandle handle) => java.lang.Class.forType(System.Type.GetTypeFromHandle(handle));
        public static System.Exception mapException(System.Exception x) => global::IKVM.Runtime.ByteCodeHelper.map(x);
    }
}
