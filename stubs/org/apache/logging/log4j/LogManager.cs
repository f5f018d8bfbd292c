// Stand-in for org.apache.logging.log4j.LogManager (Apache Log4j 2 API).
namespace org.apache.logging.log4j
{
    // Every logger writes to standard error at or above one root level: WARN unless the
    // environment variable LOG4J_LEVEL names another, or Configurator.setRootLevel changes it.
    public static class LogManager
    {
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Logger> loggers = new();
        internal static volatile Level RootLevel = Level.toLevel(System.Environment.GetEnvironmentVariable("LOG4J_LEVEL"), Level.WARN);

        public static Logger getLogger(string name) => loggers.GetOrAdd(name ?? "", n => new Logger(n));
        public static Logger getLogger(java.lang.Class clazz) => getLogger(clazz.getName());
        public static Logger getLogger(System.Type type) => getLogger(java.lang.Class.forType(type));
    }
}
