// Stand-in for java.util.Properties (Java class library).
namespace java.util
{
    public class Properties : Hashtable
    {
        protected Properties defaults;

        public Properties() { }
        public Properties(Properties defaults) { this.defaults = defaults; }

        public virtual object setProperty(string key, string value) => put(key, value);

        public virtual string getProperty(string key) => get(key) is string s ? s : defaults?.getProperty(key);
        public virtual string getProperty(string key, string defaultValue) => getProperty(key) ?? defaultValue;

        // Keys whose key and value are strings, defaults included (Java: an unmodifiable set).
        public virtual Set stringPropertyNames()
        {
            var names = new LinkedHashSet();
            Collect(names, true);
            return names;
        }

        public virtual Enumeration propertyNames()
        {
            var names = new LinkedHashSet();
            Collect(names, false);
            return new Names(names.iterator());
        }

        // The .properties format read as ISO 8859-1: comments (# !), continuation lines (odd number of
        // trailing backslashes), key ending at an unescaped '=', ':' or blank, escapes incl. \uXXXX.
        public virtual void load(java.io.InputStream inStream)
        {
            string text = System.Text.Encoding.Latin1.GetString(Objects.requireNonNull(inStream).readAllBytes());
            string pending = null;
            foreach (string raw in System.Text.RegularExpressions.Regex.Split(text, "\r\n|\r|\n"))
            {
                string line = raw.TrimStart(' ', '\t', '\f');
                if (pending == null && (line.Length == 0 || line[0] == '#' || line[0] == '!')) continue;
                int slashes = line.Length - line.TrimEnd('\\').Length;
                if (slashes % 2 == 1)
                {
                    pending += line.Substring(0, line.Length - 1);
                    continue;
                }
                ParseLine(pending + line);
                pending = null;
            }
            if (pending != null) ParseLine(pending);
        }

        private void ParseLine(string line)
        {
            int k = 0;
            for (bool escaped = false; k < line.Length; k++)
            {
                char c = line[k];
                if (escaped) escaped = false;
                else if (c == '\\') escaped = true;
                else if (c is '=' or ':' or ' ' or '\t' or '\f') break;
            }
            int v = k;
            bool separator = false;
            for (; v < line.Length; v++)
            {
                char c = line[v];
                if (c is ' ' or '\t' or '\f') continue;
                if (separator || c is not ('=' or ':')) break;
                separator = true;
            }
            put(Unescape(line.Substring(0, k)), Unescape(line.Substring(v)));
        }

        private static string Unescape(string s)
        {
            var sb = new System.Text.StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c != '\\' || i + 1 == s.Length)
                {
                    if (c != '\\') sb.Append(c);
                    continue;
                }
                c = s[++i];
                if (c == 'u')
                {
                    if (i + 4 >= s.Length || !int.TryParse(s.Substring(i + 1, 4), System.Globalization.NumberStyles.AllowHexSpecifier, null, out int u))
                        throw new java.lang.IllegalArgumentException("Malformed \\uxxxx encoding.");
                    sb.Append((char)u);
                    i += 4;
                }
                else sb.Append(c switch { 't' => '\t', 'r' => '\r', 'n' => '\n', 'f' => '\f', _ => c });
            }
            return sb.ToString();
        }

        private void Collect(Set names, bool stringsOnly)
        {
            defaults?.Collect(names, stringsOnly);
            for (Iterator it = entrySet().iterator(); it.hasNext();)
            {
                var e = (Map.Entry)it.next();
                // A key that is not a string throws InvalidCastException here, where Java's
                // propertyNames throws ClassCastException.
                if (!stringsOnly) names.add((string)e.getKey());
                else if (e.getKey() is string k && e.getValue() is string) names.add(k);
            }
        }

        private sealed class Names : java.lang.Object, Enumeration
        {
            private readonly Iterator it;
            internal Names(Iterator it) { this.it = it; }
            public bool hasMoreElements() => it.hasNext();
            public object nextElement() => it.next();
        }
    }
}
