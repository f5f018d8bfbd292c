// Stand-in for java.net.URL (Java class library), over System.Uri.
namespace java.net
{
    [System.Serializable]
    public sealed class URL : java.lang.Object, java.io.Serializable.__Interface
    {
        private readonly System.Uri uri;
        private readonly string spec;

        public URL(string spec)
        {
            if (spec == null || !System.Uri.TryCreate(spec, System.UriKind.Absolute, out uri))
                throw new MalformedURLException(spec == null ? "null" : "no protocol: " + spec);
            this.spec = spec;
        }

        // Java's getFile is path plus query, undecoded.
        public string getFile() => uri.AbsolutePath + uri.Query;
        public string getPath() => uri.AbsolutePath;

        /// <summary>
        /// Uri.Equals ignores the fragment, so this does too, unlike Java.
        /// </summary>
        public override bool equals(object o) => o is URL u && u.uri.Equals(uri);
        public override int hashCode() => uri.GetHashCode();
        public override string toString() => spec;
    }
}
