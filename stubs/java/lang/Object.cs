// Stand-in for java.lang.Object (Java class library).
using System.Runtime.CompilerServices;
using System.Threading;

namespace java.lang
{
    public class Object
    {
        public virtual bool equals(object obj) => ReferenceEquals(this, obj);
        public virtual int hashCode() => RuntimeHelpers.GetHashCode(this);
        public virtual string toString() => getClass().getName() + "@" + Integer.toHexString(hashCode());
        public Class getClass() => Class.forType(GetType());

        protected virtual object clone()
        {
            if (!(this is Cloneable.__Interface)) throw new CloneNotSupportedException(getClass().getName());
            return MemberwiseClone();
        }

        public override bool Equals(object obj) => equals(obj);
        public override int GetHashCode() => hashCode();
        public override string ToString() => toString();

        /// <summary>
        /// Monitor.Pulse and PulseAll throw .NET's SynchronizationLockException when the calling
        /// thread does not hold the monitor, while Java's notify and notifyAll throw
        /// IllegalMonitorStateException.
        /// </summary>
        public void notify() => Monitor.Pulse(this);
        public void notifyAll() => Monitor.PulseAll(this);
        public void wait() => instancehelper_wait(this);
        public void wait(long timeout) => instancehelper_wait(this, timeout);

        public static bool instancehelper_equals(object o, object other)
        {
            if (o is Object jo) return jo.equals(other);
            if (o is global::System.Exception t) return Throwable.instancehelper_equals(t, other);
            return o.Equals(other);
        }

        public static int instancehelper_hashCode(object o)
        {
            switch (o)
            {
                case Object jo: return jo.hashCode();
                case string s: return String.instancehelper_hashCode(s);
                case global::System.Exception t: return Throwable.instancehelper_hashCode(t);
                default: return o.GetHashCode();
            }
        }

        public static string instancehelper_toString(object o)
        {
            switch (o)
            {
                case Object jo: return jo.toString();
                case string s: return s;
                case bool b: return b ? "true" : "false";
                case double d: return Double.toString(d);
                case float f: return Float.toString(f);
                case global::System.Exception t: return Throwable.instancehelper_toString(t);
                case global::System.IFormattable fm: return fm.ToString(null, global::System.Globalization.CultureInfo.InvariantCulture);
                default: return o.ToString();
            }
        }

        public static Class instancehelper_getClass(object o) => Class.forType(o.GetType());

        public static void instancehelper_notifyAll(object o) => Monitor.PulseAll(o);
        public static void instancehelper_wait(object o) => instancehelper_wait(o, 0L);

        // Waits in slices so that Thread.interrupt() ends the wait with an InterruptedException,
        // as in Java; a slice that ends without a notify returns like a spurious wakeup.
        public static void instancehelper_wait(object o, long timeout)
        {
            if (!Monitor.IsEntered(o)) throw new IllegalMonitorStateException("current thread is not owner");
            Thread.checkInterrupted();
            // A negative timeout is treated like zero here and waits one 100 ms slice, while
            // Java's wait(long) throws IllegalArgumentException for it.
            Monitor.Wait(o, timeout <= 0 || timeout > 100 ? 100 : (int)timeout);
            Thread.checkInterrupted();
        }

    }
}
