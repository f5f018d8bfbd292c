// Stand-in for java.text.Format (Java class library).
namespace java.text
{
    public abstract class Format : java.lang.Object, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
    {
        public abstract string format(object obj);
    }
}
