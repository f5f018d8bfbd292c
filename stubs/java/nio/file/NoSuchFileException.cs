// Stand-in for java.nio.file.NoSuchFileException (Java class library).
namespace java.nio.file
{
    [System.Serializable]
    public class NoSuchFileException : java.io.IOException
    {
        public NoSuchFileException(string file) : base(file) { }
    }
}
