// Stand-in for java.io.File (Java class library), over System.IO paths.
namespace java.io
{
    [System.Serializable]
    public class File : java.lang.Object, java.lang.Comparable, Serializable.__Interface
    {
        public static readonly string separator = System.IO.Path.DirectorySeparatorChar.ToString();
        public static readonly char separatorChar = System.IO.Path.DirectorySeparatorChar;
        public static readonly string pathSeparator = System.IO.Path.PathSeparator.ToString();

        /// <summary>
        /// The pathname is kept exactly as given, whereas Java's File normalises it, dropping
        /// repeated and trailing separators, so getPath, toString, equals and hashCode can differ
        /// from Java's for such paths.
        /// </summary>
        private readonly string path;

        public File(string pathname) { path = pathname ?? throw new java.lang.NullPointerException(); }
        public File(string parent, string child) { path = parent == null ? child : System.IO.Path.Combine(parent, child); }
        public File(File parent, string child) : this(parent?.path, child) { }

        public string getPath() => path;
        public string getName() => System.IO.Path.GetFileName(path.TrimEnd('/', '\\'));
        public string getParent() { string p = System.IO.Path.GetDirectoryName(path.TrimEnd('/', '\\')); return string.IsNullOrEmpty(p) ? null : p; }
        public File getParentFile() { string p = getParent(); return p == null ? null : new File(p); }
        public bool isAbsolute() => System.IO.Path.IsPathRooted(path);
        public bool exists() => System.IO.File.Exists(path) || System.IO.Directory.Exists(path);
        public bool isDirectory() => System.IO.Directory.Exists(path);
        public long length() => System.IO.File.Exists(path) ? new System.IO.FileInfo(path).Length : 0L;

        public bool delete()
        {
            try
            {
                if (System.IO.File.Exists(path)) { System.IO.File.Delete(path); return true; }
                if (System.IO.Directory.Exists(path) && System.IO.Directory.GetFileSystemEntries(path).Length == 0) { System.IO.Directory.Delete(path); return true; }
            }
            catch (System.IO.IOException) { }
            catch (System.UnauthorizedAccessException) { }
            return false;
        }

        public java.nio.file.Path toPath() => java.nio.file.Paths.get(path);

        public int compareTo(object o) => java.lang.String.instancehelper_compareTo(path, ((File)o).path);
        public override bool equals(object o) => o is File f && f.path == path;
        public override int hashCode() => java.lang.String.instancehelper_hashCode(path) ^ 1234321;
        public override string toString() => path;
    }
}
