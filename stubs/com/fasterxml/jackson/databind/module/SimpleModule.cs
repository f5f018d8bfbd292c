// Stand-in for com.fasterxml.jackson.databind.module.SimpleModule (Jackson databind): serializers, deserializers and a deserializer modifier to register.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using com.fasterxml.jackson.databind.deser;

namespace com.fasterxml.jackson.databind.module
{
    [Serializable]
    public class SimpleModule : Module
    {
        private readonly string name;
        private readonly Dictionary<Type, JsonSerializer> serializers = new Dictionary<Type, JsonSerializer>();
        private readonly Dictionary<Type, JsonDeserializer> deserializers = new Dictionary<Type, JsonDeserializer>();
        private BeanDeserializerModifier deserializerModifier;

        public SimpleModule()
        {
            // A plain SimpleModule gets a name of its own, so several can be registered; subclasses are named by their class.
            name = GetType() == typeof(SimpleModule) ? "SimpleModule-" + System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this) : getClass().getName();
        }

        public SimpleModule(string name) { this.name = name; }

        protected SimpleModule(SerializationInfo info, StreamingContext context) : this() { }

        public override string getModuleName() => name;
        public override object getTypeId() => GetType() == typeof(SimpleModule) ? name : base.getTypeId();

        public SimpleModule addSerializer(java.lang.Class type, JsonSerializer ser) { serializers[type.asType()] = ser; return this; }
        public SimpleModule addDeserializer(java.lang.Class type, JsonDeserializer deser) { deserializers[type.asType()] = deser; return this; }
        public SimpleModule setDeserializerModifier(BeanDeserializerModifier mod) { deserializerModifier = mod; return this; }

        internal override void setupModule(ObjectMapper mapper)
        {
            foreach (var e in serializers) mapper.serializers[e.Key] = e.Value;
            foreach (var e in deserializers) mapper.deserializers[e.Key] = e.Value;
            if (deserializerModifier != null) mapper.modifiers.Insert(0, deserializerModifier);
        }
    }
}
