// Stand-in for io.swagger.v3.oas.annotations.media.Schema (Swagger annotations).
namespace io.swagger.v3.oas.annotations.media
{
    // As IKVM maps it: the annotation type is an interface holding the nested enum, [Schema(...)] binds to SchemaAttribute.
    public interface Schema
    {
        // Java enum Schema.RequiredMode. Its constants are C# constants so that attribute arguments
        // may name them either as RequiredMode.REQUIRED or as RequiredMode.__Enum.REQUIRED.
        public sealed class RequiredMode
        {
            public enum __Enum { AUTO, REQUIRED, NOT_REQUIRED }
            public const __Enum AUTO = __Enum.AUTO;
            public const __Enum REQUIRED = __Enum.REQUIRED;
            public const __Enum NOT_REQUIRED = __Enum.NOT_REQUIRED;
            private RequiredMode() { }
        }
    }

    [System.AttributeUsage(System.AttributeTargets.All)]
    public sealed class SchemaAttribute : System.Attribute
    {
        public string name = "", description = "", example = "", defaultValue = "";
        public System.Type implementation = typeof(void);
        public bool required;
        public Schema.RequiredMode.__Enum requiredMode = Schema.RequiredMode.AUTO;

        // Capitalised spellings of the same elements, as some callers write them.
        public string Name { get => name; set => name = value; }
        public string Description { get => description; set => description = value; }
        public string Example { get => example; set => example = value; }
        public System.Type Implementation { get => implementation; set => implementation = value; }
        public Schema.RequiredMode.__Enum RequiredMode { get => requiredMode; set => requiredMode = value; }
    }
}
