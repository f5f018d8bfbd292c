// Stand-in for com.google.common.collect.Iterables (Guava).
namespace com.google.common.collect
{
    public static class Iterables
    {
        public static object getFirst(java.lang.Iterable iterable, object defaultValue)
        {
            java.util.Iterator it = iterable.iterator();
            return it.hasNext() ? it.next() : defaultValue;
        }

        public static object getLast(java.lang.Iterable iterable, object defaultValue)
        {
            if (iterable is java.util.List list) return list.isEmpty() ? defaultValue : list.get(list.size() - 1);
            object last = defaultValue;
            for (java.util.Iterator it = iterable.iterator(); it.hasNext();) last = it.next();
            return last;
        }
    }
}
