// Stand-in for java.util.Collection (Java class library).
using java.util.function;
using java.util.stream;

namespace java.util
{
    public interface Collection : java.lang.Iterable, System.Collections.IEnumerable
    {
        int size();
        bool isEmpty();
        bool contains(object o);
        object[] toArray();
        object[] toArray(object[] a);
        bool add(object e);
        bool remove(object o);
        bool containsAll(Collection c);
        bool addAll(Collection c);
        bool removeAll(Collection c);
        bool retainAll(Collection c);
        void clear();
        bool equals(object o) => ReferenceEquals(this, o);
        int hashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        bool removeIf(Predicate filter) => __DefaultMethods.removeIf(this, filter);
        void java.lang.Iterable.forEach(Consumer action) => java.lang.Iterable.__DefaultMethods.forEach(this, action);
        Spliterator java.lang.Iterable.spliterator() => Spliterators.spliterator(this, 0);
        Stream stream() => StreamSupport.stream(spliterator(), false);
        Stream parallelStream() => StreamSupport.stream(spliterator(), true);
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => __DefaultMethods.enumerate(iterator());

        public static class __DefaultMethods
        {
            public static bool removeIf(Collection c, Predicate filter)
            {
                java.util.Objects.requireNonNull(filter);
                bool removed = false;
                for (Iterator it = c.iterator(); it.hasNext();)
                    if (filter.test(it.next())) { it.remove(); removed = true; }
                return removed;
            }

            internal static System.Collections.IEnumerator enumerate(Iterator it)
            {
                while (it.hasNext()) yield return it.next();
            }
        }
    }
}
