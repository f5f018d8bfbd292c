// Stand-in for java.util.OptionalDouble (Java class library).
namespace java.util
{
    public sealed class OptionalDouble : java.lang.Object
    {
        private static readonly OptionalDouble EMPTY = new OptionalDouble(false, 0);
        private readonly bool present;
        private readonly double value;

        private OptionalDouble(bool present, double value) { this.present = present; this.value = value; }

        public static OptionalDouble empty() => EMPTY;
        public static OptionalDouble of(double value) => new OptionalDouble(true, value);
        public bool isPresent() => present;
        public bool isEmpty() => !present;
        public double getAsDouble() => present ? value : throw new NoSuchElementException("No value present");
        public double orElse(double other) => present ? value : other;
        public override bool equals(object obj) => obj is OptionalDouble o && o.present == present && java.lang.Double.compare(o.value, value) == 0;
        public override int hashCode() => present ? java.lang.Double.hashCode(value) : 0;
        public override string toString() => present ? "OptionalDouble[" + java.lang.String.valueOf(value) + "]" : "OptionalDouble.empty";
    }
}
