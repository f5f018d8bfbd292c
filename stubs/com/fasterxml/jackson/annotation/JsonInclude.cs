// Stand-in for com.fasterxml.jackson.annotation.JsonInclude (Jackson annotations).
using System;

namespace com.fasterxml.jackson.annotation
{
    public interface JsonInclude
    {
        public sealed class Include
        {
            public enum __Enum { ALWAYS, NON_NULL, NON_ABSENT, NON_EMPTY, NON_DEFAULT, CUSTOM, USE_DEFAULTS }
            public const __Enum NON_NULL = __Enum.NON_NULL;
            public const __Enum NON_ABSENT = __Enum.NON_ABSENT;
            public const __Enum NON_DEFAULT = __Enum.NON_DEFAULT;
            private Include() { }
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class JsonIncludeAttribute : JacksonAnnotationAttribute
    {
        public JsonIncludeAttribute() { }
        public JsonIncludeAttribute(JsonInclude.Include.__Enum value) { set("value", value.ToString()); }
        public JsonIncludeAttribute(object[] definition) : base(definition) { }
        /// <summary>
        /// Jackson's content, valueFilter and contentFilter members have no accessors here.
        /// </summary>
        public JsonInclude.Include.__Enum value { get => Enum.Parse<JsonInclude.Include.__Enum>(str("value") ?? "ALWAYS"); set => set("value", value.ToString()); }
    }
}
