// Stand-in for java.lang.Class (Java class library): one instance per .NET type, so == compares classes.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace java.lang
{
    public sealed class Class : Object, java.lang.reflect.Type
    {
        private static readonly ConcurrentDictionary<Type, Class> classes = new ConcurrentDictionary<Type, Class>();
        private readonly Type type;
        private object[] enumConstants;

        private Class(Type type) { this.type = type; }

        public static Class forType(Type t) => classes.GetOrAdd(t, x => new Class(x));
        public Type asType() => type;
        public static implicit operator Class(Type t) => t == null ? null : forType(t);

        /// <summary>
        /// Java's Class.forName(String) also initializes the class it finds, but this stub only
        /// looks the type up and never runs its static constructor.
        /// </summary>
        public static Class forName(string name)
        {
            string net = name.Replace('$', '+');
            var mapped = primitiveOrMapped.FirstOrDefault(kv => kv.Value == name).Key;
            if (mapped != null && !mapped.IsPrimitive) return forType(mapped);
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = asm.GetType(net, false);
                if (t != null) return forType(t);
            }
            throw new ClassNotFoundException(name);
        }

        private static readonly global::System.Collections.Generic.Dictionary<Type, string> primitiveOrMapped = new global::System.Collections.Generic.Dictionary<Type, string>
        {
            { typeof(int), "int" }, { typeof(long), "long" }, { typeof(double), "double" }, { typeof(float), "float" },
            { typeof(bool), "boolean" }, { typeof(char), "char" }, { typeof(short), "short" }, { typeof(sbyte), "byte" },
            { typeof(byte), "byte" }, { typeof(void), "void" },
            { typeof(string), "java.lang.String" }, { typeof(object), "java.lang.Object" }, { typeof(global::System.Exception), "java.lang.Throwable" },
        };

        public string getName()
        {
            if (primitiveOrMapped.TryGetValue(type, out var n)) return n;
            if (type.IsArray) return "[" + descriptor(type.GetElementType());
            string full = type.FullName ?? type.Name;
            int tick = full.IndexOf('`');
            if (tick >= 0) full = full.Substring(0, tick);
            return full.Replace('+', '$');
        }

        private static string descriptor(Type t)
        {
            if (t.IsArray) return "[" + descriptor(t.GetElementType());
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Int32: return "I";
                case TypeCode.Int64: return "J";
                case TypeCode.Double: return "D";
                case TypeCode.Single: return "F";
                case TypeCode.Boolean: return "Z";
                case TypeCode.Char: return "C";
                case TypeCode.Int16: return "S";
                case TypeCode.Byte: case TypeCode.SByte: return "B";
                default: return "L" + forType(t).getName() + ";";
            }
        }

        public string getSimpleName()
        {
            if (type.IsArray) return forType(type.GetElementType()).getSimpleName() + "[]";
            string n = getName();
            int cut = global::System.Math.Max(n.LastIndexOf('.'), n.LastIndexOf('$'));
            return n.Substring(cut + 1);
        }

        public string getCanonicalName() => type.IsArray ? forType(type.GetElementType()).getCanonicalName() + "[]" : getName().Replace('$', '.');
        public string getTypeName() => type.IsArray ? forType(type.GetElementType()).getTypeName() + "[]" : getName();
        public override string toString() => (type.IsInterface ? "interface " : type.IsPrimitive ? "" : "class ") + getName();

        public bool isInstance(object o) => o != null && type.IsInstanceOfType(o);
        public bool isAssignableFrom(Class c) => type.IsAssignableFrom(c.type);
        public bool isEnum() => type.IsSubclassOf(typeof(Enum)) && type.BaseType == typeof(Enum);
        /// <summary>
        /// Always false in this stub, unlike Java, where the answer follows the assertion settings
        /// that the JVM was started with.
        /// </summary>
        public bool desiredAssertionStatus() => false;

        public object cast(object o)
        {
            if (o != null && !type.IsInstanceOfType(o)) throw new ClassCastException("Cannot cast " + Object.instancehelper_getClass(o).getName() + " to " + getName());
            return o;
        }

        public object[] getEnumConstants()
        {
            if (enumConstants == null)
            {
                if (!isEnum()) return null;
                RuntimeHelpersRun();
                var values = type.GetMethod("values", BindingFlags.Public | BindingFlags.Static, Type.EmptyTypes);
                enumConstants = values != null
                    ? ((global::System.Array)values.Invoke(null, null)).Cast<object>().ToArray()
                    : type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                        .Where(f => f.FieldType == type).Select(f => f.GetValue(null)).Where(v => v != null).Distinct()
                        .OrderBy(v => ((Enum)v).ordinal()).ToArray();
            }
            return (object[])enumConstants.Clone();
        }

        private void RuntimeHelpersRun() => global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);

        // Class.newInstance: the no-argument constructor; what it throws passes through unwrapped.
        public object newInstance()
        {
            try { return getDeclaredConstructor().newInstance(); }
            catch (java.lang.reflect.InvocationTargetException e) { throw e.getCause(); }
            catch (NoSuchMethodException) { throw new InstantiationException(getName()); }
        }
        public object newInstance(global::ikvm.@internal.CallerID callerID) => newInstance();
        public java.lang.reflect.Constructor getDeclaredConstructor(Class[] parameterTypes, global::ikvm.@internal.CallerID callerID) => getDeclaredConstructor(parameterTypes);
        public java.lang.reflect.Constructor getConstructor(Class[] parameterTypes, global::ikvm.@internal.CallerID callerID) => getConstructor(parameterTypes);

        public java.lang.reflect.Constructor getDeclaredConstructor(params Class[] parameterTypes) => constructor(parameterTypes, true);
        public java.lang.reflect.Constructor getConstructor(params Class[] parameterTypes) => constructor(parameterTypes, false);
        private java.lang.reflect.Constructor constructor(Class[] parameterTypes, bool nonPublic)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | (nonPublic ? BindingFlags.NonPublic : 0);
            var c = type.GetConstructor(flags, null, parameterTypes.Select(p => p.type).ToArray(), null);
            if (c == null) throw new NoSuchMethodException(getName() + ".<init>()");
            return new java.lang.reflect.Constructor(c);
        }


        /// <summary>
        /// Java resolves a name without a leading slash relative to this class's package, but this
        /// stub strips any leading slash and takes the first manifest resource, in this type's
        /// assembly or any other loaded one, whose name equals or ends with the dotted form.
        /// </summary>
        public java.io.InputStream getResourceAsStream(string name)
        {
            string key = name.TrimStart('/').Replace('/', '.');
            foreach (var asm in new[] { type.Assembly }.Concat(AppDomain.CurrentDomain.GetAssemblies()).Distinct())
            {
                if (asm.IsDynamic) continue;
                var res = asm.GetManifestResourceNames().FirstOrDefault(r => r == key || r.EndsWith("." + key, StringComparison.Ordinal));
                if (res != null) return new java.io.InputStream.NetInputStream(asm.GetManifestResourceStream(res));
            }
            return null;
        }
    }
}
