/*
 * Pairs a travel Duration with a distance held as a javax.measure Quantity, which carries its own
 * unit.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.nodeedge
{
    [global::IKVM.Attributes.SourceFile(null)]
    public interface IDistanceAndDuration
    {
        global::java.time.Duration GetDuration();
        global::javax.measure.Quantity GetDistance();
    }
}
