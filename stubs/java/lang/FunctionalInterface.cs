// Stand-in for java.lang.FunctionalInterface (Java class library annotation).
namespace java.lang
{
    [global::System.AttributeUsage(global::System.AttributeTargets.All)]
    public sealed class FunctionalInterfaceAttribute : global::System.Attribute
    {
        public FunctionalInterfaceAttribute() { }
        public FunctionalInterfaceAttribute(object[] definition) { }
    }

    public interface FunctionalInterface : java.lang.annotation.Annotation
    {
    }
}
