// Stand-in for java.io.ObjectOutputStream (Java class library): the object graph in this runtime's own encoding (not the JVM's), read back by ObjectInputStream.
#pragma warning disable SYSLIB0050
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace java.io
{
    public class ObjectOutputStream : OutputStream
    {
        internal const int Magic = 0x4A534731;
        internal const byte Null = 0, Ref = 1, Str = 2, Prim = 3, Arr = 4, Obj = 5, JEnum = 6, JClass = 7, NEnum = 8, ISer = 9;

        private readonly OutputStream @out;
        private readonly System.IO.BinaryWriter w;
        private readonly Dictionary<object, int> handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        public ObjectOutputStream(OutputStream @out)
        {
            this.@out = @out;
            w = new System.IO.BinaryWriter(@out.asNetStream(), System.Text.Encoding.UTF8, true);
            w.Write(Magic);
        }

        /// <summary>
        /// Class-specific writeObject and writeReplace methods, which Java's ObjectOutputStream
        /// calls, are not run here; each object is written either through
        /// ISerializable.GetObjectData or field by field.
        /// </summary>
        public void writeObject(object o)
        {
            try { write0(o); w.Flush(); }
            catch (IOException) { throw; }
            catch (System.IO.IOException e) { throw new IOException(e.Message, e); }
        }

        public override void write(int b) => w.Write((byte)b);
        public override void write(byte[] b, int off, int len) => w.Write(b, off, len);
        public override void flush() { w.Flush(); @out.flush(); }
        public override void close() { flush(); @out.close(); }
        public void reset() => handles.Clear();

        private bool shared(object o)
        {
            if (handles.TryGetValue(o, out int h)) { w.Write(Ref); w.Write(h); return true; }
            handles[o] = handles.Count;
            return false;
        }

        private void write0(object o)
        {
            if (o == null) { w.Write(Null); return; }
            var t = o.GetType();
            if (o is string s) { if (!shared(o)) { w.Write(Str); w.Write(s); } return; }
            if (t.IsPrimitive || o is decimal) { w.Write(Prim); w.Write((byte)Type.GetTypeCode(t)); writePrim(o); return; }
            if (t.IsEnum) { w.Write(NEnum); w.Write(t.AssemblyQualifiedName); w.Write(Convert.ToInt64(o)); return; }
            if (shared(o)) return;
            if (o is java.lang.Enum e) { w.Write(JEnum); w.Write(e.getDeclaringClass().asType().AssemblyQualifiedName); w.Write(e.name()); return; }
            if (o is java.lang.Class c) { w.Write(JClass); w.Write(c.asType().AssemblyQualifiedName); return; }
            if (!Serializable.IsInstance(o) || o is Delegate || o is Type || o is java.lang.Thread) throw new NotSerializableException(t.FullName);
            if (o is Array a)
            {
                w.Write(Arr); w.Write(t.GetElementType().AssemblyQualifiedName); w.Write(a.Length);
                foreach (var x in a) write0(x);
                return;
            }
            if (o is ISerializable iser)
            {
                var info = new SerializationInfo(t, new FormatterConverter());
                iser.GetObjectData(info, new StreamingContext(StreamingContextStates.All));
                w.Write(ISer); w.Write(t.AssemblyQualifiedName); w.Write(info.MemberCount);
                foreach (var entry in info) { w.Write(entry.Name); write0(entry.Value); }
                return;
            }
            w.Write(Obj); w.Write(t.AssemblyQualifiedName);
            var fields = serialFields(t);
            w.Write(fields.Count);
            foreach (var f in fields) { w.Write(f.DeclaringType.FullName + "::" + f.Name); write0(f.GetValue(o)); }
        }

        /// <summary>
        /// Fields are gathered from every base class up to object, including classes that are not
        /// serializable, whose fields Java's ObjectOutputStream leaves out of the stream.
        /// </summary>
        internal static List<FieldInfo> serialFields(Type t)
        {
            var r = new List<FieldInfo>();
            for (; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized) r.Add(f);
            return r;
        }

        private void writePrim(object o)
        {
            switch (o)
            {
                case bool v: w.Write(v); break;
                case char v: w.Write((ushort)v); break;
                case sbyte v: w.Write(v); break;
                case byte v: w.Write(v); break;
                case short v: w.Write(v); break;
                case ushort v: w.Write(v); break;
                case int v: w.Write(v); break;
                case uint v: w.Write(v); break;
                case long v: w.Write(v); break;
                case ulong v: w.Write(v); break;
                case float v: w.Write(v); break;
                case double v: w.Write(v); break;
                case decimal v: w.Write(v); break;
                default: throw new NotSerializableException(o.GetType().FullName);
            }
        }
    }
}
