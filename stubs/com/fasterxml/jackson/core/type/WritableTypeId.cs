// Stand-in for com.fasterxml.jackson.core.type.WritableTypeId (Jackson core): what a type id prefix wrote, so the suffix can close it.
namespace com.fasterxml.jackson.core.type
{
    public class WritableTypeId : java.lang.Object
    {
        public enum Inclusion { WRAPPER_ARRAY, WRAPPER_OBJECT, METADATA_PROPERTY, PAYLOAD_PROPERTY, PARENT_PROPERTY }

        public object forValue;
        public object id;
        public string asProperty;
        public Inclusion include;
        public JsonToken valueShape;
        public bool wrapperWritten;

        public WritableTypeId(object value, JsonToken valueShape, object id) { forValue = value; this.valueShape = valueShape; this.id = id; }
    }
}
