// Stand-in for com.fasterxml.jackson.databind.Module (Jackson databind): a bundle of extensions registered on a mapper.
namespace com.fasterxml.jackson.databind
{
    public abstract class Module : java.lang.Object
    {
        public abstract string getModuleName();

        // Registration is skipped for a module whose id was registered before.
        public virtual object getTypeId() => getClass().getName();

        // Stands for setupModule(SetupContext): adds the module's extensions to the mapper.
        internal abstract void setupModule(ObjectMapper mapper);
    }
}
