// Stand-in for com.fasterxml.jackson.core.JsonGenerator (Jackson core), writing through Newtonsoft.Json's JsonWriter.
using Newtonsoft.Json;

namespace com.fasterxml.jackson.core
{
    public class JsonGenerator : java.lang.Object, java.io.Closeable
    {
        /// <summary>
        /// Only the constants exist. This stub has no enable, disable or configure, and none of its
        /// writes consult a feature.
        /// </summary>
        public enum Feature
        {
            AUTO_CLOSE_TARGET, AUTO_CLOSE_JSON_CONTENT, FLUSH_PASSED_TO_STREAM, QUOTE_FIELD_NAMES, QUOTE_NON_NUMERIC_NUMBERS,
            ESCAPE_NON_ASCII, WRITE_NUMBERS_AS_STRINGS, WRITE_BIGDECIMAL_AS_PLAIN, STRICT_DUPLICATE_DETECTION, IGNORE_UNKNOWN
        }

        internal readonly JsonWriter w;

        internal JsonGenerator(JsonWriter w) { this.w = w; }

        public virtual void writeStartObject() => w.WriteStartObject();
        public virtual void writeEndObject() => w.WriteEndObject();
        public virtual void writeStartArray() => w.WriteStartArray();
        public virtual void writeEndArray() => w.WriteEndArray();
        public virtual void writeFieldName(string name) => w.WritePropertyName(name);
        public virtual void writeString(string text) { if (text == null) w.WriteNull(); else w.WriteValue(text); }
        public virtual void writeNumber(int v) => w.WriteValue(v);
        public virtual void writeNumber(long v) => w.WriteValue(v);
        public virtual void writeNumber(double v) => w.WriteValue(v);
        public virtual void writeNumber(float v) => w.WriteValue(v);
        // A number given as its decimal text, written unquoted.
        public virtual void writeNumber(string encodedValue) { if (encodedValue == null) w.WriteNull(); else w.WriteRawValue(encodedValue); }
        public virtual void writeBoolean(bool state) => w.WriteValue(state);
        public virtual void writeNull() => w.WriteNull();
        public virtual void flush() => w.Flush();
        public virtual void close() => w.Close();
    }
}
