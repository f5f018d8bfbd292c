// Stand-in for javax.annotation.Nullable (JSR-305 annotations).
namespace javax.annotation
{
    // As IKVM maps it: the annotation type is an interface, [Nullable] binds to NullableAttribute.
    public interface Nullable { }

    [System.AttributeUsage(System.AttributeTargets.All, AllowMultiple = true)]
    public sealed class NullableAttribute : System.Attribute
    {
        public NullableAttribute() { }
        // IKVM's encoded form: { (byte)'@', "Ljavax/annotation/Nullable;" } (a marker annotation, no elements).
        public NullableAttribute(object[] definition) { }
    }
}
