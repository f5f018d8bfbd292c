/*
 * Describes a resource for the optimization as a read/write contract. It covers capacities and
 * initial load as double arrays, level constraints, driving limits toward the first and last node,
 * stay-out rules, route-start reduction times and efficiency factors. Unset-able settings are
 * returned as java.util.Optional, while scalar settings are plain doubles or ints. The type is
 * also an IOptimizationElement and an IBasicResource, and it is Serializable and Comparable, so
 * implementations must be serializable and can be ordered.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.unit.resource
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"com.draravan.jopt.member.unit.IOptimizationElement", "com.draravan.jopt.member.unit.resource.IBasicResource"})]
	[global::IKVM.Attributes.SourceFileAttribute((string)null)]
	public interface IResource : global::com.draravan.jopt.member.unit.IOptimizationElement, global::java.io.Serializable.__Interface, global::com.draravan.jopt.member.unit.resource.IBasicResource, global::java.lang.Comparable
	{
		// Capacity is a double array, not a single number, and whether the array is shared or
		// copied is left to the implementation.
		new double[] getCapacity();

		new double[] getInitialLoad();

		// The element type is IResourceLevelConstraint, and addConstraint adds one item at a time.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/resource/IResourceLevelConstraint;>;" +
			"")]
		new global::java.util.List getConstraints();

		// The limits for the first and last node are four Optional getters: two hold a
		// javax.measure length and two a java.time.Duration. Callers must handle an empty Optional
		// instead of testing for null.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;" +
			">;")]
		new global::java.util.Optional getMaxDrivingDistanceFirstNode();

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;" +
			">;")]
		new global::java.util.Optional getMaxDrivingDistanceLastNode();

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		new global::java.util.Optional getMaxDrivingTimeFirstNode();

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		new global::java.util.Optional getMaxDrivingTimeLastNode();

		new double getOverallVisitDurationEfficiencyFactor();

		// Marked Obsolete, so C# code that calls it gets a compiler warning.
		[Obsolete]
		new void addCapacity(double d);

		new void setInitialLoad(double[] darr);

		new void setCapacity(double[] darr);

		new void setCapacity(double[] darr1, double[] darr2, double[] darr3);

		// These three limits are plain ints, while setStaysOut further down writes three ints in
		// one call.
		new int getMaxTotalStaysOut();

		new int getMaxStaysOutInRow();

		new int getMinRecoverHours();

		// The cycle length and cycle start come back as Optional<Duration> and
		// Optional<LocalDate>, the same two types that setStayOutCycleDefinition takes.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		new global::java.util.Optional getStayOutCycle();

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/time/LocalDate;>;")]
		new global::java.util.Optional getStayOutCycleStart();

		// The Quantity is raw on the C# side, so the Length dimension named in the signature is
		// not checked at compile time.
		[global::IKVM.Attributes.SignatureAttribute("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)\u0056")]
		new void setStayOutPolicy(global::javax.measure.Quantity q, global::java.time.Duration d);

		// Return time and return distance each have their own active flag, which is set and read
		// apart from the values given to setStayOutPolicyReturnTime and
		// setStayOutPolicyReturnDistance.
		new void setStayOutPolicyReturnTimeActive(bool b);

		new void setStayOutPolicyReturnDistanceActive(bool b);

		new bool isStayOutPolicyReturnTimeActive();

		new bool isStayOutPolicyReturnDistanceActive();

		new void setStayOutPolicyReturnTime(global::java.time.Duration d);

		[global::IKVM.Attributes.SignatureAttribute("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)\u0056")]
		new void setStayOutPolicyReturnDistance(global::javax.measure.Quantity q);

		// This factor has a void setter, whereas setOverallVisitDurationEfficiencyFactor returns a
		// bool.
		new double getConnectionTimeEfficiencyFactor();

		new void setConnectionTimeEfficiencyFactor(double d);

		// Obsolete, like addCapacity, and it returns a bool.
		[Obsolete]
		new bool setMaxFlexPreWorkingHoursDrvingTime(global::java.time.Duration d);

		// Reduction times are written as a Duration plus a bool but read back as Optional<Long>
		// and Optional<Boolean>, so callers convert between the two forms. The Pillar methods
		// repeat the same parameter and return types under Pillar names.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		new global::java.util.Optional getMaxRouteStartReductionTimeMillis();

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		new global::java.util.Optional isReductionTimeIncludedInWorkingTime();

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		new global::java.util.Optional isReductionTimeOnlyUsedForDriving();

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		new global::java.util.Optional getMaxRouteStartReductionTimeMillisPillar();

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		new global::java.util.Optional isReductionTimeOnlyUsedForDrivingPillar();

		new bool setMaxRouteStartReductionTime(global::java.time.Duration d, bool b);

		new bool setMaxRouteStartReductionTimePillar(global::java.time.Duration d, bool b);

		new void setReductionTimeIsIncludedInWorkingTime(bool b);

		// The value is written as a Duration but read by getMaxPillarAfterHoursTime as
		// Optional<Long>.
		new bool setMaxPillarAfterHoursTime(global::java.time.Duration d);

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		new global::java.util.Optional getMaxPillarAfterHoursTime();

		new void setStaysOut(int i1, int i2, int i3);

		new void setStayOutCycleDefinition(global::java.time.Duration d, global::java.time.LocalDate ld);

		[Obsolete]
		new void setStayOutPolicyActive(bool b);

		[Obsolete]
		new void setStayOutPolicy(double d1, double d2);

		new double getStayOutPolicyMinDistance();

		new double getStayOutPolicyMinTime();

		// The value is read as Optional<Long> and written as a Duration. The two-argument setter
		// also takes a bool, and isOnlyApplyFreePostWorkDrivingOnOvertime returns it wrapped as
		// Optional<Boolean>.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		new global::java.util.Optional getMaxFreePostWorkDrivingTerminationTimeMillis();

		new void setMaxFreePostWorkDrivingTerminationTime(global::java.time.Duration d);

		new void setMaxFreePostWorkDrivingTerminationTime(global::java.time.Duration d, bool b);

		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		new global::java.util.Optional isOnlyApplyFreePostWorkDrivingOnOvertime();

		// Unlike the Optional getters, these two return bare values: a Duration and a length
		// Quantity.
		new global::java.time.Duration getStayOutPolicyReturnTime();

		[global::IKVM.Attributes.SignatureAttribute("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		new global::javax.measure.Quantity getStayOutPolicyReturnDistance();

		new void addConstraint(global::com.draravan.jopt.member.unit.condition.resource.IResourceLevelConstraint irlc);

		[global::IKVM.Attributes.SignatureAttribute("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)\u0056")]
		new void setMaxDrivingDistanceFirstNode(global::javax.measure.Quantity q);

		[global::IKVM.Attributes.SignatureAttribute("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)\u0056")]
		new void setMaxDrivingDistanceLastNode(global::javax.measure.Quantity q);

		new void setMaxDrivingTimeFirstNode(global::java.time.Duration d);

		new void setMaxDrivingTimeLastNode(global::java.time.Duration d);

		new void setResourceDepot(global::com.draravan.jopt.member.unit.pnd.depot.resource.IResourceDepot ird);

		// The depot is set as a plain IResourceDepot but read back through Optional, so callers
		// must handle the empty case.
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
		new global::java.util.Optional getResourceDepot();

		new bool setOverallVisitDurationEfficiencyFactor(double d);

		// Degradation settings are double arrays, like capacity, with matching setters below.
		new double[] getMinimalDegratedCapacity();

		new double[] getCapacityDegradationPerStop();

		new void setMinimalDegratedCapacity(double[] darr);

		new void setCapacityDegradationPerStop(double[] darr);

		new void setAverageCO2EmissionFactor(double d);

		new double getAverageCO2EmissionFactor();
	}
}
