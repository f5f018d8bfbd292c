/*
 * Holds the running state of a route as it is worked through: absolute clock time, idle,
 * white-space idle, induced idle and transit time, travelled distance, and the transit to
 * termination. It also holds load and capacity arrays, flexible time usage, the current resource
 * depot and an INodeUnassigner. Most counters come in set, add and get forms, so a caller can set
 * a starting value and then accumulate steps with add. Subclasses supply the productive-time
 * figure, copy and reset. The class is marked serializable, and the IKVM serialization helpers
 * handle both writing and reading.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;

using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.unassign;

namespace com.draravan.jopt.member.bucket.shared {
    [global::IKVM.Attributes.Implements(new string[] {
        "com.draravan.jopt.member.bucket.shared.IJoinedDetailController"})]
    [Serializable()]
    public abstract class AbstractJoinedDetailController : java.lang.Object, IJoinedDetailController, 
            global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface, ISerializable {
        
        // Java serialization identifier; changing it makes previously written forms of this class
        // unreadable.
        private const long serialVersionUID = -5832243403156956632L;
        private long currentTime;
        private long idleTime;
        private long whitSpaceIdleTime;
        private long inducedIdleTime;
        private double distance;
        private long transitTime;
        private double terminationDistance;
        private long terminationTime;
        // The load and capacity arrays are stored and returned by reference and are not set by the
        // constructor, so they stay null until their setters run; writes into a returned array
        // change this controller's state.
        private double[] curLoad;
        private double[] curCapcity;
        // Not set by the constructor, so getUnassignNodeManager returns null until
        // setUnassignNodeManager runs.
        private global::com.draravan.jopt.member.unit.unassign.INodeUnassigner unassignNodeManager;
        private long flexTimeUse;
        private long postFlexTimeUse;
        private global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot curDepot;
        // Per-step distance list, which getDistances returns live rather than as a copy.
        [global::IKVM.Attributes.Signature("Ljava/util/List<Ljava/lang/Double;>;")]
        private global::java.util.List distances;
        public abstract long getCurProductiveTime();
        
        // With b false, a negative stored usage is reported as 0; with b true, the raw value is
        // returned. Example: a stored -300 gives 0 from getCurFlexTimeUsage() and -300 from
        // getCurFlexTimeUsage(true).
        public virtual long getCurFlexTimeUsage(bool b) {
            int a = b ? 1 : 0;
            if ((a == 0) && (this.flexTimeUse < 0L)) {
                return 0L;
            }
            return this.flexTimeUse;
        }
        
        // Applies the same clamping as getCurFlexTimeUsage(bool), here to the post-flex usage.
        public virtual long getCurPostFlexTimeUsage(bool b) {
            int a = b ? 1 : 0;
            if ((a == 0) && (this.postFlexTimeUse < 0L)) {
                return 0L;
            }
            return this.postFlexTimeUse;
        }
        
        // Every counter starts at zero and the depot starts empty. The capacity of 40 only
        // presizes the list, so getDistances starts with size 0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractJoinedDetailController() {
            this.currentTime = 0L;
            this.idleTime = 0L;
            this.whitSpaceIdleTime = 0L;
            this.inducedIdleTime = 0L;
            this.distance = 0d;
            this.transitTime = 0L;
            this.terminationDistance = 0d;
            this.terminationTime = 0L;
            this.flexTimeUse = 0L;
            this.postFlexTimeUse = 0L;
            this.curDepot = null;
            this.distances = new global::java.util.ArrayList(40);
        }
        
        // Advances the clock by a delta: negative values move it back, and long addition wraps on
        // overflow, since C# arithmetic is unchecked by default.
        public virtual void addCurAbsoluteClockTime(long l) {
            this.currentTime += l;
        }
        
        public virtual void setCurAbsoluteClockTime(long l) {
            this.currentTime = l;
        }
        
        public virtual long getCurAbsoluteClockTime() {
            return this.currentTime;
        }
        
        public virtual void addCurIdleTime(long l) {
            this.idleTime += l;
        }
        
        public virtual void setCurIdleTime(long l) {
            this.idleTime = l;
        }
        
        public virtual long getCurIdleTime() {
            return this.idleTime;
        }
        
        public virtual void addCurWhiteSpaceIdleTime(long l) {
            this.whitSpaceIdleTime += l;
        }
        
        public virtual void setCurWhiteSpaceIdleTime(long l) {
            this.whitSpaceIdleTime = l;
        }
        
        public virtual long getCurWhitSpaceIdleTime() {
            return this.whitSpaceIdleTime;
        }
        
        public virtual void addCurInducedIdleTime(long l) {
            this.inducedIdleTime += l;
        }
        
        public virtual void setCurInducedIdleTime(long l) {
            this.inducedIdleTime = l;
        }
        
        public virtual long getCurInducedIdleTime() {
            return this.inducedIdleTime;
        }
        
        public virtual void addCurTransitTime(long l) {
            this.transitTime += l;
        }
        
        public virtual void setCurTransitTime(long l) {
            this.transitTime = l;
        }
        
        public virtual long getCurTransitTime() {
            return this.transitTime;
        }
        
        public virtual void setCurFlexTimeUsage(long l) {
            this.flexTimeUse = l;
        }
        
        public virtual void addCurFlexTimeUsage(long l) {
            this.flexTimeUse = l;
        }
        
        // Calls the bool overload with false, so callers of this form never see a negative value.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long getCurFlexTimeUsage() {
            return this.getCurFlexTimeUsage(false);
        }
        
        public virtual void setCurPostFlexTimeUsage(long l) {
            this.postFlexTimeUse = l;
        }
        
        public virtual void addCurPostFlexTimeUsage(long l) {
            this.postFlexTimeUse = l;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual long getCurPostFlexTimeUsage() {
            return this.getCurPostFlexTimeUsage(false);
        }
        
        // Accumulates onto the running distance; it does not append to the distances list.
        public virtual void addCurDistance(double d) {
            this.distance = this.distance + d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void add2Distances(double a) {
            this.distances.@add((object)global::java.lang.Double.valueOf(a));
        }
        
        // The caller receives the same list object this controller holds, so additions or removals
        // made through it persist.
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/Double;>;")]
        public virtual global::java.util.List getDistances() {
            return this.distances;
        }
        
        public virtual void setCurDistance(double d) {
            this.distance = d;
        }
        
        public virtual double getCurDistance() {
            return this.distance;
        }
        
        // Termination transit values are kept apart from distance and transitTime, and adding to
        // them leaves those totals unchanged.
        public virtual void setTerminationTransitDistance(double d) {
            this.terminationDistance = d;
        }
        
        public virtual void setTerminationTransitTime(long l) {
            this.terminationTime = l;
        }
        
        public virtual double getTerminationTransitDistance() {
            return this.terminationDistance;
        }
        
        public virtual long getTerminationTransitTime() {
            return this.terminationTime;
        }
        
        public virtual void addTerminationTransitDistance(double d) {
            this.terminationDistance = this.terminationDistance + d;
        }
        
        public virtual void addTerminationTransitTime(long l) {
            this.terminationTime += l;
        }
        
        public virtual double[] getCurVisitorLoad() {
            return this.curLoad;
        }
        
        public virtual void setCurVisitorLoad(double[] darr) {
            this.curLoad = darr;
        }
        
        public virtual double[] getCurVisitorCapacity() {
            return this.curCapcity;
        }
        
        public virtual void setCurVisitorCapacity(double[] darr) {
            this.curCapcity = darr;
        }
        
        // Wraps the depot in an Optional, which is empty while curDepot is null, as it is after
        // construction.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
        public virtual global::java.util.Optional getCurResourceDepot() {
            return global::java.util.Optional.ofNullable((object)this.curDepot);
        }
        
        public virtual void setCurResourceDepot(com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird) {
            this.curDepot = ird;
        }
        
        public virtual void setUnassignNodeManager(com.draravan.jopt.member.unit.unassign.INodeUnassigner inu) {
            this.unassignNodeManager = inu;
        }
        
        public virtual com.draravan.jopt.member.unit.unassign.INodeUnassigner getUnassignNodeManager() {
            return this.unassignNodeManager;
        }
        
        // Writes this object's state into the SerializationInfo through the IKVM helper.
        // Subclasses can override it, and the explicit ISerializable implementation below routes
        // the runtime's call here.
        [global::IKVM.Attributes.HideFromJava]
        [SecurityCritical()]
        protected virtual void GetObjectData(SerializationInfo a, StreamingContext b) {
            global::ikvm.@internal.Serialization.writeObject(this, a);
        }
        
        void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1) {
            this.GetObjectData(p0, p1);
        }
        
        // Subclasses define copy and reset, including which of the values held here they carry
        // over or clear.
        public abstract IJoinedDetailController copy();
        
        public abstract void reset();
        
        // Deserialization path: the zeroing done in the public constructor does not run here, and
        // field values come from the IKVM helper reading the stored data.
        [global::IKVM.Attributes.HideFromJava]
        protected AbstractJoinedDetailController(SerializationInfo a, StreamingContext b) {
            global::ikvm.@internal.Serialization.readObject(this, a);
        }
    }
}
