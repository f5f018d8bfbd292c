// Stand-in for java.lang.Number (Java class library).
namespace java.lang
{
    [global::System.Serializable]
    public abstract class Number : Object, java.io.Serializable.__Interface
    {
        public abstract int intValue();
        public abstract long longValue();
        public abstract float floatValue();
        public abstract double doubleValue();
        public virtual short shortValue() => (short)intValue();
        /// <summary>
        /// C# byte is unsigned, so an intValue of -1 gives 255 here, where Java's byteValue gives
        /// -1.
        /// </summary>
        public virtual byte byteValue() => (byte)intValue();

    }
}
