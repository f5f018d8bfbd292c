// Stand-in for com.fasterxml.jackson.databind.DeserializationContext (Jackson databind): binds one JSON tree to objects of the declared types — registered deserializers, the standard ones for scalars, enums, Optional, arrays, collections, maps and trees, polymorphic type ids, and bean deserializers (creators, setters, fields) — and passes problems to the handlers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind.annotation;
using com.fasterxml.jackson.databind.deser;
using com.fasterxml.jackson.databind.jsontype;
using Newtonsoft.Json.Linq;

namespace com.fasterxml.jackson.databind
{
    /// <summary>
    /// Binds an already parsed Newtonsoft.Json tree instead of pulling tokens from a stream as
    /// Jackson does. For each deserializer it runs, call sets a fresh JsonParser over the token
    /// being bound and afterwards restores the previous parser and type, so getParser is only
    /// meaningful inside a running deserializer.
    /// </summary>
    public class DeserializationContext : java.lang.Object
    {
        private readonly ObjectMapper mapper;
        private JsonParser parser;
        private JavaType current;

        internal DeserializationContext(ObjectMapper mapper) { this.mapper = mapper; }

        public JsonParser getParser() => parser;

        public JsonMappingException wrongTokenException(JsonParser p, java.lang.Class targetType, JsonToken expToken, string extra) =>
            new JsonMappingException("Unexpected token (" + p.currentToken() + "), expected " + expToken + ": " + extra);

        // Text that a deserializer cannot read as its type: a handler may supply the value, else the reading fails.
        public object handleWeirdStringValue(java.lang.Class targetClass, string value, string msg)
        {
            foreach (var h in mapper.handlers)
            {
                var r = h.handleWeirdStringValue(this, targetClass, value, msg);
                if (r == DeserializationProblemHandler.NOT_HANDLED) continue;
                if (r == null || targetClass.isInstance(r)) return r;
                throw new JsonMappingException("DeserializationProblemHandler.handleWeirdStringValue() for type " + targetClass.getName()
                    + " returned value of type " + java.lang.Object.instancehelper_getClass(r).getName());
            }
            // Throws a plain JsonMappingException here, where Jackson throws its subclass
            // InvalidFormatException.
            throw new JsonMappingException("Cannot deserialize value of type `" + targetClass.getName() + "` from String \"" + value + "\": " + msg);
        }

        // A polymorphic value without type id: a handler may name the type to read it as (null: read as null), else the reading fails.
        public JavaType handleMissingTypeId(JavaType baseType, TypeIdResolver idResolver, string extraDesc)
        {
            foreach (var h in mapper.handlers)
            {
                var t = h.handleMissingTypeId(this, baseType, idResolver, extraDesc);
                if (t == null) continue;
                if (t.raw == typeof(void) || t.raw == typeof(java.lang.Void)) return null;
                if (baseType.raw.IsAssignableFrom(t.raw)) return t;
                throw new JsonMappingException("Could not resolve subtype of " + baseType + ": problem handler tried to resolve into non-subtype: " + t);
            }
            // Throws a plain JsonMappingException here, where Jackson throws its subclass
            // InvalidTypeIdException.
            throw new JsonMappingException("Could not resolve subtype of " + baseType + ": " + extraDesc);
        }

        // ---- binding ----

        internal object read(JToken t, JavaType type, BeanProperty prop) => read(t, type, prop, true);

        private object read(JToken t, JavaType type, BeanProperty prop, bool typed)
        {
            var raw = type.raw;
            if (typeof(TreeNode).IsAssignableFrom(raw)) return JsonNode.wrap(t?.DeepClone() ?? JValue.CreateNull());
            if (t == null || t.Type == JTokenType.Null || t.Type == JTokenType.Undefined) return nullValue(raw);
            if (raw == typeof(java.util.Optional) && mapper.jdk8) return java.util.Optional.ofNullable(read(t, type.arg(0), prop));
            if (mapper.deserializers.TryGetValue(raw, out var custom)) return call(custom, t, type);
            if (scalar(t, raw, out var v)) return v;
            if (raw.IsArray) return array(t, raw.GetElementType(), prop);
            if (typeof(java.util.Collection).IsAssignableFrom(raw) || raw == typeof(java.lang.Iterable)) return collection(t, type, prop);
            if (typeof(java.util.Map).IsAssignableFrom(raw)) return map(t, type, prop);
            var @as = BeanDescription.classAnn<JsonDeserializeAttribute>(raw)?.@as;
            if (@as != null && @as != raw && raw.IsAssignableFrom(@as)) type = new JavaType(raw = @as, type.args);
            var ids = typed ? BeanDescription.forType(raw).polymorphism() : null;
            if (ids != null) return polymorphic(t, type, ids, prop);
            return call(mapper.beanDeserializer(raw, this), t, type);
        }

        private object call(JsonDeserializer d, JToken t, JavaType type)
        {
            var (oldParser, oldType) = (parser, current);
            parser = new JsonParser(t, mapper);
            current = type;
            try { return d.deserialize(parser, this); }
            catch (Exception e) when (!(e is java.io.IOException)) { throw BeanDescription.wrap(e, "Cannot deserialize value of type `" + name(type.raw) + "`"); }
            finally { (parser, current) = (oldParser, oldType); }
        }

        private object nullValue(Type raw)
        {
            if (raw == typeof(java.util.Optional) && mapper.jdk8) return java.util.Optional.empty();
            return raw.IsPrimitive ? Activator.CreateInstance(raw) : null;
        }

        private static string name(Type t) => java.lang.Class.forType(t).getName();

        private static JsonMappingException mismatch(JToken t, Type raw, string why) =>
            new JsonMappingException("Cannot deserialize value of type `" + name(raw) + "` from " + describe(t) + (why == null ? "" : ": " + why));

        private static string describe(JToken t)
        {
            switch (t.Type)
            {
                case JTokenType.Object: return "Object value (token `JsonToken.START_OBJECT`)";
                case JTokenType.Array: return "Array value (token `JsonToken.START_ARRAY`)";
                case JTokenType.String: return "String \"" + (string)t + "\"";
                case JTokenType.Boolean: return "Boolean value";
                default: return "Number value (" + t.ToString(Newtonsoft.Json.Formatting.None) + ")";
            }
        }

        // ---- scalars ----

        private bool scalar(JToken t, Type raw, out object v)
        {
            v = null;
            // For a declared java.lang.Number, a JSON string fails in untyped, while Jackson's
            // number deserializer parses numeric text.
            if (raw == typeof(object) || raw == typeof(java.lang.Number)) { v = untyped(t, raw == typeof(java.lang.Number)); return true; }
            if (raw == typeof(string)) { v = text(t, raw); return true; }
            if (raw == typeof(java.lang.Class)) { v = java.lang.Class.forName(text(t, raw)); return true; }
            if (typeof(java.lang.Enum).IsAssignableFrom(raw) || raw.IsEnum) { v = enumValue(t, raw); return true; }
            switch (Type.GetTypeCode(BeanDescription.unboxed(raw)))
            {
                case TypeCode.Int32: { int x = (int)integral(t, raw, int.MinValue, int.MaxValue); v = raw.IsPrimitive ? x : java.lang.Integer.valueOf(x); return true; }
                case TypeCode.Int64: { long x = integral(t, raw, long.MinValue, long.MaxValue); v = raw.IsPrimitive ? x : java.lang.Long.valueOf(x); return true; }
                case TypeCode.Int16: v = (short)integral(t, raw, short.MinValue, short.MaxValue); return true;
                case TypeCode.SByte: v = (sbyte)integral(t, raw, sbyte.MinValue, sbyte.MaxValue); return true;
                case TypeCode.Byte: v = (byte)integral(t, raw, byte.MinValue, byte.MaxValue); return true;
                case TypeCode.Double: { double x = floating(t, raw); v = raw.IsPrimitive ? x : java.lang.Double.valueOf(x); return true; }
                case TypeCode.Single: { float x = (float)floating(t, raw); v = raw.IsPrimitive ? x : java.lang.Float.valueOf(x); return true; }
                case TypeCode.Boolean: { bool x = boolean(t, raw); v = raw.IsPrimitive ? x : java.lang.Boolean.valueOf(x); return true; }
                case TypeCode.Char:
                    {
                        string s = t.Type == JTokenType.Integer ? ((char)(long)t).ToString() : text(t, raw);
                        if (s.Length != 1) throw mismatch(t, raw, "expected String of length 1");
                        v = raw.IsPrimitive ? s[0] : java.lang.Character.valueOf(s[0]);
                        return true;
                    }
            }
            return false;
        }

        private static string text(JToken t, Type raw)
        {
            switch (t.Type)
            {
                case JTokenType.String: return (string)t;
                case JTokenType.Integer: case JTokenType.Float: return t.ToString(Newtonsoft.Json.Formatting.None);
                case JTokenType.Boolean: return (bool)t ? "true" : "false";
                default: throw mismatch(t, raw, null);
            }
        }

        private static long integral(JToken t, Type raw, long min, long max)
        {
            long v;
            switch (t.Type)
            {
                case JTokenType.Integer: v = (long)t; break;
                case JTokenType.Float: v = (long)(double)t; break;
                case JTokenType.String:
                    if (!long.TryParse(((string)t).Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out v))
                        throw mismatch(t, raw, "not a valid `" + name(raw) + "` value");
                    break;
                default: throw mismatch(t, raw, null);
            }
            if (v < min || v > max) throw mismatch(t, raw, "value out of range");
            return v;
        }

        private static double floating(JToken t, Type raw)
        {
            switch (t.Type)
            {
                case JTokenType.Integer: case JTokenType.Float: return (double)t;
                case JTokenType.String:
                    string s = ((string)t).Trim();
                    if (s == "NaN") return double.NaN;
                    if (s == "Infinity" || s == "+Infinity") return double.PositiveInfinity;
                    if (s == "-Infinity") return double.NegativeInfinity;
                    if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return d;
                    throw mismatch(t, raw, "not a valid `" + name(raw) + "` value");
                default: throw mismatch(t, raw, null);
            }
        }

        private static bool boolean(JToken t, Type raw)
        {
            switch (t.Type)
            {
                case JTokenType.Boolean: return (bool)t;
                case JTokenType.Integer: return (long)t != 0;
                case JTokenType.String:
                    string s = ((string)t).Trim();
                    if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                    if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                    throw mismatch(t, raw, "only \"true\" or \"false\" recognized");
                default: throw mismatch(t, raw, null);
            }
        }

        private static object enumValue(JToken t, Type raw)
        {
            if (raw.IsEnum)
            {
                if (t.Type == JTokenType.String && Enum.TryParse(raw, (string)t, out var e)) return e;
                throw mismatch(t, raw, "not one of the values accepted for Enum class: [" + string.Join(", ", Enum.GetNames(raw)) + "]");
            }
            var constants = java.lang.Class.forType(raw).getEnumConstants().Cast<java.lang.Enum>().ToArray();
            if (t.Type == JTokenType.Integer && (long)t >= 0 && (long)t < constants.Length) return constants[(int)(long)t];
            if (t.Type == JTokenType.String)
            {
                // Compares only the constant names, whereas Jackson also honours @JsonProperty,
                // @JsonValue and @JsonCreator on an enum.
                var c = constants.FirstOrDefault(x => x.name() == (string)t);
                if (c != null) return c;
            }
            throw mismatch(t, raw, "not one of the values accepted for Enum class: [" + string.Join(", ", constants.Select(x => x.name())) + "]");
        }

        // Values read without a declared type: maps, lists, strings, Integer or Long, Double, Boolean.
        private static object untyped(JToken t, bool numberOnly)
        {
            switch (t.Type)
            {
                case JTokenType.Integer:
                    var big = t.ToObject<System.Numerics.BigInteger>();
                    if (big >= int.MinValue && big <= int.MaxValue) return java.lang.Integer.valueOf((int)big);
                    if (big >= long.MinValue && big <= long.MaxValue) return java.lang.Long.valueOf((long)big);
                    // Integers beyond the long range become a Double here, while Jackson's untyped
                    // reading gives a BigInteger.
                    return java.lang.Double.valueOf((double)big);
                case JTokenType.Float: return java.lang.Double.valueOf((double)t);
                case JTokenType.String when !numberOnly: return (string)t;
                case JTokenType.Boolean when !numberOnly: return java.lang.Boolean.valueOf((bool)t);
                case JTokenType.Object when !numberOnly:
                    var m = new java.util.LinkedHashMap();
                    foreach (var p in ((JObject)t).Properties()) m.put(p.Name, p.Value.Type == JTokenType.Null ? null : untyped(p.Value, false));
                    return m;
                case JTokenType.Array when !numberOnly:
                    var l = new java.util.ArrayList();
                    foreach (var x in (JArray)t) l.add(x.Type == JTokenType.Null ? null : untyped(x, false));
                    return l;
                default: throw mismatch(t, typeof(java.lang.Number), null);
            }
        }

        // ---- containers ----

        private JArray items(JToken t, Type raw, BeanProperty prop)
        {
            if (t is JArray a) return a;
            // Only the property's own format feature is checked here; Jackson also honours the
            // mapper-wide ACCEPT_SINGLE_VALUE_AS_ARRAY setting, for which this stub has no switch.
            if (prop != null && prop.hasFeature(JsonFormat.Feature.ACCEPT_SINGLE_VALUE_AS_ARRAY)) return new JArray(t);
            throw mismatch(t, raw, null);
        }

        private object array(JToken t, Type element, BeanProperty prop)
        {
            if (element == typeof(byte) && t.Type == JTokenType.String) return Convert.FromBase64String((string)t);
            var a = items(t, element.MakeArrayType(), prop);
            var result = Array.CreateInstance(element, a.Count);
            for (int i = 0; i < a.Count; i++) result.SetValue(read(a[i], new JavaType(element), prop), i);
            return result;
        }

        private object collection(JToken t, JavaType type, BeanProperty prop)
        {
            var list = new java.util.ArrayList();
            foreach (var x in items(t, type.raw, prop)) list.add(read(x, type.arg(0), prop));
            var raw = type.raw;
            if (raw.IsAssignableFrom(typeof(java.util.ArrayList))) return list;
            if (raw == typeof(com.google.common.collect.ImmutableList) && mapper.guava) return com.google.common.collect.ImmutableList.copyOf((java.util.Collection)list);
            if (raw == typeof(com.google.common.collect.ImmutableSet) && mapper.guava) return com.google.common.collect.ImmutableSet.copyOf(list);
            // Only HashSet and TreeSet serve as defaults for abstract set types. Jackson also maps
            // the Queue and Deque interfaces to concrete classes, but those types fail here as
            // abstract.
            java.util.Collection c = raw.IsAssignableFrom(typeof(java.util.HashSet)) ? new java.util.HashSet()
                : raw.IsAssignableFrom(typeof(java.util.TreeSet)) ? new java.util.TreeSet()
                : !raw.IsAbstract ? (java.util.Collection)instantiate(raw) : throw abstractType(raw);
            c.addAll(list);
            return c;
        }

        private object map(JToken t, JavaType type, BeanProperty prop)
        {
            if (!(t is JObject o)) throw mismatch(t, type.raw, null);
            var m = new java.util.LinkedHashMap();
            foreach (var p in o.Properties()) m.put(key(p.Name, type.arg(0).raw), read(p.Value, type.arg(1), prop));
            var raw = type.raw;
            if (raw.IsAssignableFrom(typeof(java.util.LinkedHashMap))) return m;
            if (raw == typeof(com.google.common.collect.ImmutableMap) && mapper.guava) return com.google.common.collect.ImmutableMap.copyOf(m);
            // Apart from LinkedHashMap, only TreeMap serves as a default. An abstract
            // ConcurrentMap, which Jackson fills as a ConcurrentHashMap, fails here.
            java.util.Map r = raw.IsAssignableFrom(typeof(java.util.TreeMap)) ? new java.util.TreeMap()
                : !raw.IsAbstract ? (java.util.Map)instantiate(raw) : throw abstractType(raw);
            r.putAll(m);
            return r;
        }

        private object key(string text, Type raw)
        {
            if (raw == typeof(object) || raw == typeof(string)) return text;
            if (scalar(new JValue(text), raw, out var v)) return v;
            var creator = BeanDescription.forType(raw).stringCreator;
            if (creator == null) throw new JsonMappingException("Cannot find a (Map) Key deserializer for type " + name(raw));
            return creator is ConstructorInfo c ? c.Invoke(new object[] { text }) : creator.Invoke(null, new object[] { text });
        }

        private static object instantiate(Type raw) => Activator.CreateInstance(raw, true);

        private static JsonMappingException abstractType(Type raw) =>
            new JsonMappingException("Cannot construct instance of `" + name(raw) + "` (no Creators, like default constructor, exist): abstract types either need to be mapped to concrete types, have custom deserializer, or contain additional type information");

        // ---- polymorphic values ----

        private object polymorphic(JToken t, JavaType type, BeanDescription.TypeIds ids, BeanProperty prop)
        {
            string id = null;
            JToken payload = t;
            if (ids.include == JsonTypeInfo.As.__Enum.WRAPPER_OBJECT)
            {
                if (t is JObject w && w.Count == 1) { var p = w.Properties().First(); id = p.Name; payload = p.Value; }
            }
            else if (t is JObject o && ids.include != JsonTypeInfo.As.__Enum.WRAPPER_ARRAY)
            {
                if (o.TryGetValue(ids.property, out var idToken) && idToken.Type != JTokenType.Null)
                {
                    id = text(idToken, typeof(string));
                    if (!ids.visible) payload = new JObject(o.Properties().Where(p => p.Name != ids.property));
                }
            }
            else if (t is JArray a && a.Count == 2 && a[0].Type == JTokenType.String)
            {
                id = (string)a[0];
                payload = a[1];
            }
            if (id == null)
            {
                var fallback = handleMissingTypeId(type, ids, "missing type id property '" + ids.property + "'" + (prop == null ? "" : " (for POJO property '" + prop.name + "')"));
                return fallback == null ? null : call(mapper.beanDeserializer(fallback.raw, this), t, fallback);
            }
            var sub = ids.typeFromId(id);
            // An unknown id fails at once here, while Jackson first offers it to the problem
            // handlers' handleUnknownTypeId before it throws InvalidTypeIdException.
            if (sub == null || !type.raw.IsAssignableFrom(sub))
                throw new JsonMappingException("Could not resolve type id '" + id + "' as a subtype of `" + name(type.raw) + "`: known type ids = " + ids.getDescForKnownTypeIds());
            return read(payload, new JavaType(sub, type.args), prop, false);
        }

        // ---- beans ----

        internal sealed class BeanDeserializer : JsonDeserializer
        {
            internal readonly BeanDescription desc;

            internal BeanDeserializer(BeanDescription desc) { this.desc = desc; }

            public override object deserialize(JsonParser p, DeserializationContext ctxt) =>
                ctxt.bean(p.token, desc, ctxt.current != null && ctxt.current.raw == desc.type ? ctxt.current : new JavaType(desc.type));

            public override java.lang.Class handledType() => desc.getBeanClass();
        }

        // A property's declared type with the class's single type parameter (an erased Object) bound to the given argument.
        private static JavaType bind(JavaType t, JavaType owner)
        {
            if (owner.args.Length != 1) return t;
            if (t.raw == typeof(object)) return owner.args[0];
            return t.args.Length == 0 ? t : new JavaType(t.raw, t.args.Select(a => bind(a, owner)).ToArray());
        }

        private object bean(JToken t, BeanDescription d, JavaType type)
        {
            if (d.delegating != null && !(t is JObject && d.propertiesCreator != null))
            {
                var dt = d.delegateType.args.Length == 0 ? new JavaType(d.delegateType.raw, type.args) : d.delegateType;
                return create(d, d.delegating, new[] { read(t, dt, null) });
            }
            if (t.Type == JTokenType.String && d.stringCreator != null) return create(d, d.stringCreator, new object[] { (string)t });
            if (!(t is JObject o)) throw mismatch(t, d.type, "no delegate- or property-based Creator to deserialize from it");
            var used = new HashSet<string>();
            object bean;
            if (d.propertiesCreator != null)
            {
                int unnamed = Array.FindIndex(d.creatorParams, p => !p.isExplicit);
                if (unnamed >= 0 && !mapper.parameterNames)
                    throw new JsonMappingException("Argument #" + unnamed + " of creator of `" + name(d.type) + "` has no property name (and no ParameterNamesModule to supply it)");
                var args = d.creatorParams.Select(p =>
                {
                    if (!o.TryGetValue(p.name, out var v)) return nullValue(p.type.raw);
                    used.Add(p.name);
                    return read(v, bind(p.type, type), p);
                }).ToArray();
                bean = create(d, d.propertiesCreator, args);
            }
            else
            {
                if (d.type.IsAbstract || d.type.IsInterface) throw abstractType(d.type);
                if (d.defaultCtor == null)
                    throw new JsonMappingException("Cannot construct instance of `" + name(d.type) + "` (no Creators, like default constructor, exist): cannot deserialize from Object value (no delegate- or property-based Creator)");
                bean = create(d, d.defaultCtor, new object[0]);
            }
            foreach (var p in o.Properties())
            {
                if (used.Contains(p.Name)) continue;
                if (d.setters.TryGetValue(p.Name, out var s)) s.set(bean, read(p.Value, bind(s.type, type), s));
                else if (!d.ignorable.Contains(p.Name) && !d.ignoreUnknown) unknown(p, bean, d);
            }
            return bean;
        }

        private object create(BeanDescription d, MethodBase m, object[] args)
        {
            try { return m is ConstructorInfo c ? c.Invoke(args) : m.Invoke(null, args); }
            catch (TargetInvocationException e) { throw BeanDescription.wrap(e.InnerException, "Cannot construct instance of `" + name(d.type) + "`"); }
            catch (ArgumentException e) { throw BeanDescription.wrap(e, "Cannot construct instance of `" + name(d.type) + "`"); }
        }

        private void unknown(JProperty p, object bean, BeanDescription d)
        {
            foreach (var h in mapper.handlers)
                if (h.handleUnknownProperty(this, new JsonParser(p.Value, mapper), mapper.beanDeserializer(d.type, this), bean, p.Name)) return;
            var known = d.setters.Keys.Concat(d.creatorParams?.Select(x => x.name) ?? new string[0]).Distinct().ToList();
            // Throws a plain JsonMappingException here, where Jackson throws its subclass
            // UnrecognizedPropertyException. It fails for every unknown field that no handler
            // takes, with no FAIL_ON_UNKNOWN_PROPERTIES switch to turn that off.
            throw new JsonMappingException("Unrecognized field \"" + p.Name + "\" (class " + name(d.type) + "), not marked as ignorable ("
                + known.Count + " known properties: " + string.Join(", ", known.Select(k => "\"" + k + "\"")) + "])");
        }
    }
}
