/*
 * Defines the read-only view of one element's visit on a route, together with the fixed set of
 * schedule states such a visit can report. Timing values are returned as long and the transition
 * distance as double, with optional depots before and after the visit. Implementations must be
 * Java-serializable and cloneable, because the interface extends both marker interfaces. The
 * nested ScheduleStatus is a Java-style enum on java.lang.Enum. It has five single instances
 * created by static field initializers, exposed through properties, listed in AllValues, and
 * mirrored in the same order by the C# __Enum.
 */
namespace com.draravan.jopt.member.bucket.route.controller.detail
{
	/// <summary>
	/// The interface holds no state and declares only parameterless getters. Anything that sorts or
	/// reports on route elements reads them through these methods, as RouteElementComparers does.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.io.Serializable",
		"java.lang.Cloneable"
	})]
	public interface ILogicRouteElementDetailItem : global::java.io.Serializable.__Interface, global::java.lang.Cloneable.__Interface
	{
		// RouteElementComparers.ArrivalTimeOrder sorts on this value in ascending order, so the
		// earliest arrival comes first.
		long getArrivalTime();

		int getChosenOpeningHoursIndex();

		long getDepartureTime();

		global::com.draravan.jopt.member.unit.IOptimizationElement getElement();

		// RouteElementComparers.IdleTimeOrder sorts on this value in descending order, so the
		// largest idle time comes first.
		long getIdleTime();

		// RouteElementComparers.LateDeviationOrder sorts on this value largest first.
		long getLateDeviation();

		// The result is one of the five ScheduleStatus constants, each of which exists as a single
		// instance, so reference comparison with ScheduleStatus.LATE and the others is enough.
		global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus getScheduleStatus();

		// RouteElementComparers.TransitionTimeOrder sorts on this value largest first.
		long getTransitionTime();

		bool isUnlocatedIdleTime();

		long getDurationTime();

		// This is the only scalar getter typed double, and
		// RouteElementComparers.TransitionDistanceOrder sorts on it largest first.
		double getTransitionDistance();

		// RouteElementComparers.EarlyDeviationOrder sorts on this value largest first.
		long getEarlyDeviation();

		int getChosenWorkingHoursIndex();

		string getVisitorId();

		// It is marked obsolete, so callers are warned at build time; getDepartureTime is declared
		// alongside it with the same long return type.
		[global::System.Obsolete]
		long getDepatureTime();

		long getWhiteSpaceIdleTime();

		// The result is a double array whose length the interface does not fix, so callers must
		// read its Length rather than assume a size.
		double[] getLoadChange();

		// The return type is a raw java.util.Optional, and only the Signature attribute records
		// INodeDepot as its element type. Callers therefore check isPresent and cast the value
		// from get themselves.
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
		global::java.util.Optional getNodeDepotAfterVisit();

		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/pnd/depot/node/INodeDepot;>;")]
		global::java.util.Optional getNodeDepotBeforeVisit();

		global::com.draravan.jopt.config.types.Position getEffectivePosition();

		long getOriginalTransitionTime();

		// This Java-style enum has exactly five constants, whose ordinals run 0 to 4 in the order
		// UNKNOWN, EARLY, IDLE, INTIME, LATE.
		[global::System.Serializable]
		[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem$ScheduleStatus;>;")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.SourceFile(null)]
		public sealed class ScheduleStatus : global::java.lang.Enum
		{
			/// <summary>
			/// The constant is built with name UNKNOWN and ordinal 0. The field is internal and not
			/// readonly, so the UNKNOWN property is the public way to reach it.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus UnknownInstance = new global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus("UNKNOWN", 0);

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus EarlyInstance = new global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus("EARLY", 1);

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus IdleInstance = new global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus("IDLE", 2);

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus InTimeInstance = new global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus("INTIME", 3);

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus LateInstance = new global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus("LATE", 4);

			/// <summary>
			/// This array is kept in ordinal order, so AllValues[i] has ordinal i; for example,
			/// AllValues[3] is INTIME. It must stay in step with the constant fields above and with
			/// __Enum.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			private static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus[] AllValues = new global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus[]
			{
				global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.UnknownInstance,
				global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.EarlyInstance,
				global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.IdleInstance,
				global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.InTimeInstance,
				global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.LateInstance
			};

			/// <summary>
			/// The getter returns the one shared UnknownInstance on every call, so repeated reads
			/// compare equal by reference.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus UNKNOWN
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.UnknownInstance;
				}
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus EARLY
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.EarlyInstance;
				}
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus IDLE
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.IdleInstance;
				}
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus INTIME
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.InTimeInstance;
				}
			}

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus LATE
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.LateInstance;
				}
			}

			/// <summary>
			/// The body is empty, and calling it does nothing beyond the type's static
			/// initialization, which the static constructor below causes to run before this first
			/// static member is used.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void EnsureInitialized()
			{
			}

			/// <summary>
			/// The constructor passes name b and ordinal c to java.lang.Enum. Because it is
			/// private, the five static fields are the only instances there can be.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()V")]
			private ScheduleStatus(string b, int c) : base(b, c)
			{
				global::System.GC.KeepAlive(this);
			}

			/// <summary>
			/// A clone is returned so that a caller writing into the result cannot reorder or
			/// replace entries in the shared AllValues array.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus[] values()
			{
				return (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus[])global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.AllValues.Clone();
			}

			/// <summary>
			/// The lookup goes through java.lang.Enum.valueOf and matches the constant name
			/// exactly. For example, "LATE" returns LateInstance, while "late" or an unknown name
			/// throws IllegalArgumentException and null throws NullPointerException.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus valueOf(string str)
			{
				return (global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus>.Value, str);
			}

			/// <summary>
			/// Declaring a static constructor, even an empty one, makes the field initializers run
			/// exactly before the first static member access instead of at a time of the runtime's
			/// choosing.
			/// </summary>
			static ScheduleStatus()
			{
			}

			/// <summary>
			/// This C# enum repeats the constant names in the same order, so each member's
			/// underlying value equals that constant's ordinal; for example, (int)__Enum.IDLE is 2,
			/// matching IdleInstance.
			/// </summary>
			[global::System.Serializable]
			[global::IKVM.Attributes.HideFromJava]
			public enum __Enum
			{
				UNKNOWN,
				EARLY,
				IDLE,
				INTIME,
				LATE
			}
		}
	}
}
