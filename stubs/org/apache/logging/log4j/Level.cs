// Stand-in for org.apache.logging.log4j.Level (Apache Log4j 2 API).
namespace org.apache.logging.log4j
{
    public sealed class Level : java.lang.Object
    {
        public static readonly Level OFF = new Level("OFF", 0), FATAL = new Level("FATAL", 100), ERROR = new Level("ERROR", 200),
            WARN = new Level("WARN", 300), INFO = new Level("INFO", 400), DEBUG = new Level("DEBUG", 500),
            TRACE = new Level("TRACE", 600), ALL = new Level("ALL", int.MaxValue);

        private static readonly Level[] All = { OFF, FATAL, ERROR, WARN, INFO, DEBUG, TRACE, ALL };
        private readonly string levelName;
        private readonly int level;

        private Level(string name, int intLevel) { levelName = name; level = intLevel; }

        public string name() => levelName;
        public int intLevel() => level;
        public override string toString() => levelName;

        public static Level toLevel(string name, Level defaultLevel)
        {
            if (name == null) return defaultLevel;
            foreach (Level l in All) if (string.Equals(l.levelName, name.Trim(), System.StringComparison.OrdinalIgnoreCase)) return l;
            return defaultLevel;
        }
    }
}
