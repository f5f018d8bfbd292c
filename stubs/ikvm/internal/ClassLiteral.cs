// Stand-in for ikvm.internal.ClassLiteral<T> (IKVM runtime): the java.lang.Class of T.
namespace ikvm.@internal
{
    public static class ClassLiteral<T>
    {
        public static java.lang.Class Value { get; } = java.lang.Class.forType(typeof(T));
    }
}
