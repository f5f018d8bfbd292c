// Stand-in for java.util.RandomAccess (Java class library).
namespace java.util
{
    public interface RandomAccess
    {
    }
}
