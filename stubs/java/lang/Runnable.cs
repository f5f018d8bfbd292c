// Stand-in for java.lang.Runnable (Java class library).
namespace java.lang
{
    public interface Runnable
    {
        void run();
    }
}
