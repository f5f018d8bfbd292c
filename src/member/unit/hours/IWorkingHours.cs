/*
 * Declares working hours as comparable IDutyHours that carry limits, local overrides and
 * attachments. These are maximum distance and hours, level and multi constraints, node color
 * capacities keyed by Integer color code, qualifications keyed by class, an optional resource
 * depot and String-keyed connection hooks. Many local settings come back as Optional, so callers
 * must handle an empty value. The static takeOverProperties helper copies settings from one
 * instance to another.
 */
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit.color;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.workinghour;
using com.draravan.jopt.member.unit.condition.workinghour.multiconstraint;
using com.draravan.jopt.member.unit.condition.workinghour.zone;
using com.draravan.jopt.member.unit.nodeedge.reduced;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using java.time;
using java.util;
using System;
using System.Collections.Generic;
using javax.measure;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.hours
{
    /// <summary>
    /// Interface making working hours available to optimization.
    /// </summary>
    public interface IWorkingHours : IDutyHours, java.io.Serializable.__Interface, java.lang.Comparable
    {
        bool getIsAvailableForStay();

        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        java.util.Optional getRouteStartShiftMillisHook();

        double getMaxDistanceKm();

        double getMaxHours();

        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/IWorkingHoursLevelConstraint;>;")]
        java.util.List getConstraints();

        /// <summary>
        /// Multi constraints are returned separately from the level constraints of getConstraints,
        /// and addConstraint has one overload for each kind.
        /// </summary>
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/IWorkingHoursMultiConstraint;>;")]
        java.util.List getMultiConstraints();

        bool isNodeColorCodingInUse();

        [Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
        java.util.Optional getLocalStayOutCycle();

        [Signature("()Ljava/util/Optional<Ljava/time/LocalDate;>;")]
        java.util.Optional getLocalStayOutCycleStart();

        IWorkingHours Copy();
        void setIsAvailableForStay(bool b);

        void setMaxWorkingTime(Duration d);

        /// <summary>
        /// This method is obsolete and Java-deprecated; setMaxWorkingTime takes the same Duration
        /// argument.
        /// </summary>
        [Obsolete]
        [java.lang.DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
        void setMaxHours(Duration d);

        /// <summary>
        /// The setter takes a javax.measure Quantity of Length, while the getter getMaxDistanceKm
        /// returns a plain double.
        /// </summary>
        [Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
        void setMaxDistance(Quantity q);

        void setIsClosedRoute(bool b);

        bool isClosedRoute();

        /// <summary>
        /// The stay-out cycle is set as a Duration plus a LocalDate. Its two getters return an
        /// Optional of Duration and an Optional of LocalDate respectively.
        /// </summary>
        void setLocalStayOutCycleDefinition(Duration d, LocalDate ld);

        /// <summary>
        /// Several setters here return bool. Besides these two, they are setLocalFlexTime, both
        /// setLocalMaxFreePostWorkDrivingTerminationTime overloads,
        /// setLocalMaxPillarAfterHoursTime, setStartTimeHook, addConnectionHook and
        /// setConnectionHooks.
        /// </summary>
        bool setLocalMaxRouteStartReductionTime(Duration d, bool b);

        bool setLocalMaxRouteStartReductionTimePillar(Duration d, bool b);

        void setLocalReductionTimeIsIncludedInWorkingTime(bool b);

        /// <summary>
        /// Boolean settings come back as Optional of Boolean, so they have three states: empty,
        /// true and false.
        /// </summary>
        [Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
        java.util.Optional isLocalReductionTimeOnlyUsedForDriving();

        [Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
        java.util.Optional isLocalReductionTimeOnlyUsedForDrivingPillar();

        [Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
        java.util.Optional isLocalReductionTimeIncludedInWorkingTime();

        /// <summary>
        /// These getters return Optional of Long, whereas the matching setters take a
        /// java.time.Duration.
        /// </summary>
        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        java.util.Optional getLocalMaxRouteStartReductionTimeMillis();

        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        java.util.Optional getLocalMaxRouteStartReductionTimeMillisPillar();

        bool setLocalFlexTime(Duration d);

        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        java.util.Optional getLocalFlexTimeMillis();

        bool setLocalMaxFreePostWorkDrivingTerminationTime(Duration d);

        /// <summary>
        /// This overload adds a bool to the Duration-only form above.
        /// </summary>
        bool setLocalMaxFreePostWorkDrivingTerminationTime(Duration d, bool b);

        [Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
        java.util.Optional isLocalOnlyApplyFreePostWorkDrivingOnOvertime();

        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        java.util.Optional getLocalMaxFreePostWorkDrivingTerminationTimeMillis();

        bool setLocalMaxPillarAfterHoursTime(Duration d);

        [Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
        java.util.Optional getLocalMaxPillarAfterHoursTime();

        void addConstraint(IWorkingHoursLevelConstraint iwhlc);

        void addConstraint(IWorkingHoursMultiConstraint p0);

        /// <summary>
        /// Per the signatures of the capacity getters, entries are looked up and mapped by an
        /// Integer color code.
        /// </summary>
        void addNodeColorCapacity(NodeColorLimit p0);

        /// <summary>
        /// The lookup returns an Optional, which callers must check rather than testing for null.
        /// </summary>
        [Signature("(I)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/color/b;>;")]
        java.util.Optional getColorCapacityItemByColorCode(int i);

        [Signature("()Ljava/util/Set<Ljava/lang/Integer;>;")]
        java.util.Set getPresentColorCodes();

        [Signature("()Ljava/util/Map<Ljava/lang/Integer;Lcom/draravan/jopt/member/unit/color/b;>;")]
        java.util.Map getNodeColorCapacityMap();

        void addQualification(IQualification iq);

        /// <summary>
        /// Qualifications are keyed by their Class, per the signature, so the map holds at most one
        /// qualification per class.
        /// </summary>
        [Signature("()Ljava/util/Map<Ljava/lang/Class<+Lcom/draravan/jopt/member/unit/condition/IQualification;>;Lcom/draravan/jopt/member/unit/condition/IQualification;>;")]
        java.util.Map getQualifications();

        void setResourceDepot(IResourceDepot ird);

        /// <summary>
        /// The depot is set directly but read back through an Optional.
        /// </summary>
        [Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
        java.util.Optional getResourceDepot();

        bool setStartTimeHook(Duration d);

        bool hasHook();
        
        bool addConnectionHook(ReducedNodeEdgeConnectorItem rneci);

        [Signature("(Ljava/lang/String;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/nodeedge/reduced/ReducedNodeEdgeConnectorItem;>;")]
        java.util.Optional getConnectionHook(String str);

        /// <summary>
        /// The whole String-to-ReducedNodeEdgeConnectorItem map is wrapped in an Optional, while
        /// getConnectionHook looks up a single entry by String.
        /// </summary>
        [Signature("()Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/reduced/ReducedNodeEdgeConnectorItem;>;>;")]
        java.util.Optional getConnectionHooks();

        [Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/draravan/jopt/member/unit/nodeedge/reduced/ReducedNodeEdgeConnectorItem;>;)Z")]
        bool setConnectionHooks(java.util.Map m);

        /// <summary>
        /// This member is marked public, synthetic and bridge and is hidden from editor browsing;
        /// its return type is IDutyHours.
        /// </summary>
        [Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        IDutyHours AsDutyHours();

        /// <summary>
        /// Copies the settings of the first working hours onto the second and returns the second.
        /// The flag also carries over constraints, colour capacities, qualifications and the depot.
        /// </summary>
        static IWorkingHours takeOverProperties(IWorkingHours from, IWorkingHours into, bool withConditions)
        {
            // The helper delegates entirely to WorkingHours.TakeOver with the same three arguments
            // and returns its result, so the copying rules live in that method.
            return WorkingHours.TakeOver(from, into, withConditions);
        }
    }
}
