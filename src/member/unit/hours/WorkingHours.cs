/*
 * Holds a working-hours time window together with the limits and local settings that apply within
 * it: maximum working time and distance, a stay-out cycle, route start, pillar, flex and post-work
 * reduction times, start-time and connection hooks, level and multi constraints, node colour
 * capacities, qualifications and a depot. Every constructor except the serialization one passes
 * the window to AbstractDutyHours and then gives all settings the same defaults, and some also set
 * the time and distance limits, directly or through small Consumer adapters handed to
 * Optional.ifPresent. Optional getters report an unset setting as empty instead of null. TakeOver
 * reads those getters and replays one instance's settings onto another through the public setters,
 * so the setters' checks also apply to copies. Copy builds a new instance over the same window and
 * hands it to takeOverProperties.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.measure;
using java.lang;
using java.time;
using java.time.temporal;
using java.util;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.type;
using com.draravan.jopt.member.unit.condition.typewithexpertise;
using com.draravan.jopt.member.unit.condition.workinghour;
using com.draravan.jopt.member.unit.condition.workinghour.multiconstraint;
using com.draravan.jopt.member.unit.nodeedge.reduced;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.color;
using com.google.common.collect;
using tec.units.ri;
using tec.units.ri.unit;
using Range = com.google.common.collect.Range;

namespace com.draravan.jopt.member.unit.hours
{

    [Serializable]
	[Implements(new string[] {"com.draravan.jopt.member.unit.hours.IWorkingHours"})]
    public partial class WorkingHours : AbstractDutyHours, IWorkingHours, IDutyHours, java.io.Serializable.__Interface, System.IComparable {
        // Flag read and written only through setIsAvailableForStay and getIsAvailableForStay;
        // TakeOver copies it unconditionally.
        private bool isAvailableForStay;
        // Working time limit in hours and distance limit in km; -1 means no limit.
        private double maxHours;
        private double maxDistance;
        // Whether the route is closed, i.e. returns to the resource's location.
        private bool iaw;
        // Stay-out cycle length and its start date. setLocalStayOutCycleDefinition writes both
        // together or neither, so they are null together or set together.
        private Duration localStayCycleOptional;
        private LocalDate localStayCycleStartOptional;
        // Route start reduction time. Its paired flag isOnlyUsedForDriving is only reported while
        // this is non-null.
        private Duration localMaxStartReductionTime;
        // Pillar variant of the start reduction time, paired with isOnlyUsedForDrivingPillar. No
        // constructor assigns either, so they start as null and false, while the non-pillar flag
        // starts as true.
        private Duration localMaxStartReductionTimePillar;
        // Reported by isLocalReductionTimeIncludedInWorkingTime only once one of the two start
        // reduction times is set.
        private bool isReductionTimeIncludedInTotalWorkingTime;
        private bool isOnlyUsedForDriving;
        private bool isOnlyUsedForDrivingPillar;
        // Written by setLocalFlexTime and read back in milliseconds by getLocalFlexTimeMillis.
        private Duration idleTimeReductionTime;
        // Written by setLocalMaxPillarAfterHoursTime and read back in milliseconds by
        // getLocalMaxPillarAfterHoursTime.
        private Duration maxPillarEndOverTime;
        // Written by setLocalMaxFreePostWorkDrivingTerminationTime.
        // postTimeReductionTimeOnlyOnOvertime is its flag and is reported only while this is
        // non-null.
        private Duration postTimeReductionTime;
        private bool postTimeReductionTimeOnlyOnOvertime;
        // Level constraints. addConstraint keeps out null constraints and those without members.
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/IWorkingHoursLevelConstraint;>;")]
        private List wohConstraints;
        // Multi constraints. Only null entries are kept out.
        [Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/IWorkingHoursMultiConstraint;>;")]
        private List wohMultiConstraints;
        // Colour capacity limits keyed by colour code. A second limit with the same code replaces
        // the first.
        [Signature("Ljava/util/Map<Ljava/lang/Integer;Lcom/draravan/jopt/member/unit/color/NodeColorLimit;>;")]
        private Map nodeColorCapacityMap;
        // Qualifications keyed by each qualification's runtime class, so there is at most one
        // entry per class.
        [Signature("Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
        private Map qualifications;
        // Optional depot. Null means none and is reported as an empty Optional.
        private IResourceDepot depot;
        // Start-time hook. Together with toConnectionHooks it decides what hasHook returns.
        private Duration routeStartTimeHookDuration;
        // Connection hooks keyed by the element id of their target. The field stays null until the
        // first hook is added or a map is set.
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/reduced/ReducedNodeEdgeConnectorItem;>;")]
        private Map toConnectionHooks;

        // The base takes the window. Then every setting gets its default: no limits, a closed
        // route, no optional duration set, and empty constraint lists and maps.
        public WorkingHours(ZonedDateTime zdt1, ZonedDateTime zdt2) :
            base(zdt1, zdt2) {
            this.isAvailableForStay = false;
            // -1 is written directly here because setMaxHours and setMaxDistanceKm throw on
            // negative values.
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            // This defaults to true, but isLocalReductionTimeOnlyUsedForDriving only reports it
            // after a start reduction time is set.
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            // Left null. addConnectionHook creates the map when it is first needed.
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
        }
 
        // Delegates to the Instant/ZoneId constructor, so the window's zone is kept and the same
        // defaults follow.
        public WorkingHours(TimeWindow tw) :
            this(tw.getBegin(), tw.getEnd(), tw.getZoneId()) {
        }
 
        // Explicit-zone form. It assigns the same defaults as the ZonedDateTime constructor.
        public WorkingHours(Instant i1, Instant i2, ZoneId zi) :
            base(i1, i2, zi) {
            this.isAvailableForStay = false;
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
        }
        // Calendar-based form with the same defaults and no limits set.
        [Obsolete]
        [Deprecated]
        public WorkingHours(GregorianCalendar gc1, GregorianCalendar gc2) :
            base(gc1, gc2) {
            this.isAvailableForStay = false;
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
        }
        // LocalDateTime form with the same defaults.
        [Obsolete]
        [Deprecated]
        public WorkingHours(LocalDateTime ldt1, LocalDateTime ldt2) :
            base(ldt1, ldt2) {
            this.isAvailableForStay = false;
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
        }
        // Both instants are turned into epoch milliseconds, which drops any sub-millisecond part,
        // and no zone is passed on.
        [Obsolete]
        [Deprecated]
        public WorkingHours(Instant i1, Instant i2) :
            base(i1.toEpochMilli(), i2.toEpochMilli()) {
            this.isAvailableForStay = false;
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
        }
        // The window comes from the range's lower and upper endpoints, whose open or closed nature
        // is ignored. Guava's endpoint getters throw for an unbounded side, so the range must be
        // bounded on both sides.
        [Obsolete]
        [Deprecated]
        [Signature("(Lcom/google/common/collect/Range<Ljava/time/Instant;>;)V")]
        public WorkingHours(Range r) :
            base((Instant) r.lowerEndpoint(), (Instant) r.upperEndpoint()) {
            this.isAvailableForStay = false;
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
        }
        // Epoch-millisecond pair without a zone, with the same defaults.
        [Obsolete]
        [Deprecated]
        public WorkingHours(long l1, long l2) :
            base(l1, l2) {
            this.isAvailableForStay = false;
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
        }
        // Limits are set only from the optionals that are present. Hours keep their fraction, e.g.
        // a Duration of 90 minutes gives 1.5, and the distance is converted to kilometres.
        [Signature("(Ljava/time/Instant;Ljava/time/Instant;Ljava/time/ZoneId;Ljava/util/Optional<Ljava/time/Duration;>;Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)V")]
        public WorkingHours(Instant i1, Instant i2, ZoneId zi, Optional o1, Optional o2) :
            base(i1.toEpochMilli(), i2.toEpochMilli(), zi) {
            this.isAvailableForStay = false;
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
            // The consumers call back into this instance after the defaults are assigned, so a
            // present value overwrites -1. An empty Optional leaves that limit unset.
            java.util.function.Consumer anon1 = (java.util.function.Consumer) new WorkingHours.MaxHoursConsumer(this);
            o1.ifPresent(anon1);
            java.util.function.Consumer anon2 = (java.util.function.Consumer) new WorkingHours.MaxDistanceConsumer(this);
            o2.ifPresent(anon2);
        }
        // Same as the zone form, except that DurationHoursConsumer keeps only whole hours: 90
        // minutes gives 1.0 instead of 1.5.
        [Obsolete]
        [Deprecated]
        [Signature("(Ljava/time/Instant;Ljava/time/Instant;Ljava/util/Optional<Ljava/time/Duration;>;Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;)V")]
        public WorkingHours(Instant i1, Instant i2, Optional o1, Optional o2) :
            base(i1.toEpochMilli(), i2.toEpochMilli()) {
            this.isAvailableForStay = false;
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
            java.util.function.Consumer anon1 = (java.util.function.Consumer) new WorkingHours.DurationHoursConsumer(this);
            o1.ifPresent(anon1);
            java.util.function.Consumer anon2 = (java.util.function.Consumer) new WorkingHours.DistanceQuantityConsumer(this);
            o2.ifPresent(anon2);
        }
        // Unlike setMaxWorkingTime and setMaxDistance, d and q are used without a null check here,
        // so both must be given.
        [Obsolete]
        [Deprecated]
        [Signature("(Ljava/time/Instant;Ljava/time/Instant;Ljava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        public WorkingHours(Instant i1, Instant i2, Duration d, Quantity q) :
            base(i1.toEpochMilli(), i2.toEpochMilli()) {
            this.isAvailableForStay = false;
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
            // Hours are truncated: a Duration of 7 h 45 min gives toHours 7, so maxHours is 7.0. A
            // Quantity of 2500 m becomes 2.5 km.
            this.setMaxHours((double) d.toHours());
            this.setMaxDistanceKm(q.to((Unit) MetricPrefix.KILO(Units.METRE)).getValue().doubleValue());
        }
        // Range-based form with the same whole-hour and kilometre conversions; d and q must be
        // non-null.
        [Obsolete]
        [Deprecated]
        [Signature("(Lcom/google/common/collect/Range<Ljava/time/Instant;>;Ljava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        public WorkingHours(Range r, Duration d, Quantity q) :
            base((Instant) r.lowerEndpoint(), (Instant) r.upperEndpoint()) {
            this.isAvailableForStay = false;
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
            // e.g. 10 h 59 min stores 10.0, and 80000 m stores 80.0.
            this.setMaxHours((double) d.toHours());
            this.setMaxDistanceKm(q.to((Unit) MetricPrefix.KILO(Units.METRE)).getValue().doubleValue());
        }
 
        // Epoch milliseconds with an explicit zone, with the same defaults.
        public WorkingHours(long l1, long l2, ZoneId zi) :
            base(l1, l2, zi) {
            this.isAvailableForStay = false;
            this.maxHours = (double) -1.0f;
            this.maxDistance = (double) -1.0f;
            this.iaw = true;
            this.localStayCycleOptional = null;
            this.localStayCycleStartOptional = null;
            this.localMaxStartReductionTime = null;
            this.isReductionTimeIncludedInTotalWorkingTime = false;
            this.isOnlyUsedForDriving = true;
            this.idleTimeReductionTime = null;
            this.maxPillarEndOverTime = null;
            this.postTimeReductionTime = null;
            this.wohConstraints = new ArrayList();
            this.wohMultiConstraints = new ArrayList();
            this.nodeColorCapacityMap = new HashMap();
            this.qualifications = new HashMap();
            this.depot = (IResourceDepot) null;
            this.routeStartTimeHookDuration = null;
            this.toConnectionHooks = null;
            this.postTimeReductionTimeOnlyOnOvertime = false;
        }
 
        // The window runs from zdt to zdt plus d, and the maximum working time equals that length
        // in fractional hours. For example, 7 h 30 min is 27000 s / 3600 = 7.5.
        public WorkingHours(ZonedDateTime zdt, Duration d) :
            this(zdt, zdt.plus((TemporalAmount) d)) {
            this.setMaxHours((double) d.getSeconds() / 3600.0);
        }
 
        // Does nothing. NoInlining keeps each call as a real call.
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static void StaticNoOp() {
        }
 
        // Builds a fresh instance over the same begin, end and zone, then lets takeOverProperties
        // carry the settings across. The result is a new WorkingHours, never this object.
        public virtual IWorkingHours Copy() {
            WorkingHours workingHours = new WorkingHours(this.getTimeWindow().getBegin(), this.getTimeWindow().getEnd(), this.getTimeWindow().getZoneId());
            takeOverProperties((IWorkingHours) this, (IWorkingHours) workingHours);
            return (IWorkingHours) workingHours;
        }

        // IDutyHours copies go through AsDutyHours and from there to Copy, so they also yield a
        // full WorkingHours with its settings.
        IDutyHours IDutyHours.Copy() {
            return this.AsDutyHours();
        }

        // Hidden from editor completion. It returns the same fresh copy as Copy.
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IDutyHours AsDutyHours() {
            return this.Copy();
        }

        // Serialization constructor. Unlike the other constructors, it does not run their default
        // assignments.
        [HideFromJava]
        protected WorkingHours(System.Runtime.Serialization.SerializationInfo A_1, System.Runtime.Serialization.StreamingContext A_2)
            : base(A_1, A_2) {}
 
        // Adds a type name only when it is not already listed, so merging the same qualification
        // twice leaves no duplicate names.
        private static void addTypeIfMissing(TypeQualification qualification, string type)
        {
            if (qualification.getTypes().contains((object) type))
                return;
            qualification.addType(type);
        }
 
        // Checks the whole TypeWithExpertise against the listed types, and only if it is absent
        // adds its type, level and min flag.
        private static void addTypeWithExpertiseIfMissing(TypeWithExpertiseQualification qualification, TypeWithExpertise type)
        {
            if (qualification.getTypes().contains((object) type))
                return;
            qualification.addType(type.getType(), type.getLevel(), type.isMin());
        }

        // Adds without checking. It is used when filling a fresh, empty qualification.
        private static void addTypeWithExpertise(TypeWithExpertiseQualification qualification, TypeWithExpertise type)
        {
            qualification.addType(type.getType(), type.getLevel(), type.isMin());
        }
 
        // Path for the zone constructor with optionals. Fractions are kept: 45 minutes gives 2700
        // / 3600 = 0.75.
        private void applyMaxHours(Duration duration)
        {
            this.setMaxHours((double) duration.getSeconds() / 3600.0);
        }
 
        // Converts any length unit to kilometres before storing, e.g. 1500 m becomes 1.5.
        private void applyMaxDistance(Quantity quantity)
        {
            this.setMaxDistanceKm(quantity.to((Unit) MetricPrefix.KILO(Units.METRE)).getValue().doubleValue());
        }
 
        // Path for the deprecated constructor with optionals. Duration.toHours truncates, so 45
        // minutes gives 0.0 and 150 minutes gives 2.0.
        private void applyMaxWholeHours(Duration duration)
        {
            this.setMaxHours((double) duration.toHours());
        }
 
        // Same kilometre conversion as applyMaxDistance, used by the deprecated constructor with
        // optionals.
        private void applyLegacyMaxDistance(Quantity quantity)
        {
            this.setMaxDistanceKm(quantity.to((Unit) MetricPrefix.KILO(Units.METRE)).getValue().doubleValue());
        }
 
        // Null or negative durations are refused: the method returns false and keeps the previous
        // value. Zero is accepted.
        public virtual bool setLocalMaxFreePostWorkDrivingTerminationTime(Duration duration)
        {
            if (duration == null || duration.isNegative())
                return false;
            this.postTimeReductionTime = duration;
            return true;
        }
 
        // After construction this is the only writer of maxDistance. A negative value throws
        // IllegalStateException, so once a limit is given the -1 "no limit" value cannot be set
        // again.
        private void setMaxDistanceKm(double maxDistance)
        {
            if ((double) maxDistance < 0.0)
                throw new IllegalStateException(new StringBuilder().append("").append("Max distance cannot be smaller than zero.").toString());
            this.maxDistance = (double) maxDistance;
        }
 
        // Only writer of maxHours after construction. Negative values throw, so a limit once set
        // cannot be cleared back to -1.
        private void setMaxHours(double maxWorkHours)
        {
            if ((double) maxWorkHours < 0.0)
                throw new IllegalStateException(new StringBuilder().append("").append("Max working time cannot be smaller than zero.").toString());
            this.maxHours = (double) maxWorkHours;
        }
 
        // Delegates to IWorkingHours.takeOverProperties with true as its third argument and
        // returns what that returns.
        public static IWorkingHours takeOverProperties(IWorkingHours iwh1, IWorkingHours iwh2)
        {
            return IWorkingHours.takeOverProperties(iwh1, iwh2, true);
        }
 
        public virtual void setIsAvailableForStay(bool availableForStay)
        {
            this.isAvailableForStay = availableForStay;
        }
 
        public virtual bool getIsAvailableForStay()
        {
            return this.isAvailableForStay;
        }

        // Marks these hours as the working-hours flavour among IDutyHours kinds.
        public override IDutyHours.DutyHoursFlavour getFlavour()
        {
            return IDutyHours.DutyHoursFlavour.WohFlavourInstance;
        }

        // Null is ignored. Fractions of an hour are kept: 8 h 20 min is 30000 s / 3600, about
        // 8.333.
        public virtual void setMaxWorkingTime(Duration duration)
        {
            if (duration == null)
                return;
            this.setMaxHours((double) duration.getSeconds() / 3600.0);
        }
        // Null is ignored. The value is truncated to whole hours, so 8 h 20 min stores 8.0,
        // whereas setMaxWorkingTime stores about 8.333.
        [Obsolete]
        [Deprecated]
        public virtual void setMaxHours(Duration duration)
        {
            if (duration == null)
                return;
            this.setMaxHours((double) duration.toHours());
        }
 
        public virtual double getMaxHours()
        {
            return this.maxHours;
        }
        // Null is ignored. The quantity is converted to kilometres first, e.g. 12000 m gives 12.0.
        // A negative length throws through setMaxDistanceKm.
        [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        public virtual void setMaxDistance(Quantity q)
        {
            if (q == null)
                return;
            this.setMaxDistanceKm(q.to((Unit) MetricPrefix.KILO(Units.METRE)).getValue().doubleValue());
        }
 
        public virtual double getMaxDistanceKm()
        {
            return this.maxDistance;
        }
 
        // Stored in iaw and read back by isClosedRoute. TakeOver copies it unconditionally.
        public virtual void setIsClosedRoute(bool closed)
        {
            this.iaw = closed;
        }
 
        public virtual bool isClosedRoute()
        {
            return this.iaw;
        }
 
        // The definition is set all or nothing. A null argument or a cycle under 172800 s (48 h)
        // leaves the previous definition in place with no signal. For example, 36 h is ignored
        // while 72 h is stored with its start date.
        public virtual void setLocalStayOutCycleDefinition(Duration stayOutCycleDuration, LocalDate startLocalDate)
        {
            if (stayOutCycleDuration == null || startLocalDate == null || stayOutCycleDuration.getSeconds() < 172800L)
                return;
            this.localStayCycleOptional = stayOutCycleDuration;
            this.localStayCycleStartOptional = startLocalDate;
        }
        [Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
        public virtual Optional getLocalStayOutCycle()
        {
            if (this.localStayCycleOptional != null)
                return Optional.of((object) this.localStayCycleOptional);
            return Optional.empty();
        }
        [Signature("()Ljava/util/Optional<Ljava/time/LocalDate;>;")]
        public virtual Optional getLocalStayOutCycleStart()
        {
            if (this.localStayCycleStartOptional != null)
                return Optional.of((object) this.localStayCycleStartOptional);
            return Optional.empty();
        }
 
        // The flag is always stored, but it is only reported once a start reduction time or its
        // pillar variant is set.
        public virtual void setLocalReductionTimeIsIncludedInWorkingTime(bool reductionTimeIsIncludedInWorkingTime)
        {
            this.isReductionTimeIncludedInTotalWorkingTime = reductionTimeIsIncludedInWorkingTime;
        }

        // Null or negative durations are refused: the method returns false and leaves both the
        // duration and the flag unchanged. On success the flag is always replaced.
        public virtual bool setLocalMaxRouteStartReductionTime(Duration duration, bool onlyUsedForDriving)
        {
            if (duration == null || duration.isNegative())
                return false;
            this.localMaxStartReductionTime = duration;
            this.isOnlyUsedForDriving = onlyUsedForDriving;
            return true;
        }
        // Pillar counterpart with its own duration and flag. The same refusal rules apply.
        public virtual bool setLocalMaxRouteStartReductionTimePillar(Duration duration, bool onlyUsedForDriving)
        {
            if (duration == null || duration.isNegative())
                return false;
            this.localMaxStartReductionTimePillar = duration;
            this.isOnlyUsedForDrivingPillar = onlyUsedForDriving;
            return true;
        }

        [Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
        public virtual Optional isLocalReductionTimeOnlyUsedForDriving()
        {
            if (this.localMaxStartReductionTime == null)
                return Optional.empty();
            return Optional.of((object) java.lang.Boolean.valueOf(this.isOnlyUsedForDriving));
        }
        [Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
        public virtual Optional isLocalReductionTimeOnlyUsedForDrivingPillar()
        {
            if (this.localMaxStartReductionTimePillar == null)
                return Optional.empty();
            return Optional.of((object) java.lang.Boolean.valueOf(this.isOnlyUsedForDrivingPillar));
        }
        [Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
        public virtual Optional isLocalReductionTimeIncludedInWorkingTime()
        {
            if (this.localMaxStartReductionTime == null && this.localMaxStartReductionTimePillar == null)
                return Optional.empty();
            return Optional.of((object) java.lang.Boolean.valueOf(this.isReductionTimeIncludedInTotalWorkingTime));
        }
        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        public virtual Optional getLocalMaxRouteStartReductionTimeMillis()
        {
            if (this.localMaxStartReductionTime == null)
                return Optional.empty();
            return Optional.of((object) Long.valueOf(this.localMaxStartReductionTime.toMillis()));
        }
        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        public virtual Optional getLocalMaxRouteStartReductionTimeMillisPillar()
        {
            if (this.localMaxStartReductionTimePillar == null)
                return Optional.empty();
            return Optional.of((object) Long.valueOf(this.localMaxStartReductionTimePillar.toMillis()));
        }

        // Null or negative durations are refused with false. Zero is accepted and stored.
        public virtual bool setLocalFlexTime(Duration duration)
        {
            if (duration == null || duration.isNegative())
                return false;
            this.idleTimeReductionTime = duration;
            return true;
        }
        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        public virtual Optional getLocalFlexTimeMillis()
        {
            if (this.idleTimeReductionTime == null)
                return Optional.empty();
            return Optional.of((object) Long.valueOf(this.idleTimeReductionTime.toMillis()));
        }
 
        // Only null is refused here. Unlike the other duration setters, a negative duration is
        // stored.
        public virtual bool setStartTimeHook(Duration duration)
        {
            if (duration == null)
                return false;
            this.routeStartTimeHookDuration = duration;
            return true;
        }
        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        public virtual Optional getRouteStartShiftMillisHook()
        {
            if (this.routeStartTimeHookDuration == null)
                return Optional.empty();
            return Optional.of((object) Long.valueOf(this.routeStartTimeHookDuration.toMillis()));
        }
 
        // Null is refused. The map is created on first use, and the item is keyed by its
        // toElementId, so a second hook for the same element replaces the first.
        public virtual bool addConnectionHook(ReducedNodeEdgeConnectorItem connectorItem)
        {
            if (connectorItem == null)
                return false;
            if (this.toConnectionHooks == null)
                this.toConnectionHooks = (Map) new HashMap();
            this.toConnectionHooks.put((object) connectorItem.toElementId(), (object) connectorItem);
            return true;
        }
        [Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/reduced/ReducedNodeEdgeConnectorItem;>;)Z")]
        public virtual bool setConnectionHooks(Map connectorHooks)
        {
            if (connectorHooks == null)
                return false;
            this.toConnectionHooks = connectorHooks;
            return true;
        }
        [Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/reduced/ReducedNodeEdgeConnectorItem;>;")]
        public virtual Optional getConnectionHook(string endPoint)
        {
            if (this.toConnectionHooks == null || this.toConnectionHooks.isEmpty() || endPoint == null || java.lang.String.instancehelper_isEmpty(endPoint))
                return Optional.empty();
            return Optional.ofNullable(this.toConnectionHooks.get((object) endPoint));
        }
        [Signature("()Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/reduced/ReducedNodeEdgeConnectorItem;>;>;")]
        public virtual Optional getConnectionHooks()
        {
            if (this.toConnectionHooks == null || this.toConnectionHooks.isEmpty())
                return Optional.empty();
            return Optional.ofNullable((object) this.toConnectionHooks);
        }

        // True when a start-time hook is set or at least one connection hook exists. An empty map
        // set through setConnectionHooks counts as none.
        public virtual bool hasHook()
        {
            int num1 = this.routeStartTimeHookDuration != null ? 1 : 0;
            int num2 = this.toConnectionHooks == null || this.toConnectionHooks.isEmpty() ? 0 : 1;
            return (num1 != 0 || num2 != 0 ? 1 : 0) != 0;
        }

        // The overtime flag is written before the duration is checked, so it changes even when the
        // duration is refused and false is returned.
        public virtual bool setLocalMaxFreePostWorkDrivingTerminationTime(Duration duration, bool onlyUsedForOvertime)
        {
            this.postTimeReductionTimeOnlyOnOvertime = onlyUsedForOvertime;
            return this.setLocalMaxFreePostWorkDrivingTerminationTime(duration);
        }
        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        public virtual Optional getLocalMaxFreePostWorkDrivingTerminationTimeMillis()
        {
            if (this.postTimeReductionTime == null)
                return Optional.empty();
            return Optional.of((object) Long.valueOf(this.postTimeReductionTime.toMillis()));
        }
        [Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
        public virtual Optional isLocalOnlyApplyFreePostWorkDrivingOnOvertime()
        {
            if (this.postTimeReductionTime == null)
                return Optional.empty();
            return Optional.of((object) java.lang.Boolean.valueOf(this.postTimeReductionTimeOnlyOnOvertime));
        }
 
        // Null or negative durations are refused with false. Zero is accepted.
        public virtual bool setLocalMaxPillarAfterHoursTime(Duration duration)
        {
            if (duration == null || duration.isNegative())
                return false;
            this.maxPillarEndOverTime = duration;
            return true;
        }
        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        public virtual Optional getLocalMaxPillarAfterHoursTime()
        {
            if (this.maxPillarEndOverTime == null)
                return Optional.empty();
            return Optional.of((object) Long.valueOf(this.maxPillarEndOverTime.toMillis()));
        }
 
        // Null constraints and constraints without members are dropped silently. There is no
        // duplicate check, so adding the same constraint twice lists it twice.
        public virtual void addConstraint(IWorkingHoursLevelConstraint constraint)
        {
            if (constraint == null || !constraint.hasMembers())
                return;
            this.wohConstraints.add((object) constraint);
        }
 
        // Only null is dropped. Duplicates are kept as given.
        public virtual void addConstraint(IWorkingHoursMultiConstraint constraint)
        {
            if (constraint == null)
                return;
            this.wohMultiConstraints.add((object) constraint);
        }
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/IWorkingHoursLevelConstraint;>;")]
        public virtual List getConstraints()
        {
            return this.wohConstraints;
        }
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/a/c;>;")]
        public virtual List getMultiConstraints()
        {
            return this.wohMultiConstraints;
        }

        // True once at least one colour capacity has been added.
        public virtual bool isNodeColorCodingInUse()
        {
            return !this.nodeColorCapacityMap.isEmpty();
        }

        // Keyed by the limit's colour code, so adding a limit whose code is already present
        // replaces the earlier limit.
        public virtual void addNodeColorCapacity(NodeColorLimit colorCapacity)
        {
            this.nodeColorCapacityMap.put((object) Integer.valueOf(colorCapacity.GetColorCode()), (object) colorCapacity);
        }
        [Signature("()Ljava/util/Map<Ljava/lang/Integer;Lcom/draravan/jopt/member/unit/color/b;>;")]
        public virtual Map getNodeColorCapacityMap()
        {
            return this.nodeColorCapacityMap;
        }
        [Signature("()Ljava/util/Set<Ljava/lang/Integer;>;")]
        public virtual Set getPresentColorCodes()
        {
            return this.nodeColorCapacityMap.keySet();
        }
        [Signature("(I)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/color/b;>;")]
        public virtual Optional getColorCapacityItemByColorCode(int colorCode)
        {
            return Optional.ofNullable(this.nodeColorCapacityMap.get((object) Integer.valueOf(colorCode)));
        }
        [Signature("()Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
        public virtual Map getQualifications()
        {
            return this.qualifications;
        }
        // Null clears the depot, which getResourceDepot then reports as empty.
        public virtual void setResourceDepot(IResourceDepot depot)
        {
            this.depot = depot;
        }
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
        public virtual Optional getResourceDepot()
        {
            return Optional.ofNullable((object) this.depot);
        }

        // Qualifications are keyed by class. A type or expertise qualification is merged into the
        // one already held (types not yet listed are added); the first one of its class is taken
        // over as an own copy, so later changes to the argument do not reach these hours.
        public virtual void addQualification(IQualification iq)
        {
            if (iq == null)
                return;
            // Using the runtime class as the key means two qualifications of the same class share
            // one entry. The existing entry therefore has the class the casts below expect.
            java.lang.Class key = java.lang.Object.instancehelper_getClass(iq);
            object existing = this.qualifications.get((object) key);
            // For type qualifications, only the type names are carried over, never the argument
            // object itself.
            if (iq is TypeQualification typeQualification)
            {
                if (existing == null)
                {
                    // The first qualification of this class is rebuilt as a fresh
                    // TypeQualification, and each source type name is added to it.
                    TypeQualification own = new TypeQualification();
                    ((java.lang.Iterable) typeQualification.getTypes()).forEach(new WorkingHours.TypeNameConsumer(own));
                    this.qualifications.put((object) key, (object) own);
                }
                else
                    ((java.lang.Iterable) typeQualification.getTypes()).forEach(new WorkingHours.TypeConsumer((TypeQualification) existing));
                // Returning here keeps type qualifications from reaching the plain put at the end.
                return;
            }
            if (iq is TypeWithExpertiseQualification expertiseQualification)
            {
                if (existing == null)
                {
                    // Same pattern for expertise qualifications: a fresh object receives each type
                    // with its level and min flag.
                    TypeWithExpertiseQualification own = new TypeWithExpertiseQualification();
                    ((java.lang.Iterable) expertiseQualification.getTypes()).forEach(new WorkingHours.ExpertiseAddConsumer(own));
                    this.qualifications.put((object) key, (object) own);
                }
                else
                    ((java.lang.Iterable) expertiseQualification.getTypes()).forEach(new WorkingHours.ExpertiseConsumer((TypeWithExpertiseQualification) existing));
                return;
            }
            // Any other qualification kind is stored as given and replaces an earlier one of the
            // same class.
            this.qualifications.put((object) key, (object) iq);
        }

        // Carries every limit, local setting and hook of from over to into. With withConditions
        // the constraints, colour capacities, qualifications and the depot are carried over too;
        // the constraint and depot objects are shared, not copied.
        internal static IWorkingHours TakeOver(IWorkingHours from, IWorkingHours into, bool withConditions)
        {
            // These three flags are copied unconditionally.
            into.setIsAvailableForStay(from.getIsAvailableForStay());
            into.setIsClosedRoute(from.isClosedRoute());
            into.setIsPrefferedHour(from.isPrefferedHour());
            // A negative value means the limit is unset, and then into keeps its own. Otherwise
            // hours are turned into milliseconds and back: 8.5 h gives 30600000 ms, which
            // setMaxWorkingTime reads as 30600 s / 3600 = 8.5.
            if (from.getMaxHours() >= 0.0)
                into.setMaxWorkingTime(Duration.ofMillis(java.lang.Math.round(from.getMaxHours() * 3600000.0)));
            // The kilometre value is wrapped as a kilometre quantity, so setMaxDistance's
            // conversion leaves it unchanged, e.g. 120.0 stays 120.0.
            if (from.getMaxDistanceKm() >= 0.0)
                into.setMaxDistance(tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(from.getMaxDistanceKm()), MetricPrefix.KILO(Units.METRE)));
            // The cycle is copied only when both parts are present, and into still applies its own
            // 48-hour minimum.
            if (from.getLocalStayOutCycle().isPresent() && from.getLocalStayOutCycleStart().isPresent())
                into.setLocalStayOutCycleDefinition((Duration) from.getLocalStayOutCycle().get(), (LocalDate) from.getLocalStayOutCycleStart().get());
            // Duration and flag travel together. In WorkingHours the flag Optional is present
            // whenever the milliseconds are, because both depend on the same field.
            if (from.getLocalMaxRouteStartReductionTimeMillis().isPresent())
                into.setLocalMaxRouteStartReductionTime(Duration.ofMillis(((Long) from.getLocalMaxRouteStartReductionTimeMillis().get()).longValue()), ((java.lang.Boolean) from.isLocalReductionTimeOnlyUsedForDriving().get()).booleanValue());
            // Pillar duration and flag are copied together in the same way.
            if (from.getLocalMaxRouteStartReductionTimeMillisPillar().isPresent())
                into.setLocalMaxRouteStartReductionTimePillar(Duration.ofMillis(((Long) from.getLocalMaxRouteStartReductionTimeMillisPillar().get()).longValue()), ((java.lang.Boolean) from.isLocalReductionTimeOnlyUsedForDrivingPillar().get()).booleanValue());
            // Copied only when reported, which in WorkingHours means one of the reduction times is
            // set.
            if (from.isLocalReductionTimeIncludedInWorkingTime().isPresent())
                into.setLocalReductionTimeIsIncludedInWorkingTime(((java.lang.Boolean) from.isLocalReductionTimeIncludedInWorkingTime().get()).booleanValue());
            // Flex time is copied in milliseconds.
            if (from.getLocalFlexTimeMillis().isPresent())
                into.setLocalFlexTime(Duration.ofMillis(((Long) from.getLocalFlexTimeMillis().get()).longValue()));
            // The overtime flag travels with the post-work time. into's setter writes the flag
            // first and then checks the duration.
            if (from.getLocalMaxFreePostWorkDrivingTerminationTimeMillis().isPresent())
                into.setLocalMaxFreePostWorkDrivingTerminationTime(Duration.ofMillis(((Long) from.getLocalMaxFreePostWorkDrivingTerminationTimeMillis().get()).longValue()), ((java.lang.Boolean) from.isLocalOnlyApplyFreePostWorkDrivingOnOvertime().get()).booleanValue());
            // Pillar after-hours time is copied in milliseconds.
            if (from.getLocalMaxPillarAfterHoursTime().isPresent())
                into.setLocalMaxPillarAfterHoursTime(Duration.ofMillis(((Long) from.getLocalMaxPillarAfterHoursTime().get()).longValue()));
            // Start-time hook is copied in milliseconds.
            if (from.getRouteStartShiftMillisHook().isPresent())
                into.setStartTimeHook(Duration.ofMillis(((Long) from.getRouteStartShiftMillisHook().get()).longValue()));
            // The hooks are placed in a new HashMap, so into owns its own map while the hook items
            // themselves are shared.
            if (from.getConnectionHooks().isPresent())
                into.setConnectionHooks(new HashMap((Map) from.getConnectionHooks().get()));
            // Without conditions, copying ends after the limits, local settings and hooks.
            if (!withConditions)
                return into;
            // Constraints pass through into.addConstraint, so into's null and member checks apply.
            // After both loops, the colour capacities are added one by one through
            // ColorCapacityConsumer.
            for (Iterator it = from.getConstraints().iterator(); it.hasNext();)
                into.addConstraint((IWorkingHoursLevelConstraint) it.next());
            for (Iterator it = from.getMultiConstraints().iterator(); it.hasNext();)
                into.addConstraint((IWorkingHoursMultiConstraint) it.next());
            ((java.lang.Iterable) from.getNodeColorCapacityMap().values()).forEach(new WorkingHours.ColorCapacityConsumer(into));
            // Qualifications go through into.addQualification: type qualifications are rebuilt or
            // merged into into's own objects, while other kinds are shared.
            for (Iterator it = from.getQualifications().values().iterator(); it.hasNext();)
                into.addQualification((IQualification) it.next());
            // The depot object is shared, not copied.
            if (from.getResourceDepot().isPresent())
                into.setResourceDepot((IResourceDepot) from.getResourceDepot().get());
            return into;
        }

        // Adapts applyMaxHours to Java's Consumer so that Optional.ifPresent can call it. andThen
        // delegates to the interface's default method.
        private sealed class MaxHoursConsumer : java.util.function.Consumer
        {
            private readonly WorkingHours owner;

            internal MaxHoursConsumer(WorkingHours owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// The value must be a Duration, or the cast throws.
            /// </summary>
            public void accept(object value)
            {
                this.owner.applyMaxHours((Duration) value);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        // Adapts applyMaxDistance for Optional.ifPresent. The value must be a Quantity convertible
        // to kilometres.
        private sealed class MaxDistanceConsumer : java.util.function.Consumer
        {
            private readonly WorkingHours owner;

            internal MaxDistanceConsumer(WorkingHours owner)
            {
                this.owner = owner;
            }

            public void accept(object value)
            {
                this.owner.applyMaxDistance((Quantity) value);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        // Feeds each colour capacity of the source map into the target's addNodeColorCapacity
        // during TakeOver.
        private sealed class ColorCapacityConsumer : java.util.function.Consumer
        {
            private readonly IWorkingHours target;

            internal ColorCapacityConsumer(IWorkingHours target)
            {
                this.target = target;
            }

            public void accept(object value)
            {
                this.target.addNodeColorCapacity((NodeColorLimit) value);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        // Adapts applyMaxWholeHours, which truncates to whole hours, for the deprecated
        // constructor with optionals.
        private sealed class DurationHoursConsumer : java.util.function.Consumer
        {
            private readonly WorkingHours owner;

            internal DurationHoursConsumer(WorkingHours owner)
            {
                this.owner = owner;
            }

            public void accept(object value)
            {
                this.owner.applyMaxWholeHours((Duration) value);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        // Adapts applyLegacyMaxDistance for the deprecated constructor with optionals.
        private sealed class DistanceQuantityConsumer : java.util.function.Consumer
        {
            private readonly WorkingHours owner;

            internal DistanceQuantityConsumer(WorkingHours owner)
            {
                this.owner = owner;
            }

            public void accept(object value)
            {
                this.owner.applyLegacyMaxDistance((Quantity) value);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        // Merges type names into an existing TypeQualification, skipping names that are already
        // listed.
        private sealed class TypeConsumer : java.util.function.Consumer
        {
            private readonly TypeQualification qualification;

            internal TypeConsumer(TypeQualification qualification)
            {
                this.qualification = qualification;
            }

            public void accept(object value)
            {
                WorkingHours.addTypeIfMissing(this.qualification, (string) value);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        // Fills a fresh TypeQualification, adding each name without a presence check.
        private sealed class TypeNameConsumer : java.util.function.Consumer
        {
            private readonly TypeQualification qualification;

            internal TypeNameConsumer(TypeQualification qualification)
            {
                this.qualification = qualification;
            }

            public void accept(object value)
            {
                this.qualification.addType((string) value);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        // Merges types with expertise into an existing qualification through
        // addTypeWithExpertiseIfMissing.
        private sealed class ExpertiseConsumer : java.util.function.Consumer
        {
            private readonly TypeWithExpertiseQualification qualification;

            internal ExpertiseConsumer(TypeWithExpertiseQualification qualification)
            {
                this.qualification = qualification;
            }

            public void accept(object value)
            {
                WorkingHours.addTypeWithExpertiseIfMissing(this.qualification, (TypeWithExpertise) value);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        // Fills a fresh TypeWithExpertiseQualification through addTypeWithExpertise, without a
        // presence check.
        private sealed class ExpertiseAddConsumer : java.util.function.Consumer
        {
            private readonly TypeWithExpertiseQualification qualification;

            internal ExpertiseAddConsumer(TypeWithExpertiseQualification qualification)
            {
                this.qualification = qualification;
            }

            public void accept(object value)
            {
                WorkingHours.addTypeWithExpertise(this.qualification, (TypeWithExpertise) value);
            }

            public java.util.function.Consumer andThen(java.util.function.Consumer after)
            {
                return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
        }
	}
}
