// Stand-in for java.io.OutputStream (Java class library).
namespace java.io
{
    public abstract class OutputStream : java.lang.Object, Closeable, Flushable
    {
        public abstract void write(int b);

        public virtual void write(byte[] b) => write(b, 0, b.Length);

        public virtual void write(byte[] b, int off, int len)
        {
            if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
            for (int i = 0; i < len; i++) write(b[off + i]);
        }

        public virtual void flush() { }
        public virtual void close() { }

        // A .NET stream seen as a Java OutputStream.
        public sealed class NetOutputStream : OutputStream
        {
            private readonly System.IO.Stream s;
            public NetOutputStream(System.IO.Stream s) { this.s = s; }
            internal System.IO.Stream stream() => s;
            public override void write(int b) => s.WriteByte((byte)b);
            public override void write(byte[] b, int off, int len)
            {
                if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
                s.Write(b, off, len);
            }
            public override void flush() => s.Flush();
            public override void close() { s.Flush(); s.Dispose(); }
        }

        // A Java OutputStream seen as a .NET stream, for .NET writers and compressors.
        public System.IO.Stream asNetStream() => this is NetOutputStream n ? n.stream() : new Adapter(this);

        private sealed class Adapter : System.IO.Stream
        {
            private readonly OutputStream o;
            public Adapter(OutputStream o) { this.o = o; }
            public override void Write(byte[] buffer, int offset, int count) => o.write(buffer, offset, count);
            public override bool CanRead => false;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new System.NotSupportedException();
            public override long Position { get => throw new System.NotSupportedException(); set => throw new System.NotSupportedException(); }
            public override void Flush() => o.flush();
            public override int Read(byte[] buffer, int offset, int count) => throw new System.NotSupportedException();
            public override long Seek(long offset, System.IO.SeekOrigin origin) => throw new System.NotSupportedException();
            public override void SetLength(long value) => throw new System.NotSupportedException();
            protected override void Dispose(bool disposing) { if (disposing) o.close(); base.Dispose(disposing); }
        }
    }
}
