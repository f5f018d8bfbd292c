// Stand-in for java.lang.Deprecated (Java class library annotation).
namespace java.lang
{
    [global::System.AttributeUsage(global::System.AttributeTargets.All)]
    public sealed class DeprecatedAttribute : global::System.Attribute
    {
        public DeprecatedAttribute() { }
        public DeprecatedAttribute(object[] definition) { }
        public string since { get; set; }
        public bool forRemoval { get; set; }
    }

    public interface Deprecated : java.lang.annotation.Annotation
    {
    }
}
