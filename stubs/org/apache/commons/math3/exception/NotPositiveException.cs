// Stand-in for org.apache.commons.math3.exception.NotPositiveException (Apache Commons Math 3).
namespace org.apache.commons.math3.exception
{
    /// <summary>
    /// Unlike math3, where it derives from NumberIsTooSmallException, this stub derives straight
    /// from IllegalArgumentException.
    /// </summary>
    public class NotPositiveException : java.lang.IllegalArgumentException
    {

        public NotPositiveException(java.lang.Number value) : base(java.lang.String.valueOf(value) + " is smaller than the minimum (0)") { }

    }
}
