// Stand-in for java.security.SecureRandom (Java class library): java.util.Random fed by the OS generator.
namespace java.security
{
    public class SecureRandom : java.util.Random
    {
        public SecureRandom() : base(0L) { }
        public SecureRandom(byte[] seed) : base(0L) { }

        public override void setSeed(long seed) { }

        protected override int next(int bits)
        {
            int v = System.BitConverter.ToInt32(System.Security.Cryptography.RandomNumberGenerator.GetBytes(4), 0);
            return (int)((uint)v >> (32 - bits));
        }
    }
}
