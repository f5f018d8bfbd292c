// Stand-in for java.io.ObjectInputStream (Java class library): reads what ObjectOutputStream wrote.
#pragma warning disable SYSLIB0050
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using O = java.io.ObjectOutputStream;

namespace java.io
{
    public class ObjectInputStream : InputStream
    {
        private readonly InputStream @in;
        private readonly System.IO.BinaryReader r;
        private readonly List<object> handles = new List<object>();
        private readonly List<IDeserializationCallback> callbacks = new List<IDeserializationCallback>();

        public ObjectInputStream(InputStream @in)
        {
            this.@in = @in;
            r = new System.IO.BinaryReader(@in.asNetStream(), System.Text.Encoding.UTF8, true);
            int magic;
            try { magic = r.ReadInt32(); }
            catch (System.IO.EndOfStreamException) { throw new EOFException(); }
            if (magic != O.Magic) throw new StreamCorruptedException("invalid stream header: " + magic.ToString("X8"));
        }

        /// <summary>
        /// Class-specific readObject and readResolve methods, which Java's ObjectInputStream calls,
        /// are never run here; an object comes back through its ISerializable constructor or by
        /// setting its fields directly, and IDeserializationCallback.OnDeserialization runs only
        /// after the whole graph has been read.
        /// </summary>
        public object readObject()
        {
            try
            {
                var o = read0();
                foreach (var c in callbacks) c.OnDeserialization(null);
                callbacks.Clear();
                return o;
            }
            catch (IOException) { throw; }
            catch (System.IO.EndOfStreamException) { throw new EOFException(); }
            catch (System.IO.IOException e) { throw new IOException(e.Message, e); }
        }

        public override int read() => @in.read();
        public override int read(byte[] b, int off, int len) => @in.read(b, off, len);
        public override int available() => @in.available();
        public override void close() => @in.close();

        private static Type type(string name) => Type.GetType(name, false) ?? throw new java.lang.ClassNotFoundException(name);

        private object read0()
        {
            byte tag = r.ReadByte();
            switch (tag)
            {
                case O.Null: return null;
                case O.Ref: return handles[r.ReadInt32()];
                case O.Str: { var s = r.ReadString(); handles.Add(s); return s; }
                case O.Prim: return readPrim((TypeCode)r.ReadByte());
                case O.NEnum: { var t = type(r.ReadString()); return Enum.ToObject(t, r.ReadInt64()); }
                case O.JEnum:
                    {
                        var e = java.lang.Enum.valueOf(java.lang.Class.forType(type(r.ReadString())), r.ReadString());
                        handles.Add(e);
                        return e;
                    }
                case O.JClass: { var c = java.lang.Class.forType(type(r.ReadString())); handles.Add(c); return c; }
                case O.Arr:
                    {
                        var et = type(r.ReadString());
                        var a = Array.CreateInstance(et, r.ReadInt32());
                        handles.Add(a);
                        for (int i = 0; i < a.Length; i++) a.SetValue(read0(), i);
                        return a;
                    }
                case O.ISer:
                    {
                        var t = type(r.ReadString());
                        var o = RuntimeHelpers.GetUninitializedObject(t);
                        handles.Add(o);
                        var info = new SerializationInfo(t, new FormatterConverter());
                        int n = r.ReadInt32();
                        for (int i = 0; i < n; i++) { string name = r.ReadString(); info.AddValue(name, read0()); }
                        var ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                            new[] { typeof(SerializationInfo), typeof(StreamingContext) }, null)
                            ?? throw new InvalidClassException(t.FullName + "; no deserialization constructor");
                        try { ctor.Invoke(o, new object[] { info, new StreamingContext(StreamingContextStates.All) }); }
                        catch (TargetInvocationException e) { throw new InvalidClassException(t.FullName + "; " + e.InnerException?.Message); }
                        if (o is IDeserializationCallback cb) callbacks.Add(cb);
                        return o;
                    }
                case O.Obj:
                    {
                        var t = type(r.ReadString());
                        // No constructor runs at all, not even one in a base class, whereas Java
                        // runs the no-argument constructor of the first non-serializable
                        // superclass, so any state that constructor would set stays at its
                        // default.
                        var o = RuntimeHelpers.GetUninitializedObject(t);
                        handles.Add(o);
                        var fields = new Dictionary<string, FieldInfo>();
                        foreach (var f in O.serialFields(t)) fields[f.DeclaringType.FullName + "::" + f.Name] = f;
                        int n = r.ReadInt32();
                        for (int i = 0; i < n; i++)
                        {
                            string key = r.ReadString();
                            object v = read0();
                            if (fields.TryGetValue(key, out var f)) f.SetValue(o, v);
                        }
                        if (o is IDeserializationCallback cb) callbacks.Add(cb);
                        return o;
                    }
                default: throw new StreamCorruptedException("invalid type code: " + tag.ToString("X2"));
            }
        }

        private object readPrim(TypeCode code)
        {
            switch (code)
            {
                case TypeCode.Boolean: return r.ReadBoolean();
                case TypeCode.Char: return (char)r.ReadUInt16();
                case TypeCode.SByte: return r.ReadSByte();
                case TypeCode.Byte: return r.ReadByte();
                case TypeCode.Int16: return r.ReadInt16();
                case TypeCode.UInt16: return r.ReadUInt16();
                case TypeCode.Int32: return r.ReadInt32();
                case TypeCode.UInt32: return r.ReadUInt32();
                case TypeCode.Int64: return r.ReadInt64();
                case TypeCode.UInt64: return r.ReadUInt64();
                case TypeCode.Single: return r.ReadSingle();
                case TypeCode.Double: return r.ReadDouble();
                case TypeCode.Decimal: return r.ReadDecimal();
                default: throw new StreamCorruptedException("invalid primitive code: " + code);
            }
        }
    }
}
