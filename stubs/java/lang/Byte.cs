// Stand-in for java.lang.Byte (Java class library).
namespace java.lang
{
    [global::System.Serializable]
    public sealed class Byte : Number, Comparable
    {
        public const sbyte MAX_VALUE = sbyte.MaxValue;
        public const sbyte MIN_VALUE = sbyte.MinValue;
        public const int SIZE = 8;

        private readonly sbyte value;
        public Byte(sbyte value) { this.value = value; }
        /// <summary>
        /// Each call makes a new object, whereas Java returns one cached instance per value, so
        /// reference comparisons differ.
        /// </summary>
        public static Byte valueOf(sbyte v) => new Byte(v);
        public static Byte valueOf(string s) => new Byte(parseByte(s));
        public static sbyte parseByte(string s) => (sbyte)Long.parse(s, 10, MIN_VALUE, MAX_VALUE);

        public override int intValue() => value;
        public override long longValue() => value;
        public override float floatValue() => value;
        public override double doubleValue() => value;
        public static int compare(sbyte a, sbyte b) => a - b;
        public int compareTo(object o) => value - ((Byte)o).value;
        public override bool equals(object o) => o is Byte x && x.value == value;
        public override int hashCode() => value;
        public static int hashCode(sbyte v) => v;
        public override string toString() => value.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        public static string toString(sbyte v) => v.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
    }
}
