// Stand-in for com.fasterxml.jackson.annotation.JsonCreator (Jackson annotations).
using System;

namespace com.fasterxml.jackson.annotation
{
    public interface JsonCreator
    {
        public sealed class Mode
        {
            public enum __Enum { DEFAULT, DELEGATING, PROPERTIES, DISABLED }
            /// <summary>
            /// Only DELEGATING here; Jackson has a constant per value.
            /// </summary>
            public const __Enum DELEGATING = __Enum.DELEGATING;
            private Mode() { }
        }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class JsonCreatorAttribute : JacksonAnnotationAttribute
    {
        public JsonCreatorAttribute() { }
        public JsonCreatorAttribute(JsonCreator.Mode.__Enum mode) { set("mode", mode.ToString()); }
        public JsonCreatorAttribute(object[] definition) : base(definition) { }
        public JsonCreator.Mode.__Enum mode { get => Enum.Parse<JsonCreator.Mode.__Enum>(str("mode") ?? "DEFAULT"); set => set("mode", value.ToString()); }
        public JsonCreator.Mode.__Enum Mode { get => mode; set => mode = value; }
    }
}
