// Stand-in for java.time.temporal.Temporal (Java class library).
namespace java.time.temporal
{
    public interface Temporal : TemporalAccessor
    {
        Temporal plus(long amountToAdd, TemporalUnit unit);
        long until(Temporal endExclusive, TemporalUnit unit);
    }
}
