// Stand-in for com.fasterxml.jackson.datatype.jsr310.JavaTimeModule (Jackson java.time support): java.time values as ISO-8601 text, Duration (and Instant, with WRITE_DATES_AS_TIMESTAMPS on) as decimal seconds unless the property's format asks for text.
using System;
using System.Globalization;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.databind.deser.std;
using com.fasterxml.jackson.databind.module;
using com.fasterxml.jackson.databind.ser.std;
using ikvm.@internal;
using java.time;

namespace com.fasterxml.jackson.datatype.jsr310
{
    [Serializable]
    public sealed class JavaTimeModule : SimpleModule
    {
        public JavaTimeModule() : base("JavaTimeModule")
        {
            addSerializer(ClassLiteral<Duration>.Value, new TimeSerializer(ClassLiteral<Duration>.Value));
            addSerializer(ClassLiteral<Instant>.Value, new TimeSerializer(ClassLiteral<Instant>.Value));
            addDeserializer(ClassLiteral<Duration>.Value, deser.DurationDeserializer.INSTANCE);
            addDeserializer(ClassLiteral<Instant>.Value, new TextDeserializer(ClassLiteral<Instant>.Value, s => Instant.parse(java.lang.CharSequence.Cast(s))));
            text(ClassLiteral<LocalDate>.Value, s => LocalDate.parse(java.lang.CharSequence.Cast(s)));
            text(ClassLiteral<LocalDateTime>.Value, s => LocalDateTime.parse(java.lang.CharSequence.Cast(s)));
            text(ClassLiteral<LocalTime>.Value, s => LocalTime.parse(java.lang.CharSequence.Cast(s)));
            text(ClassLiteral<YearMonth>.Value, s => YearMonth.parse(java.lang.CharSequence.Cast(s)));
            text(ClassLiteral<ZonedDateTime>.Value, s => ZonedDateTime.parse(java.lang.CharSequence.Cast(s)));
            text(ClassLiteral<ZoneId>.Value, ZoneId.of);
            text(ClassLiteral<ZoneOffset>.Value, ZoneOffset.of);
        }

        private void text(java.lang.Class c, Func<string, object> parse)
        {
            addSerializer(c, new TimeSerializer(c));
            addDeserializer(c, new TextDeserializer(c, parse));
        }

        // Seconds with nine decimals ("90.500000000"; zero is "0.0"), as Jackson writes timestamps with nanoseconds.
        internal static string decimalSeconds(long seconds, int nanos) =>
            seconds == 0 && nanos == 0 ? "0.0" : (seconds + nanos / 1_000_000_000m).ToString("0.000000000", CultureInfo.InvariantCulture);

        // Splits decimal seconds into whole seconds and the nanosecond adjustment.
        internal static (long, long) secondsAndNanos(JsonParser p)
        {
            decimal d = decimal.Parse(p.getText(), NumberStyles.Float, CultureInfo.InvariantCulture);
            long s = (long)decimal.Truncate(d);
            return (s, (long)((d - s) * 1_000_000_000m));
        }

        [Serializable]
        private sealed class TimeSerializer : StdSerializer
        {
            internal TimeSerializer(java.lang.Class t) : base(t) { }

            public override void serialize(object value, JsonGenerator g, SerializerProvider provider)
            {
                bool text = provider.property?.format?.str("shape") == "STRING";
                bool nanos = provider.isEnabled(SerializationFeature.WRITE_DATE_TIMESTAMPS_AS_NANOSECONDS);
                // Only Duration and Instant can become numbers here; Jackson writes LocalDate,
                // LocalDateTime, LocalTime and YearMonth as integer arrays while
                // WRITE_DATES_AS_TIMESTAMPS is on.
                if (value is Duration d && !text && provider.isEnabled(SerializationFeature.WRITE_DURATIONS_AS_TIMESTAMPS))
                {
                    if (nanos) g.writeNumber(decimalSeconds(d.getSeconds(), d.getNano()));
                    else g.writeNumber(d.toMillis());
                }
                else if (value is Instant i && !text && provider.isEnabled(SerializationFeature.WRITE_DATES_AS_TIMESTAMPS))
                {
                    if (nanos) g.writeNumber(decimalSeconds(i.getEpochSecond(), i.getNano()));
                    else g.writeNumber(i.toEpochMilli());
                }
                else g.writeString(java.lang.Object.instancehelper_toString(value));
            }
        }

        [Serializable]
        private sealed class TextDeserializer : StdScalarDeserializer
        {
            private readonly Func<string, object> parse;

            internal TextDeserializer(java.lang.Class t, Func<string, object> parse) : base(t) { this.parse = parse; }

            public override object deserialize(JsonParser p, DeserializationContext ctxt)
            {
                var token = p.currentToken();
                // An integer is always epoch seconds here; Jackson reads it as milliseconds when
                // READ_DATE_TIMESTAMPS_AS_NANOSECONDS is off.
                if ((token == JsonToken.VALUE_NUMBER_INT || token == JsonToken.VALUE_NUMBER_FLOAT) && _valueClass == ClassLiteral<Instant>.Value)
                {
                    var (s, n) = secondsAndNanos(p);
                    return Instant.ofEpochSecond(s, n);
                }
                if (token != JsonToken.VALUE_STRING) throw ctxt.wrongTokenException(p, _valueClass, JsonToken.VALUE_STRING, "Expected string for " + _valueClass.getName());
                string text = p.getText().Trim();
                if (text.Length == 0) return null;
                try
                {
                    return parse(text);
                }
                catch (DateTimeException e)
                {
                    return ctxt.handleWeirdStringValue(_valueClass, text, "Failed to deserialize " + _valueClass.getName() + ": (" + java.lang.Object.instancehelper_getClass(e).getName() + ") " + e.getMessage());
                }
            }
        }
    }
}
