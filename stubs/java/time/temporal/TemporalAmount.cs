// Stand-in for java.time.temporal.TemporalAmount (Java class library).
namespace java.time.temporal
{
    public interface TemporalAmount
    {
        Temporal addTo(Temporal temporal);
        Temporal subtractFrom(Temporal temporal);
    }
}
