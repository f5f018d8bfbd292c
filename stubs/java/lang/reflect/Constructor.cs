// Stand-in for java.lang.reflect.Constructor (Java class library), over ConstructorInfo.
using System.Reflection;

namespace java.lang.reflect
{
    public sealed class Constructor : Object
    {
        private readonly ConstructorInfo ctor;
        internal Constructor(ConstructorInfo ctor) { this.ctor = ctor; }

        public Class getDeclaringClass() => Class.forType(ctor.DeclaringType);
        public int getParameterCount() => ctor.GetParameters().Length;
        /// <summary>
        /// This is empty, unlike Java, which records the flag; newInstance here never checks
        /// access.
        /// </summary>
        public void setAccessible(bool flag) { }

        public object newInstance(object[] args, global::ikvm.@internal.CallerID callerID) => newInstance(args);

        // A throwing constructor surfaces as InvocationTargetException, an abstract class as InstantiationException.
        public object newInstance(params object[] args)
        {
            if (ctor.DeclaringType.IsAbstract) throw new InstantiationException(getDeclaringClass().getName());
            if ((args?.Length ?? 0) != getParameterCount()) throw new IllegalArgumentException("wrong number of arguments");
            try { return ctor.Invoke(args); }
            catch (TargetInvocationException e) { throw new InvocationTargetException(e.InnerException); }
            catch (global::System.ArgumentException e) { throw new IllegalArgumentException(e.Message); }
        }

        /// <summary>
        /// Java also prefixes modifiers, such as public.
        /// </summary>
        public override string toString() => getDeclaringClass().getName() + "(" + string.Join(",", global::System.Array.ConvertAll(ctor.GetParameters(), p => Class.forType(p.ParameterType).getName())) + ")";
    }
}
