// Stand-in for org.apache.commons.math3.exception.NullArgumentException (Apache Commons Math 3).
namespace org.apache.commons.math3.exception
{
    public class NullArgumentException : java.lang.IllegalArgumentException
    {
        public NullArgumentException() : base("null is not allowed") { }
    }
}
