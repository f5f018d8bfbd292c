// Stand-in for com.fasterxml.jackson.databind.ObjectMapper (Jackson databind): reads and writes JSON text with Newtonsoft.Json and binds it to objects by their Jackson annotations (see SerializerProvider, DeserializationContext, BeanDescription).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind.deser;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace com.fasterxml.jackson.databind
{
    /// <summary>
    /// Parses the whole input into a Newtonsoft.Json tree before binding it, and offers no
    /// DeserializationFeature settings, unlike Jackson's mapper.
    /// </summary>
    public class ObjectMapper : ObjectCodec
    {
        internal readonly Dictionary<Type, JsonSerializer> serializers = new Dictionary<Type, JsonSerializer>();
        internal readonly Dictionary<Type, JsonDeserializer> deserializers = new Dictionary<Type, JsonDeserializer>();
        internal readonly List<BeanDeserializerModifier> modifiers = new List<BeanDeserializerModifier>();
        internal readonly List<DeserializationProblemHandler> handlers = new List<DeserializationProblemHandler>();
        private readonly HashSet<SerializationFeature> features = new HashSet<SerializationFeature>
        {
            SerializationFeature.FAIL_ON_EMPTY_BEANS, SerializationFeature.WRITE_DATES_AS_TIMESTAMPS,
            SerializationFeature.WRITE_DURATIONS_AS_TIMESTAMPS, SerializationFeature.WRITE_DATE_TIMESTAMPS_AS_NANOSECONDS
        };
        private readonly HashSet<JsonGenerator.Feature> generatorFeatures = new HashSet<JsonGenerator.Feature>
        {
            JsonGenerator.Feature.AUTO_CLOSE_TARGET, JsonGenerator.Feature.AUTO_CLOSE_JSON_CONTENT,
            JsonGenerator.Feature.FLUSH_PASSED_TO_STREAM, JsonGenerator.Feature.QUOTE_FIELD_NAMES, JsonGenerator.Feature.QUOTE_NON_NUMERIC_NUMBERS
        };
        internal JsonInclude.Include.__Enum inclusion = JsonInclude.Include.__Enum.ALWAYS;
        internal bool jdk8, guava, parameterNames;
        private readonly HashSet<object> moduleIds = new HashSet<object>();
        private readonly ConcurrentDictionary<Type, JsonSerializer> serializerCache = new ConcurrentDictionary<Type, JsonSerializer>();
        private readonly ConcurrentDictionary<Type, JsonDeserializer> deserializerCache = new ConcurrentDictionary<Type, JsonDeserializer>();

        public ObjectMapper() { }

        // ---- configuration ----

        public ObjectMapper registerModule(Module module)
        {
            if (moduleIds.Add(module.getTypeId()))
            {
                module.setupModule(this);
                serializerCache.Clear();
                deserializerCache.Clear();
            }
            return this;
        }

        public ObjectMapper addHandler(DeserializationProblemHandler h) { handlers.Insert(0, h); return this; }

        public ObjectMapper configure(SerializationFeature f, bool state) { if (state) features.Add(f); else features.Remove(f); return this; }

        public ObjectMapper configure(JsonGenerator.Feature f, bool state) { if (state) generatorFeatures.Add(f); else generatorFeatures.Remove(f); return this; }

        public ObjectMapper setSerializationInclusion(JsonInclude.Include.__Enum incl) { inclusion = incl; return this; }

        public bool isEnabled(SerializationFeature f) => features.Contains(f);

        public type.TypeFactory getTypeFactory() => type.TypeFactory.instance;

        public ObjectWriter writerWithDefaultPrettyPrinter() => new ObjectWriter(this, true);

        // ---- writing ----

        public string writeValueAsString(object value) => write(value, features.Contains(SerializationFeature.INDENT_OUTPUT));

        public void writeValue(java.io.OutputStream os, object value)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(writeValueAsString(value));
            os.write(bytes);
            os.flush();
            if (generatorFeatures.Contains(JsonGenerator.Feature.AUTO_CLOSE_TARGET)) os.close();
        }

        internal string write(object value, bool indent)
        {
            var sw = new StringWriter(CultureInfo.InvariantCulture);
            using (var w = new JsonTextWriter(sw) { Formatting = indent ? Formatting.Indented : Formatting.None })
                new SerializerProvider(this, new JsonGenerator(w)).write(value);
            return sw.ToString();
        }

        // A serializer registered for the class, one of its superclasses or, after those, one of its interfaces.
        internal JsonSerializer serializerFor(Type t) => serializerCache.GetOrAdd(t, x =>
        {
            for (var s = x; s != null; s = s.BaseType)
                if (serializers.TryGetValue(s, out var ser)) return ser;
            foreach (var i in x.GetInterfaces())
                if (serializers.TryGetValue(i, out var ser)) return ser;
            return null;
        });

        // ---- reading ----

        public object readValue(java.io.InputStream src, JavaType valueType) => read(text(src), valueType);

        public object readValue(java.io.InputStream src, java.lang.Class valueType) => read(text(src), new JavaType(valueType.asType()));

        public object readValue(string content, java.lang.Class valueType) => read(content, new JavaType(valueType.asType()));

        public JsonNode readTree(string content) => JsonNode.wrap(parse(content) ?? JValue.CreateUndefined());

        public override JsonNode readTree(JsonParser p) => JsonNode.wrap(p.token.DeepClone());

        public object treeToValue(TreeNode n, java.lang.Class valueType) =>
            new DeserializationContext(this).read(((JsonNode)n).t, new JavaType(valueType.asType()), null);

        private string text(java.io.InputStream src)
        {
            byte[] bytes = src.readAllBytes();
            src.close();
            using var r = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true);
            return r.ReadToEnd();
        }

        private object read(string content, JavaType type)
        {
            var t = parse(content);
            // Throws a plain JsonMappingException here, where Jackson throws its subclass
            // MismatchedInputException.
            if (t == null) throw new JsonMappingException("No content to map due to end-of-input");
            return new DeserializationContext(this).read(t, type, null);
        }

        internal static JToken parse(string content)
        {
            using var r = new JsonTextReader(new StringReader(content)) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Double, MaxDepth = 1000 };
            try
            {
                return r.Read() ? JToken.ReadFrom(r) : null;
            }
            catch (JsonReaderException e)
            {
                // Throws the base JsonProcessingException here, where Jackson reports malformed
                // JSON as a JsonParseException.
                throw new JsonProcessingException(e.Message, e);
            }
        }

        // The deserializer of a bean (or abstract) type, after the registered modifiers have had their say.
        internal JsonDeserializer beanDeserializer(Type t, DeserializationContext ctxt) => deserializerCache.GetOrAdd(t, x =>
        {
            var desc = BeanDescription.forType(x);
            JsonDeserializer d = new DeserializationContext.BeanDeserializer(desc);
            foreach (var m in modifiers) d = m.modifyDeserializer(new DeserializationConfig(this), desc, d);
            (d as ResolvableDeserializer)?.resolve(ctxt);
            return d;
        });
    }
}
