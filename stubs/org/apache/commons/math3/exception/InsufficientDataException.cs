// Stand-in for org.apache.commons.math3.exception.InsufficientDataException (Apache Commons Math 3).
namespace org.apache.commons.math3.exception
{
    public class InsufficientDataException : java.lang.IllegalArgumentException
    {
        public InsufficientDataException() : base("insufficient data") { }
    }
}
