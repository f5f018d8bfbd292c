// Stand-in for java.io.PipedInputStream (Java class library): a bounded buffer filled by a PipedOutputStream on another thread.
using System.Threading;

namespace java.io
{
    public class PipedInputStream : InputStream
    {
        protected const int PIPE_SIZE = 1024;
        private readonly byte[] buffer;
        private int head, size;
        private bool writerClosed, readerClosed;
        internal bool connected;

        public PipedInputStream() : this(PIPE_SIZE) { }
        public PipedInputStream(int pipeSize)
        {
            if (pipeSize <= 0) throw new java.lang.IllegalArgumentException("Pipe Size <= 0");
            buffer = new byte[pipeSize];
        }
        public PipedInputStream(PipedOutputStream src) : this(src, PIPE_SIZE) { }
        public PipedInputStream(PipedOutputStream src, int pipeSize) : this(pipeSize) { src.connect(this); }

        public void connect(PipedOutputStream src) => src.connect(this);

        // Writer side: blocks while the buffer is full.
        internal void receive(byte[] b, int off, int len)
        {
            // Nothing checks writerClosed, so bytes written after the writer's close still land
            // here, whereas Java throws "Pipe closed".
            lock (buffer)
            {
                while (len > 0)
                {
                    if (readerClosed) throw new IOException("Pipe closed");
                    // Only a reader close ends this wait; Java also throws "Read end dead" once
                    // the reading thread has died.
                    while (size == buffer.Length)
                    {
                        Monitor.Wait(buffer, 1000);
                        if (readerClosed) throw new IOException("Read end dead");
                    }
                    int tail = (head + size) % buffer.Length;
                    int n = System.Math.Min(len, System.Math.Min(buffer.Length - size, buffer.Length - tail));
                    System.Array.Copy(b, off, buffer, tail, n);
                    size += n; off += n; len -= n;
                    Monitor.PulseAll(buffer);
                }
            }
        }

        internal void receivedLast()
        {
            lock (buffer) { writerClosed = true; Monitor.PulseAll(buffer); }
        }

        public override int read()
        {
            var one = new byte[1];
            return read(one, 0, 1) < 0 ? -1 : one[0];
        }

        public override int read(byte[] b, int off, int len)
        {
            if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
            if (len == 0) return 0;
            lock (buffer)
            {
                if (!connected) throw new IOException("Pipe not connected");
                if (readerClosed) throw new IOException("Pipe closed");
                // Only a writer close ends this wait; Java also throws "Write end dead" once the
                // writing thread has died.
                while (size == 0)
                {
                    if (writerClosed) return -1;
                    Monitor.Wait(buffer, 1000);
                }
                int n = System.Math.Min(len, System.Math.Min(size, buffer.Length - head));
                System.Array.Copy(buffer, head, b, off, n);
                head = (head + n) % buffer.Length;
                size -= n;
                Monitor.PulseAll(buffer);
                return n;
            }
        }

        public override int available() { lock (buffer) return size; }
        public override void close() { lock (buffer) { readerClosed = true; size = 0; Monitor.PulseAll(buffer); } }
    }
}
