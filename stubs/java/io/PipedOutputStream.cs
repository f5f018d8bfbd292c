// Stand-in for java.io.PipedOutputStream (Java class library).
namespace java.io
{
    public class PipedOutputStream : OutputStream
    {
        private PipedInputStream sink;

        public PipedOutputStream() { }
        public PipedOutputStream(PipedInputStream snk) { connect(snk); }

        public void connect(PipedInputStream snk)
        {
            if (snk == null) throw new java.lang.NullPointerException();
            if (sink != null || snk.connected) throw new IOException("Already connected");
            sink = snk;
            snk.connected = true;
        }

        public override void write(int b) => write(new[] { (byte)b }, 0, 1);
        public override void write(byte[] b, int off, int len)
        {
            if (sink == null) throw new IOException("Pipe not connected");
            if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
            sink.receive(b, off, len);
        }
        /// <summary>
        /// With no flush override, flush does nothing, whereas Java's flush wakes readers waiting
        /// on the sink.
        /// </summary>
        public override void close() => sink?.receivedLast();
    }
}
