// Stand-in for com.fasterxml.jackson.annotation.JsonIgnore (Jackson annotations).
using System;

namespace com.fasterxml.jackson.annotation
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Constructor)]
    public sealed class JsonIgnoreAttribute : JacksonAnnotationAttribute
    {
        /// <summary>
        /// Jackson's value member, which is true by default, is absent.
        /// </summary>
        public JsonIgnoreAttribute() { }
        public JsonIgnoreAttribute(object[] definition) : base(definition) { }
    }
}
