// Stand-in for java.io.InputStream (Java class library).
namespace java.io
{
    public abstract class InputStream : java.lang.Object, Closeable
    {
        public abstract int read();

        public virtual int read(byte[] b) => read(b, 0, b.Length);

        public virtual int read(byte[] b, int off, int len)
        {
            if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
            if (len == 0) return 0;
            int c = read();
            if (c == -1) return -1;
            b[off] = (byte)c;
            int i = 1;
            // An IOException from a later read() propagates out of this loop, while Java's
            // InputStream catches it once the first byte is in and returns the count read so far.
            for (; i < len; i++)
            {
                c = read();
                if (c == -1) break;
                b[off + i] = (byte)c;
            }
            return i;
        }

        public virtual byte[] readAllBytes()
        {
            var ms = new System.IO.MemoryStream();
            var buf = new byte[8192];
            int n;
            while ((n = read(buf, 0, buf.Length)) > 0) ms.Write(buf, 0, n);
            return ms.ToArray();
        }


        public virtual long skip(long n)
        {
            long k = 0;
            while (k < n && read() != -1) k++;
            return k;
        }

        public virtual int available() => 0;
        public virtual void close() { }
        public virtual bool markSupported() => false;
        public virtual void mark(int readlimit) { }
        public virtual void reset() => throw new IOException("mark/reset not supported");

        // A .NET stream seen as a Java InputStream (and a Java InputStream seen as a .NET stream below).
        public sealed class NetInputStream : InputStream
        {
            private readonly System.IO.Stream s;
            public NetInputStream(System.IO.Stream s) { this.s = s; }
            public override int read() => s.ReadByte();
            public override int read(byte[] b, int off, int len)
            {
                if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
                if (len == 0) return 0;
                int n = s.Read(b, off, len);
                return n == 0 ? -1 : n;
            }
            internal System.IO.Stream stream() => s;
            public override int available() => s.CanSeek ? (int)System.Math.Min(int.MaxValue, s.Length - s.Position) : 0;
            public override void close() => s.Dispose();
        }

        public System.IO.Stream asNetStream() => this is NetInputStream n ? n.stream() : new Adapter(this);

        private sealed class Adapter : System.IO.Stream
        {
            private readonly InputStream i;
            public Adapter(InputStream i) { this.i = i; }
            public override int Read(byte[] buffer, int offset, int count) { int n = i.read(buffer, offset, count); return n < 0 ? 0 : n; }
            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => false;
            public override long Length => throw new System.NotSupportedException();
            public override long Position { get => throw new System.NotSupportedException(); set => throw new System.NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, System.IO.SeekOrigin origin) => throw new System.NotSupportedException();
            public override void SetLength(long value) => throw new System.NotSupportedException();
            public override void Write(byte[] buffer, int offset, int count) => throw new System.NotSupportedException();
            protected override void Dispose(bool disposing) { if (disposing) i.close(); base.Dispose(disposing); }
        }
    }
}
