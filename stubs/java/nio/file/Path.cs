// Stand-in for java.nio.file.Path (Java class library).
namespace java.nio.file
{
    public interface Path : java.lang.Comparable
    {
        Path getFileName();
        Path getParent();
        Path resolve(string other);
        Path toAbsolutePath();
        bool isAbsolute();
        java.io.File toFile();
        string toString();
    }
}
