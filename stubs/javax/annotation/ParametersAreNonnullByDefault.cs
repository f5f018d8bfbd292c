// Stand-in for javax.annotation.ParametersAreNonnullByDefault (JSR-305 annotations).
namespace javax.annotation
{
    // As IKVM maps it: the annotation type is an interface, [ParametersAreNonnullByDefault] binds to ParametersAreNonnullByDefaultAttribute.
    public interface ParametersAreNonnullByDefault { }

    [System.AttributeUsage(System.AttributeTargets.All, AllowMultiple = true)]
    public sealed class ParametersAreNonnullByDefaultAttribute : System.Attribute
    {
        public ParametersAreNonnullByDefaultAttribute() { }
        // IKVM's encoded form: { (byte)'@', "Ljavax/annotation/ParametersAreNonnullByDefault;" } (a marker annotation, no elements).
        public ParametersAreNonnullByDefaultAttribute(object[] definition) { }
    }
}
