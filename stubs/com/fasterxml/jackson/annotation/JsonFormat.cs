// Stand-in for com.fasterxml.jackson.annotation.JsonFormat (Jackson annotations).
using System;

namespace com.fasterxml.jackson.annotation
{
    public interface JsonFormat
    {
        public sealed class Shape
        {
            public enum __Enum { ANY, NATURAL, SCALAR, ARRAY, OBJECT, NUMBER, NUMBER_FLOAT, NUMBER_INT, STRING, BOOLEAN, BINARY }
            public const __Enum STRING = __Enum.STRING;
            private Shape() { }
        }

        public enum Feature
        {
            ACCEPT_SINGLE_VALUE_AS_ARRAY, ACCEPT_CASE_INSENSITIVE_PROPERTIES, ACCEPT_CASE_INSENSITIVE_VALUES, WRITE_DATE_TIMESTAMPS_AS_NANOSECONDS,
            WRITE_DATES_WITH_ZONE_ID, WRITE_SINGLE_ELEMENT_ARRAYS_UNWRAPPED, WRITE_SORTED_MAP_ENTRIES, ADJUST_DATES_TO_CONTEXT_TIME_ZONE
        }

        // The format settings of one property: the pattern (may be empty) and the shape name ("ANY" if none).
        public sealed class Value : java.lang.Object
        {
            private readonly string pattern, shape;
            /// <summary>
            /// Only pattern and shape are read. Jackson's JsonFormat.Value also carries locale,
            /// time zone, leniency and features, which this stub drops.
            /// </summary>
            internal Value(JsonFormatAttribute a) { pattern = a?.str("pattern") ?? ""; shape = a?.str("shape") ?? "ANY"; }
            public string getPattern() => pattern;
            public bool hasPattern() => pattern.Length > 0;
            internal bool isShape(Shape.__Enum s) => shape == s.ToString();
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class JsonFormatAttribute : JacksonAnnotationAttribute
    {
        public JsonFormatAttribute() { }
        public JsonFormatAttribute(JsonFormat.Shape.__Enum shape) { set("shape", shape.ToString()); }
        public JsonFormatAttribute(object[] definition) : base(definition) { }
        public JsonFormat.Shape.__Enum shape { get => Enum.Parse<JsonFormat.Shape.__Enum>(str("shape") ?? "ANY"); set => set("shape", value.ToString()); }
        public JsonFormat.Shape.__Enum Shape { get => shape; set => shape = value; }
        public JsonFormat.Feature[] with { get => Array.ConvertAll(strs("with"), Enum.Parse<JsonFormat.Feature>); set => set("with", Array.ConvertAll(value, f => (object)f.ToString())); }
    }
}
