// Stand-in for java.lang.annotation.Annotation (Java class library).
namespace java.lang.annotation
{
    public interface Annotation
    {
    }
}
