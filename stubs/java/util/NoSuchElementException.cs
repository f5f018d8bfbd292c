// Stand-in for java.util.NoSuchElementException (Java class library).
namespace java.util
{
    public class NoSuchElementException : java.lang.RuntimeException
    {
        public NoSuchElementException() { }
        public NoSuchElementException(string message) : base(message) { }
    }
}
