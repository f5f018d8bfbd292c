// Stand-in for org.apache.logging.log4j.Logger (Apache Log4j 2 API).
namespace org.apache.logging.log4j
{
    public sealed class Logger : java.lang.Object
    {
        private static readonly object Lock = new object();
        private readonly string loggerName;

        internal Logger(string name) { loggerName = name; }

        public bool isEnabled(Level level) => level != Level.OFF && level.intLevel() <= LogManager.RootLevel.intLevel();

        /// <summary>
        /// This stub writes one line to standard error in a fixed layout, whereas Log4j hands the
        /// event to the appenders and layouts of its configuration.
        /// </summary>
        public void log(Level level, object message, System.Exception t = null)
        {
            if (!isEnabled(level)) return;
            string text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level.name().PadRight(5) + " ["
                + (System.Threading.Thread.CurrentThread.Name ?? "thread-" + System.Environment.CurrentManagedThreadId) + "] " + loggerName + " - " + java.lang.String.valueOf(message);
            lock (Lock)
            {
                System.Console.Error.WriteLine(text);
                if (t != null) java.lang.Throwable.instancehelper_printStackTrace(t);
            }
        }

        public void debug(object message, System.Exception t = null) => log(Level.DEBUG, message, t);
        public void info(object message, System.Exception t = null) => log(Level.INFO, message, t);
        public void warn(object message, System.Exception t = null) => log(Level.WARN, message, t);
        public void error(object message, System.Exception t = null) => log(Level.ERROR, message, t);
        public void fatal(object message, System.Exception t = null) => log(Level.FATAL, message, t);

        public LogBuilder atLevel(Level level) => new LogBuilder(this, level);
    }
}
