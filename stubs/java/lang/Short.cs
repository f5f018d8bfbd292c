// Stand-in for java.lang.Short (Java class library).
namespace java.lang
{
    [global::System.Serializable]
    public sealed class Short : Number, Comparable
    {
        public const short MAX_VALUE = short.MaxValue;
        public const short MIN_VALUE = short.MinValue;
        public const int SIZE = 16;

        private readonly short value;
        public Short(short value) { this.value = value; }
        /// <summary>
        /// Each call allocates a new Short, while Java's Short.valueOf returns cached instances for
        /// -128 to 127, so reference equality differs.
        /// </summary>
        public static Short valueOf(short v) => new Short(v);
        public static Short valueOf(string s) => new Short(parseShort(s));
        public static short parseShort(string s) => (short)Long.parse(s, 10, MIN_VALUE, MAX_VALUE);

        public override int intValue() => value;
        public override long longValue() => value;
        public override float floatValue() => value;
        public override double doubleValue() => value;
        public static int compare(short a, short b) => a - b;
        public int compareTo(object o) => value - ((Short)o).value;
        public override bool equals(object o) => o is Short x && x.value == value;
        public override int hashCode() => value;
        public static int hashCode(short v) => v;
        public override string toString() => value.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        public static string toString(short v) => v.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }
}
