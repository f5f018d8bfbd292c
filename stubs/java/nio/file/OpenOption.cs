// Stand-in for java.nio.file.OpenOption (Java class library).
namespace java.nio.file
{
    public interface OpenOption
    {
    }
}
