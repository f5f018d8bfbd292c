/*
 * Holds the settings of one resource for an optimization run: load capacity arrays, rules for
 * staying out overnight, route-start and after-hours reduction times, driving limits for the first
 * and last node, efficiency factors, a CO2 emission factor, an optional depot and resource-level
 * constraints. Each constructor passes its arguments to the base class and then assigns the same
 * defaults. Thresholds start at double.MaxValue, counters at -1 and optional durations at null.
 * Setters reject bad input by returning false, throwing IllegalStateException or logging a
 * warning. Most getters return an empty Optional for an unset value, so callers can tell "not
 * configured" from a real value. Capacity and initial load are kept in step, so whichever is set
 * first also fills the other.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.draravan.jopt.config.types;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.pnd.depot.resource;
using com.draravan.jopt.member.unit.resource;
using ikvm.@internal;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using javax.measure;
using org.apache.logging.log4j;
using tec.units.ri.quantity;
using tec.units.ri.unit;
using WorkingHours = com.draravan.jopt.member.unit.hours.WorkingHours;
namespace com.draravan.jopt.member.unit.resource
{
	/// <summary>
	/// Resource with load capacity and overnight-stay settings, layered on
	/// AbstractBasicCapacityResource. Equality and hashing are based on the id.
	/// </summary>
	[Implements(new string[]
	{
		"com.draravan.jopt.member.unit.resource.IResource"
	})]
	[System.Serializable]
	[SourceFile((string)null)]
	public class CapacityResource : AbstractBasicCapacityResource, IResource, IOptimizationElement, java.io.Serializable.__Interface, IBasicResource, java.lang.Comparable
	{
		// Maximum number of overnight stays overall. -1 is the constructor default, and
		// setStaysOut stores any value given, including negatives.
		internal int totalStaysOut;

		// Maximum number of consecutive overnight stays. It also starts at -1 and is replaced
		// unchecked by setStaysOut.
		internal int staysOutInRow;

		// Recovery hours after stays out. It starts at 1, and setStaysOut only replaces it with a
		// positive value.
		internal int minRecoverHours;

		// General stay-out switch that is ORed into both isStayOutPolicy...Active getters. Every
		// assignment in this class sets it to false.
		private bool stayOutPolicyActive;

		private bool stayOutPolicyReturnDistanceActive;

		private bool stayOutPolicyReturnTimeActive;

		// Minimum return distance in metres. It stays at double.MaxValue until a distance setter
		// converts a Quantity into metres.
		private double stayOutPolicyMinDistanceMeter;

		// Minimum return time in whole seconds, stored as a double. It defaults to
		// double.MaxValue.
		private double stayOutPolicyMinTimeSeconds;

		// The cycle length and cycle start date are marked NonSerialized, so they come back null
		// after .NET serialization. getStayOutCycle and getStayOutCycleStart then report empty.
		[NonSerialized]
		private Duration overnightStayCycleOptional;

		[NonSerialized]
		private LocalDate overnightStayCycleStartOptional;

		// Null means no route-start reduction is configured. Three Optional getters return empty
		// while this is null.
		private Duration maxRouteStartReductionTime;

		// Only reported through isReductionTimeIncludedInWorkingTime, and only once
		// maxRouteStartReductionTime has been set.
		private bool isReductionTimeIncludedInTotalWorkingTime;

		private bool isOnlyUsedForDriving;

		// Pillar counterpart of maxRouteStartReductionTime, with its own driving-only flag
		// (default true).
		private Duration maxRouteStartReductionTimePillar;

		private bool isOnlyUsedForDrivingPillar;

		private Duration maxPillarEndOverTime;

		// Null means no free post-work driving time is set. Both matching Optional getters then
		// return empty.
		private Duration nonPenalizedDrivingHomeOnOwnTimeDuration;

		// Multiplier for connection time. It defaults to 1.0 and its setter throws on negative
		// values but accepts zero.
		private double connectionTimeEfficiencyFactor;

		// Resource-level constraints. A fresh ArrayList is created per instance, and
		// getConstraints returns this same list, not a copy.
		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/resource/IResourceLevelConstraint;>;")]
		private List constraints;

		[Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		private Quantity maxDriveDistanceFirstNode;

		[Signature("Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		private Quantity maxDriveDistanceLastNode;

		private Duration maxDriveTimeFirstNode;

		private Duration maxDriveTimeLastNode;

		private IResourceDepot depot;

		// Multiplier for visit durations. It defaults to 1.0 and its setter keeps the old value
		// unless the new one is strictly positive.
		private double overallVisitDurationEfficiencyFactor;

		// Defaults to 0.377. setAverageCO2EmissionFactor falls back to this value on non-positive
		// input.
		private double averageCo2emissionfactor;

		// Only reported through isOnlyApplyFreePostWorkDrivingOnOvertime, and only while a free
		// post-work duration is set.
		private bool postTimeReductionTimeOnlyOnOvertime;

		// The four load arrays stay null until a setter receives a non-empty array. Empty arrays
		// are ignored, and the caller's array is stored without copying.
		private double[] initialLoad;

		private double[] capacity;

		private double[] minDegratedCapacity;

		private double[] capacityDegPerStop;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;

		private const long serialVersionUID = -8456120240817294990L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeTypeData()
		{
		}

		[Signature("(Ljava/lang/String;DDLjava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CapacityResource(string str, double d1, double d2, Duration d3, Quantity q, List l)
			: base(str, d1, d2, d3, q, l)
		{
			// The same block of defaults is repeated in every public constructor, so a change to
			// one default must be made in all of them.
			totalStaysOut = -1;
			staysOutInRow = -1;
			minRecoverHours = 1;
			stayOutPolicyActive = false;
			stayOutPolicyReturnDistanceActive = false;
			stayOutPolicyReturnTimeActive = false;
			stayOutPolicyMinDistanceMeter = double.MaxValue;
			stayOutPolicyMinTimeSeconds = double.MaxValue;
			overnightStayCycleOptional = null;
			overnightStayCycleStartOptional = null;
			maxRouteStartReductionTime = null;
			isReductionTimeIncludedInTotalWorkingTime = false;
			isOnlyUsedForDriving = true;
			maxRouteStartReductionTimePillar = null;
			isOnlyUsedForDrivingPillar = true;
			maxPillarEndOverTime = null;
			nonPenalizedDrivingHomeOnOwnTimeDuration = null;
			// The float literal 1f widens to the double 1.0.
			connectionTimeEfficiencyFactor = 1f;
			constraints = new ArrayList();
			depot = null;
			overallVisitDurationEfficiencyFactor = 1f;
			averageCo2emissionfactor = 0.377;
			postTimeReductionTimeOnlyOnOvertime = false;
			initialLoad = null;
			capacity = null;
			minDegratedCapacity = null;
			capacityDegPerStop = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CapacityResource()
		{
			totalStaysOut = -1;
			staysOutInRow = -1;
			minRecoverHours = 1;
			stayOutPolicyActive = false;
			stayOutPolicyReturnDistanceActive = false;
			stayOutPolicyReturnTimeActive = false;
			stayOutPolicyMinDistanceMeter = double.MaxValue;
			stayOutPolicyMinTimeSeconds = double.MaxValue;
			overnightStayCycleOptional = null;
			overnightStayCycleStartOptional = null;
			maxRouteStartReductionTime = null;
			isReductionTimeIncludedInTotalWorkingTime = false;
			isOnlyUsedForDriving = true;
			maxRouteStartReductionTimePillar = null;
			isOnlyUsedForDrivingPillar = true;
			maxPillarEndOverTime = null;
			nonPenalizedDrivingHomeOnOwnTimeDuration = null;
			connectionTimeEfficiencyFactor = 1f;
			constraints = new ArrayList();
			depot = null;
			overallVisitDurationEfficiencyFactor = 1f;
			averageCo2emissionfactor = 0.377;
			postTimeReductionTimeOnlyOnOvertime = false;
			initialLoad = null;
			capacity = null;
			minDegratedCapacity = null;
			capacityDegPerStop = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double[] extendArraySize(double[] array)
		{
			// Clones the input, allocates a new array one slot longer and copies the clone into
			// it. The new last slot holds 0.0 until the caller writes it, so [10, 20] becomes [10,
			// 20, 0].
			double[] copy = (double[])array.Clone();
			array = new double[array.Length + 1];
			System.Array.Copy(copy, 0, array, 0, copy.Length);
			return array;
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool isNegativeValue(double value)
		{
			// NaN is not less than zero, so it is not treated as negative here.
			return value < 0.0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCapacity(double[] darr)
		{
			// darr must not be null, because its Length is read first. An empty array leaves the
			// stored capacity unchanged.
			if (darr.Length > 0)
			{
				// capacity is assigned before setInitialLoad is called below. setInitialLoad then
				// finds capacity already present and does not call back into setCapacity.
				capacity = darr;
			}
			// When no initial load exists yet, a zero-filled load of the same length is created.
			// Capacity [100, 50] thus gives initial load [0, 0].
			if (initialLoad == null || initialLoad.Length == 0)
			{
				if (darr.Length > 0)
				{
					double[] array = new double[darr.Length];
					Arrays.fill(array, 0.0);
					setInitialLoad(array);
				}
			}
		}

		public virtual void setCapacityDegradationPerStop(double[] darr)
		{
			if (darr.Length > 0)
			{
				capacityDegPerStop = darr;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setInitialLoad(double[] darr)
		{
			// A null array is ignored without error, unlike in setCapacity.
			if (darr == null)
			{
				return;
			}
			// Rejects the whole array if any entry is below zero. The exception message includes
			// the array's contents, and nothing is stored.
			if (Arrays.stream(darr).anyMatch(new NegativeValuePredicate()))
			{
				string text = new StringBuilder().append("Initial load cannot be smaller than zero. Initial load: ")
					.append(Arrays.toString(darr))
					.toString();
				throw new IllegalStateException(text);
			}
			// An empty array passes validation but changes nothing.
			if (darr.Length > 0)
			{
				initialLoad = darr;
			}
			// With no capacity yet, the load array itself becomes the capacity, so both fields
			// then refer to the same array object.
			if (capacity == null || capacity.Length == 0)
			{
				if (darr.Length > 0)
				{
					setCapacity(darr);
				}
			}
		}

		public virtual void setMaxFreePostWorkDrivingTerminationTime(Duration d)
		{
			// Accepts null, which clears the setting and makes both free post-work getters return
			// empty.
			nonPenalizedDrivingHomeOnOwnTimeDuration = d;
		}

		public virtual void setMinimalDegratedCapacity(double[] darr)
		{
			// darr must not be null. Empty arrays are ignored.
			if (darr.Length > 0)
			{
				minDegratedCapacity = darr;
			}
		}

		public virtual void setStayOutPolicyReturnDistanceActive(bool b)
		{
			bool flag = b;
			// Setting either specific stay-out flag also clears the general flag, so only the
			// specific flags decide afterwards.
			stayOutPolicyActive = false;
			stayOutPolicyReturnDistanceActive = flag;
		}

		public virtual void setStayOutPolicyReturnTimeActive(bool b)
		{
			bool flag = b;
			stayOutPolicyActive = false;
			stayOutPolicyReturnTimeActive = flag;
		}

		[Signature("(Ljava/lang/String;Lcom/draravan/jopt/config/types/Position;Ljava/time/Duration;Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CapacityResource(string str, Position p, Duration d, Quantity q, List l)
			: base(str, p, d, q, l)
		{
			totalStaysOut = -1;
			staysOutInRow = -1;
			minRecoverHours = 1;
			stayOutPolicyActive = false;
			stayOutPolicyReturnDistanceActive = false;
			stayOutPolicyReturnTimeActive = false;
			stayOutPolicyMinDistanceMeter = double.MaxValue;
			stayOutPolicyMinTimeSeconds = double.MaxValue;
			overnightStayCycleOptional = null;
			overnightStayCycleStartOptional = null;
			maxRouteStartReductionTime = null;
			isReductionTimeIncludedInTotalWorkingTime = false;
			isOnlyUsedForDriving = true;
			maxRouteStartReductionTimePillar = null;
			isOnlyUsedForDrivingPillar = true;
			maxPillarEndOverTime = null;
			nonPenalizedDrivingHomeOnOwnTimeDuration = null;
			connectionTimeEfficiencyFactor = 1f;
			constraints = new ArrayList();
			depot = null;
			overallVisitDurationEfficiencyFactor = 1f;
			averageCo2emissionfactor = 0.377;
			postTimeReductionTimeOnlyOnOvertime = false;
			initialLoad = null;
			capacity = null;
			minDegratedCapacity = null;
			capacityDegPerStop = null;
		}

		[Signature("(Ljava/lang/String;DDDDLjava/util/List<Lcom/draravan/jopt/member/unit/hours/IDutyHours;>;)V")]
		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CapacityResource(string str, double d1, double d2, double d3, double d4, List l)
			: base(str, d1, d2, d3, d4, l)
		{
			totalStaysOut = -1;
			staysOutInRow = -1;
			minRecoverHours = 1;
			stayOutPolicyActive = false;
			stayOutPolicyReturnDistanceActive = false;
			stayOutPolicyReturnTimeActive = false;
			stayOutPolicyMinDistanceMeter = double.MaxValue;
			stayOutPolicyMinTimeSeconds = double.MaxValue;
			overnightStayCycleOptional = null;
			overnightStayCycleStartOptional = null;
			maxRouteStartReductionTime = null;
			isReductionTimeIncludedInTotalWorkingTime = false;
			isOnlyUsedForDriving = true;
			maxRouteStartReductionTimePillar = null;
			isOnlyUsedForDrivingPillar = true;
			maxPillarEndOverTime = null;
			nonPenalizedDrivingHomeOnOwnTimeDuration = null;
			connectionTimeEfficiencyFactor = 1f;
			constraints = new ArrayList();
			depot = null;
			overallVisitDurationEfficiencyFactor = 1f;
			averageCo2emissionfactor = 0.377;
			postTimeReductionTimeOnlyOnOvertime = false;
			initialLoad = null;
			capacity = null;
			minDegratedCapacity = null;
			capacityDegPerStop = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Uses the id's string hash. Without an id it hashes the text of latitude plus
			// longitude, so (1, 2) and (2, 1) both hash "3.0".
			if (getId() != null)
			{
				return java.lang.String.instancehelper_hashCode(getId());
			}
			return java.lang.String.instancehelper_hashCode(java.lang.Double.toString(getLatitude() + getLongitude()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			CapacityResource capacityResource = this;
			if (obj == null)
			{
				return false;
			}
			// Requires the exact same runtime type, so a subclass instance never equals a
			// CapacityResource.
			if (capacityResource.GetType() != obj.GetType())
			{
				return false;
			}
			// Returns false when the other object has no id, so two resources with null ids never
			// compare equal.
			if (((IOptimizationElement)obj).getId() == null)
			{
				return false;
			}
			return ((IOptimizationElement)obj).getId().Equals(getId());
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CapacityResource(string str, double d1, double d2, double d3, double d4, WorkingHours[] wharr)
			: base(str, d1, d2, d3, d4, wharr)
		{
			totalStaysOut = -1;
			staysOutInRow = -1;
			minRecoverHours = 1;
			stayOutPolicyActive = false;
			stayOutPolicyReturnDistanceActive = false;
			stayOutPolicyReturnTimeActive = false;
			stayOutPolicyMinDistanceMeter = double.MaxValue;
			stayOutPolicyMinTimeSeconds = double.MaxValue;
			overnightStayCycleOptional = null;
			overnightStayCycleStartOptional = null;
			maxRouteStartReductionTime = null;
			isReductionTimeIncludedInTotalWorkingTime = false;
			isOnlyUsedForDriving = true;
			maxRouteStartReductionTimePillar = null;
			isOnlyUsedForDrivingPillar = true;
			maxPillarEndOverTime = null;
			nonPenalizedDrivingHomeOnOwnTimeDuration = null;
			connectionTimeEfficiencyFactor = 1f;
			constraints = new ArrayList();
			depot = null;
			overallVisitDurationEfficiencyFactor = 1f;
			averageCo2emissionfactor = 0.377;
			postTimeReductionTimeOnlyOnOvertime = false;
			initialLoad = null;
			capacity = null;
			minDegratedCapacity = null;
			capacityDegPerStop = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setMaxPillarAfterHoursTime(Duration d)
		{
			// A null or negative duration is rejected with false, and the previous value is kept.
			// Zero is accepted.
			if (d == null || d.isNegative())
			{
				return false;
			}
			maxPillarEndOverTime = d;
			return true;
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxPillarAfterHoursTime()
		{
			if (maxPillarEndOverTime == null)
			{
				return Optional.empty();
			}
			// Reported in milliseconds, so 30 minutes becomes 1800000.
			return Optional.of(Long.valueOf(maxPillarEndOverTime.toMillis()));
		}

		public virtual void setReductionTimeIsIncludedInWorkingTime(bool b)
		{
			bool flag = b;
			isReductionTimeIncludedInTotalWorkingTime = flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setMaxRouteStartReductionTime(Duration d, bool b)
		{
			bool flag = b;
			// On rejection neither the duration nor the driving-only flag is changed.
			if (d == null || d.isNegative())
			{
				return false;
			}
			maxRouteStartReductionTime = d;
			// The flag is only stored together with a valid duration.
			isOnlyUsedForDriving = flag;
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setMaxRouteStartReductionTimePillar(Duration d, bool b)
		{
			bool flag = b;
			if (d == null || d.isNegative())
			{
				return false;
			}
			maxRouteStartReductionTimePillar = d;
			isOnlyUsedForDrivingPillar = flag;
			return true;
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional isReductionTimeOnlyUsedForDriving()
		{
			if (maxRouteStartReductionTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(java.lang.Boolean.valueOf(isOnlyUsedForDriving));
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional isReductionTimeIncludedInWorkingTime()
		{
			// Empty depends on the route-start reduction duration, not on whether
			// setReductionTimeIsIncludedInWorkingTime was called.
			if (maxRouteStartReductionTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(java.lang.Boolean.valueOf(isReductionTimeIncludedInTotalWorkingTime));
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxRouteStartReductionTimeMillis()
		{
			if (maxRouteStartReductionTime == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(maxRouteStartReductionTime.toMillis()));
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional isReductionTimeOnlyUsedForDrivingPillar()
		{
			if (maxRouteStartReductionTimePillar == null)
			{
				return Optional.empty();
			}
			return Optional.of(java.lang.Boolean.valueOf(isOnlyUsedForDrivingPillar));
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxRouteStartReductionTimeMillisPillar()
		{
			if (maxRouteStartReductionTimePillar == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(maxRouteStartReductionTimePillar.toMillis()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setMaxFreePostWorkDrivingTerminationTime(Duration d, bool b)
		{
			bool flag = b;
			// The overtime flag is stored even when d is null. In that case
			// isOnlyApplyFreePostWorkDrivingOnOvertime still reports empty.
			postTimeReductionTimeOnlyOnOvertime = flag;
			setMaxFreePostWorkDrivingTerminationTime(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/lang/Boolean;>;")]
		public virtual Optional isOnlyApplyFreePostWorkDrivingOnOvertime()
		{
			if (nonPenalizedDrivingHomeOnOwnTimeDuration == null)
			{
				return Optional.empty();
			}
			return Optional.of(java.lang.Boolean.valueOf(postTimeReductionTimeOnlyOnOvertime));
		}

		[Signature("()Ljava/util/Optional<Ljava/lang/Long;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxFreePostWorkDrivingTerminationTimeMillis()
		{
			if (nonPenalizedDrivingHomeOnOwnTimeDuration == null)
			{
				return Optional.empty();
			}
			return Optional.of(Long.valueOf(nonPenalizedDrivingHomeOnOwnTimeDuration.toMillis()));
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setMaxFlexPreWorkingHoursDrvingTime(Duration d)
		{
			// Sets only the route-start duration and leaves isOnlyUsedForDriving unchanged, so it
			// keeps its default of true unless set elsewhere.
			if (d == null || d.isNegative())
			{
				return false;
			}
			maxRouteStartReductionTime = d;
			return true;
		}

		public virtual void setStaysOut(int i1, int i2, int i3)
		{
			totalStaysOut = i1;
			staysOutInRow = i2;
			// A zero or negative third value keeps the previous recovery hours (1 by default).
			if (i3 > 0)
			{
				minRecoverHours = i3;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStayOutCycleDefinition(Duration d, LocalDate ld)
		{
			// Both values must be non-null and the cycle must last at least 172800 seconds, which
			// is two days. Otherwise the call is ignored silently and earlier values stay.
			if (d != null && ld != null)
			{
				if (d.getSeconds() >= 172800L)
				{
					overnightStayCycleOptional = d;
					overnightStayCycleStartOptional = ld;
				}
			}
		}

		public virtual int getMaxTotalStaysOut()
		{
			return totalStaysOut;
		}

		public virtual int getMaxStaysOutInRow()
		{
			return staysOutInRow;
		}

		public virtual int getMinRecoverHours()
		{
			return minRecoverHours;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		public virtual Optional getStayOutCycle()
		{
			// Empty until setStayOutCycleDefinition has accepted a cycle, and again after
			// deserialization.
			if (overnightStayCycleOptional != null)
			{
				return Optional.of(overnightStayCycleOptional);
			}
			return Optional.empty();
		}

		[Signature("()Ljava/util/Optional<Ljava/time/LocalDate;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getStayOutCycleStart()
		{
			if (overnightStayCycleStartOptional != null)
			{
				return Optional.of(overnightStayCycleStartOptional);
			}
			return Optional.empty();
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStayOutPolicyActive(bool b)
		{
			bool flag = b;
			// Passes the same value to both specific flags. Each of those calls also clears the
			// general flag.
			setStayOutPolicyReturnTimeActive(flag);
			setStayOutPolicyReturnDistanceActive(flag);
		}

		public virtual bool isStayOutPolicyReturnTimeActive()
		{
			// Returns true if the general flag or the time-specific flag is set.
			if (!stayOutPolicyActive && !stayOutPolicyReturnTimeActive)
			{
				return false;
			}
			return true;
		}

		public virtual bool isStayOutPolicyReturnDistanceActive()
		{
			if (!stayOutPolicyActive && !stayOutPolicyReturnDistanceActive)
			{
				return false;
			}
			return true;
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		public virtual void setStayOutPolicy(double d1, double d2)
		{
			// Takes raw numbers assumed to be metres and seconds, with no unit conversion.
			stayOutPolicyMinDistanceMeter = d1;
			stayOutPolicyMinTimeSeconds = d2;
		}

		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;Ljava/time/Duration;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStayOutPolicy(Quantity q, Duration d)
		{
			// Duration.getSeconds drops fractions, so 90.5 seconds is stored as 90. A null
			// duration or quantity throws.
			stayOutPolicyMinTimeSeconds = d.getSeconds();
			// The quantity is converted to metres before storing, so 2 km is stored as 2000.0.
			stayOutPolicyMinDistanceMeter = q.to(Units.METRE).getValue()
				.doubleValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStayOutPolicyReturnTime(Duration d)
		{
			// Clears the general flag, so the time rule then depends on
			// stayOutPolicyReturnTimeActive alone.
			stayOutPolicyActive = false;
			stayOutPolicyMinTimeSeconds = d.getSeconds();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Duration getStayOutPolicyReturnTime()
		{
			// Converts the stored seconds back to a Duration. With the double.MaxValue default the
			// conversion saturates at the largest long second count.
			return Duration.ofSeconds(ByteCodeHelper.d2l(stayOutPolicyMinTimeSeconds));
		}

		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setStayOutPolicyReturnDistance(Quantity q)
		{
			stayOutPolicyMinDistanceMeter = q.to(Units.METRE).getValue()
				.doubleValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;")]
		public virtual Quantity getStayOutPolicyReturnDistance()
		{
			// Returns the stored metre value as a Quantity in METRE, double.MaxValue if never set.
			return Quantities.getQuantity(java.lang.Double.valueOf(stayOutPolicyMinDistanceMeter), Units.METRE);
		}

		public virtual double getStayOutPolicyMinDistance()
		{
			return stayOutPolicyMinDistanceMeter;
		}

		public virtual double getStayOutPolicyMinTime()
		{
			return stayOutPolicyMinTimeSeconds;
		}

		public virtual double getConnectionTimeEfficiencyFactor()
		{
			return connectionTimeEfficiencyFactor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setConnectionTimeEfficiencyFactor(double d)
		{
			// Only negative values throw, so zero is a valid factor.
			if (d < 0.0)
			{
				string msg = "Efficiency factor for connections need to be positive.";
				throw new IllegalStateException(msg);
			}
			connectionTimeEfficiencyFactor = d;
		}

		[Obsolete]
		[DeprecatedAttribute(new object[] { (byte)64, "Ljava/lang/Deprecated;" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addCapacity(double d)
		{
			// With no capacity yet, starts a one-element array. Otherwise it appends, so [10, 20]
			// plus 5 gives [10, 20, 5]. Initial load is not touched here.
			if (capacity == null)
			{
				capacity = new double[1] { d };
				return;
			}
			capacity = extendArraySize(capacity);
			capacity[capacity.Length - 1] = d;
		}

		public virtual double[] getCapacity()
		{
			return capacity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCapacity(double[] darr1, double[] darr2, double[] darr3)
		{
			// Capacity comes first so its initial-load seeding still happens. Each empty array
			// among the three leaves its field unchanged.
			setCapacity(darr1);
			setMinimalDegratedCapacity(darr2);
			setCapacityDegradationPerStop(darr3);
		}

		public virtual double[] getMinimalDegratedCapacity()
		{
			return minDegratedCapacity;
		}

		public virtual double[] getCapacityDegradationPerStop()
		{
			return capacityDegPerStop;
		}

		public virtual double[] getInitialLoad()
		{
			return initialLoad;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addConstraint(IResourceLevelConstraint irlc)
		{
			// Null constraints are dropped without error.
			if (irlc == null)
			{
				return;
			}
			constraints.add((object)irlc);
		}

		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/resource/IResourceLevelConstraint;>;")]
		public virtual List getConstraints()
		{
			return constraints;
		}

		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public virtual void setMaxDrivingDistanceFirstNode(Quantity q)
		{
			maxDriveDistanceFirstNode = q;
		}

		[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxDrivingDistanceFirstNode()
		{
			// The drive-limit setters accept null, so these getters report empty after a null is
			// set.
			return Optional.ofNullable((object)maxDriveDistanceFirstNode);
		}

		[Signature("(Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;)V")]
		public virtual void setMaxDrivingDistanceLastNode(Quantity q)
		{
			maxDriveDistanceLastNode = q;
		}

		[Signature("()Ljava/util/Optional<Ljavax/measure/Quantity<Ljavax/measure/quantity/Length;>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxDrivingDistanceLastNode()
		{
			return Optional.ofNullable((object)maxDriveDistanceLastNode);
		}

		public virtual void setMaxDrivingTimeFirstNode(Duration d)
		{
			maxDriveTimeFirstNode = d;
		}

		[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxDrivingTimeFirstNode()
		{
			return Optional.ofNullable((object)maxDriveTimeFirstNode);
		}

		public virtual void setMaxDrivingTimeLastNode(Duration d)
		{
			maxDriveTimeLastNode = d;
		}

		[Signature("()Ljava/util/Optional<Ljava/time/Duration;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getMaxDrivingTimeLastNode()
		{
			return Optional.ofNullable((object)maxDriveTimeLastNode);
		}

		public virtual void setResourceDepot(IResourceDepot ird)
		{
			depot = ird;
		}

		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/resource/IResourceDepot;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getResourceDepot()
		{
			return Optional.ofNullable((object)depot);
		}

		public virtual double getOverallVisitDurationEfficiencyFactor()
		{
			return overallVisitDurationEfficiencyFactor;
		}

		public virtual bool setOverallVisitDurationEfficiencyFactor(double d)
		{
			// Zero and negative values are refused with false, keeping the previous factor.
			if (d > 0.0)
			{
				overallVisitDurationEfficiencyFactor = d;
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setAverageCO2EmissionFactor(double d)
		{
			// On non-positive input, logs a warning and overwrites any earlier value with the
			// default rather than keeping it.
			if (d <= 0.0)
			{
				logger.warn("Warning: Avg. emission factor needs to be positive. Using default value of 0.377 [kg*CO2/km].");
				averageCo2emissionfactor = 0.377;
			}
			else
			{
				averageCo2emissionfactor = d;
			}
		}

		public virtual double getAverageCO2EmissionFactor()
		{
			return averageCo2emissionfactor;
		}

		static CapacityResource()
		{
			// The base class hook runs before the logger is created.
			AbstractBasicCapacityResource.RunStaticInitHook();
			logger = LogManager.getLogger(ClassLiteral<CapacityResource>.Value);
		}

		int System.IComparable.CompareTo(object b)
		{
			// Forwards .NET IComparable to the inherited Java-style compareTo.
			return compareTo(b);
		}

		// Deserialization constructor. It only calls the base, so the default assignments of the
		// public constructors do not run here.
		[HideFromJava]
		protected CapacityResource(SerializationInfo b, StreamingContext c)
			: base(b, c)
		{
		}

		[SpecialName]
		private sealed class NegativeValuePredicate : DoublePredicate
		{
			internal NegativeValuePredicate()
			{
			}

			public bool test(double value)
			{
				return isNegativeValue(value);
			}

			[SpecialName]
			public DoublePredicate @and(DoublePredicate other)
			{
				return DoublePredicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public DoublePredicate negate()
			{
				return DoublePredicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public DoublePredicate @or(DoublePredicate other)
			{
				return DoublePredicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
