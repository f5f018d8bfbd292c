// Stand-in for java.util.Enumeration (Java class library).
namespace java.util
{
    public interface Enumeration
    {
        bool hasMoreElements();
        object nextElement();
    }
}
