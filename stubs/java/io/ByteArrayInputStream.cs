// Stand-in for java.io.ByteArrayInputStream (Java class library).
namespace java.io
{
    public class ByteArrayInputStream : InputStream
    {
        protected byte[] buf;
        protected int pos;
        protected int markPos;
        protected int count;

        public ByteArrayInputStream(byte[] buf) : this(buf, 0, buf.Length) { }
        public ByteArrayInputStream(byte[] buf, int offset, int length)
        {
            this.buf = buf;
            pos = markPos = offset;
            count = System.Math.Min(offset + length, buf.Length);
        }

        public override int read() { lock (this) return pos < count ? buf[pos++] : -1; }
        public override int read(byte[] b, int off, int len)
        {
            if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
            lock (this)
            {
                if (pos >= count) return -1;
                int n = System.Math.Min(len, count - pos);
                System.Array.Copy(buf, pos, b, off, n);
                pos += n;
                return n;
            }
        }
        public override long skip(long n) { lock (this) { long k = System.Math.Max(0, System.Math.Min(n, count - pos)); pos += (int)k; return k; } }
        /// <summary>
        /// Unlike Java's class, available() and reset() run here without taking the lock.
        /// </summary>
        public override int available() => count - pos;
        public override bool markSupported() => true;
        public override void mark(int readAheadLimit) => markPos = pos;
        public override void reset() => pos = markPos;
    }
}
