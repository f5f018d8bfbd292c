// Stand-in for java.io.PrintWriter (Java class library).
namespace java.io
{
    public class PrintWriter : Writer
    {
        protected Writer @out;
        private readonly bool autoFlush;
        private bool error;

        public PrintWriter(Writer @out) : this(@out, false) { }
        /// <summary>
        /// The lock stays as this writer, whereas Java's PrintWriter gives the wrapped writer to
        /// Writer as its lock.
        /// </summary>
        public PrintWriter(Writer @out, bool autoFlush) { this.@out = @out ?? throw new java.lang.NullPointerException(); this.autoFlush = autoFlush; }
        public PrintWriter(OutputStream @out) : this(@out, false) { }
        public PrintWriter(OutputStream @out, bool autoFlush) : this(new OutputStreamWriter(@out), autoFlush) { }
        public PrintWriter(string fileName) : this(new OutputStreamWriter(new FileOutputStream(fileName)), false) { }
        public PrintWriter(File file) : this(new OutputStreamWriter(new FileOutputStream(file)), false) { }

        public override void write(char[] cbuf, int off, int len)
        {
            try { @out.write(cbuf, off, len); }
            catch (IOException) { error = true; }
        }
        public override void write(string s) => write(s.ToCharArray(), 0, s.Length);
        public override void write(int c) => write(new[] { (char)c }, 0, 1);
        public override void flush() { try { @out.flush(); } catch (IOException) { error = true; } }
        public override void close() { try { @out.close(); } catch (IOException) { error = true; } }
        /// <summary>
        /// Only this writer's own flag is returned, whereas Java also reports the error state of a
        /// wrapped PrintWriter.
        /// </summary>
        public bool checkError() { flush(); return error; }

        private void line(string s)
        {
            write(s + System.Environment.NewLine);
            if (autoFlush) flush();
        }

        public void print(string s) => write(s ?? "null");
        public void print(object o) => write(java.lang.String.valueOf(o));
        public void print(int i) => write(java.lang.String.valueOf(i));
        public void print(long l) => write(java.lang.String.valueOf(l));
        public void print(double d) => write(java.lang.String.valueOf(d));
        public void print(bool b) => write(java.lang.String.valueOf(b));
        public void print(char c) => write(c);
        public void println() => line("");
        public void println(string s) => line(s ?? "null");
        public void println(object o) => line(java.lang.String.valueOf(o));
        public void println(int i) => line(java.lang.String.valueOf(i));
        public void println(long l) => line(java.lang.String.valueOf(l));
        public void println(double d) => line(java.lang.String.valueOf(d));
        public void println(bool b) => line(java.lang.String.valueOf(b));
        public void println(char c) => line(c.ToString());

        public PrintWriter printf(string format, params object[] args) => this.format(format, args);
        public PrintWriter format(string format, params object[] args)
        {
            write(java.lang.String.format(format, args));
            if (autoFlush) flush();
            return this;
        }
    }
}
