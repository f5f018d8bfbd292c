// Stand-in for java.util.Spliterator (Java class library).
namespace java.util
{
    public interface Spliterator
    {
        public const int SIZED = 0x40, SUBSIZED = 0x4000;

        bool tryAdvance(java.util.function.Consumer action);
        void forEachRemaining(java.util.function.Consumer action) { while (tryAdvance(action)) { } }
        Spliterator trySplit();
        long estimateSize();
        int characteristics();
    }
}
