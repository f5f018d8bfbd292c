// Stand-in for java.util.Iterator (Java class library).
namespace java.util
{
    public interface Iterator
    {
        bool hasNext();
        object next();
        void remove() => throw new java.lang.UnsupportedOperationException("remove");
        /// <summary>
        /// Java throws on a null action even when nothing remains; this does not.
        /// </summary>
        void forEachRemaining(java.util.function.Consumer action) { while (hasNext()) action.accept(next()); }
    }
}
