// Stand-in for com.fasterxml.jackson.datatype.guava.GuavaModule (Jackson Guava types): lets Guava's ImmutableList, ImmutableSet and ImmutableMap be read (they are written as the collections they are).
namespace com.fasterxml.jackson.datatype.guava
{
    public class GuavaModule : databind.Module
    {
        public override string getModuleName() => "GuavaModule";

        internal override void setupModule(databind.ObjectMapper mapper) => mapper.guava = true;
    }
}
