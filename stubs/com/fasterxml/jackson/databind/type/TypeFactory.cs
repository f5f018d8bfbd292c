// Stand-in for com.fasterxml.jackson.databind.type.TypeFactory (Jackson databind).
using System.Linq;

namespace com.fasterxml.jackson.databind.type
{
    public sealed class TypeFactory : java.lang.Object
    {
        internal static readonly TypeFactory instance = new TypeFactory();

        private TypeFactory() { }

        public JavaType constructType(java.lang.Class c) => new JavaType(c.asType());

        /// <summary>
        /// Parameter count is unchecked; Jackson throws when it mismatches.
        /// </summary>
        public JavaType constructParametricType(java.lang.Class parametrized, params java.lang.Class[] parameterClasses) =>
            new JavaType(parametrized.asType(), parameterClasses.Select(constructType).ToArray());
    }
}
