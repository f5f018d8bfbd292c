// Stand-in for java.time.temporal.TemporalAccessor (Java class library).
namespace java.time.temporal
{
    // Read access to a date/time object; DateTimeFormatter.format takes it.
    public interface TemporalAccessor { }
}
