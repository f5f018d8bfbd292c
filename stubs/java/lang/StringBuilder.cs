// Stand-in for java.lang.StringBuilder (Java class library), over System.Text.StringBuilder.
namespace java.lang
{
    [global::System.Serializable]
    public sealed class StringBuilder : Object, CharSequence.__Interface, java.io.Serializable.__Interface
    {
        private readonly global::System.Text.StringBuilder sb;

        public StringBuilder() { sb = new global::System.Text.StringBuilder(); }
        public StringBuilder(int capacity) { sb = new global::System.Text.StringBuilder(capacity); }
        public StringBuilder(string s) { sb = new global::System.Text.StringBuilder(s); }
        public StringBuilder(CharSequence s) { sb = new global::System.Text.StringBuilder(s.toString()); }

        public StringBuilder append(string s) { sb.Append(s ?? "null"); return this; }
        public StringBuilder append(object o) { sb.Append(String.valueOf(o)); return this; }
        public StringBuilder append(CharSequence s) { sb.Append(s.isNull() ? "null" : s.toString()); return this; }
        /// <summary>
        /// A bad start or end throws ArgumentOutOfRangeException from System.Text.StringBuilder
        /// here, where Java throws IndexOutOfBoundsException; the char[] range overload below
        /// differs the same way.
        /// </summary>
        public StringBuilder append(CharSequence s, int start, int end) { sb.Append(s.toString(), start, end - start); return this; }
        public StringBuilder append(StringBuilder s) { sb.Append(s == null ? "null" : s.toString()); return this; }
        public StringBuilder append(int i) { sb.Append(String.valueOf(i)); return this; }
        public StringBuilder append(long l) { sb.Append(String.valueOf(l)); return this; }
        public StringBuilder append(double d) { sb.Append(Double.toString(d)); return this; }
        public StringBuilder append(float f) { sb.Append(Float.toString(f)); return this; }
        public StringBuilder append(bool b) { sb.Append(b ? "true" : "false"); return this; }
        public StringBuilder append(char c) { sb.Append(c); return this; }
        /// <summary>
        /// A null array appends nothing in this stub, since System.Text.StringBuilder ignores it,
        /// while Java throws NullPointerException.
        /// </summary>
        public StringBuilder append(char[] c) { sb.Append(c); return this; }
        public StringBuilder append(char[] c, int offset, int len) { sb.Append(c, offset, len); return this; }

        public StringBuilder insert(int offset, string s) { checkIndex(offset, sb.Length); sb.Insert(offset, s ?? "null"); return this; }
        public StringBuilder insert(int offset, object o) => insert(offset, String.valueOf(o));
        public StringBuilder insert(int offset, char c) => insert(offset, c.ToString());
        public StringBuilder insert(int offset, int i) => insert(offset, String.valueOf(i));
        public StringBuilder insert(int offset, long l) => insert(offset, String.valueOf(l));
        public StringBuilder insert(int offset, double d) => insert(offset, Double.toString(d));
        public StringBuilder insert(int offset, bool b) => insert(offset, String.valueOf(b));

        /// <summary>
        /// Reverses char by char, so surrogate pairs come out swapped and broken, whereas Java
        /// keeps each surrogate pair in order.
        /// </summary>
        public StringBuilder reverse()
        {
            var a = sb.ToString().ToCharArray();
            global::System.Array.Reverse(a);
            sb.Clear().Append(a);
            return this;
        }

        public StringBuilder delete(int start, int end)
        {
            if (end > sb.Length) end = sb.Length;
            if (start < 0 || start > end) throw new StringIndexOutOfBoundsException("start " + start + ", end " + end + ", length " + sb.Length);
            sb.Remove(start, end - start);
            return this;
        }
        public StringBuilder replace(int start, int end, string str)
        {
            if (end > sb.Length) end = sb.Length;
            if (start < 0 || start > end) throw new StringIndexOutOfBoundsException("start " + start + ", end " + end + ", length " + sb.Length);
            sb.Remove(start, end - start).Insert(start, str);
            return this;
        }

        public int length() => sb.Length;
        public char charAt(int i) { checkIndex(i, sb.Length - 1); return sb[i]; }
        public int indexOf(string s) => sb.ToString().IndexOf(s, global::System.StringComparison.Ordinal);
        public int indexOf(string s, int from) => String.instancehelper_indexOf(sb.ToString(), s, from);
        public int lastIndexOf(string s) => sb.ToString().LastIndexOf(s, global::System.StringComparison.Ordinal);
        public string substring(int start) => String.instancehelper_substring(sb.ToString(), start);
        public string substring(int start, int end) => String.instancehelper_substring(sb.ToString(), start, end);
        public CharSequence subSequence(int start, int end) => CharSequence.Cast(substring(start, end));
        public bool isEmpty() => sb.Length == 0;
        public int capacity() => sb.Capacity;
        public override string toString() => sb.ToString();

        private static void checkIndex(int i, int max)
        {
            if (i < 0 || i > max) throw new StringIndexOutOfBoundsException("index " + i + ",length " + (max + 1));
        }

        public static implicit operator CharSequence(StringBuilder sb) => CharSequence.Cast(sb);
    }
}
