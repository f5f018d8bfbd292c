// Stand-in for java.io.PrintStream (Java class library).
namespace java.io
{
    public class PrintStream : OutputStream, java.lang.Appendable
    {
        private readonly OutputStream @out;
        private readonly bool autoFlush;
        private readonly System.Text.Encoding enc;
        private bool error;

        public PrintStream(OutputStream @out) : this(@out, false) { }
        public PrintStream(OutputStream @out, bool autoFlush) : this(@out, autoFlush, new System.Text.UTF8Encoding(false)) { }
        public PrintStream(OutputStream @out, bool autoFlush, string encoding) : this(@out, autoFlush, java.nio.charset.Charset.forName(encoding).encoding()) { }
        public PrintStream(OutputStream @out, bool autoFlush, java.nio.charset.Charset cs) : this(@out, autoFlush, cs.encoding()) { }
        public PrintStream(string fileName) : this(new FileOutputStream(fileName)) { }
        public PrintStream(File file) : this(new FileOutputStream(file)) { }
        private PrintStream(OutputStream @out, bool autoFlush, System.Text.Encoding enc)
        {
            this.@out = @out ?? throw new java.lang.NullPointerException("Null output stream");
            this.autoFlush = autoFlush;
            this.enc = enc;
        }

        public override void write(int b)
        {
            try { @out.write(b); if (b == '\n' && autoFlush) @out.flush(); }
            catch (IOException) { error = true; }
        }
        public override void write(byte[] b, int off, int len)
        {
            try { @out.write(b, off, len); if (autoFlush) @out.flush(); }
            catch (IOException) { error = true; }
        }
        public override void flush() { try { @out.flush(); } catch (IOException) { error = true; } }
        public override void close() { try { @out.close(); } catch (IOException) { error = true; } }
        /// <summary>
        /// Only this stream's own flag is returned, whereas Java also reports the error state of a
        /// wrapped PrintStream.
        /// </summary>
        public bool checkError() { flush(); return error; }

        private void text(string s, bool newline)
        {
            var b = enc.GetBytes(newline ? s + System.Environment.NewLine : s);
            try
            {
                @out.write(b, 0, b.Length);
                if (autoFlush && (newline || s.IndexOf('\n') >= 0)) @out.flush();
            }
            catch (IOException) { error = true; }
        }

        public void print(string s) => text(s ?? "null", false);
        public void print(object o) => text(java.lang.String.valueOf(o), false);
        public void print(int i) => text(java.lang.String.valueOf(i), false);
        public void print(long l) => text(java.lang.String.valueOf(l), false);
        public void print(double d) => text(java.lang.String.valueOf(d), false);
        public void print(float f) => text(java.lang.String.valueOf(f), false);
        public void print(bool b) => text(java.lang.String.valueOf(b), false);
        public void print(char c) => text(c.ToString(), false);
        /// <summary>
        /// A null array prints nothing here, because new string(null) is empty, whereas Java throws
        /// NullPointerException.
        /// </summary>
        public void print(char[] c) => text(new string(c), false);
        public void println() => text("", true);
        public void println(string s) => text(s ?? "null", true);
        public void println(object o) => text(java.lang.String.valueOf(o), true);
        public void println(int i) => text(java.lang.String.valueOf(i), true);
        public void println(long l) => text(java.lang.String.valueOf(l), true);
        public void println(double d) => text(java.lang.String.valueOf(d), true);
        public void println(float f) => text(java.lang.String.valueOf(f), true);
        public void println(bool b) => text(java.lang.String.valueOf(b), true);
        public void println(char c) => text(c.ToString(), true);
        /// <summary>
        /// A null array prints only the line separator here, whereas Java throws
        /// NullPointerException.
        /// </summary>
        public void println(char[] c) => text(new string(c), true);

        public PrintStream printf(string format, params object[] args) => this.format(format, args);
        public PrintStream format(string format, params object[] args) { text(java.lang.String.format(format, args), false); return this; }

        public java.lang.Appendable append(java.lang.CharSequence cs) { print(cs.isNull() ? "null" : cs.toString()); return this; }
        public java.lang.Appendable append(char c) { print(c); return this; }
    }
}
