// Stand-in for com.fasterxml.jackson.annotation.JsonAutoDetect (Jackson annotations).
using System;

namespace com.fasterxml.jackson.annotation
{
    public interface JsonAutoDetect
    {
        public sealed class Visibility
        {
            public enum __Enum { ANY, NON_PRIVATE, PROTECTED_AND_PUBLIC, PUBLIC_ONLY, NONE, DEFAULT }
            public const __Enum NONE = __Enum.NONE;
            private Visibility() { }
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class JsonAutoDetectAttribute : JacksonAnnotationAttribute
    {
        public JsonAutoDetectAttribute() { }
        public JsonAutoDetectAttribute(object[] definition) : base(definition) { }
        /// <summary>
        /// Only fieldVisibility is exposed; Jackson's getter, is-getter, setter and creator
        /// visibilities have no accessor here.
        /// </summary>
        public JsonAutoDetect.Visibility.__Enum fieldVisibility { get => Enum.Parse<JsonAutoDetect.Visibility.__Enum>(str("fieldVisibility") ?? "DEFAULT"); set => set("fieldVisibility", value.ToString()); }
        public JsonAutoDetect.Visibility.__Enum FieldVisibility { get => fieldVisibility; set => fieldVisibility = value; }
    }
}
