// Stand-in for java.lang.reflect.Type (Java class library).
namespace java.lang.reflect
{
    public interface Type
    {
        string getTypeName();
    }
}
