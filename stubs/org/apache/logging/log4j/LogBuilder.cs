// Stand-in for org.apache.logging.log4j.LogBuilder (Apache Log4j 2 API).
namespace org.apache.logging.log4j
{
    // What Logger.atLevel hands back: an event at one level that is written when log(...) is called.
    public sealed class LogBuilder : java.lang.Object
    {
        private readonly Logger logger;
        private readonly Level level;

        internal LogBuilder(Logger logger, Level level) { this.logger = logger; this.level = level; }

        public void log(object message) => logger.log(level, message);
    }
}
