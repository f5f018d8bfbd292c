// Stand-in for java.lang.Override (Java class library annotation).
namespace java.lang
{
    [global::System.AttributeUsage(global::System.AttributeTargets.All)]
    public sealed class OverrideAttribute : global::System.Attribute
    {
        public OverrideAttribute() { }
        public OverrideAttribute(object[] definition) { }
    }
}
