// Stand-in for ikvm.internal.CallerID (IKVM runtime): identifies the calling class for caller-sensitive methods.
namespace ikvm.@internal
{
    public abstract class CallerID
    {
        protected CallerID() { }

        // The caller is the class that declares the CallerID subclass.
    }
}
