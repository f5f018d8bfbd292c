// Stand-in for java.lang.Float (Java class library).
using System.Globalization;

namespace java.lang
{
    [global::System.Serializable]
    public sealed class Float : Number, Comparable
    {
        public const float MAX_VALUE = float.MaxValue;
        public const float MIN_VALUE = float.Epsilon;
        public const float POSITIVE_INFINITY = float.PositiveInfinity;
        public const float NEGATIVE_INFINITY = float.NegativeInfinity;
        public const float NaN = float.NaN;
        public static readonly Class TYPE = Class.forType(typeof(float));

        private readonly float value;
        public Float(float value) { this.value = value; }
        public static Float valueOf(float f) => new Float(f);
        /// <summary>
        /// The string is rounded to a double first and then to a float, so in rare cases the result
        /// can differ from Java, which rounds the text straight to a float.
        /// </summary>
        public static Float valueOf(string s) => new Float((float)Double.parseDouble(s));

        public override int intValue() => global::IKVM.Runtime.ByteCodeHelper.d2i(value);
        public override long longValue() => global::IKVM.Runtime.ByteCodeHelper.d2l(value);
        public override float floatValue() => value;
        public override double doubleValue() => value;

        public static int compare(float a, float b) => Double.compare(a, b);
        public int compareTo(object o) => compare(value, ((Float)o).value);
        public override bool equals(object o) => o is Float f && floatToIntBits(f.value) == floatToIntBits(value);
        public override int hashCode() => floatToIntBits(value);
        public static int hashCode(float f) => floatToIntBits(f);
        public static int floatToIntBits(float f) => float.IsNaN(f) ? 0x7fc00000 : global::System.BitConverter.SingleToInt32Bits(f);
        public static bool isNaN(float f) => float.IsNaN(f);
        public static bool isInfinite(float f) => float.IsInfinity(f);
        public override string toString() => toString(value);
        public static string toString(float f) => Double.javaString(f, f.ToString("R", CultureInfo.InvariantCulture));
    }
}
