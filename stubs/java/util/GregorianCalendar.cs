// Stand-in for java.util.GregorianCalendar (Java class library): the instant it holds, in milliseconds.
namespace java.util
{
    public class GregorianCalendar : java.lang.Object
    {
        private long time = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        public GregorianCalendar() { }

        public virtual long getTimeInMillis() => time;
        public virtual void setTimeInMillis(long millis) => time = millis;
        public Date getTime() => new Date(time);
        public void setTime(Date date) => time = date.getTime();
    }
}
