// Stand-in for java.lang.AutoCloseable (Java class library).
namespace java.lang
{
    public interface AutoCloseable
    {
        void close();
    }
}
