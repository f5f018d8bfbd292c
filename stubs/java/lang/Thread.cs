// Stand-in for java.lang.Thread (Java class library), over System.Threading.Thread with Java's interrupt flag.
using System.Threading;

namespace java.lang
{
    public class Thread : Object, Runnable
    {
        public const int MIN_PRIORITY = 1;
        public const int NORM_PRIORITY = 5;
        public const int MAX_PRIORITY = 10;

        [global::System.ThreadStatic] private static Thread current;
        private static long idCounter;
        private static volatile UncaughtExceptionHandler defaultHandler;

        private readonly Runnable target;
        private readonly long id = Interlocked.Increment(ref idCounter);
        private readonly object interruptLock = new object();
        private string name;
        private bool daemon;
        private int priority = NORM_PRIORITY;
        private volatile bool interruptFlag;
        private volatile global::System.Threading.Thread thread;
        private volatile UncaughtExceptionHandler handler;

        public Thread() : this(null, null) { }
        public Thread(Runnable target) : this(target, null) { }
        public Thread(string name) : this(null, name) { }
        public Thread(Runnable target, string name)
        {
            this.target = target;
            this.name = name ?? "Thread-" + (id - 1);
            daemon = current?.daemon ?? global::System.Threading.Thread.CurrentThread.IsBackground;
        }

        private Thread(global::System.Threading.Thread t)
        {
            thread = t;
            name = t.Name ?? (t.ManagedThreadId == 1 ? "main" : "Thread-" + (id - 1));
            daemon = t.IsBackground;
        }

        public static Thread currentThread() => current ??= new Thread(global::System.Threading.Thread.CurrentThread);

        public virtual void run() => target?.run();

        public virtual void start()
        {
            lock (interruptLock)
            {
                // Throws IllegalStateException here; Java throws IllegalThreadStateException,
                // which derives from IllegalArgumentException, and setDaemon below differs the
                // same way.
                if (thread != null) throw new IllegalStateException("Thread already started");
                thread = new global::System.Threading.Thread(body) { IsBackground = daemon, Name = name };
            }
            thread.Start();
        }

        private void body()
        {
            current = this;
            try { run(); }
            catch (global::System.Exception e)
            {
                var h = handler ?? defaultHandler;
                if (h != null) h.uncaughtException(this, e);
                else
                {
                    System.err.print("Exception in thread \"" + name + "\" ");
                    Throwable.instancehelper_printStackTrace(e);
                }
            }
        }

        public void interrupt()
        {
            lock (interruptLock)
            {
                interruptFlag = true;
                Monitor.PulseAll(interruptLock);
            }
        }
        public bool isInterrupted() => interruptFlag;
        public static bool interrupted()
        {
            var t = currentThread();
            bool was = t.interruptFlag;
            t.interruptFlag = false;
            return was;
        }

        // Used by blocking calls: a pending interrupt is cleared and thrown as InterruptedException.
        internal static void checkInterrupted()
        {
            if (interrupted()) throw new InterruptedException();
        }

        public static void sleep(long millis)
        {
            if (millis < 0) throw new IllegalArgumentException("timeout value is negative");
            var t = currentThread();
            long end = System.currentTimeMillis() + millis;
            lock (t.interruptLock)
            {
                while (true)
                {
                    if (t.interruptFlag) { t.interruptFlag = false; throw new InterruptedException("sleep interrupted"); }
                    long left = end - System.currentTimeMillis();
                    if (left <= 0) return;
                    Monitor.Wait(t.interruptLock, (int)global::System.Math.Min(left, int.MaxValue));
                }
            }
        }
        /// <summary>
        /// nanos is not range-checked here, where Java throws IllegalArgumentException for values
        /// outside 0 to 999999.
        /// </summary>
        public static void sleep(long millis, int nanos) => sleep(millis + (nanos >= 500000 ? 1 : 0));

        public void join() => join(0);
        public void join(long millis)
        {
            var t = thread;
            if (t == null) return;
            // A negative timeout waits without limit here, where Java throws
            // IllegalArgumentException.
            long end = millis > 0 ? System.currentTimeMillis() + millis : long.MaxValue;
            while (t.IsAlive)
            {
                checkInterrupted();
                long left = end - System.currentTimeMillis();
                if (left <= 0) return;
                t.Join((int)global::System.Math.Min(left, 50));
            }
        }

        public bool isAlive() => thread != null && thread.IsAlive;
        public long getId() => id;
        public string getName() => name;
        public void setName(string n) { name = n; }
        public bool isDaemon() => daemon;
        public void setDaemon(bool on)
        {
            if (isAlive()) throw new IllegalStateException("Thread is alive");
            daemon = on;
        }
        public int getPriority() => priority;
        public void setPriority(int p)
        {
            if (p < MIN_PRIORITY || p > MAX_PRIORITY) throw new IllegalArgumentException();
            // The priority is only recorded and never passed to the underlying thread, whereas
            // Java hands it to the scheduler as a hint.
            priority = p;
        }
        public UncaughtExceptionHandler getUncaughtExceptionHandler() => handler;
        public void setUncaughtExceptionHandler(UncaughtExceptionHandler h) { handler = h; }
        public override string toString() => "Thread[#" + id + "," + name + "," + priority + "]";

        public interface UncaughtExceptionHandler
        {
            void uncaughtException(Thread t, global::System.Exception e);
        }
    }
}
