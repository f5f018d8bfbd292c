// Stand-in for java.nio.file.Files (Java class library), over System.IO.File.
namespace java.nio.file
{
    public static class Files
    {
        private static string p(Path path) => path.toString();

        // .NET I/O failures surface as Java's IOException family.
        private static T io<T>(Path path, System.Func<T> f)
        {
            try { return f(); }
            catch (System.IO.FileNotFoundException) { throw new NoSuchFileException(p(path)); }
            catch (System.IO.DirectoryNotFoundException) { throw new NoSuchFileException(p(path)); }
            catch (System.UnauthorizedAccessException e) { throw new java.io.IOException(p(path) + ": " + e.Message); }
            catch (System.IO.IOException e) { throw new java.io.IOException(e.Message, e); }
        }

        public static byte[] readAllBytes(Path path) => io(path, () => System.IO.File.ReadAllBytes(p(path)));
        /// <summary>
        /// Malformed UTF-8 becomes U+FFFD here; Java's readAllLines throws MalformedInputException.
        /// </summary>
        public static java.util.List readAllLines(Path path) => java.util.Arrays.asList(io(path, () => readLines(path)));
        public static java.util.stream.Stream lines(Path path) => readAllLines(path).stream();
        /// <summary>
        /// Link options are ignored here, unlike Java.
        /// </summary>
        public static bool exists(Path path, params LinkOption[] options) => System.IO.File.Exists(p(path)) || System.IO.Directory.Exists(p(path));
        public static bool isDirectory(Path path, params LinkOption[] options) => System.IO.Directory.Exists(p(path));

        /// <summary>
        /// Options are ignored: the file is always created or truncated, even for APPEND or
        /// CREATE_NEW.
        /// </summary>
        public static Path write(Path path, byte[] bytes, params OpenOption[] options)
        {
            io(path, () => { System.IO.File.WriteAllBytes(p(path), bytes); return 0; });
            return path;
        }

        private static object[] readLines(Path path)
        {
            // Java splits on \n, \r and \r\n and does not report a last empty line.
            string text = System.IO.File.ReadAllText(p(path), new System.Text.UTF8Encoding(false));
            var lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            int n = lines.Length > 0 && lines[lines.Length - 1].Length == 0 ? lines.Length - 1 : lines.Length;
            var r = new object[n];
            System.Array.Copy(lines, r, n);
            return r;
        }
    }
}
