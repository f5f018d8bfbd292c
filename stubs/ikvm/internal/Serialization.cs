// Stand-in for ikvm.internal.Serialization (IKVM runtime): Java serializable state in .NET serialization.
#pragma warning disable SYSLIB0050
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace ikvm.@internal
{
    public static class Serialization
    {
        // Java's default serialization: every non-static, non-transient field of the class and its bases.
        public static void writeObject(object obj, SerializationInfo info)
        {
            for (var t = obj.GetType(); t != null && t != typeof(object) && t != typeof(java.lang.Object); t = t.BaseType)
                foreach (var f in fields(t))
                    info.AddValue(key(t, f), f.GetValue(obj), f.FieldType);
        }

        public static void readObject(object obj, SerializationInfo info)
        {
            for (var t = obj.GetType(); t != null && t != typeof(object) && t != typeof(java.lang.Object); t = t.BaseType)
                foreach (var f in fields(t))
                {
                    try { f.SetValue(obj, info.GetValue(key(t, f), f.FieldType)); }
                    catch (SerializationException) { }
                }
        }

        private static string key(Type t, FieldInfo f) => t.FullName + "::" + f.Name;

        private static System.Collections.Generic.IEnumerable<FieldInfo> fields(Type t)
        {
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsNotSerialized) yield return f;
        }
    }
}
