// Stand-in for java.util.Date (Java class library): milliseconds since the epoch.
namespace java.util
{
    public class Date : java.lang.Object
    {
        private long time;

        public Date() : this(System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) { }
        public Date(long date) { time = date; }

        public virtual long getTime() => time;
        public virtual void setTime(long time) => this.time = time;
        public override bool equals(object obj) => obj is Date d && getTime() == d.getTime();
        public override int hashCode() => java.lang.Long.hashCode(getTime());
    }
}
