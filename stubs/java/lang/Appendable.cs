// Stand-in for java.lang.Appendable (Java class library).
namespace java.lang
{
    public interface Appendable
    {
        Appendable append(CharSequence cs);
        Appendable append(char c);
    }
}
