// Stand-in for java.util.OptionalLong (Java class library).
namespace java.util
{
    public sealed class OptionalLong : java.lang.Object
    {
        private static readonly OptionalLong EMPTY = new OptionalLong(false, 0);
        private readonly bool present;
        private readonly long value;

        private OptionalLong(bool present, long value) { this.present = present; this.value = value; }

        public static OptionalLong empty() => EMPTY;
        public static OptionalLong of(long value) => new OptionalLong(true, value);
        public bool isPresent() => present;
        public bool isEmpty() => !present;
        public long getAsLong() => present ? value : throw new NoSuchElementException("No value present");
        public long orElse(long other) => present ? value : other;
        public override bool equals(object obj) => obj is OptionalLong o && o.present == present && java.lang.Long.compare(o.value, value) == 0;
        public override int hashCode() => present ? java.lang.Long.hashCode(value) : 0;
        public override string toString() => present ? "OptionalLong[" + java.lang.String.valueOf(value) + "]" : "OptionalLong.empty";
    }
}
