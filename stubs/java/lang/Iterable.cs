// Stand-in for java.lang.Iterable (Java class library).
namespace java.lang
{
    public interface Iterable
    {
        java.util.Iterator iterator();
        void forEach(java.util.function.Consumer action);
        java.util.Spliterator spliterator();

        public static class __DefaultMethods
        {
            public static void forEach(Iterable self, java.util.function.Consumer action)
            {
                if (action == null) throw new NullPointerException();
                for (var it = self.iterator(); it.hasNext();) action.accept(it.next());
            }

            public static java.util.Spliterator spliterator(Iterable self) =>
                java.util.Spliterators.spliteratorUnknownSize(self.iterator(), 0);
        }
    }
}
