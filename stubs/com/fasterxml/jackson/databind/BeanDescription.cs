// Stand-in for com.fasterxml.jackson.databind.BeanDescription (Jackson databind): what introspection finds in a class — its properties, creators and class annotations — read from the Jackson attributes the way Jackson reads its annotations.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.databind.annotation;

namespace com.fasterxml.jackson.databind
{
    public class BeanDescription : java.lang.Object
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly ConcurrentDictionary<Type, BeanDescription> cache = new ConcurrentDictionary<Type, BeanDescription>();

        internal readonly Type type;
        internal readonly List<BeanProperty> getters = new List<BeanProperty>();
        internal readonly Dictionary<string, BeanProperty> setters = new Dictionary<string, BeanProperty>();
        internal readonly HashSet<string> ignorable = new HashSet<string>();
        internal readonly bool ignoreUnknown, hasAnnotations;
        internal readonly JsonIncludeAttribute include;
        internal MethodBase delegating, propertiesCreator, stringCreator;
        internal JavaType delegateType;
        internal BeanProperty[] creatorParams;
        internal ConstructorInfo defaultCtor;
        private readonly Dictionary<(System.Reflection.Module, int), List<MethodInfo>> interfaceMethods = new Dictionary<(System.Reflection.Module, int), List<MethodInfo>>();
        private object defaultBean;
        private bool defaultBeanMade;

        public java.lang.Class getBeanClass() => java.lang.Class.forType(type);

        internal static BeanDescription forType(Type t) => cache.GetOrAdd(t, x => new BeanDescription(x));

        private BeanDescription(Type type)
        {
            this.type = type;
            hasAnnotations = hierarchy(type).Any(s => s.IsDefined(typeof(JacksonAnnotationAttribute), false));
            var ignoreProps = classAnn<JsonIgnorePropertiesAttribute>(type);
            ignoreUnknown = ignoreProps != null && ignoreProps.ignoreUnknown;
            if (ignoreProps != null) ignorable.UnionWith(ignoreProps.strs("value"));
            include = classAnn<JsonIncludeAttribute>(type);
            if (type.IsInterface || type.IsArray || type.IsPrimitive) return;
            foreach (var i in type.GetInterfaces())
            {
                InterfaceMapping map;
                try { map = type.GetInterfaceMap(i); } catch (ArgumentException) { continue; }
                for (int k = 0; k < map.TargetMethods.Length; k++)
                {
                    var key = (map.TargetMethods[k].Module, map.TargetMethods[k].MetadataToken);
                    if (!interfaceMethods.TryGetValue(key, out var l)) interfaceMethods[key] = l = new List<MethodInfo>();
                    l.Add(map.InterfaceMethods[k]);
                }
            }
            collectProperties();
            collectCreators();
        }

        // ---- annotations ----

        // The class itself, its superclasses, then its interfaces: the first that carries the annotation wins.
        internal static IEnumerable<Type> hierarchy(Type t)
        {
            for (var s = t; s != null && s != typeof(object) && s != typeof(java.lang.Object); s = s.BaseType) yield return s;
            foreach (var i in t.GetInterfaces()) yield return i;
        }

        internal static T classAnn<T>(Type t) where T : Attribute =>
            hierarchy(t).Select(s => (T)s.GetCustomAttribute(typeof(T), false)).FirstOrDefault(a => a != null);

        // A member's annotation, also when it sits on the method it overrides or on the interface method it implements.
        private T ann<T>(MemberInfo m) where T : Attribute
        {
            var a = (T)Attribute.GetCustomAttribute(m, typeof(T), true);
            if (a == null && m is MethodInfo mi && interfaceMethods.TryGetValue((mi.Module, mi.MetadataToken), out var l))
                a = l.Select(im => (T)im.GetCustomAttribute(typeof(T), false)).FirstOrDefault(x => x != null);
            return a;
        }

        // ---- properties ----

        private sealed class Accessor
        {
            internal MemberInfo member; internal string name, implicitName; internal bool isExplicit, ignored, isGetter, isSetter, isField, isIs;
        }

        private void collectProperties()
        {
            // Only fieldVisibility is taken from JsonAutoDetect; Jackson also applies its getter,
            // is-getter, setter and creator visibility, which this stub keeps at the fixed rules
            // coded below.
            string fieldVisibility = classAnn<JsonAutoDetectAttribute>(type)?.str("fieldVisibility") ?? "DEFAULT";
            var list = new List<Accessor>();
            var seen = new HashSet<(System.Reflection.Module, int)>();
            // Most derived class first, so an override is met before the method it overrides.
            for (var s = type; s != null && s != typeof(object) && s != typeof(java.lang.Object); s = s.BaseType)
            {
                foreach (var m in s.GetMethods(Declared).OrderBy(x => x.MetadataToken))
                {
                    if (m.IsStatic || m.IsSpecialName || m.IsGenericMethodDefinition) continue;
                    var root = m.GetBaseDefinition();
                    if (!seen.Add((root.Module, root.MetadataToken))) continue;
                    var jp = ann<JsonPropertyAttribute>(m);
                    int n = m.GetParameters().Length;
                    var a = new Accessor { member = m, isExplicit = jp != null, ignored = ann<JsonIgnoreAttribute>(m)?.flag("value", true) == true };
                    if (n == 0 && m.ReturnType != typeof(void))
                    {
                        a.isGetter = true;
                        a.implicitName = prefixed(m.Name, "get") ?? (m.ReturnType == typeof(bool) ? prefixed(m.Name, "is") : null);
                        a.isIs = a.implicitName != null && !m.Name.StartsWith("get");
                        if (!a.isExplicit && !a.ignored && (a.implicitName == null || !m.IsPublic)) continue;
                    }
                    else if (n == 1)
                    {
                        a.isSetter = true;
                        a.implicitName = prefixed(m.Name, "set");
                        if (!a.isExplicit && !a.ignored && a.implicitName == null) continue;
                    }
                    else continue;
                    a.implicitName ??= m.Name;
                    // The access setting of JsonProperty is not read, so a READ_ONLY or WRITE_ONLY
                    // property still gets both a getter and a setter here, unlike in Jackson.
                    a.name = string.IsNullOrEmpty(jp?.value) ? a.implicitName : jp.value;
                    list.Add(a);
                }
                foreach (var f in s.GetFields(Declared).OrderBy(x => x.MetadataToken))
                {
                    if (f.IsStatic || f.Name.Contains('<')) continue;
                    var jp = ann<JsonPropertyAttribute>(f);
                    var a = new Accessor { member = f, isField = true, isExplicit = jp != null, ignored = ann<JsonIgnoreAttribute>(f)?.flag("value", true) == true, implicitName = f.Name };
                    if (!a.isExplicit && !a.ignored && !visible(f, fieldVisibility)) continue;
                    a.name = string.IsNullOrEmpty(jp?.value) ? f.Name : jp.value;
                    list.Add(a);
                }
            }
            // An ignored accessor takes along every accessor of the same name that is not explicitly annotated.
            var ignoredNames = new HashSet<string>(list.Where(a => a.ignored).SelectMany(a => new[] { a.name, a.implicitName }));
            list.RemoveAll(a => a.ignored || (!a.isExplicit && (ignoredNames.Contains(a.name) || ignoredNames.Contains(a.implicitName))));
            ignorable.UnionWith(ignoredNames);

            // Only the listed names of JsonPropertyOrder count; its alphabetic flag is ignored,
            // and unlisted properties keep the order they were found in, without Jackson's placing
            // of creator properties first.
            var order = classAnn<JsonPropertyOrderAttribute>(type)?.strs("value") ?? new string[0];
            var names = list.Select(a => a.name).Distinct().OrderBy(x => Array.IndexOf(order, x) is int i && i >= 0 ? i : order.Length).ToList();
            foreach (var name in names)
            {
                var all = list.Where(a => a.name == name).ToList();
                var getter = all.Where(a => a.isGetter).OrderBy(a => a.isExplicit ? 0 : 1).ThenBy(a => a.isIs ? 1 : 0).FirstOrDefault()
                    ?? all.FirstOrDefault(a => a.isField);
                var setter = all.Where(a => a.isSetter).OrderBy(a => a.isExplicit ? 0 : 1).FirstOrDefault()
                    ?? all.FirstOrDefault(a => a.isField);
                var aliases = all.SelectMany(a => ann<JsonAliasAttribute>(a.member)?.strs("value") ?? new string[0]);
                if (getter != null) getters.Add(property(name, getter, all));
                if (setter != null)
                {
                    var p = property(name, setter, all);
                    setters[name] = p;
                    foreach (var alias in aliases) setters.TryAdd(alias, p);
                }
            }
        }

        private BeanProperty property(string name, Accessor a, List<Accessor> all)
        {
            Type erased = a.member is MethodInfo m ? (a.isGetter ? m.ReturnType : m.GetParameters()[0].ParameterType) : ((FieldInfo)a.member).FieldType;
            var sig = a.member.GetCustomAttribute<IKVM.Attributes.SignatureAttribute>()?.Signature;
            var jt = resolve(erased, sig == null ? null : a.isGetter ? Sig.returnOf(sig) : a.isSetter ? Sig.paramOf(sig, 0) : Sig.parse(sig), a.implicitName, name);
            return new BeanProperty(name, a.member, jt, a.isExplicit)
            {
                format = all.Select(x => ann<JsonFormatAttribute>(x.member)).FirstOrDefault(x => x != null),
                include = all.Select(x => ann<JsonIncludeAttribute>(x.member)).FirstOrDefault(x => x != null)
            };
        }

        // getX -> "x", getURL -> "url": leading capitals are lower-cased (Jackson's legacy name mangling).
        private static string prefixed(string name, string prefix)
        {
            if (!name.StartsWith(prefix, StringComparison.Ordinal) || name.Length == prefix.Length || !char.IsUpper(name[prefix.Length])) return null;
            var rest = name.Substring(prefix.Length).ToCharArray();
            for (int i = 0; i < rest.Length && char.IsUpper(rest[i]); i++) rest[i] = char.ToLowerInvariant(rest[i]);
            return new string(rest);
        }

        private static bool visible(FieldInfo f, string visibility)
        {
            switch (visibility)
            {
                case "ANY": return true;
                case "NONE": return false;
                case "NON_PRIVATE": return !f.IsPrivate;
                case "PROTECTED_AND_PUBLIC": return f.IsPublic || f.IsFamily || f.IsFamilyOrAssembly;
                default: return f.IsPublic;
            }
        }

        // ---- creators ----

        private void collectCreators()
        {
            var candidates = type.GetConstructors(Declared).Cast<MethodBase>()
                .Concat(type.GetMethods(Declared).Where(m => m.IsStatic && type.IsAssignableFrom(m.ReturnType)));
            // When several candidates carry JsonCreator, a later one overwrites the creator an
            // earlier one set; Jackson instead rejects conflicting explicit creators.
            foreach (var m in candidates)
            {
                var jc = m.GetCustomAttribute<JsonCreatorAttribute>();
                if (jc == null) continue;
                string mode = jc.str("mode") ?? "DEFAULT";
                var ps = m.GetParameters();
                bool named = ps.All(p => !string.IsNullOrEmpty(p.GetCustomAttribute<JsonPropertyAttribute>()?.value));
                if (mode == "DISABLED") continue;
                if (mode == "DELEGATING" || (mode == "DEFAULT" && ps.Length == 1 && !named))
                {
                    delegating = m;
                    var sig = m.GetCustomAttribute<IKVM.Attributes.SignatureAttribute>()?.Signature;
                    delegateType = resolve(ps[0].ParameterType, sig == null ? null : Sig.paramOf(sig, 0), ps[0].Name, ps[0].Name);
                }
                else setPropertiesCreator(m);
            }
            defaultCtor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            // Without a default constructor, a constructor whose parameters are all named is used as creator.
            if (defaultCtor == null && delegating == null && propertiesCreator == null)
            {
                var ctor = type.GetConstructors(Declared).FirstOrDefault(c => c.GetParameters().Length > 0
                    && c.GetParameters().All(p => !string.IsNullOrEmpty(p.GetCustomAttribute<JsonPropertyAttribute>()?.value)));
                if (ctor != null) setPropertiesCreator(ctor);
            }
            stringCreator = (MethodBase)type.GetConstructor(new[] { typeof(string) })
                ?? type.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m => (m.Name == "valueOf" || m.Name == "fromString")
                    && type.IsAssignableFrom(m.ReturnType) && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(string));
        }

        private void setPropertiesCreator(MethodBase m)
        {
            propertiesCreator = m;
            var sig = m.GetCustomAttribute<IKVM.Attributes.SignatureAttribute>()?.Signature;
            creatorParams = m.GetParameters().Select((p, i) =>
            {
                var jp = p.GetCustomAttribute<JsonPropertyAttribute>();
                // A parameter without a JsonProperty name falls back to its reflected name here;
                // Jackson knows such names only when a module supplies them.
                string name = string.IsNullOrEmpty(jp?.value) ? p.Name : jp.value;
                return new BeanProperty(name, null, resolve(p.ParameterType, sig == null ? null : Sig.paramOf(sig, i), name, name), !string.IsNullOrEmpty(jp?.value))
                { format = p.GetCustomAttribute<JsonFormatAttribute>() };
            }).ToArray();
        }

        internal object defaultValueBean()
        {
            if (!defaultBeanMade)
            {
                defaultBeanMade = true;
                try { defaultBean = defaultCtor?.Invoke(null); } catch (TargetInvocationException) { defaultBean = null; }
            }
            return defaultBean;
        }

        // ---- declared types ----

        private static bool isContainer(Type t) => kind(t) != 0;

        // 1: Optional, 2: collection, 3: map, 0: anything else.
        private static int kind(Type t) => t == typeof(java.util.Optional) ? 1
            : typeof(java.util.Collection).IsAssignableFrom(t) || t == typeof(java.lang.Iterable) ? 2 : typeof(java.util.Map).IsAssignableFrom(t) ? 3 : 0;

        // The declared type of a member: its IKVM generic signature if it has one, else the erased type with the
        // content type of an Optional, collection or map taken from the typed overloads the class itself declares
        // (with{Name}(T), with{Name}(T...), add{Name}(T...), put{Name}(K, V)).
        private JavaType resolve(Type erased, JavaType fromSignature, string memberName, string jsonName)
        {
            // Guessing content types from with, add and put overloads has no counterpart in
            // Jackson, which takes them from the member's declared generic type.
            if (fromSignature != null)
            {
                if (fromSignature.raw == erased || erased.IsAssignableFrom(fromSignature.raw)) return fromSignature;
                return new JavaType(erased, fromSignature.args);
            }
            if (!isContainer(erased)) return new JavaType(erased);
            var names = new[] { memberName, jsonName }.Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
            var found = names.Select(n => fromAccessor(erased, n)).FirstOrDefault(x => x != null) ?? names.Select(n => fromOverloads(erased, n)).FirstOrDefault(x => x != null);
            return found ?? new JavaType(erased);
        }

        // The signature of the accessor of the same name, as declared in a superclass or interface.
        private JavaType fromAccessor(Type erased, string name)
        {
            foreach (var m in hierarchy(type).SelectMany(t => t.GetMethods(Declared)).Where(m => m.Name == name && m.GetParameters().Length == 0))
            {
                var sig = (m.GetBaseDefinition().GetCustomAttribute<IKVM.Attributes.SignatureAttribute>() ?? m.GetCustomAttribute<IKVM.Attributes.SignatureAttribute>())?.Signature;
                var t = sig == null ? null : Sig.returnOf(sig);
                if (t != null && t.args.Length > 0) return new JavaType(erased, t.args);
            }
            return null;
        }

        private JavaType fromOverloads(Type erased, string name)
        {
            string cap = char.ToUpperInvariant(name[0]) + name.Substring(1);
            if (cap.StartsWith("Set") && cap.Length > 3 && char.IsUpper(cap[3])) cap = cap.Substring(3);
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "with" + cap, "add" + cap, "addAll" + cap, "put" + cap, cap };
            var owners = new List<Type>();
            for (var t = type; t != null; t = t.DeclaringType) { owners.Add(t); owners.AddRange(t.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic)); }
            var methods = owners.Distinct().SelectMany(t => t.GetMethods(Declared)).Where(m => names.Contains(m.Name)).ToList();
            // An overload with a generic signature of the same kind of container says it directly.
            foreach (var m in methods.Where(m => m.GetParameters().Length == 1))
            {
                var sig = m.GetCustomAttribute<IKVM.Attributes.SignatureAttribute>()?.Signature;
                var p = sig == null ? null : Sig.paramOf(sig, 0);
                if (p != null && p.args.Length > 0 && kind(p.raw) == kind(erased)) return new JavaType(erased, p.args);
            }
            if (erased == typeof(java.util.Optional))
            {
                var ts = methods.Select(m => m.GetParameters()).Where(p => p.Length == 1 && !isContainer(p[0].ParameterType) && !p[0].ParameterType.IsArray)
                    .Select(p => p[0].ParameterType).ToList();
                var t = ts.FirstOrDefault(x => x != typeof(object)) ?? ts.FirstOrDefault();
                return t == null ? null : new JavaType(erased, new JavaType(boxed(t)));
            }
            if (typeof(java.util.Map).IsAssignableFrom(erased))
            {
                var p = methods.Select(m => m.GetParameters()).FirstOrDefault(x => x.Length == 2);
                return p == null ? null : new JavaType(erased, new JavaType(boxed(p[0].ParameterType)), new JavaType(boxed(p[1].ParameterType)));
            }
            var arr = methods.Select(m => m.GetParameters()).FirstOrDefault(p => p.Length == 1 && p[0].ParameterType.IsArray);
            return arr == null ? null : new JavaType(erased, new JavaType(boxed(arr[0].ParameterType.GetElementType())));
        }

        internal static Type boxed(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Int32: return typeof(java.lang.Integer);
                case TypeCode.Int64: return typeof(java.lang.Long);
                case TypeCode.Double: return typeof(java.lang.Double);
                case TypeCode.Single: return typeof(java.lang.Float);
                case TypeCode.Boolean: return typeof(java.lang.Boolean);
                case TypeCode.Char: return typeof(java.lang.Character);
                default: return t;
            }
        }

        // The primitive that a java.lang box holds (the type itself for any other type).
        internal static Type unboxed(Type t) =>
            t == typeof(java.lang.Integer) ? typeof(int) : t == typeof(java.lang.Long) ? typeof(long) : t == typeof(java.lang.Double) ? typeof(double)
            : t == typeof(java.lang.Float) ? typeof(float) : t == typeof(java.lang.Boolean) ? typeof(bool) : t == typeof(java.lang.Character) ? typeof(char) : t;

        // Reads IKVM signatures such as "(Ljava/util/Optional<+Ljava/time/Duration;>;)V".
        internal static class Sig
        {
            internal static JavaType parse(string s) { int i = 0; return type(s, ref i); }

            internal static JavaType returnOf(string s) { int i = s.IndexOf(')') + 1; return i > 0 ? type(s, ref i) : null; }

            internal static JavaType paramOf(string s, int index)
            {
                int i = s.IndexOf('(') + 1;
                if (i == 0) return null;
                for (int k = 0; s[i] != ')'; k++)
                {
                    var t = type(s, ref i);
                    if (k == index) return t;
                }
                return null;
            }

            private static JavaType type(string s, ref int i)
            {
                char c = s[i++];
                switch (c)
                {
                    case 'B': return new JavaType(typeof(sbyte));
                    case 'C': return new JavaType(typeof(char));
                    case 'D': return new JavaType(typeof(double));
                    case 'F': return new JavaType(typeof(float));
                    case 'I': return new JavaType(typeof(int));
                    case 'J': return new JavaType(typeof(long));
                    case 'S': return new JavaType(typeof(short));
                    case 'Z': return new JavaType(typeof(bool));
                    case 'V': return new JavaType(typeof(void));
                    case '*': return JavaType.OBJECT;
                    case '+': case '-': return type(s, ref i);
                    case '[': var e = type(s, ref i); return new JavaType(e.raw.MakeArrayType(), e);
                    // A type variable becomes Object here, whereas Jackson resolves it against the
                    // bean's type bindings.
                    case 'T': i = s.IndexOf(';', i) + 1; return JavaType.OBJECT;
                    default:
                        int start = i;
                        while (s[i] != ';' && s[i] != '<') i++;
                        string name = s.Substring(start, i - start);
                        var args = new List<JavaType>();
                        if (s[i] == '<')
                        {
                            i++;
                            while (s[i] != '>') args.Add(type(s, ref i));
                            i++;
                            while (s[i] == '.') { int st = ++i; while (s[i] != ';' && s[i] != '<') i++; name += "$" + s.Substring(st, i - st); if (s[i] == '<') { args.Clear(); i++; while (s[i] != '>') args.Add(type(s, ref i)); i++; } }
                        }
                        i++;
                        return new JavaType(classNamed(name), args.ToArray());
                }
            }

            private static Type classNamed(string name)
            {
                switch (name)
                {
                    case "java/lang/Object": return typeof(object);
                    case "java/lang/String": return typeof(string);
                    case "java/lang/Throwable": return typeof(Exception);
                }
                try { return JacksonAnnotationAttribute.resolve(name); } catch (java.lang.IllegalStateException) { return typeof(object); }
            }
        }

        // ---- polymorphic types ----

        internal TypeIds typeIds;
        private bool typeIdsMade;

        // The type id handling that applies to values declared as this type (from the nearest JsonTypeInfo), or null.
        internal TypeIds polymorphism()
        {
            if (!typeIdsMade)
            {
                var info = classAnn<JsonTypeInfoAttribute>(type);
                if (info != null && info.use != JsonTypeInfo.Id.__Enum.NONE) typeIds = new TypeIds(type, info);
                typeIdsMade = true;
            }
            return typeIds;
        }

        internal sealed class TypeIds : java.lang.Object, jsontype.TypeIdResolver
        {
            internal readonly JsonTypeInfo.Id.__Enum use;
            internal readonly JsonTypeInfo.As.__Enum include;
            internal readonly string property;
            internal readonly bool visible;
            private readonly Type baseType;
            private readonly Dictionary<string, Type> byId = new Dictionary<string, Type>();
            private readonly Dictionary<Type, string> idOf = new Dictionary<Type, string>();

            internal TypeIds(Type baseType, JsonTypeInfoAttribute info)
            {
                this.baseType = baseType;
                use = info.use;
                include = info.include;
                property = info.str("property");
                if (string.IsNullOrEmpty(property)) property = use == JsonTypeInfo.Id.__Enum.CLASS ? "@class" : use == JsonTypeInfo.Id.__Enum.MINIMAL_CLASS ? "@c" : "@type";
                visible = info.flag("visible", false);
                var pending = new Queue<Type>(hierarchy(baseType));
                var done = new HashSet<Type>();
                while (pending.Count > 0)
                {
                    var t = pending.Dequeue();
                    if (!done.Add(t)) continue;
                    var subs = t.GetCustomAttribute<JsonSubTypesAttribute>(false);
                    if (subs == null) continue;
                    foreach (var entry in ((object[])subs.get("value") ?? new object[0]).OfType<Dictionary<string, object>>())
                    {
                        var sub = entry.TryGetValue("value", out var v) ? v as Type : null;
                        if (sub == null) continue;
                        // Only the single name of each JsonSubTypes entry is registered; Jackson
                        // also registers the ids listed in its names array.
                        add(sub, entry.TryGetValue("name", out var n) ? n as string : null);
                        pending.Enqueue(sub);
                    }
                }
                if (!baseType.IsAbstract) add(baseType, null);
            }

            private void add(Type t, string name)
            {
                if (!baseType.IsAssignableFrom(t)) return;
                if (string.IsNullOrEmpty(name)) name = t.GetCustomAttribute<JsonTypeNameAttribute>(false)?.value;
                if (string.IsNullOrEmpty(name)) name = defaultId(t);
                byId.TryAdd(name, t);
                idOf.TryAdd(t, name);
            }

            private string defaultId(Type t)
            {
                string n = java.lang.Class.forType(t).getName();
                // For MINIMAL_CLASS the id is just the part after the last dot, not the
                // package-relative form with a leading dot that Jackson writes, so such ids differ
                // from Jackson's.
                return use == JsonTypeInfo.Id.__Enum.CLASS ? n : n.Substring(n.LastIndexOf('.') + 1);
            }

            public string idFromValue(object value)
            {
                var t = value.GetType();
                return use == JsonTypeInfo.Id.__Enum.CLASS ? defaultId(t)
                    : idOf.TryGetValue(t, out var id) ? id : t.GetCustomAttribute<JsonTypeNameAttribute>(false)?.value ?? defaultId(t);
            }

            internal Type typeFromId(string id)
            {
                if (byId.TryGetValue(id, out var t)) return t;
                if (use != JsonTypeInfo.Id.__Enum.CLASS) return null;
                try { return java.lang.Class.forName(id).asType(); } catch (java.lang.ClassNotFoundException) { return null; }
            }

            public string getDescForKnownTypeIds() => "[" + string.Join(", ", byId.Keys) + "]";
        }

        // Exceptions thrown by the bean's own code come out as JsonMappingException; I/O problems pass as they are.
        internal static Exception wrap(Exception e, string what)
        {
            if (e is java.io.IOException) return e;
            return new JsonMappingException(what + ", problem: " + java.lang.Throwable.instancehelper_getMessage(e), e);
        }
    }
}
