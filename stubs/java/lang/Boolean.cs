// Stand-in for java.lang.Boolean (Java class library).
namespace java.lang
{
    [global::System.Serializable]
    public sealed class Boolean : Object, Comparable, java.io.Serializable.__Interface
    {
        public static readonly Boolean TRUE = new Boolean(true);
        public static readonly Boolean FALSE = new Boolean(false);
        public static readonly Class TYPE = Class.forType(typeof(bool));

        private readonly bool value;
        public Boolean(bool value) { this.value = value; }

        public static Boolean valueOf(bool b) => b ? TRUE : FALSE;
        public static Boolean valueOf(string s) => parseBoolean(s) ? TRUE : FALSE;
        public static bool parseBoolean(string s) => s != null && String.instancehelper_equalsIgnoreCase(s, "true");
        public bool booleanValue() => value;

        public static int compare(bool a, bool b) => a == b ? 0 : (a ? 1 : -1);
        public int compareTo(object o) => compare(value, ((Boolean)o).value);
        public override bool equals(object o) => o is Boolean b && b.value == value;
        public override int hashCode() => hashCode(value);
        public static int hashCode(bool b) => b ? 1231 : 1237;
        public override string toString() => toString(value);
        public static string toString(bool b) => b ? "true" : "false";

        public static explicit operator bool(Boolean b) => b.value;
    }
}
