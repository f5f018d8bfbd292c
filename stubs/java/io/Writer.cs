// Stand-in for java.io.Writer (Java class library).
namespace java.io
{
    public abstract class Writer : java.lang.Object, java.lang.Appendable, Closeable, Flushable
    {
        protected object @lock;
        protected Writer() { @lock = this; }
        /// <summary>
        /// A null lock is kept here, whereas Java throws NullPointerException for it.
        /// </summary>
        protected Writer(object @lock) { this.@lock = @lock; }

        public abstract void write(char[] cbuf, int off, int len);
        public abstract void flush();
        public abstract void close();

        public virtual void write(int c) => write(new[] { (char)c }, 0, 1);
        public virtual void write(char[] cbuf) => write(cbuf, 0, cbuf.Length);
        public virtual void write(string s) => write(s.ToCharArray(), 0, s.Length);
        public virtual void write(string s, int off, int len) => write(s.ToCharArray(off, len), 0, len);

        public virtual java.lang.Appendable append(java.lang.CharSequence cs) { write(cs.isNull() ? "null" : cs.toString()); return this; }
        public virtual java.lang.Appendable append(char c) { write(c); return this; }
    }
}
