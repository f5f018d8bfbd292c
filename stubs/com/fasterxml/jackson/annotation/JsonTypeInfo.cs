// Stand-in for com.fasterxml.jackson.annotation.JsonTypeInfo (Jackson annotations).
using System;

namespace com.fasterxml.jackson.annotation
{
    public interface JsonTypeInfo
    {
        public sealed class Id
        {
            public enum __Enum { NONE, CLASS, MINIMAL_CLASS, NAME, SIMPLE_NAME, DEDUCTION, CUSTOM }
            public const __Enum NONE = __Enum.NONE;
            private Id() { }
        }

        public sealed class As
        {
            public enum __Enum { PROPERTY, WRAPPER_OBJECT, WRAPPER_ARRAY, EXTERNAL_PROPERTY, EXISTING_PROPERTY }
            private As() { }
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class JsonTypeInfoAttribute : JacksonAnnotationAttribute
    {
        public JsonTypeInfoAttribute() { }
        public JsonTypeInfoAttribute(object[] definition) : base(definition) { }
        /// <summary>
        /// An unset use gives NONE here, while Jackson requires use. Jackson's property, visible
        /// and defaultImpl members have no accessors.
        /// </summary>
        public JsonTypeInfo.Id.__Enum use { get => Enum.Parse<JsonTypeInfo.Id.__Enum>(str("use") ?? "NONE"); set => set("use", value.ToString()); }
        public JsonTypeInfo.Id.__Enum Use { get => use; set => use = value; }
        public JsonTypeInfo.As.__Enum include { get => Enum.Parse<JsonTypeInfo.As.__Enum>(str("include") ?? "PROPERTY"); set => set("include", value.ToString()); }
    }
}
