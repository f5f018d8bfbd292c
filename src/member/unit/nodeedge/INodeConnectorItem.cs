/*
 * Describes one connection between a from element and a to element, with a distance, a base time
 * and an optional time store that supplies time-dependent values. Distance and time can be
 * requested plainly, for an Instant, or for a resource, and the item is both serializable and
 * cloneable. The getShiftedCopy overloads return an Optional, so a copy may not be produced.
 */
#pragma warning disable 109
namespace com.draravan.jopt.member.unit.nodeedge
{
    [global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable", "java.lang.Cloneable" })]
    [global::IKVM.Attributes.SourceFile(null)]
    public interface INodeConnectorItem : global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface
    {
        // The Instant overloads sit beside the plain getDistanceMeter and getBaseTimeMillis, so
        // asking for a specific moment may give a different value from the base one.
        double getDistanceMeter(global::java.time.Instant i);
        long getBaseTimeMillis(global::java.time.Instant i);
        // This setter is obsolete on both the .NET and Java sides; setDistance takes a typed
        // Quantity and setDrivingTime takes a Duration instead.
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        void setDistanceMeter(double d);
        void setDrivingTime(global::java.time.Duration d);
        void setIsCreatedOnTheFly(bool b);
        global::com.draravan.jopt.member.unit.nodeedge.IConnectionTimeStore getConnectionByTimeStore();
        void setConnectionByTimeStore(global::com.draravan.jopt.member.unit.nodeedge.IConnectionTimeStore p0);
        void setFromOptimizationElement(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);
        void setToOptimizationElement(global::com.draravan.jopt.member.unit.IOptimizationElement ioe);
        void setDistance(global::javax.measure.Quantity q);
        void doAutoCalculateTime(bool b);
        bool isCreatedOnTheFly();
        bool isDoAutoCalculateTime();
        double getDistanceMeter();
        long getBaseTimeMillis();
        // One getTimeMillis overload takes only a resource and the other also takes an Instant, so
        // the time may depend on the resource as well as on the moment.
        long getTimeMillis(global::com.draravan.jopt.member.unit.resource.IResource ir);
        global::com.draravan.jopt.member.unit.IOptimizationElement getFromOptimizationElement();
        global::com.draravan.jopt.member.unit.IOptimizationElement getToOptimizationElement();
        long getTimeMillis(global::com.draravan.jopt.member.unit.resource.IResource ir, global::java.time.Instant i);
        [global::System.Obsolete]
        [global::java.lang.Deprecated]
        void setTimeMillis(long l);
        global::java.util.Optional getShiftedCopy(global::com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem inci);
        global::java.util.Optional getShiftedCopy(global::com.draravan.jopt.member.unit.nodeedge.reduced.ReducedNodeEdgeConnectorItem rneci);
    }
}
