/*
 * Reads a javax.measure Quantity from a JSON string token for Jackson, parsing the text with the
 * quantity format supplied by the enclosing QuantityJacksonModule; every other token type is
 * rejected with a mismatch error.
 */
#pragma warning disable CS0626 // 'native' methods disable compiler optimization and may behave differently

using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.databind.deser.std;
using com.fasterxml.jackson.databind.module;
using ikvm.@internal;
using IKVM.Attributes;
using ikvm.runtime;
using java.lang;
using javax.measure;
using javax.measure.format;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Array = java.lang.reflect.Array;
using Serializable = java.io.Serializable;
using Object = System.Object;
using String = System.String;
namespace com.draravan.jopt.config.serialize
{
    public partial class QuantityJacksonModule : SimpleModule
    {
        [InnerClass(null, Modifiers.Private)]
        [Signature("Lcom/fasterxml/jackson/databind/deser/std/StdScalarDeserializer<Ljavax/measure/Quantity;>;")]
        [SourceFile(@"jopt-core/src/main/java/com/draravan/jopt/config/serialize/QuantityJacksonModule.java")]
        [System.Serializable]
        internal class QuantityJsonDeserializer : StdScalarDeserializer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public static void EnsureInitialized()
            {
            }

            /// <summary>
            /// Registers Quantity as the handled type with the scalar base deserializer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal QuantityJsonDeserializer() : base(ClassLiteral<Quantity>.Value)
            {
            }

            [Throws(new string[] { "javax.measure.format.MeasurementParseException", "java.io.IOException" })]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Object deserialize(JsonParser jsonParser, DeserializationContext deserializationContext)
            {
                var jsonToken = jsonParser.getCurrentToken();
                // Only a string token is parsed; the format's parse raises
                // MeasurementParseException for text it cannot read, and that exception propagates
                // to the caller.
                if (jsonToken == JsonToken.VALUE_STRING)
                    return (Quantity) QuantityJacksonModule.GetQuantityFormat().parse(jsonParser.getText());
                // Numbers, objects and arrays reach this line and fail with an error naming the
                // expected string token and this message.
                throw deserializationContext.wrongTokenException(
                        jsonParser,
                        ClassLiteral<string>.Value,
                        JsonToken.VALUE_STRING,
                        "Expected quantity value in String format");
            }

            [HideFromJava]
            static QuantityJsonDeserializer() {
            	// Ensures the base deserializer class is initialized before this type is used.
            	StdScalarDeserializer.EnsureInitialized();
            }
            [HideFromJava]
            protected QuantityJsonDeserializer(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }

    }
}
