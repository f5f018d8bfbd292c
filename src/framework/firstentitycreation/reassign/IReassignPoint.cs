/*
 * Declares a serializable interface made mostly of getter and setter pairs for one candidate
 * point: Instant times and a Guava Range of Instant, two cost doubles, a resource with a separate
 * int working-hour index, violation metrics stored before and after injection, two boolean
 * position flags, two int indexes, a validity flag with a Disqualifier reason, detail items and a
 * violation list. Several millisecond, meter and node accessors are marked obsolete for both .NET
 * and Java callers. The nested Disqualifier is a Java-style enum whose three constants are created
 * once in its static constructor.
 */
namespace com.draravan.jopt.framework.firstentitycreation.reassign
{
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.io.Serializable"
	})]
	public interface IReassignPoint : global::java.io.Serializable.__Interface
	{
		
		// The value is a java.time.Instant rather than a millisecond count; the Modifiers
		// attribute records Java public visibility.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		global::java.time.Instant getArrivalTime();
		
		// Marked both System.Obsolete and java.lang.Deprecated, so .NET and Java callers each get
		// a warning; new code should use the members without these marks.
		[global::System.Obsolete, global::java.lang.Deprecated]
		long getArrivalTimeMillis();
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		global::java.time.Instant getDepartureTime();
		
		[global::System.Obsolete, global::java.lang.Deprecated]
		long getDepatureTimeMillis();
		
		// The joined cost and the original joined cost are separate values with their own setters,
		// so one can be changed while the other keeps its earlier value.
		double getJoinedCost();

		void setJoinedCost(double d);

		void invokeInjectedNodeDetails(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi);

		double getOriginalJoinedCost();

		void setOriginalJoinedCost(double d);

		global::com.draravan.jopt.member.unit.resource.IResource getCurrentVisitingResource();

		void setCurrentVisitingResource(global::com.draravan.jopt.member.unit.resource.IResource ir);
		
		// Declared as a raw Guava Range; the Signature attribute fixes its element type to
		// Instant, so callers cast the endpoints to java.time.Instant.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		[global::IKVM.Attributes.Signature("()Lcom/google/common/collect/Range<Ljava/time/Instant;>;")]
		global::com.google.common.collect.Range getTimeRange();
		

		[global::System.Obsolete, global::java.lang.Deprecated]
		long getDurationTimeMillis();
		
		[global::System.Obsolete, global::java.lang.Deprecated]
		global::com.draravan.jopt.member.unit.node.INode getInjectedNode();
		
		[global::System.Obsolete, global::java.lang.Deprecated]
		long getIdleTimeMillis();
		
		[global::System.Obsolete, global::java.lang.Deprecated]
		double getTransitionDistanceMeter();
		
		[global::System.Obsolete, global::java.lang.Deprecated]
		long getTransitionTimeMillis();

		// The working-hour index is set separately from setCurrentVisitingResource here, whereas
		// ILogicEntityRoute.setCurrentVisitingResource in EntityRouteFactory takes the resource
		// and index in one call.
		void setCurrentVisitingResourceWorkingHourIndex(int i);

		int getCurrentVisitingResourceWorkingHourIndex();

		// Violation metrics are kept twice, before and after injection, each with its own setter
		// and getter, so the two states can be compared.
		void setViolationSummaryAfterInjection(global::com.draravan.jopt.member.unit.violation.IViolationMetrics p0);

		global::com.draravan.jopt.member.unit.violation.IViolationMetrics getViolationSummaryAfterInjection();

		void setWouldBeFirstItem(bool b);

		void setWouldBeLastItem(bool b);

		bool getWouldBeLastItem();

		bool getWouldBeFirstItem();

		// Both subsequent-node detail methods take the same detail item type, so callers choose
		// one by name and implementations decide what each does.
		void invokeSubseqeuntNodeDetailsOld(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi);

		void invokeSubsequentNodeDetailsNew(global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem ilredi);

		global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem getInjectedNodeDetailItem();

		global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem getSubsequentNodeDetailItemBeforeInjection();

		global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem getSubsequentNodeDetailItemAfterInjection();

		void setViolationSummaryBeforeInjection(global::com.draravan.jopt.member.unit.violation.IViolationMetrics p0);

		global::com.draravan.jopt.member.unit.violation.IViolationMetrics getViolationSummaryBeforeInjection();

		// Validity and the Disqualifier are set by independent calls; the interface does not tie a
		// false validity to any particular reason.
		void setIsValid(bool b);

		void setDisqualifier(global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier irpd);

		global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier getDisqualifier();

		bool isValid();

		// Route index and element index within the route are plain ints; the interface sets no
		// range on them.
		void setRouteIndex(int i);

		int getRouteIndex();

		void setElemetInterRouteIndex(int i);

		int getElemetInterRouteIndex();
		
		// The parameter is a raw List; the Signature attribute types it as a List of IViolation.
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;)V")]
		void setInjectedNodeViolations(global::java.util.List l);
		
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;")]
		global::java.util.List getInjectedNodeViolations();
		
		// Java-style enum: the three instances are created once in the static constructor with
		// ordinals 0, 1 and 2 and exposed through read-only properties, while __Enum mirrors the
		// same numbers as a plain .NET enum.
		[global::System.Serializable]
		[global::IKVM.Attributes.SourceFile(null)]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/framework/firstentitycreation/reassign/IReassignPoint$Disq" +
			"ualifier;>;")]
		public sealed class Disqualifier : global::java.lang.Enum
		{
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier InjectionPickerValue;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier LockdownValue;

			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			internal static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier NotDisqualifiedValue;

			/// <summary>
			/// Master array in declaration order; it is never handed out directly, because values()
			/// returns a copy.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
			private static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier[] AllValues;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Signature("()V")]
			private Disqualifier(string name, int ordinal) : base(name, ordinal)
			{
				// Keeps this instance reachable up to this point of its construction.
				global::System.GC.KeepAlive(this);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier[] values()
			{
				// Cloning gives each caller its own array, so changing the returned array cannot
				// alter AllValues or the order that later calls see.
				return (global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier[])global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.AllValues.Clone();
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier valueOf(string str)
			{
				// Delegates to java.lang.Enum.valueOf with the class literal; the name must match
				// exactly, for example "LOCKDOWN", and an unknown name throws
				// IllegalArgumentException.
				return (global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier)(object)global::java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier>.Value, str);
			}
			
			/// <summary>
			/// Construction order fixes the ordinals: INJECTION_PICKER is 0, LOCKDOWN 1 and
			/// NOT_DISQUALIFIED 2, and AllValues lists them in that order, so values()[1] is
			/// LOCKDOWN.
			/// </summary>
			static Disqualifier()
			{
				global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.InjectionPickerValue = new global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier("INJECTION_PICKER", 0);
				global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.LockdownValue = new global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier("LOCKDOWN", 1);
				global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.NotDisqualifiedValue = new global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier("NOT_DISQUALIFIED", 2);
				global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.AllValues = new global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier[]
				{
					global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.InjectionPickerValue,
					global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.LockdownValue,
					global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.NotDisqualifiedValue
				};
			}
			
			/// <summary>
			/// Each property returns the one shared instance, so two reads of the same constant are
			/// the same object and compare equal by reference.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier INJECTION_PICKER
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.InjectionPickerValue;
				}
			}
			
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier LOCKDOWN
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.LockdownValue;
				}
			}
			
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
			public static global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier NOT_DISQUALIFIED
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::com.draravan.jopt.framework.firstentitycreation.reassign.IReassignPoint.Disqualifier.NotDisqualifiedValue;
				}
			}
			/// <summary>
			/// Hidden from Java; its numbers must stay in step with the ordinals passed in the
			/// static constructor.
			/// </summary>
			[global::System.Serializable]
			[global::IKVM.Attributes.HideFromJava]
			public enum __Enum : int
			{
				INJECTION_PICKER = 0,
				LOCKDOWN = 1,
				NOT_DISQUALIFIED = 2,
			}
		}
	}

}
