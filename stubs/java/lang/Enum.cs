// Stand-in for java.lang.Enum (Java class library).
namespace java.lang
{
    [global::System.Serializable]
    public abstract class Enum : Object, Comparable, java.io.Serializable.__Interface
    {
        private readonly string _name;
        private readonly int _ordinal;

        protected Enum(string name, int ordinal)
        {
            _name = name;
            _ordinal = ordinal;
        }

        public string name() => _name;
        public int ordinal() => _ordinal;
        public override string toString() => _name;
        public sealed override bool equals(object o) => ReferenceEquals(this, o);
        public sealed override int hashCode() => base.hashCode();

        public int compareTo(object o)
        {
            var other = (Enum)o;
            if (other.getDeclaringClass() != getDeclaringClass()) throw new ClassCastException();
            return _ordinal - other._ordinal;
        }

        // Constants with bodies are subclasses of the enum class; the declaring class is the enum itself.
        public Class getDeclaringClass()
        {
            var t = GetType();
            while (t.BaseType != typeof(Enum) && t.BaseType != null) t = t.BaseType;
            return Class.forType(t);
        }

        public static Enum valueOf(Class enumType, string name)
        {
            if (name == null) throw new NullPointerException("Name is null");
            // For a class that is not an enum, getEnumConstants gives null and this loop throws
            // NullReferenceException, whereas Java throws IllegalArgumentException.
            foreach (var c in enumType.getEnumConstants())
                if (((Enum)c)._name == name) return (Enum)c;
            throw new IllegalArgumentException("No enum constant " + enumType.getCanonicalName() + "." + name);
        }
    }
}
