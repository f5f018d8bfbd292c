// Stand-in for java.lang.System (Java class library).
using System.Collections.Concurrent;

namespace java.lang
{
    public static class System
    {
        public static readonly java.io.PrintStream @out = new java.io.PrintStream(new java.io.OutputStream.NetOutputStream(global::System.Console.OpenStandardOutput()), true);
        public static readonly java.io.PrintStream err = new java.io.PrintStream(new java.io.OutputStream.NetOutputStream(global::System.Console.OpenStandardError()), true);
        public static readonly java.io.InputStream @in = new java.io.InputStream.NetInputStream(global::System.Console.OpenStandardInput());

        private static readonly global::System.Diagnostics.Stopwatch clock = global::System.Diagnostics.Stopwatch.StartNew();
        private static readonly ConcurrentDictionary<string, string> props = initProperties();

        private static ConcurrentDictionary<string, string> initProperties()
        {
            var p = new ConcurrentDictionary<string, string>();
            p["line.separator"] = global::System.Environment.NewLine;
            p["file.separator"] = global::System.IO.Path.DirectorySeparatorChar.ToString();
            p["path.separator"] = global::System.IO.Path.PathSeparator.ToString();
            p["user.dir"] = global::System.Environment.CurrentDirectory;
            p["user.home"] = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.UserProfile);
            p["user.name"] = global::System.Environment.UserName;
            p["java.io.tmpdir"] = global::System.IO.Path.GetTempPath();
            // os.name is one of three fixed names here, with every other platform reported as
            // Linux, and java.version and file.encoding are fixed values; Java reports the running
            // system's actual values.
            p["os.name"] = global::System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(global::System.Runtime.InteropServices.OSPlatform.Windows) ? "Windows"
                : global::System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(global::System.Runtime.InteropServices.OSPlatform.OSX) ? "Mac OS X" : "Linux";
            p["os.arch"] = global::System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString().ToLowerInvariant();
            p["os.version"] = global::System.Environment.OSVersion.Version.ToString();
            p["java.version"] = "1.8";
            p["java.vendor"] = ".NET " + global::System.Environment.Version;
            p["file.encoding"] = "UTF-8";
            return p;
        }

        public static long currentTimeMillis() => global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        public static long nanoTime() => (long)(clock.ElapsedTicks * (1_000_000_000.0 / global::System.Diagnostics.Stopwatch.Frequency));
        public static string lineSeparator() => global::System.Environment.NewLine;

        public static string getProperty(string key)
        {
            if (key == null) throw new NullPointerException("key can't be null");
            return props.TryGetValue(key, out var v) ? v : null;
        }
        public static string getProperty(string key, string def) => getProperty(key) ?? def;
        public static string setProperty(string key, string value)
        {
            string old = getProperty(key);
            // A null value is stored in this stub, where Java throws NullPointerException.
            props[key] = value;
            return old;
        }


        public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
        {
            if (src == null || dest == null) throw new NullPointerException();
            var s = (global::System.Array)src;
            var d = (global::System.Array)dest;
            if (srcPos < 0 || destPos < 0 || length < 0 || srcPos + length > s.Length || destPos + length > d.Length)
                throw new ArrayIndexOutOfBoundsException("arraycopy: last source index " + (srcPos + length) + " out of bounds for length " + s.Length);
            global::System.Array.Copy(s, srcPos, d, destPos, length);
        }

        public static void exit(int status)
        {
            @out.flush();
            err.flush();
            global::System.Environment.Exit(status);
        }
        public static void gc() => global::System.GC.Collect();
    }
}
