// Stand-in for java.time.temporal.TemporalUnit (Java class library).
namespace java.time.temporal
{
    public interface TemporalUnit
    {
        java.time.Duration getDuration();
        bool isDateBased();
        bool isTimeBased();
        long between(Temporal temporal1Inclusive, Temporal temporal2Exclusive);
    }
}
