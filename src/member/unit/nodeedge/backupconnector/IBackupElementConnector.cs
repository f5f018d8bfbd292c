/*
 * Supplies element-to-element duration and distance, computed from string ids, numeric values and
 * a resource, plus a flag that tells whether durations should be recalculated.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.nodeedge.backupconnector
{
    [global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
    [global::IKVM.Attributes.SourceFile(null)]
    public interface IBackupElementConnector : global::java.io.Serializable.__Interface
    {
        bool isRecalculateElement2ElementDuration();
        global::java.time.Duration getElement2ElementDuration(string str1, string str2, double d, global::com.draravan.jopt.member.unit.resource.IResource ir);
        // The distance form takes an id and two doubles for each end plus a resource, while the
        // duration form takes two ids, a single double and a resource.
        global::javax.measure.Quantity getElement2ElementDistance(string str1, double d1, double d2, string str2, double d3, double d4, global::com.draravan.jopt.member.unit.resource.IResource ir);
    }
}
