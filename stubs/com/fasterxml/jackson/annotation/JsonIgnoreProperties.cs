// Stand-in for com.fasterxml.jackson.annotation.JsonIgnoreProperties (Jackson annotations).
using System;

namespace com.fasterxml.jackson.annotation
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class JsonIgnorePropertiesAttribute : JacksonAnnotationAttribute
    {
        public JsonIgnorePropertiesAttribute() { }
        public JsonIgnorePropertiesAttribute(bool ignoreUnknown) { set("ignoreUnknown", ignoreUnknown); }
        public JsonIgnorePropertiesAttribute(object[] definition) : base(definition) { }
        /// <summary>
        /// Only ignoreUnknown is kept; Jackson's value list of names, allowGetters and allowSetters
        /// have no accessors.
        /// </summary>
        public bool ignoreUnknown { get => flag("ignoreUnknown", false); set => set("ignoreUnknown", value); }
        public bool IgnoreUnknown { get => ignoreUnknown; set => ignoreUnknown = value; }
    }
}
