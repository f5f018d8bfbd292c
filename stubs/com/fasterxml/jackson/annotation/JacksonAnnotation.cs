// Stand-in for com.fasterxml.jackson.annotation.JacksonAnnotation (the meta-annotation of Jackson's annotations): base of the annotation attributes, holding their values.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace com.fasterxml.jackson.annotation
{
    /// <summary>
    /// Jackson's JacksonAnnotation is a meta-annotation without members. In this stub it is instead
    /// the base class that holds each annotation's member values by name and decodes definition
    /// arrays.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public abstract class JacksonAnnotationAttribute : Attribute
    {
        // Values by annotation member name: strings, bools, enum constants as their names, classes as System.Type,
        // arrays as object[], nested annotations as dictionaries.
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

        protected JacksonAnnotationAttribute() { }

        // IKVM form { (byte)'@', "Lpkg/Name;", member, value, ... } or plain pairs { member, value, ... }.
        protected JacksonAnnotationAttribute(object[] definition) { values = decode(definition); }

        internal object get(string key) => values.TryGetValue(key, out var v) ? v : null;
        internal void set(string key, object v) => values[key] = v;
        internal string str(string key) => get(key) as string;
        internal bool flag(string key, bool fallback) => get(key) is bool b ? b : fallback;
        internal Type type(string key) => get(key) as Type;

        internal string[] strs(string key)
        {
            switch (get(key))
            {
                case null: return new string[0];
                case string s: return new[] { s };
                case object[] a: return Array.ConvertAll(a, x => x?.ToString());
                default: return new string[0];
            }
        }

        internal static Dictionary<string, object> decode(object[] def)
        {
            var map = new Dictionary<string, object>();
            int start = def.Length > 0 && def[0] is byte ? 2 : 0;
            for (int i = start; i + 1 < def.Length; i += 2) map[(string)def[i]] = value(def[i + 1]);
            return map;
        }

        private static object value(object o)
        {
            if (!(o is object[] a) || a.Length == 0 || !(a[0] is byte tag)) return o;
            switch ((char)tag)
            {
                case '@': return decode(a);
                case 'e': return a[2];
                case 'c': return resolve((string)a[1]);
                case '[':
                    var items = new object[a.Length - 1];
                    for (int i = 1; i < a.Length; i++) items[i - 1] = value(a[i]);
                    return items;
                default: return o;
            }
        }

        private static readonly ConcurrentDictionary<string, Type> types = new ConcurrentDictionary<string, Type>();

        // "Lcom/x/Outer$Inner;" or "Lcom/x/Outer+Inner, assembly...;" -> the loaded .NET type of that name.
        internal static Type resolve(string descriptor)
        {
            string name = descriptor.TrimStart('L').Split(',', ';')[0].Replace('/', '.').Replace('$', '+');
            return types.GetOrAdd(name, n =>
            {
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    var t = asm.GetType(n, false);
                    if (t != null) return t;
                }
                throw new java.lang.IllegalStateException("Type " + n + " not present");
            });
        }
    }
}
