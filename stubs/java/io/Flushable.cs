// Stand-in for java.io.Flushable (Java class library).
namespace java.io
{
    public interface Flushable
    {
        void flush();
    }
}
