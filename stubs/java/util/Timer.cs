// Stand-in for java.util.Timer (Java class library): each scheduled task runs on a .NET timer,
// re-armed after each run (fixed-delay), and stops for good if it throws, as Java's timer thread does.
using System.Threading;

namespace java.util
{
    public class Timer : java.lang.Object
    {
        private readonly System.Collections.Generic.List<System.Threading.Timer> timers = new System.Collections.Generic.List<System.Threading.Timer>();

        public Timer() { }
        public Timer(bool isDaemon) { }

        public virtual void schedule(TimerTask task, long delay, long period)
        {
            if (delay < 0) throw new java.lang.IllegalArgumentException("Negative delay.");
            if (period <= 0) throw new java.lang.IllegalArgumentException("Non-positive period.");
            System.Threading.Timer t = null;
            t = new System.Threading.Timer(_ =>
            {
                try { task.run(); }
                catch (System.Exception e)
                {
                    System.Console.Error.WriteLine("Exception in thread \"Timer\" " + e);
                    return;
                }
                t.Change(period, Timeout.Infinite);
            }, null, Timeout.Infinite, Timeout.Infinite);
            lock (timers) timers.Add(t);
            t.Change(delay, Timeout.Infinite);
        }
    }
}
