// Stand-in for com.fasterxml.jackson.annotation.JsonProperty (Jackson annotations).
using System;

namespace com.fasterxml.jackson.annotation
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class JsonPropertyAttribute : JacksonAnnotationAttribute
    {
        public JsonPropertyAttribute(string value) { set("value", value); }
        public JsonPropertyAttribute(params object[] definition) : base(definition) { }
        /// <summary>
        /// An unset value gives null here, while Jackson's value defaults to the empty string.
        /// </summary>
        public string value { get => str("value"); set => set("value", value); }
        public string Value { get => str("value"); set => set("value", value); }
    }
}
