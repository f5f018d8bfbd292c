// Stand-in for java.lang.Cloneable (Java class library): an IKVM ghost interface, a struct around the reference.
namespace java.lang
{
    public struct Cloneable
    {
        public object __ref;

        public interface __Interface { }

        public static Cloneable Cast(object o)
        {
            if (o != null && !(o is __Interface) && !(o is global::System.Array)) throw new ClassCastException(o.GetType().FullName + " cannot be cast to java.lang.Cloneable");
            return new Cloneable { __ref = o };
        }
        public static bool IsInstance(object o) => o is __Interface || o is global::System.Array;
        public object ToObject() => __ref;
        public static implicit operator Cloneable(global::System.Array a) => new Cloneable { __ref = a };
        public override bool Equals(object o) => o is Cloneable c ? ReferenceEquals(c.__ref, __ref) : Object.instancehelper_equals(__ref, o);
        public override int GetHashCode() => __ref == null ? 0 : __ref.GetHashCode();
        public override string ToString() => __ref == null ? "null" : Object.instancehelper_toString(__ref);
    }
}
