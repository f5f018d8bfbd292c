// Stand-in for com.fasterxml.jackson.annotation.JsonAlias (Jackson annotations).
using System;

namespace com.fasterxml.jackson.annotation
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class JsonAliasAttribute : JacksonAnnotationAttribute
    {
        /// <summary>
        /// The values are stored, but unlike Jackson there is no value accessor to read them.
        /// </summary>
        public JsonAliasAttribute(params string[] value) { set("value", value); }
        public JsonAliasAttribute(object[] definition) : base(definition) { }
    }
}
