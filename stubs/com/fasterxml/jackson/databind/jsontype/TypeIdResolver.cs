// Stand-in for com.fasterxml.jackson.databind.jsontype.TypeIdResolver (Jackson databind): maps between classes and type ids.
namespace com.fasterxml.jackson.databind.jsontype
{
    public interface TypeIdResolver
    {
        string idFromValue(object value);
        string getDescForKnownTypeIds();
    }
}
