// Stand-in for com.fasterxml.jackson.databind.deser.std.StdScalarDeserializer (Jackson databind): deserializers of values read from one JSON scalar.
using System.Runtime.Serialization;

namespace com.fasterxml.jackson.databind.deser.std
{
    [System.Serializable]
    public abstract class StdScalarDeserializer : StdDeserializer
    {
        protected StdScalarDeserializer(java.lang.Class vc) : base(vc) { }
        protected StdScalarDeserializer(SerializationInfo info, StreamingContext context) : base(info, context) { }

        // IKVM's hook that runs the class initializer; this class has no static state to set up.
        public static void EnsureInitialized() { }
    }
}
