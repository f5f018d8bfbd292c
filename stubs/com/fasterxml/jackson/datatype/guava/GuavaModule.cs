// Stand-in for com.fasterxml.jackson.datatype.guava.GuavaModule (Jackson Guava types): lets Guava's ImmutableList, ImmutableSet and ImmutableMap be read (they are written as the collections they are), and writes a Range as Guava's module does.
namespace com.fasterxml.jackson.datatype.guava
{
    public class GuavaModule : databind.Module
    {
        public override string getModuleName() => "GuavaModule";

        internal override void setupModule(databind.ObjectMapper mapper)
        {
            mapper.guava = true;
            mapper.serializers[typeof(com.google.common.collect.Range)] = new RangeSerializer();
        }

        // As Guava's RangeSerializer: {"lowerEndpoint":..,"lowerBoundType":..,"upperEndpoint":..,"upperBoundType":..},
        // each endpoint by its own serializer (as a field of its own, without the outer property's settings).
        private sealed class RangeSerializer : databind.JsonSerializer
        {
            // The Range stand-in holds closed ranges only (Range.closed is its one factory), so both bounds are CLOSED.
            private const string BoundType = "CLOSED";

            public override void serialize(object value, core.JsonGenerator gen, databind.SerializerProvider provider)
            {
                var range = (com.google.common.collect.Range)value;
                var outer = provider.property;
                provider.property = null;
                try
                {
                    gen.writeStartObject();
                    gen.writeFieldName("lowerEndpoint");
                    provider.write(range.lowerEndpoint());
                    gen.writeFieldName("lowerBoundType");
                    gen.writeString(BoundType);
                    gen.writeFieldName("upperEndpoint");
                    provider.write(range.upperEndpoint());
                    gen.writeFieldName("upperBoundType");
                    gen.writeString(BoundType);
                    gen.writeEndObject();
                }
                finally { provider.property = outer; }
            }
        }
    }
}
