// Stand-in for com.fasterxml.jackson.annotation.JsonPropertyOrder (Jackson annotations).
using System;

namespace com.fasterxml.jackson.annotation
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class JsonPropertyOrderAttribute : JacksonAnnotationAttribute
    {
        /// <summary>
        /// Jackson's alphabetic member is absent.
        /// </summary>
        public JsonPropertyOrderAttribute(params string[] value) { set("value", value); }
    }
}
