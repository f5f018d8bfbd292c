// Stand-in for com.google.common.hash.HashCode (Guava).
namespace com.google.common.hash
{
    public sealed class HashCode : java.lang.Object
    {
        private readonly byte[] bytes;

        internal HashCode(byte[] bytes) { this.bytes = bytes; }

        // The bytes as lowercase hexadecimal, two digits each, in order.
        public override string toString() => System.Convert.ToHexStringLower(bytes);
    }
}
