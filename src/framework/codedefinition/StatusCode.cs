/*
 * Defines a fixed set of twenty status codes in the form of a Java-style enum. Each constant
 * carries its enum name, its ordinal, a numeric code and a message, exposed through getCode and
 * getCodeMessage from IInfoCode. The static constructor builds every constant once and then
 * collects them in ordinal order into allValues, which values clones. .NET callers reach the
 * constants through the upper-case properties, while __Enum mirrors the same names in the same
 * order. Adding a constant means keeping the field, the constructor call, the allValues entry, the
 * property and the __Enum member in step.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using ik = IKVM.Attributes.HideFromJavaAttribute;

namespace com.draravan.jopt.framework.codedefinition
{

	/// <summary>
	/// Serializable and marked as an enum implementing IInfoCode, so status codes can be handled
	/// through that interface alongside other info codes.
	/// </summary>
	[Serializable]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/draravan/jopt/framework/codedefinition/StatusCode;>;Lcom/draravan/jopt/framework/codedefinition/IInfoCode;")]
	[global::IKVM.Attributes.SourceFile(null)]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum | global::IKVM.Attributes.Modifiers.Final)]
	[global::IKVM.Attributes.Implements(new string[] {
		"com.draravan.jopt.framework.codedefinition.IInfoCode",
	})]
	public sealed class StatusCode : java.lang.Enum, IInfoCode
	{
		// Each constant is held in an internal static field set once by the static constructor;
		// the attribute marks it public static final for Java callers, and the matching property
		// further down exposes it to .NET code.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode LicenseValidCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode LicenseInvalidCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode OptimizationInitializedCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AlgoInitializedCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AlgoStartingCode;
		// Its numeric code is 51 while its ordinal is 5, so getCode and ordinal must not be used
		// interchangeably.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AlgoPreparingCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AlgoDoneCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AutofilterUnassignedCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode ProvidedSolutionCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AutofilterScheduleCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AutofilterExecuteCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AutofilterProtectionRemovedCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AutofilterAllProtectedCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode EntityCorrectionSuccessCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode ExternalStatusEventCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode SingleAssessSkipCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode VersionCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode LicenceLimitCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode AdditionalElementCode;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		internal static StatusCode StatusInfoCode;

		// Text returned by getCodeMessage; assigned only in the constructor and not changed
		// afterwards.
		private string message;
		// Value returned by getCode; independent of the ordinal, and no two of the twenty
		// constants built in the static constructor share one.
		private int statusCodeNumber;

		// Master array of the constants in ordinal order; kept private and handed out only as a
		// copy by values, so callers cannot reorder or overwrite it.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static StatusCode[] allValues;

		// Does nothing itself, but calling a static member runs the static constructor first, so a
		// call guarantees every constant and allValues have been built.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		// Returns the message set at construction, e.g. "License is valid" for
		// LICENSE_CHECK_VALID.
		public string getCodeMessage()
		{
			return this.message;
		}

		// Returns the assigned numeric code, not the ordinal: OPTIMIZATION_ALGO_REPDONE has
		// ordinal 6 and code 6, but AUTOFILTER_PROTECTION_REMOVED has ordinal 11 and code 1654.
		public int getCode()
		{
			return this.statusCodeNumber;
		}

		// Private, so only the static constructor creates instances. name and ordinal go to the
		// base enum and drive name(), ordinal() and valueOf, while codeNumber and codeMessage feed
		// getCode and getCodeMessage.
		[global::IKVM.Attributes.Signature("(ILjava/lang/String;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StatusCode(string name, int ordinal, int codeNumber, string codeMessage)
			: base(name, ordinal)
		{
			this.statusCodeNumber = codeNumber;
			this.message = codeMessage;
		}

		// Returns a fresh copy of allValues on each call, in ordinal order, so changes to the
		// returned array never affect later calls or the constants.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StatusCode[] values()
		{
			return (StatusCode[])allValues.Clone();
		}

		// Looks up a constant by the enum name passed to its constructor, e.g. "STATUS_INFO" gives
		// StatusInfoCode. The match is on that name, not on the field name, the message or the
		// numeric code. Java's Enum.valueOf throws IllegalArgumentException for an unknown name
		// and NullPointerException for null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StatusCode valueOf(string str)
		{
			return (StatusCode)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<StatusCode>.Value, str);
		}

		// Runs once before the first use of any static member. Ordinals must run from 0 to 19
		// without gaps in creation order, matching the positions in allValues and in __Enum.
		static StatusCode()
		{
			// Each call passes the enum name, the ordinal, the numeric code and the message, in
			// that order.
			LicenseValidCode = new StatusCode("LICENSE_CHECK_VALID", 0, 1, "License is valid");
			LicenseInvalidCode = new StatusCode("LICENSE_CHECK_INVALID", 1, 2, "License is not valid");
			OptimizationInitializedCode = new StatusCode("OPTIMIZATION_INITIALIZED", 2, 3, "The otimization was initialized and is starting now.");
			AlgoInitializedCode = new StatusCode("OPTIMIZATION_ALGO_INITIALIZED", 3, 4, "Optimization algorithm was initialized => ");
			AlgoStartingCode = new StatusCode("OPTIMIZATION_ALGO_STARTING", 4, 5, "Optimization algorithm is starting => ");
			AlgoPreparingCode = new StatusCode("OPTIMIZATION_ALGO_PREPARING", 5, 51, "Optimization algorithm is preparing => ");
			AlgoDoneCode = new StatusCode("OPTIMIZATION_ALGO_REPDONE", 6, 6, "Optimization algorithm is done => ");
			AutofilterUnassignedCode = new StatusCode("OPTIMIZATION_AUTOFILTER_UNASSIGNED_NODES", 7, 7, "AutoFilter unassigned Nodes");
			ProvidedSolutionCode = new StatusCode("OPTIMIZATION_USING_PROVIDED_SOLUTION", 8, 8, "Using a provided solution as starting point for the optimization.");
			AutofilterScheduleCode = new StatusCode("AUTOFILTER_USER_SCHEDULE", 9, 9, "AutoFilter tries using user provided execution list.");
			AutofilterExecuteCode = new StatusCode("AUTOFILTER_EXECUTE", 10, 10, "AutoFilter executed.");
			// From here on the numeric codes no longer track the ordinal: ordinals 11 and 12 map
			// to 1654 and 1655.
			AutofilterProtectionRemovedCode = new StatusCode("AUTOFILTER_PROTECTION_REMOVED", 11, 1654, "AutoFilter protection removed.");
			AutofilterAllProtectedCode = new StatusCode("AUTOFILTER_ALL_NODES_PROTECTED", 12, 1655, "All node to be filtered out are protected.");
			EntityCorrectionSuccessCode = new StatusCode("ENTITY_CORRECTION_ATTEMPT_SUCESS", 13, 1000, "Correction of the entity was successful.");
			ExternalStatusEventCode = new StatusCode("EXTERNAL_STATUS_EVENT", 14, 789632145, "");
			// The codes 95123, 95125 and 95124 are assigned out of numeric order across ordinals
			// 15 to 17, so sorting by code does not give ordinal order.
			SingleAssessSkipCode = new StatusCode("SINGLEASSESS_LICENSE_SKIP", 15, 95123, "Single assessment scheme in use. Skipping license check.");
			VersionCode = new StatusCode("OPTIMIZATION_VERSION", 16, 95125, "JOpt version.");
			LicenceLimitCode = new StatusCode("LICENCE_LIMIT", 17, 95124, "Using free mode of optimizer.");
			AdditionalElementCode = new StatusCode("ADDITIONAL_ELEMENT", 18, 5556, "Adding additional elements to be reassigned to optimization.");
			StatusInfoCode = new StatusCode("STATUS_INFO", 19, 21, "Info.");
			// Must list every constant exactly once at the index equal to its ordinal, and only
			// after all of them are assigned; an omitted constant would be missing from values().
			allValues = new StatusCode[] { LicenseValidCode, LicenseInvalidCode, OptimizationInitializedCode, AlgoInitializedCode, AlgoStartingCode, AlgoPreparingCode, AlgoDoneCode, AutofilterUnassignedCode, ProvidedSolutionCode, AutofilterScheduleCode, AutofilterExecuteCode, AutofilterProtectionRemovedCode, AutofilterAllProtectedCode, EntityCorrectionSuccessCode, ExternalStatusEventCode, SingleAssessSkipCode, VersionCode, LicenceLimitCode, AdditionalElementCode, StatusInfoCode };
		}

		// Read-only accessors returning the fields set above. Each property name equals the enum
		// name passed in its constructor call, and the ik alias hides the getters from Java.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode LICENSE_CHECK_VALID { [ik]get { return LicenseValidCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode LICENSE_CHECK_INVALID { [ik]get { return LicenseInvalidCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_INITIALIZED { [ik]get { return OptimizationInitializedCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_ALGO_INITIALIZED { [ik]get { return AlgoInitializedCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_ALGO_STARTING { [ik]get { return AlgoStartingCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_ALGO_PREPARING { [ik]get { return AlgoPreparingCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_ALGO_REPDONE { [ik]get { return AlgoDoneCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_AUTOFILTER_UNASSIGNED_NODES { [ik]get { return AutofilterUnassignedCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_USING_PROVIDED_SOLUTION { [ik]get { return ProvidedSolutionCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode AUTOFILTER_USER_SCHEDULE { [ik]get { return AutofilterScheduleCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode AUTOFILTER_EXECUTE { [ik]get { return AutofilterExecuteCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode AUTOFILTER_PROTECTION_REMOVED { [ik]get { return AutofilterProtectionRemovedCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode AUTOFILTER_ALL_NODES_PROTECTED { [ik]get { return AutofilterAllProtectedCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode ENTITY_CORRECTION_ATTEMPT_SUCESS { [ik]get { return EntityCorrectionSuccessCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode EXTERNAL_STATUS_EVENT { [ik]get { return ExternalStatusEventCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode SINGLEASSESS_LICENSE_SKIP { [ik]get { return SingleAssessSkipCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode OPTIMIZATION_VERSION { [ik]get { return VersionCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode LICENCE_LIMIT { [ik]get { return LicenceLimitCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode ADDITIONAL_ELEMENT { [ik]get { return AdditionalElementCode; } }
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public static StatusCode STATUS_INFO { [ik]get { return StatusInfoCode; } }

		// Plain .NET enum with the same names in ordinal order, so an __Enum value cast to int
		// equals the matching constant's ordinal, not its numeric code; hidden from Java by its
		// attribute.
		[Serializable]
		[global::IKVM.Attributes.HideFromJava]
		public enum __Enum 
		{
			/// <summary>
			/// Declaration order must stay aligned with allValues, since position here stands for
			/// the ordinal.
			/// </summary>
			LICENSE_CHECK_VALID,
			LICENSE_CHECK_INVALID,
			OPTIMIZATION_INITIALIZED,
			OPTIMIZATION_ALGO_INITIALIZED,
			OPTIMIZATION_ALGO_STARTING,
			OPTIMIZATION_ALGO_PREPARING,
			OPTIMIZATION_ALGO_REPDONE,
			OPTIMIZATION_AUTOFILTER_UNASSIGNED_NODES,
			OPTIMIZATION_USING_PROVIDED_SOLUTION,
			AUTOFILTER_USER_SCHEDULE,
			AUTOFILTER_EXECUTE,
			AUTOFILTER_PROTECTION_REMOVED,
			AUTOFILTER_ALL_NODES_PROTECTED,
			ENTITY_CORRECTION_ATTEMPT_SUCESS,
			EXTERNAL_STATUS_EVENT,
			SINGLEASSESS_LICENSE_SKIP,
			OPTIMIZATION_VERSION,
			LICENCE_LIMIT,
			ADDITIONAL_ELEMENT,
			STATUS_INFO,
		}
	}
}
