// Stand-in for java.io.ByteArrayOutputStream (Java class library).
namespace java.io
{
    public class ByteArrayOutputStream : OutputStream
    {
        protected byte[] buf;
        protected int count;

        public ByteArrayOutputStream() : this(32) { }
        public ByteArrayOutputStream(int size)
        {
            if (size < 0) throw new java.lang.IllegalArgumentException("Negative initial size: " + size);
            buf = new byte[size];
        }

        private void ensure(int min)
        {
            if (min > buf.Length) System.Array.Resize(ref buf, System.Math.Max(min, buf.Length * 2));
        }

        public override void write(int b)
        {
            lock (this) { ensure(count + 1); buf[count++] = (byte)b; }
        }
        public override void write(byte[] b, int off, int len)
        {
            if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
            lock (this) { ensure(count + len); System.Array.Copy(b, off, buf, count, len); count += len; }
        }
        public void writeTo(OutputStream @out) { lock (this) @out.write(buf, 0, count); }
        public void reset() { lock (this) count = 0; }
        public byte[] toByteArray() { lock (this) { var r = new byte[count]; System.Array.Copy(buf, r, count); return r; } }
        /// <summary>
        /// Reads count without taking the lock, unlike Java, where size() is synchronized.
        /// </summary>
        public int size() => count;
        public override string toString() { lock (this) return java.lang.String.newhelper(toByteArray()); }
        public string toString(string charsetName) => java.lang.String.newhelper(toByteArray(), charsetName);
        public string toString(java.nio.charset.Charset cs) => java.lang.String.newhelper(toByteArray(), cs);
    }
}
