// Stand-in for java.util.TimerTask (Java class library).
namespace java.util
{
    public abstract class TimerTask : java.lang.Object, java.lang.Runnable
    {
        protected TimerTask() { }
        public abstract void run();
    }
}
