// Stand-in for com.google.common.hash.HashFunction (Guava).
namespace com.google.common.hash
{
    public sealed class HashFunction : java.lang.Object
    {
        private readonly System.Func<byte[], byte[]> digest;

        internal HashFunction(System.Func<byte[], byte[]> digest) { this.digest = digest; }

        // As Guava: the hash of input.toString().getBytes(charset).
        public HashCode hashString(java.lang.CharSequence input, java.nio.charset.Charset charset) =>
            new HashCode(digest(java.lang.String.instancehelper_getBytes(input.toString(), charset)));
    }
}
