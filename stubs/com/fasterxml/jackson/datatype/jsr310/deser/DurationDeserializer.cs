// Stand-in for com.fasterxml.jackson.datatype.jsr310.deser.DurationDeserializer (Jackson java.time support): a Duration from ISO-8601 text, from decimal seconds, or from whole seconds.
using System;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.databind.deser.std;
using ikvm.@internal;
using java.time;

namespace com.fasterxml.jackson.datatype.jsr310.deser
{
    [Serializable]
    public class DurationDeserializer : StdScalarDeserializer
    {
        public static readonly DurationDeserializer INSTANCE = new DurationDeserializer();

        protected DurationDeserializer() : base(ClassLiteral<Duration>.Value) { }

        public override Duration deserialize(JsonParser p, DeserializationContext ctxt)
        {
            switch (p.currentToken())
            {
                case JsonToken.VALUE_NUMBER_FLOAT:
                    var (s, n) = JavaTimeModule.secondsAndNanos(p);
                    return Duration.ofSeconds(s, n);
                case JsonToken.VALUE_NUMBER_INT:
                    // Always whole seconds here; Jackson reads milliseconds when
                    // READ_DATE_TIMESTAMPS_AS_NANOSECONDS is off.
                    return Duration.ofSeconds(long.Parse(p.getText(), System.Globalization.CultureInfo.InvariantCulture));
                case JsonToken.VALUE_STRING:
                    string text = p.getText().Trim();
                    if (text.Length == 0) return null;
                    try
                    {
                        return Duration.parse(java.lang.CharSequence.Cast(text));
                    }
                    catch (DateTimeException e)
                    {
                        return (Duration)ctxt.handleWeirdStringValue(_valueClass, text, "Failed to deserialize java.time.Duration: (" + java.lang.Object.instancehelper_getClass(e).getName() + ") " + e.getMessage());
                    }
                default:
                    throw ctxt.wrongTokenException(p, _valueClass, JsonToken.VALUE_STRING, "Expected string or number for java.time.Duration");
            }
        }
    }
}
