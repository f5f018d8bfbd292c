// Stand-in for java.io.FileInputStream (Java class library).
namespace java.io
{
    public class FileInputStream : InputStream
    {
        private readonly System.IO.FileStream fs;

        public FileInputStream(string name)
        {
            try { fs = new System.IO.FileStream(name, System.IO.FileMode.Open, System.IO.FileAccess.Read); }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                throw new FileNotFoundException(name + " (" + e.Message + ")");
            }
        }
        public FileInputStream(File file) : this(file.getPath()) { }

        public override int read() => fs.ReadByte();
        public override int read(byte[] b, int off, int len)
        {
            if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException();
            if (len == 0) return 0;
            int n = fs.Read(b, off, len);
            return n == 0 ? -1 : n;
        }
        /// <summary>
        /// The skip is held between zero and the bytes left in the file, while Java's
        /// FileInputStream.skip may move past the end of the file or, for a negative n, backwards.
        /// </summary>
        public override long skip(long n) { long k = System.Math.Max(0, System.Math.Min(n, fs.Length - fs.Position)); fs.Position += k; return k; }
        public override int available() => (int)System.Math.Min(int.MaxValue, fs.Length - fs.Position);
        public override void close() => fs.Dispose();
    }
}
