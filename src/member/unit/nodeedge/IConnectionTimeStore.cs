/*
 * Looks up a distance and a time for a given LocalDateTime; both results are optional primitives
 * that may be empty, so callers must check them before reading.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.nodeedge
{
    [global::IKVM.Attributes.SourceFile(null)]
    public interface IConnectionTimeStore
    {
        global::java.util.OptionalDouble GetDistanceMeterAt(global::java.time.LocalDateTime ldt);
        global::java.util.OptionalLong GetTimeMillisAt(global::java.time.LocalDateTime ldt);
    }
}
