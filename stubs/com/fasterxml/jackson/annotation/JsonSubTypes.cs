// Stand-in for com.fasterxml.jackson.annotation.JsonSubTypes (Jackson annotations); its value holds the nested JsonSubTypes.Type entries.
using System;

namespace com.fasterxml.jackson.annotation
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class JsonSubTypesAttribute : JacksonAnnotationAttribute
    {
        public JsonSubTypesAttribute(object[] definition) : base(definition) { }
    }
}
