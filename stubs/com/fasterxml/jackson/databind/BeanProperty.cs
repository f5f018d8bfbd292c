// Stand-in for com.fasterxml.jackson.databind.BeanProperty (Jackson databind): one property of a bean, with the accessor that reads or writes it.
using System;
using System.Reflection;
using com.fasterxml.jackson.annotation;

namespace com.fasterxml.jackson.databind
{
    public class BeanProperty : java.lang.Object
    {
        internal readonly string name;
        internal readonly MemberInfo member;      // getter or setter method, field, or (for creator parameters) null
        internal readonly JavaType type;
        internal readonly bool isExplicit;
        internal JsonFormatAttribute format;
        internal JsonIncludeAttribute include;

        internal BeanProperty(string name, MemberInfo member, JavaType type, bool isExplicit)
        {
            this.name = name;
            this.member = member;
            this.type = type;
            this.isExplicit = isExplicit;
        }

        public string getName() => name;
        public JavaType getType() => type;

        /// <summary>
        /// Only features named in the property's own with list count here; Jackson also weighs its
        /// without list and the mapper's default for the feature.
        /// </summary>
        internal bool hasFeature(JsonFormat.Feature f) => format != null && Array.IndexOf(format.with, f) >= 0;

        internal object get(object bean)
        {
            try { return member is MethodInfo m ? m.Invoke(bean, null) : ((FieldInfo)member).GetValue(bean); }
            catch (TargetInvocationException e) { throw BeanDescription.wrap(e.InnerException, "Problem reading property \"" + name + "\""); }
        }

        internal void set(object bean, object value)
        {
            try
            {
                if (member is MethodInfo m) m.Invoke(bean, new[] { value });
                else ((FieldInfo)member).SetValue(bean, value);
            }
            catch (TargetInvocationException e) { throw BeanDescription.wrap(e.InnerException, "Problem deserializing property \"" + name + "\""); }
            catch (ArgumentException e) { throw BeanDescription.wrap(e, "Problem deserializing property \"" + name + "\""); }
        }
    }
}
