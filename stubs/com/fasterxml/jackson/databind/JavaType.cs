// Stand-in for com.fasterxml.jackson.databind.JavaType (Jackson databind): a class with the types bound to its type parameters.
using System;
using System.Linq;

namespace com.fasterxml.jackson.databind
{
    public class JavaType : java.lang.Object
    {
        internal static readonly JavaType OBJECT = new JavaType(typeof(object));

        internal readonly Type raw;
        internal readonly JavaType[] args;

        internal JavaType(Type raw, params JavaType[] args) { this.raw = raw; this.args = args ?? new JavaType[0]; }

        internal JavaType arg(int i) => i < args.Length ? args[i] : OBJECT;

        public java.lang.Class getRawClass() => java.lang.Class.forType(raw);
        public bool hasRawClass(java.lang.Class c) => c.asType() == raw;
        public bool isTypeOrSubTypeOf(java.lang.Class c) => c.asType().IsAssignableFrom(raw);

        public override bool equals(object o) => o is JavaType t && t.raw == raw && t.args.SequenceEqual(args);
        public override int hashCode() => raw.GetHashCode();
        /// <summary>
        /// Always uses the simple-type form, while Jackson prints collection and map types in their
        /// own forms.
        /// </summary>
        public override string toString() => "[simple type, class " + getRawClass().getName()
            + (args.Length == 0 ? "" : "<" + string.Join(",", args.Select(a => a.getRawClass().getName())) + ">") + "]";
    }
}
