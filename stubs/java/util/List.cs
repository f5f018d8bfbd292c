// Stand-in for java.util.List (Java class library).
namespace java.util
{
    public interface List : Collection
    {
        object get(int index);
        object set(int index, object element);
        void add(int index, object element);
        object remove(int index);
        int indexOf(object o);
        int lastIndexOf(object o);
        bool addAll(int index, Collection c);
        ListIterator listIterator();
        ListIterator listIterator(int index);
        List subList(int fromIndex, int toIndex);
        void sort(Comparator c) => __DefaultMethods.sort(this, c);
        void replaceAll(java.util.function.UnaryOperator op) => __DefaultMethods.replaceAll(this, op);

        public static new class __DefaultMethods
        {
            public static void sort(List list, Comparator c)
            {
                object[] a = list.toArray();
                Arrays.sort(a, c);
                ListIterator it = list.listIterator();
                foreach (object e in a) { it.next(); it.set(e); }
            }

            /// <summary>
            /// Java rejects a null operator at once; here an empty list accepts it.
            /// </summary>
            public static void replaceAll(List list, java.util.function.UnaryOperator op)
            {
                for (ListIterator it = list.listIterator(); it.hasNext();) it.set(op.apply(it.next()));
            }
        }
    }
}
