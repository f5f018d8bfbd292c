// Stand-in for java.util.SplittableRandom (Java class library): Java's SplitMix64 generator.
namespace java.util
{
    public sealed class SplittableRandom : java.lang.Object
    {
        private const long GoldenGamma = unchecked((long)0x9e3779b97f4a7c15UL);
        private static long defaultGen = Mix64(System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) ^ Mix64(System.Diagnostics.Stopwatch.GetTimestamp());
        private long seed;
        private readonly long gamma;

        public SplittableRandom(long seed) { this.seed = seed; gamma = GoldenGamma; }

        public SplittableRandom()
        {
            long s = System.Threading.Interlocked.Add(ref defaultGen, unchecked(2 * GoldenGamma)) - unchecked(2 * GoldenGamma);
            seed = Mix64(s);
            gamma = MixGamma(s + GoldenGamma);
        }

        private long NextSeed() => seed += gamma;

        private static long Mix64(long z)
        {
            z = (z ^ (z >>> 30)) * unchecked((long)0xbf58476d1ce4e5b9UL);
            z = (z ^ (z >>> 27)) * unchecked((long)0x94d049bb133111ebUL);
            return z ^ (z >>> 31);
        }

        private static int Mix32(long z)
        {
            z = (z ^ (z >>> 33)) * 0x62a9d9ed799705f5L;
            return (int)(((z ^ (z >>> 28)) * unchecked((long)0xcb24d0a5c88c35b3UL)) >>> 32);
        }

        private static long MixGamma(long z)
        {
            z = (z ^ (z >>> 33)) * unchecked((long)0xff51afd7ed558ccdUL);
            z = (z ^ (z >>> 33)) * unchecked((long)0xc4ceb9fe1a85ec53UL);
            z = (z ^ (z >>> 33)) | 1L;
            return System.Numerics.BitOperations.PopCount((ulong)(z ^ (z >>> 1))) < 24 ? z ^ unchecked((long)0xaaaaaaaaaaaaaaaaUL) : z;
        }

        public int nextInt() => Mix32(NextSeed());

        public int nextInt(int bound)
        {
            if (bound <= 0) throw new java.lang.IllegalArgumentException("bound must be positive");
            int r = Mix32(NextSeed());
            int m = bound - 1;
            if ((bound & m) == 0) return r & m;
            for (int u = r >>> 1; u + m - (r = u % bound) < 0; u = Mix32(NextSeed()) >>> 1) { }
            return r;
        }

        public double nextDouble() => (Mix64(NextSeed()) >>> 11) * (1.0 / (1L << 53));
    }
}
