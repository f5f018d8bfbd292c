/*
 * Defines a fixed set of 33 warning constants. Each one pairs a Java-style enum name and ordinal
 * with a numeric status code and a readable message. The class derives from java.lang.Enum and
 * carries IKVM attributes, so Java code sees an ordinary enum. .NET code reaches the same
 * instances through the upper-case static properties and the nested __Enum type. The static
 * constructor creates every instance once, in ordinal order, and then stores them in allValues,
 * which values() copies and valueOf searches by name. Callers read a constant's pair through
 * getCode and getCodeMessage, or get both at once from toString.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;




namespace com.draravan.jopt.framework.codedefinition {
	/// <summary>
	/// The Final, Enum and Public flags and the Signature attribute below tell IKVM to present this
	/// class to Java as a final enum over WarningCode that implements IInfoCode. Changing the base
	/// class or these attributes changes how Java callers see the type.
	/// </summary>
	[Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Public)]
	[Implements(new string[] {
		"com.draravan.jopt.framework.codedefinition.IInfoCode"})]
	[System.Serializable]
	[SourceFile(null)]
	[Signature("Ljava/lang/Enum<Lcom/draravan/jopt/framework/codedefinition/WarningCode;>;Lcom/draravan/jopt/framework/codedefinition/IInfoCode;")]
	public sealed class WarningCode : java.lang.Enum, IInfoCode {
		// Each static field from here on holds one constant. The fields are not readonly in C#,
		// but only the static constructor assigns them. The Modifiers attribute reports them to
		// Java as public static final enum fields, while C# callers outside the assembly use the
		// matching upper-case properties.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode CheckDuplicateNodesCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode CheckDuplicateResCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode CheckInvalidNodeCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode CheckUnassignedRelationMemberCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode CheckRelationNestingCode;

		// This field and the three after it use status codes 600 to 603. The related deprecation
		// constant further down uses 605, and the autofilter constant uses 604.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode PGuardPropertyCheckerMisspelledPropertyCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode PGuardPropertyCheckerMisspelledCodeValueCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode PGuardPropertyCheckerOutOfRangeCodeValueCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode PGuardPropertyCheckerRelationCodeValueCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode AutofilterUserExecutionScheduleInvalidCode;

		// Ordinal 10 carries status code 9999, while the next constant, ordinal 11, carries code
		// 8. Status codes therefore do not rise with ordinal, and the two must not be mixed up
		// when mapping codes to constants.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode LicenseExpiringWarningCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode MatrixIsDeprecatedCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode PGuardPropertyCheckerDeprecatedCode;

		// This constant uses code 4999, and the next one uses the five-digit code 49991. Codes are
		// plain ints chosen per constant, not a sequence.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityNotCheckedCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityNotValidCode;

		// The message of this constant ends in "Quotient: " with nothing after it. getCodeMessage
		// returns that text unchanged, so any quotient value has to be appended by whoever reports
		// the warning.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityWohOphQUnhealthyCode;

		// The duty-hour constants from here use codes 5001 to 5004. Code 50021 is inserted between
		// 5002 and 5003 under ordinal 18.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityCorruptDutyhoursOrderCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityCorruptDutyhoursOfRoutesOrderCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityNumDutyhoursNotFittingRoutecountCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityCorruptDutyhoursOfRoutesGapedIndexCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityCorruptDutyhoursOfRoutesIdWrongCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityCapacityNotCheckedCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityPerformanceModeCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityCorruptOnsConnectionCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode RouteHasNotUniqueElementsCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode CanNotVisitNodeCode;

		// Capacity and opening-hour constants sit in the 5202 to 5204 range. The next code after
		// them jumps to 5557.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode CapacityWarningCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode NegativeIntersectionWithOpeningHoursCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode AdditionalElementAlreadyPresentCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityNrokenRelationCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityMultiUsageOfSameWorkingHoursObjectCode;

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode EntityZeroPositionGeoElementsCode;

		// Last constant, with ordinal 32 and code 55592. A new constant added after it needs
		// ordinal 33 in the constructor call, allValues and __Enum.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		internal static WarningCode ArrangerDidNotDropAllEventPillarsCode;
		// Text returned by getCodeMessage and used as the second part of toString. It is set once
		// in the constructor and never changed afterwards.
		private string message;

		// Numeric code returned by getCode. Unlike the ordinal, it is set per constant and does
		// not follow declaration order; for example, ordinal 4 has code 51.
		private int statusCode;

		// Holds every constant in ordinal order, so index i holds the constant whose ordinal is i.
		// It is filled as the last step of the static constructor, and values() hands out copies
		// so this shared array is not exposed.
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		private static WarningCode[] allValues;

		// The body is empty. The class has an explicit static constructor, so calling this static
		// method still makes that constructor run first if it has not run yet, which creates all
		// the constants.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics() {
		}

		// Returns the stored message exactly as given to the constructor, with no formatting or
		// substitution.
		public string getCodeMessage() {
			return message;
		}

		// Private, so only the static constructor creates instances. name and ordinal go to
		// java.lang.Enum, which uses them for name(), ordinal(), comparisons and valueOf lookups.
		// code and codeMessage are kept in this class.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(ILjava/lang/String;)V")]
		private WarningCode(string name, int ordinal, int code, string codeMessage)
			: base(name, ordinal) {
			message = codeMessage;
			statusCode = code;
			// Only keeps this instance reachable up to this point; it does not change either
			// stored field.
			System.GC.KeepAlive(this);
		}

		// Returns a new copy of allValues on every call, with 33 entries in ordinal order. Writing
		// into the returned array affects neither the constants nor later calls.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static WarningCode[] values() {
			return (WarningCode[])allValues.Clone();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static WarningCode valueOf(string name) {
			// Searches by the enum name passed to the constructor, such as
			// "CHECK_DUPLICATE_NODES", not by the toString text or the status code.
			// java.lang.Enum.valueOf throws IllegalArgumentException for an unknown name and
			// NullPointerException for a null name.
			return (WarningCode)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<com.draravan.jopt.framework.codedefinition.WarningCode>.Value, name);
		}

		// Returns the per-constant status code, for example 5203 for CAPACITY_WARNING, whose
		// ordinal is 26.
		public int getCode() {
			return statusCode;
		}

		// Replaces the name-based Java default. String.format fills the first %s with the boxed
		// status code and the second with the message. For CHECK_DUPLICATE_NODES the result is
		// "WarningEvent(1, Duplicate node were found)". Code that needs the constant name should
		// call name() from java.lang.Enum instead.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString() {
			return java.lang.String.format("WarningEvent(%s, %s)", new object[] {
			java.lang.Integer.valueOf(statusCode),
			message});
		}

		// Runs once, before the class is first used. It creates each constant from its name,
		// ordinal, status code and message, and then builds allValues. The ordinals 0 to 32 must
		// match each constant's position in allValues and its value in __Enum, since values() and
		// ordinal-based mapping rely on that.
		static WarningCode() {
			// First constant, with ordinal 0 and status code 1. Both later properties and __Enum
			// refer to it by the name "CHECK_DUPLICATE_NODES".
			CheckDuplicateNodesCode = new WarningCode("CHECK_DUPLICATE_NODES", 0, 1, "Duplicate node were found");
			CheckDuplicateResCode = new WarningCode("CHECK_DUPLICATE_RES", 1, 2, "Duplicate resources were found");
			// Status codes are not contiguous. This one goes from 2 to 4, and the next-but-one
			// goes from 5 to 51.
			CheckInvalidNodeCode = new WarningCode("CHECK_INVALID_NODE", 2, 4, "A node is unassigned, because it occurred in a misconfigured relation/constraint.");
			CheckUnassignedRelationMemberCode = new WarningCode("CHECK_UNASSIGNED_RELATION_MEMBER", 3, 5, "The relation has an unassigned node.");
			CheckRelationNestingCode = new WarningCode("CHECK_RELATION_NESTING", 4, 51, "A relation is to deep or a relation cycle was detected. Cutting relation nesting to limit.");
			PGuardPropertyCheckerMisspelledPropertyCode = new WarningCode("P_GUARD_PROPERTY_CHECKER_MISSSPELELD_PROPERTY", 5, 600, "Property was misspelled");
			PGuardPropertyCheckerMisspelledCodeValueCode = new WarningCode("P_GUARD_PROPERTY_CHECKER_MISSSPELELD_CODE_VALUE", 6, 601, "Property value was misspelled");
			PGuardPropertyCheckerOutOfRangeCodeValueCode = new WarningCode("P_GUARD_PROPERTY_CHECKER_OUT_OF_RANGE_CODE_VALUE", 7, 602, "Property value was out of range");
			PGuardPropertyCheckerRelationCodeValueCode = new WarningCode("P_GUARD_PROPERTY_CHECKER_RELATION_CODE_VALUE", 8, 603, "Relation code was invalid");
			AutofilterUserExecutionScheduleInvalidCode = new WarningCode("AUTOFILTER_USER_EXECUTION_SCEDULE_INVALID", 9, 604, "Autolfiler exectuion map invalid.");
			// Ordinal 10 with code 9999 comes before ordinal 11 with code 8. Sorting by code and
			// sorting by ordinal give different orders.
			LicenseExpiringWarningCode = new WarningCode("LICENSE_EXPIRING_WARNING", 10, 9999, "Your license is expiring soon.");
			MatrixIsDeprecatedCode = new WarningCode("MATRIX_IS_DEPRECATED", 11, 8, "Matrix usage for Time and Distance is deprecated. Use NodeConnector instead.");
			PGuardPropertyCheckerDeprecatedCode = new WarningCode("P_GUARD_PROPERTY_CHECKER_DEPRECATED", 12, 605, "The property is deprecated.");
			// 4999 here and 49991 on the next line are separate codes. Neither is derived from the
			// other by the code in this class.
			EntityNotCheckedCode = new WarningCode("ENTIY_NOT_CHECKED", 13, 4999, "The solution is not validated before starting the optimization.");
			EntityNotValidCode = new WarningCode("ENTIY_NOT_VALID", 14, 49991, "The entity is not valid. Returning an empty result.");
			// The trailing "Quotient: " stays as part of the stored message. Nothing in this class
			// appends a value to it.
			EntityWohOphQUnhealthyCode = new WarningCode("ENTIY_WOH_OPH_Q_UNHEALTHY", 15, 5000, "The provided workinghours are not sufficient to solve the problem. Quotient: ");
			EntityCorruptDutyhoursOrderCode = new WarningCode("ENTIY_CORRUPT_DUTYHOURS_ORDER", 16, 5001, "The order of the duty hours is not correct. Bad resources: ");
			EntityCorruptDutyhoursOfRoutesOrderCode = new WarningCode("ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ORDER", 17, 5002, "The order of the routes is not matching to the duty hours. Bad resources: ");
			// This constant has the same message text as the one before it. Only getCode (50021
			// against 5002) and the name tell the two apart.
			EntityNumDutyhoursNotFittingRoutecountCode = new WarningCode("ENTITY_NUM_DUTYHOURS_NOT_FITTING_ROUTECOUNT", 18, 50021, "The order of the routes is not matching to the duty hours. Bad resources: ");
			EntityCorruptDutyhoursOfRoutesGapedIndexCode = new WarningCode("ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_GAPED_INDEX", 19, 5003, "The indexing of the dutyhours of the route is wrong. Bad resources: ");
			EntityCorruptDutyhoursOfRoutesIdWrongCode = new WarningCode("ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ID_WRONG", 20, 5004, "The indexing of the dutyhours of the route ids is wrong. Bad resources: ");
			// Code 5100 here and 5101 on the next line start a new hundred-block after the 5001 to
			// 5004 duty-hour codes.
			EntityCapacityNotCheckedCode = new WarningCode("ENTIY_CAPACITY_NOT_CHECKED", 21, 5100, "The solution is not valid regarding WorkingHours vs. total duration but the check was disabled as termination criteria.");
			EntityPerformanceModeCode = new WarningCode("ENTIY_PERFORMANCE_MODE", 22, 5101, "Using performance mode.");
			EntityCorruptOnsConnectionCode = new WarningCode("ENTIY_CORRUPT_ONS_CONNECTION", 23, 5200, "One or multiple stayOuts are not valid.");
			RouteHasNotUniqueElementsCode = new WarningCode("ROUTE_HAS_NOT_UNIQUE_ELEMENTS", 24, 5201, "Route has non unique elements");
			CanNotVisitNodeCode = new WarningCode("CAN_NOT_VISIT_NODE", 25, 5202, "No resources available on node open hours dates");
			CapacityWarningCode = new WarningCode("CAPACITY_WARNING", 26, 5203, "Resource got capacity problem");
			NegativeIntersectionWithOpeningHoursCode = new WarningCode("NEGATIVE_INTERSECTION_WITH_OPENING_HOURS", 27, 5204, "Resource got not intersection with opening hours of the node");
			// Codes jump from 5204 to 5557 here. The following constants continue with 5558 and
			// 5559.
			AdditionalElementAlreadyPresentCode = new WarningCode("ADDITIONAL_ELEMENT_ALREADY_PRESENT", 28, 5557, "The element is already present in the solution.");
			EntityNrokenRelationCode = new WarningCode("ENTITY_NROKEN_RELATION", 29, 5558, "The entity has one or multiple broken node2node relations.");
			EntityMultiUsageOfSameWorkingHoursObjectCode = new WarningCode("ENTIY_MULTI_USAGE_OF_SAME_WORKINGHOURS_OBJECT", 30, 5559, "One or more resources share the same WokringHours Object. Please create an independent List of independent workingHours object for each resource.");
			// The last two constants use five-digit codes 55591 and 55592, which are larger than
			// every earlier code, including 49991.
			EntityZeroPositionGeoElementsCode = new WarningCode("ENTIY_ZERO_POSITION_GEO_ELEMENTS", 31, 55591, "Positions of Geo elements were intialized with zero.");
			ArrangerDidNotDropAllEventPillarsCode = new WarningCode("ARRANGER_DID_NOT_DROP_ALL_EVENT_PILLARS", 32, 55592, "Not all event pillars were dropped during linear entity arrangement. Please make sure you are using a SMART algorithm to avoid loosing event pillars (event from the unassigned list).");
			// The array order must match the ordinals passed above, so index 0 is
			// CheckDuplicateNodesCode and index 32 is ArrangerDidNotDropAllEventPillarsCode.
			// values() returns copies in this same order.
			allValues = new WarningCode[] {
				CheckDuplicateNodesCode,
				CheckDuplicateResCode,
				CheckInvalidNodeCode,
				CheckUnassignedRelationMemberCode,
				CheckRelationNestingCode,
				PGuardPropertyCheckerMisspelledPropertyCode,
				PGuardPropertyCheckerMisspelledCodeValueCode,
				PGuardPropertyCheckerOutOfRangeCodeValueCode,
				PGuardPropertyCheckerRelationCodeValueCode,
				AutofilterUserExecutionScheduleInvalidCode,
				LicenseExpiringWarningCode,
				MatrixIsDeprecatedCode,
				PGuardPropertyCheckerDeprecatedCode,
				EntityNotCheckedCode,
				EntityNotValidCode,
				EntityWohOphQUnhealthyCode,
				EntityCorruptDutyhoursOrderCode,
				EntityCorruptDutyhoursOfRoutesOrderCode,
				EntityNumDutyhoursNotFittingRoutecountCode,
				EntityCorruptDutyhoursOfRoutesGapedIndexCode,
				EntityCorruptDutyhoursOfRoutesIdWrongCode,
				EntityCapacityNotCheckedCode,
				EntityPerformanceModeCode,
				EntityCorruptOnsConnectionCode,
				RouteHasNotUniqueElementsCode,
				CanNotVisitNodeCode,
				CapacityWarningCode,
				NegativeIntersectionWithOpeningHoursCode,
				AdditionalElementAlreadyPresentCode,
				EntityNrokenRelationCode,
				EntityMultiUsageOfSameWorkingHoursObjectCode,
				EntityZeroPositionGeoElementsCode,
				ArrangerDidNotDropAllEventPillarsCode};
		}

		// Each upper-case property returns the constant held in the field created for it in the
		// static constructor. HideFromJava keeps these getters out of the Java view, where the
		// constants already appear as the public static final fields above.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode CHECK_DUPLICATE_NODES {
			[HideFromJava]
			get {
				return CheckDuplicateNodesCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode CHECK_DUPLICATE_RES {
			[HideFromJava]
			get {
				return CheckDuplicateResCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode CHECK_INVALID_NODE {
			[HideFromJava]
			get {
				return CheckInvalidNodeCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode CHECK_UNASSIGNED_RELATION_MEMBER {
			[HideFromJava]
			get {
				return CheckUnassignedRelationMemberCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode CHECK_RELATION_NESTING {
			[HideFromJava]
			get {
				return CheckRelationNestingCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode P_GUARD_PROPERTY_CHECKER_MISSSPELELD_PROPERTY {
			[HideFromJava]
			get {
				return PGuardPropertyCheckerMisspelledPropertyCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode P_GUARD_PROPERTY_CHECKER_MISSSPELELD_CODE_VALUE {
			[HideFromJava]
			get {
				return PGuardPropertyCheckerMisspelledCodeValueCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode P_GUARD_PROPERTY_CHECKER_OUT_OF_RANGE_CODE_VALUE {
			[HideFromJava]
			get {
				return PGuardPropertyCheckerOutOfRangeCodeValueCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode P_GUARD_PROPERTY_CHECKER_RELATION_CODE_VALUE {
			[HideFromJava]
			get {
				return PGuardPropertyCheckerRelationCodeValueCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode AUTOFILTER_USER_EXECUTION_SCEDULE_INVALID {
			[HideFromJava]
			get {
				return AutofilterUserExecutionScheduleInvalidCode;
			}
		}

		// Returns the constant with ordinal 10 and code 9999. The property name matches the enum
		// name given to the constructor, so valueOf("LICENSE_EXPIRING_WARNING") returns the same
		// instance.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode LICENSE_EXPIRING_WARNING {
			[HideFromJava]
			get {
				return LicenseExpiringWarningCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode MATRIX_IS_DEPRECATED {
			[HideFromJava]
			get {
				return MatrixIsDeprecatedCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode P_GUARD_PROPERTY_CHECKER_DEPRECATED {
			[HideFromJava]
			get {
				return PGuardPropertyCheckerDeprecatedCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_NOT_CHECKED {
			[HideFromJava]
			get {
				return EntityNotCheckedCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_NOT_VALID {
			[HideFromJava]
			get {
				return EntityNotValidCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_WOH_OPH_Q_UNHEALTHY {
			[HideFromJava]
			get {
				return EntityWohOphQUnhealthyCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_CORRUPT_DUTYHOURS_ORDER {
			[HideFromJava]
			get {
				return EntityCorruptDutyhoursOrderCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ORDER {
			[HideFromJava]
			get {
				return EntityCorruptDutyhoursOfRoutesOrderCode;
			}
		}

		// The only name here that starts with ENTITY_ in this block; the neighbouring names start
		// with ENTIY_. Callers of valueOf must pass each name exactly as written.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTITY_NUM_DUTYHOURS_NOT_FITTING_ROUTECOUNT {
			[HideFromJava]
			get {
				return EntityNumDutyhoursNotFittingRoutecountCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_GAPED_INDEX {
			[HideFromJava]
			get {
				return EntityCorruptDutyhoursOfRoutesGapedIndexCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ID_WRONG {
			[HideFromJava]
			get {
				return EntityCorruptDutyhoursOfRoutesIdWrongCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_CAPACITY_NOT_CHECKED {
			[HideFromJava]
			get {
				return EntityCapacityNotCheckedCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_PERFORMANCE_MODE {
			[HideFromJava]
			get {
				return EntityPerformanceModeCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_CORRUPT_ONS_CONNECTION {
			[HideFromJava]
			get {
				return EntityCorruptOnsConnectionCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ROUTE_HAS_NOT_UNIQUE_ELEMENTS {
			[HideFromJava]
			get {
				return RouteHasNotUniqueElementsCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode CAN_NOT_VISIT_NODE {
			[HideFromJava]
			get {
				return CanNotVisitNodeCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode CAPACITY_WARNING {
			[HideFromJava]
			get {
				return CapacityWarningCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode NEGATIVE_INTERSECTION_WITH_OPENING_HOURS {
			[HideFromJava]
			get {
				return NegativeIntersectionWithOpeningHoursCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ADDITIONAL_ELEMENT_ALREADY_PRESENT {
			[HideFromJava]
			get {
				return AdditionalElementAlreadyPresentCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTITY_NROKEN_RELATION {
			[HideFromJava]
			get {
				return EntityNrokenRelationCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_MULTI_USAGE_OF_SAME_WORKINGHOURS_OBJECT {
			[HideFromJava]
			get {
				return EntityMultiUsageOfSameWorkingHoursObjectCode;
			}
		}

		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ENTIY_ZERO_POSITION_GEO_ELEMENTS {
			[HideFromJava]
			get {
				return EntityZeroPositionGeoElementsCode;
			}
		}

		// Last property. It returns the constant with ordinal 32, the final element of allValues.
		[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
		public static WarningCode ARRANGER_DID_NOT_DROP_ALL_EVENT_PILLARS {
			[HideFromJava]
			get {
				return ArrangerDidNotDropAllEventPillarsCode;
			}
		}

		// A plain .NET enum whose values equal the ordinals, not the status codes. For example,
		// CAPACITY_WARNING is 26 here while getCode on that constant returns 5203. HideFromJava
		// keeps this type out of the Java view.
		[HideFromJava]
		[System.Serializable]
		public enum __Enum : int {
			/// <summary>
			/// Starts at 0 to match the first ordinal passed in the static constructor.
			/// </summary>
			CHECK_DUPLICATE_NODES = 0,
			CHECK_DUPLICATE_RES = 1,
			CHECK_INVALID_NODE = 2,
			CHECK_UNASSIGNED_RELATION_MEMBER = 3,
			CHECK_RELATION_NESTING = 4,
			P_GUARD_PROPERTY_CHECKER_MISSSPELELD_PROPERTY = 5,
			P_GUARD_PROPERTY_CHECKER_MISSSPELELD_CODE_VALUE = 6,
			P_GUARD_PROPERTY_CHECKER_OUT_OF_RANGE_CODE_VALUE = 7,
			P_GUARD_PROPERTY_CHECKER_RELATION_CODE_VALUE = 8,
			AUTOFILTER_USER_EXECUTION_SCEDULE_INVALID = 9,
			/// <summary>
			/// The value 10 is the ordinal; the same constant's getCode returns 9999.
			/// </summary>
			LICENSE_EXPIRING_WARNING = 10,
			MATRIX_IS_DEPRECATED = 11,
			P_GUARD_PROPERTY_CHECKER_DEPRECATED = 12,
			ENTIY_NOT_CHECKED = 13,
			ENTIY_NOT_VALID = 14,
			ENTIY_WOH_OPH_Q_UNHEALTHY = 15,
			ENTIY_CORRUPT_DUTYHOURS_ORDER = 16,
			ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ORDER = 17,
			ENTITY_NUM_DUTYHOURS_NOT_FITTING_ROUTECOUNT = 18,
			ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_GAPED_INDEX = 19,
			ENTIY_CORRUPT_DUTYHOURS_OF_ROUTES_ID_WRONG = 20,
			ENTIY_CAPACITY_NOT_CHECKED = 21,
			ENTIY_PERFORMANCE_MODE = 22,
			ENTIY_CORRUPT_ONS_CONNECTION = 23,
			ROUTE_HAS_NOT_UNIQUE_ELEMENTS = 24,
			CAN_NOT_VISIT_NODE = 25,
			CAPACITY_WARNING = 26,
			NEGATIVE_INTERSECTION_WITH_OPENING_HOURS = 27,
			ADDITIONAL_ELEMENT_ALREADY_PRESENT = 28,
			ENTITY_NROKEN_RELATION = 29,
			ENTIY_MULTI_USAGE_OF_SAME_WORKINGHOURS_OBJECT = 30,
			ENTIY_ZERO_POSITION_GEO_ELEMENTS = 31,
			/// <summary>
			/// The final value is 32, one less than the 33 entries in allValues. A new constant
			/// needs the same ordinal here, in its constructor call and in its allValues position.
			/// </summary>
			ARRANGER_DID_NOT_DROP_ALL_EVENT_PILLARS = 32
		}
	}
}
