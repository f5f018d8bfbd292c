// Stand-in for com.fasterxml.jackson.databind.annotation.JsonSerialize (Jackson databind).
using System;
using com.fasterxml.jackson.annotation;

namespace com.fasterxml.jackson.databind.annotation
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class JsonSerializeAttribute : JacksonAnnotationAttribute
    {
        public JsonSerializeAttribute() { }
        public JsonSerializeAttribute(object[] definition) : base(definition) { }
        /// <summary>
        /// Only as has an accessor; Jackson's annotation also declares using, contentAs, keyAs.
        /// </summary>
        public Type @as { get => type("as"); set => set("as", value); }
        public Type As { get => type("as"); set => set("as", value); }
    }
}
