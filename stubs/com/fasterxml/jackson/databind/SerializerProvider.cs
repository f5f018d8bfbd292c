// Stand-in for com.fasterxml.jackson.databind.SerializerProvider (Jackson databind): writes one value graph, choosing for each value a registered serializer, the standard one for scalars, enums, Optional, collections, maps and trees, or the bean serializer.
using System;
using System.Linq;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind.annotation;
using com.fasterxml.jackson.databind.jsontype;
using Inclusion = com.fasterxml.jackson.core.type.WritableTypeId.Inclusion;

namespace com.fasterxml.jackson.databind
{
    public class SerializerProvider : java.lang.Object
    {
        private readonly ObjectMapper mapper;
        private readonly JsonGenerator gen;
        private int depth;
        // The property whose value is being written (its format settings apply to the value), or null.
        internal BeanProperty property;

        internal SerializerProvider(ObjectMapper mapper, JsonGenerator gen) { this.mapper = mapper; this.gen = gen; }

        public bool isEnabled(SerializationFeature f) => mapper.isEnabled(f);

        internal void write(object v)
        {
            if (v == null) { gen.writeNull(); return; }
            if (++depth > 1000) throw new JsonMappingException("Infinite recursion (StackOverflowError)");
            try { writeNonNull(v); }
            finally { depth--; }
        }

        private void writeNonNull(object v)
        {
            var custom = mapper.serializerFor(v.GetType());
            if (custom != null) { custom.serialize(v, gen, this); return; }
            switch (v)
            {
                case string s: gen.writeString(s); return;
                case bool b: gen.writeBoolean(b); return;
                case int or long or short or sbyte or byte: gen.writeNumber(Convert.ToInt64(v)); return;
                case double d: gen.writeNumber(d); return;
                case float f: gen.writeNumber(f); return;
                case char c: gen.writeString(c.ToString()); return;
                case java.lang.Boolean b: gen.writeBoolean(b.booleanValue()); return;
                case java.lang.Character c: gen.writeString(c.toString()); return;
                case java.lang.Integer or java.lang.Long: gen.writeNumber(((java.lang.Number)v).longValue()); return;
                case java.lang.Double d: gen.writeNumber(d.doubleValue()); return;
                case java.lang.Float f: gen.writeNumber(f.floatValue()); return;
                case java.lang.Number n: gen.writeNumber(n.toString()); return;
                case java.lang.Enum e: gen.writeString(isEnabled(SerializationFeature.WRITE_ENUMS_USING_TO_STRING) ? e.toString() : e.name()); return;
                case Enum e: gen.writeString(e.ToString()); return;
                case JsonNode n: n.t.WriteTo(gen.w); return;
                case java.lang.Class c: gen.writeString(c.getName()); return;
                case java.util.Optional o when mapper.jdk8: write(o.orElse(null)); return;
                case java.util.Map m: writeMap(m); return;
                case byte[] bytes: gen.writeString(Convert.ToBase64String(bytes)); return;
                // A char array also lands here and comes out as an array of one-letter strings,
                // while Jackson writes char[] as one string unless
                // WRITE_CHAR_ARRAYS_AS_JSON_ARRAYS is on.
                case Array a: writeItems(a.GetEnumerator()); return;
                case java.lang.Iterable i: writeItems(java.util.Collection.__DefaultMethods.enumerate(i.iterator())); return;
            }
            writeBean(v);
        }

        private void writeItems(System.Collections.IEnumerator it)
        {
            gen.writeStartArray();
            while (it.MoveNext()) write(it.Current);
            gen.writeEndArray();
        }

        private void writeMap(java.util.Map m)
        {
            gen.writeStartObject();
            foreach (java.util.Map.Entry e in m.entrySet())
            {
                var value = e.getValue();
                if (suppressed(value, mapper.inclusion.ToString())) continue;
                var key = e.getKey();
                if (key == null) throw new JsonMappingException("Null key for a Map not allowed in JSON (use a converting NullKeySerializer?)");
                gen.writeFieldName(key is java.lang.Enum k ? k.name() : java.lang.Object.instancehelper_toString(key));
                write(value);
            }
            gen.writeEndObject();
        }

        private void writeBean(object v)
        {
            var t = v.GetType();
            var @as = BeanDescription.classAnn<JsonSerializeAttribute>(t)?.@as;
            if (@as != null && @as.IsInstanceOfType(v)) t = @as;
            var d = BeanDescription.forType(t);
            if (d.getters.Count == 0 && !d.hasAnnotations && isEnabled(SerializationFeature.FAIL_ON_EMPTY_BEANS))
                throw new JsonMappingException("No serializer found for class " + java.lang.Class.forType(t).getName()
                    + " and no properties discovered to create BeanSerializer (to avoid exception, disable SerializationFeature.FAIL_ON_EMPTY_BEANS)");
            var ts = typeSerializer(d);
            var id = ts?.writeTypePrefix(gen, ts.typeId(v, JsonToken.START_OBJECT));
            if (ts == null) gen.writeStartObject();
            var outer = property;
            try
            {
                foreach (var p in d.getters)
                {
                    var value = p.get(v);
                    if (suppressed(value, p, d)) continue;
                    gen.writeFieldName(p.name);
                    property = p;
                    write(value);
                }
            }
            finally { property = outer; }
            if (ts == null) gen.writeEndObject();
            else ts.writeTypeSuffix(gen, id);
        }

        private static TypeSerializer typeSerializer(BeanDescription d)
        {
            var ids = d.polymorphism();
            if (ids == null) return null;
            Inclusion incl;
            switch (ids.include)
            {
                case JsonTypeInfo.As.__Enum.WRAPPER_ARRAY: incl = Inclusion.WRAPPER_ARRAY; break;
                case JsonTypeInfo.As.__Enum.WRAPPER_OBJECT: incl = Inclusion.WRAPPER_OBJECT; break;
                case JsonTypeInfo.As.__Enum.EXISTING_PROPERTY: incl = Inclusion.PAYLOAD_PROPERTY; break;
                case JsonTypeInfo.As.__Enum.EXTERNAL_PROPERTY: incl = Inclusion.PARENT_PROPERTY; break;
                default: incl = Inclusion.METADATA_PROPERTY; break;
            }
            return new TypeSerializer(ids, ids.property, incl);
        }

        // Inclusion of a property: its own JsonInclude, else its class's, else the mapper's setting.
        private bool suppressed(object v, BeanProperty p, BeanDescription d)
        {
            string incl = new[] { p.include?.str("value"), d.include?.str("value"), mapper.inclusion.ToString() }.First(x => x != null && x != "USE_DEFAULTS");
            if (incl != "NON_DEFAULT" || p.include != null) return suppressed(v, incl);
            // Class-level NON_DEFAULT: left out when equal to the value of a default-constructed instance.
            var bean = d.defaultValueBean();
            if (bean == null) return suppressed(v, incl);
            var dflt = p.get(bean);
            return v == null ? dflt == null : java.lang.Object.instancehelper_equals(v, dflt);
        }

        private static bool suppressed(object v, string incl)
        {
            switch (incl)
            {
                case "NON_NULL": return v == null;
                case "NON_ABSENT": return v == null || (v is java.util.Optional o && !o.isPresent());
                case "NON_EMPTY": return empty(v);
                case "NON_DEFAULT": return empty(v) || v is false || (v is java.lang.Boolean b && !b.booleanValue())
                    || (v is int or long or short or sbyte or byte or double or float && Convert.ToDouble(v) == 0) || v is '\0'
                    || (v is java.lang.Number n && n.doubleValue() == 0);
                // Any other setting, CUSTOM included, keeps the value, whereas Jackson would
                // decide CUSTOM with the filter's equals.
                default: return false;
            }
        }

        private static bool empty(object v)
        {
            switch (v)
            {
                case null: return true;
                case string s: return s.Length == 0;
                case java.util.Optional o: return !o.isPresent();
                case java.util.Collection c: return c.isEmpty();
                case java.util.Map m: return m.isEmpty();
                case Array a: return a.Length == 0;
                default: return false;
            }
        }
    }
}
