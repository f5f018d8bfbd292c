// Stand-in for java.util.Random (Java class library): Java's 48-bit linear congruential generator,
// so a seeded Random yields Java's sequence.
namespace java.util
{
    public class Random : java.lang.Object
    {
        private const long Multiplier = 0x5DEECE66DL, Addend = 0xBL, Mask = (1L << 48) - 1;
        private static long seedUniquifier = 8682522807148012L;
        private long seed;

        public Random() : this(NextUniquifier() ^ System.Diagnostics.Stopwatch.GetTimestamp()) { }
        /// <summary>
        /// Java's Random(long) calls an overridden setSeed when the object is a subclass; this stub
        /// always stores the scrambled seed directly and never calls setSeed.
        /// </summary>
        public Random(long seed) { this.seed = (seed ^ Multiplier) & Mask; }

        private static long NextUniquifier()
        {
            long current, next;
            do
            {
                current = System.Threading.Interlocked.Read(ref seedUniquifier);
                next = current * 1181783497276652981L;
            } while (System.Threading.Interlocked.CompareExchange(ref seedUniquifier, next, current) != current);
            return next;
        }

        public virtual void setSeed(long seed) => System.Threading.Interlocked.Exchange(ref this.seed, (seed ^ Multiplier) & Mask);

        protected virtual int next(int bits)
        {
            long old, nxt;
            do
            {
                old = System.Threading.Interlocked.Read(ref seed);
                nxt = (old * Multiplier + Addend) & Mask;
            } while (System.Threading.Interlocked.CompareExchange(ref seed, nxt, old) != old);
            return (int)(nxt >>> (48 - bits));
        }

        public virtual int nextInt() => next(32);

        public virtual int nextInt(int bound)
        {
            if (bound <= 0) throw new java.lang.IllegalArgumentException("bound must be positive");
            int r = next(31);
            int m = bound - 1;
            if ((bound & m) == 0) return (int)((bound * (long)r) >> 31);
            for (int u = r; u - (r = u % bound) + m < 0; u = next(31)) { }
            return r;
        }

        public virtual double nextDouble() => (((long)next(26) << 27) + next(27)) * (1.0 / (1L << 53));
    }
}
