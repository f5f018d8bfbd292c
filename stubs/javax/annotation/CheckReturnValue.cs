// Stand-in for javax.annotation.CheckReturnValue (JSR-305 annotations).
namespace javax.annotation
{
    // As IKVM maps it: the annotation type is an interface, [CheckReturnValue] binds to CheckReturnValueAttribute.
    public interface CheckReturnValue { }

    [System.AttributeUsage(System.AttributeTargets.All, AllowMultiple = true)]
    public sealed class CheckReturnValueAttribute : System.Attribute
    {
        public CheckReturnValueAttribute() { }
        // IKVM's encoded form: { (byte)'@', "Ljavax/annotation/CheckReturnValue;" } (a marker annotation, no elements).
        public CheckReturnValueAttribute(object[] definition) { }
    }
}
