// Stand-in for java.text.DateFormat (Java class library).
namespace java.text
{
    public abstract class DateFormat : Format
    {
        public abstract string format(java.util.Date date);
        public override string format(object obj) =>
            obj is java.util.Date d ? format(d)
            : obj is java.lang.Number n ? format(new java.util.Date(n.longValue()))
            : throw new java.lang.IllegalArgumentException("Cannot format given Object as a Date");
    }
}
