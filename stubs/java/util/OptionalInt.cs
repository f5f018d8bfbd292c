// Stand-in for java.util.OptionalInt (Java class library).
namespace java.util
{
    public sealed class OptionalInt : java.lang.Object
    {
        private static readonly OptionalInt EMPTY = new OptionalInt(false, 0);
        private readonly bool present;
        private readonly int value;

        private OptionalInt(bool present, int value) { this.present = present; this.value = value; }

        public static OptionalInt empty() => EMPTY;
        public static OptionalInt of(int value) => new OptionalInt(true, value);
        public bool isPresent() => present;
        public bool isEmpty() => !present;
        public int getAsInt() => present ? value : throw new NoSuchElementException("No value present");
        public int orElse(int other) => present ? value : other;

        public void ifPresent(java.util.function.IntConsumer action)
        {
            if (present) action.accept(value);
        }

        public override bool equals(object obj) => obj is OptionalInt o && o.present == present && java.lang.Integer.compare(o.value, value) == 0;
        public override int hashCode() => present ? java.lang.Integer.hashCode(value) : 0;
        public override string toString() => present ? "OptionalInt[" + java.lang.String.valueOf(value) + "]" : "OptionalInt.empty";
    }
}
