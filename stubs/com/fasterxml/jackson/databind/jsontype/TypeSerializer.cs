// Stand-in for com.fasterxml.jackson.databind.jsontype.TypeSerializer (Jackson databind): writes the type id around a polymorphic value.
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.core.type;
using Inclusion = com.fasterxml.jackson.core.type.WritableTypeId.Inclusion;

namespace com.fasterxml.jackson.databind.jsontype
{
    /// <summary>
    /// Unlike Jackson's abstract TypeSerializer, this one concrete class serves every inclusion
    /// style, chosen by the inclusion passed to its constructor.
    /// </summary>
    public class TypeSerializer : java.lang.Object
    {
        private readonly TypeIdResolver resolver;
        private readonly string propertyName;
        private readonly Inclusion inclusion;

        internal TypeSerializer(TypeIdResolver resolver, string propertyName, Inclusion inclusion)
        {
            this.resolver = resolver;
            this.propertyName = propertyName;
            this.inclusion = inclusion;
        }

        public TypeIdResolver getTypeIdResolver() => resolver;
        public string getPropertyName() => propertyName;

        public WritableTypeId typeId(object value, JsonToken valueShape) =>
            new WritableTypeId(value, valueShape, resolver.idFromValue(value)) { include = inclusion, asProperty = propertyName };

        public WritableTypeId writeTypePrefix(JsonGenerator g, WritableTypeId def)
        {
            // A null id stays null here and is written as JSON null, while Jackson's
            // String.valueOf turns it into the text "null".
            string id = def.id == null ? null : java.lang.Object.instancehelper_toString(def.id);
            def.wrapperWritten = true;
            // An id meant to go inside the value's object needs an object; anything else is wrapped in an array.
            if (def.valueShape != JsonToken.START_OBJECT && (def.include == Inclusion.METADATA_PROPERTY || def.include == Inclusion.PAYLOAD_PROPERTY))
                def.include = Inclusion.WRAPPER_ARRAY;
            switch (def.include)
            {
                case Inclusion.PARENT_PROPERTY:
                case Inclusion.PAYLOAD_PROPERTY:
                    break;
                case Inclusion.METADATA_PROPERTY:
                    g.writeStartObject();
                    g.writeFieldName(def.asProperty);
                    g.writeString(id);
                    return def;
                case Inclusion.WRAPPER_OBJECT:
                    g.writeStartObject();
                    g.writeFieldName(id);
                    break;
                default:
                    g.writeStartArray();
                    g.writeString(id);
                    break;
            }
            if (def.valueShape == JsonToken.START_OBJECT) g.writeStartObject();
            else if (def.valueShape == JsonToken.START_ARRAY) g.writeStartArray();
            return def;
        }

        public WritableTypeId writeTypeSuffix(JsonGenerator g, WritableTypeId def)
        {
            if (def.valueShape == JsonToken.START_OBJECT) g.writeEndObject();
            else if (def.valueShape == JsonToken.START_ARRAY) g.writeEndArray();
            if (def.wrapperWritten)
            {
                switch (def.include)
                {
                    case Inclusion.WRAPPER_ARRAY: g.writeEndArray(); break;
                    case Inclusion.WRAPPER_OBJECT: g.writeEndObject(); break;
                    case Inclusion.PARENT_PROPERTY:
                        g.writeFieldName(def.asProperty);
                        g.writeString(def.id == null ? null : java.lang.Object.instancehelper_toString(def.id));
                        break;
                }
            }
            return def;
        }
    }
}
