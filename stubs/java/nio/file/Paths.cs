// Stand-in for java.nio.file.Paths (Java class library), with the default file system's Path.
namespace java.nio.file
{
    public static class Paths
    {
        public static Path get(string first, params string[] more)
        {
            string p = first;
            foreach (var m in more) if (!string.IsNullOrEmpty(m)) p = p.Length == 0 ? m : System.IO.Path.Combine(p, m);
            return new FsPath(p);
        }

        internal sealed class FsPath : java.lang.Object, Path
        {
            internal readonly string path;
            /// <summary>
            /// Only trailing separators are trimmed; Java also collapses repeated ones, so a//b
            /// stays as written here.
            /// </summary>
            internal FsPath(string path) { this.path = path.Length > 1 ? path.TrimEnd('/', System.IO.Path.DirectorySeparatorChar) : path; }

            /// <summary>
            /// For the root path this gives an empty path, where Java returns null.
            /// </summary>
            public Path getFileName() => path.Length == 0 ? this : new FsPath(System.IO.Path.GetFileName(path));
            public Path getParent() { string d = System.IO.Path.GetDirectoryName(path); return string.IsNullOrEmpty(d) ? null : new FsPath(d); }
            public Path resolve(string other) => System.IO.Path.IsPathRooted(other) ? new FsPath(other) : other.Length == 0 ? this : new FsPath(System.IO.Path.Combine(path, other));
            public Path toAbsolutePath() => new FsPath(System.IO.Path.GetFullPath(path));
            public bool isAbsolute() => System.IO.Path.IsPathRooted(path);
            public java.io.File toFile() => new java.io.File(path);
            public int compareTo(object o) => java.lang.String.instancehelper_compareTo(path, ((FsPath)o).path);
            public override bool equals(object o) => o is FsPath p && p.path == path;
            public override int hashCode() => java.lang.String.instancehelper_hashCode(path);
            public override string toString() => path;
        }
    }
}
