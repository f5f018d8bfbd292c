// Stand-in for java.time.chrono.ChronoLocalDate (Java class library).
namespace java.time.chrono
{
    // LocalDate.isBefore/isAfter/isEqual take it and compare the epoch days, as Java does.
    public interface ChronoLocalDate : java.time.temporal.Temporal
    {
        long toEpochDay();
    }
}
