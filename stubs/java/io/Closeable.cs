// Stand-in for java.io.Closeable (Java class library).
namespace java.io
{
    public interface Closeable : java.lang.AutoCloseable
    {
    }
}
