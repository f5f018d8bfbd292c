// Stand-in for java.io.FileOutputStream (Java class library).
namespace java.io
{
    public class FileOutputStream : OutputStream
    {
        /// <summary>
        /// FileStream buffers writes until flush or close, whereas Java's FileOutputStream hands
        /// each write straight to the operating system.
        /// </summary>
        private readonly System.IO.FileStream fs;

        public FileOutputStream(string name) : this(name, false) { }
        public FileOutputStream(string name, bool append)
        {
            try { fs = new System.IO.FileStream(name, append ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write); }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                throw new FileNotFoundException(name + " (" + e.Message + ")");
            }
        }
        public FileOutputStream(File file) : this(file.getPath(), false) { }
        public FileOutputStream(File file, bool append) : this(file.getPath(), append) { }

        public override void write(int b) => fs.WriteByte((byte)b);
        public override void write(byte[] b, int off, int len)
        {
            if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
            fs.Write(b, off, len);
        }
        public override void flush() => fs.Flush();
        public override void close() => fs.Dispose();
    }
}
