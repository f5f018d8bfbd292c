// Stand-in for java.io.OutputStreamWriter (Java class library).
namespace java.io
{
    public class OutputStreamWriter : Writer
    {
        private readonly OutputStream @out;
        private readonly System.Text.Encoder encoder;

        public OutputStreamWriter(OutputStream @out) : this(@out, java.nio.charset.StandardCharsets.UTF_8) { }
        public OutputStreamWriter(OutputStream @out, string charsetName) : this(@out, java.nio.charset.Charset.forName(charsetName)) { }
        public OutputStreamWriter(OutputStream @out, java.nio.charset.Charset cs)
        {
            this.@out = @out;
            encoder = cs.encoding().GetEncoder();
        }

        /// <summary>
        /// Bytes go straight to the stream with no buffering and no closed check, while Java
        /// buffers them and throws IOException after close.
        /// </summary>
        public override void write(char[] cbuf, int off, int len)
        {
            var bytes = new byte[encoder.GetByteCount(cbuf, off, len, false)];
            int n = encoder.GetBytes(cbuf, off, len, bytes, 0, false);
            @out.write(bytes, 0, n);
        }
        public override void flush()
        {
            var bytes = new byte[16];
            int n = encoder.GetBytes(new char[0], 0, 0, bytes, 0, true);
            if (n > 0) @out.write(bytes, 0, n);
            @out.flush();
        }
        public override void close() { flush(); @out.close(); }
    }
}
