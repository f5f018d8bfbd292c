// Stand-in for java.util.ListIterator (Java class library).
namespace java.util
{
    public interface ListIterator : Iterator
    {
        bool hasPrevious();
        object previous();
        int nextIndex();
        int previousIndex();
        void set(object e);
        void add(object e);
    }
}
