// Stand-in for org.apache.logging.log4j.core.config.Configurator (Apache Log4j 2 core).
namespace org.apache.logging.log4j.core.config
{
    public static class Configurator
    {
        // Sets the level below which every logger stays quiet (WARN by default, see LogManager).
        public static void setRootLevel(Level level) => LogManager.RootLevel = level;
    }
}
