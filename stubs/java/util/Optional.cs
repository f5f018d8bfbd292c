// Stand-in for java.util.Optional (Java class library).
using java.util.function;

namespace java.util
{
    public sealed class Optional : java.lang.Object
    {
        private static readonly Optional EMPTY = new Optional(null);
        private readonly object value;

        private Optional(object value) { this.value = value; }

        public static Optional empty() => EMPTY;
        public static Optional of(object value) => new Optional(Objects.requireNonNull(value));
        public static Optional ofNullable(object value) => value == null ? EMPTY : new Optional(value);

        public bool isPresent() => value != null;
        public bool isEmpty() => value == null;
        public object get() => value ?? throw new NoSuchElementException("No value present");
        public object orElse(object other) => value ?? other;
        public object orElseGet(Supplier supplier) => value ?? supplier.get();
        public object orElseThrow() => get();

        public void ifPresent(Consumer action)
        {
            if (value != null) action.accept(value);
        }

        public Optional filter(Predicate predicate)
        {
            Objects.requireNonNull(predicate);
            return value == null || predicate.test(value) ? this : EMPTY;
        }

        public Optional map(Function mapper)
        {
            Objects.requireNonNull(mapper);
            return value == null ? EMPTY : ofNullable(mapper.apply(value));
        }

        public Optional flatMap(Function mapper)
        {
            Objects.requireNonNull(mapper);
            return value == null ? EMPTY : (Optional)Objects.requireNonNull(mapper.apply(value));
        }

        public Optional or(Supplier supplier)
        {
            Objects.requireNonNull(supplier);
            return value != null ? this : (Optional)Objects.requireNonNull(supplier.get());
        }

        public java.util.stream.Stream stream() => value == null ? java.util.stream.Stream.empty() : java.util.stream.Stream.of(value);

        public override bool equals(object obj) => obj == this || obj is Optional o && Objects.equals(value, o.value);
        public override int hashCode() => Objects.hashCode(value);
        public override string toString() => value == null ? "Optional.empty" : "Optional[" + java.lang.String.valueOf(value) + "]";
    }
}
