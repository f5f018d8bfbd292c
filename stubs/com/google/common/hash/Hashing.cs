// Stand-in for com.google.common.hash.Hashing (Guava).
namespace com.google.common.hash
{
    public static class Hashing
    {
        private static readonly HashFunction Sha256 = new HashFunction(System.Security.Cryptography.SHA256.HashData);

        public static HashFunction sha256() => Sha256;
    }
}
