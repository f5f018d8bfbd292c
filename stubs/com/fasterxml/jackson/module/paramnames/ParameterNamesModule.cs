// Stand-in for com.fasterxml.jackson.module.paramnames.ParameterNamesModule (Jackson parameter names): creator parameters without a JsonProperty name are bound by their own (compiled) parameter names.
namespace com.fasterxml.jackson.module.paramnames
{
    public class ParameterNamesModule : databind.Module
    {
        public override string getModuleName() => "jackson-module-parameter-names";

        internal override void setupModule(databind.ObjectMapper mapper) => mapper.parameterNames = true;
    }
}
