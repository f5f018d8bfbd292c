// Stand-in for java.io.Serializable (Java class library): an IKVM ghost interface, a struct around the reference.
namespace java.io
{
    public struct Serializable
    {
        public object __ref;

        public interface __Interface { }

        public static Serializable Cast(object o)
        {
            if (o != null && !IsInstance(o)) throw new java.lang.ClassCastException(o.GetType().FullName + " cannot be cast to java.io.Serializable");
            return new Serializable { __ref = o };
        }
        // Strings, boxed values, arrays and .NET [Serializable] types count as Java serializable too.
        public static bool IsInstance(object o) => o is __Interface || o is string || o is System.Array || o.GetType().Attributes.HasFlag(System.Reflection.TypeAttributes.Serializable);
        public object ToObject() => __ref;
        public override bool Equals(object o) => o is Serializable c ? ReferenceEquals(c.__ref, __ref) : java.lang.Object.instancehelper_equals(__ref, o);
        public override int GetHashCode() => __ref == null ? 0 : __ref.GetHashCode();
        public override string ToString() => __ref == null ? "null" : java.lang.Object.instancehelper_toString(__ref);
    }
}
