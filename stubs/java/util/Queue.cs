// Stand-in for java.util.Queue (Java class library).
namespace java.util
{
    public interface Queue : Collection
    {
        bool offer(object e);
        object poll();
        object peek();
    }
}
