// Stand-in for java.net.MalformedURLException (Java class library).
namespace java.net
{
    [System.Serializable]
    public class MalformedURLException : java.io.IOException
    {
        public MalformedURLException() { }
        public MalformedURLException(string message) : base(message) { }
    }
}
