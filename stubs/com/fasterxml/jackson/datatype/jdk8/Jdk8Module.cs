// Stand-in for com.fasterxml.jackson.datatype.jdk8.Jdk8Module (Jackson Java 8 types): java.util.Optional written as its value (or null) and read from a value (null or absent gives Optional.empty()).
namespace com.fasterxml.jackson.datatype.jdk8
{
    public class Jdk8Module : databind.Module
    {
        public override string getModuleName() => "Jdk8Module";

        internal override void setupModule(databind.ObjectMapper mapper) => mapper.jdk8 = true;
    }
}
