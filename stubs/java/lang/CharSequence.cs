// Stand-in for java.lang.CharSequence (Java class library): an IKVM ghost interface, a struct around a string or an implementer.
namespace java.lang
{
    public struct CharSequence
    {
        public object __ref;

        public interface __Interface
        {
            int length();
            char charAt(int index);
            CharSequence subSequence(int start, int end);
            string toString();
        }

        public static CharSequence Cast(object o)
        {
            if (o != null && !(o is string) && !(o is __Interface)) throw new ClassCastException(o.GetType().FullName + " cannot be cast to java.lang.CharSequence");
            return new CharSequence { __ref = o };
        }
        public static bool IsInstance(object o) => o is string || o is __Interface;
        public object ToObject() => __ref;
        public bool isNull() => __ref == null;

        public int length() => __ref is string s ? s.Length : ((__Interface)__ref).length();
        public char charAt(int i) => __ref is string s ? String.instancehelper_charAt(s, i) : ((__Interface)__ref).charAt(i);
        public CharSequence subSequence(int start, int end) =>
            __ref is string s ? Cast(String.instancehelper_substring(s, start, end)) : ((__Interface)__ref).subSequence(start, end);
        public string toString() => __ref is string s ? s : (__ref == null ? null : ((__Interface)__ref).toString());
        public bool isEmpty() => length() == 0;

        public static implicit operator CharSequence(string s) => new CharSequence { __ref = s };
        public override bool Equals(object o) => o is CharSequence c ? Object.instancehelper_equals(__ref, c.__ref) : __ref != null && Object.instancehelper_equals(__ref, o);
        public override int GetHashCode() => __ref == null ? 0 : Object.instancehelper_hashCode(__ref);
        public override string ToString() => __ref == null ? "null" : toString();
    }
}
