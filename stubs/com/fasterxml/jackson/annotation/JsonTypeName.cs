// Stand-in for com.fasterxml.jackson.annotation.JsonTypeName (Jackson annotations).
using System;

namespace com.fasterxml.jackson.annotation
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class JsonTypeNameAttribute : JacksonAnnotationAttribute
    {
        public JsonTypeNameAttribute() { }
        public JsonTypeNameAttribute(string value) { set("value", value); }
        public JsonTypeNameAttribute(object[] definition) : base(definition) { }
        /// <summary>
        /// An unset value gives null here, while Jackson's value defaults to the empty string.
        /// </summary>
        public string value { get => str("value"); set => set("value", value); }
        public string Value { get => str("value"); set => set("value", value); }
    }
}
