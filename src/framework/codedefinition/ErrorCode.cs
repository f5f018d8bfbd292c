/*
 * Defines a Java-style enumeration of error conditions, each constant carrying a constant name, an
 * ordinal, a numeric code and a fixed message. The static constructor builds all 28 instances in
 * ordinal order and then gathers them into allCodes, which values() copies, while valueOf looks
 * constants up by their name string through java.lang.Enum. Upper-case static properties expose
 * the same instances under their constant names, and the nested __Enum repeats each ordinal as a
 * plain integer. Adding, removing or reordering a constant means keeping the constructor ordinal,
 * the allCodes position, the property and the __Enum member in step.
 */
namespace com.draravan.jopt.framework.codedefinition 
{
    [global::System.Serializable]
    public sealed class ErrorCode : java.lang.Enum, IInfoCode
    {
        /// <summary>
        /// Each field holds one shared instance created once in the static constructor, so
        /// constants can be compared by reference; the public properties below return these same
        /// objects.
        /// </summary>
        internal static readonly ErrorCode UncaughtExceptionCode;
        internal static readonly ErrorCode PillarDropFinalizedCode;
        internal static readonly ErrorCode PillarDropInactiveCode;
        internal static readonly ErrorCode PillarDropWithinLockdownCode;
        internal static readonly ErrorCode PillarDropPartialLockdownCode;
        internal static readonly ErrorCode PillarDropLockdownMovingLockedCode;
        internal static readonly ErrorCode PillarDropLockdownMovingBlockingCode;
        internal static readonly ErrorCode PillarDropLateCode;
        internal static readonly ErrorCode PillarDropNoRoutesCode;
        internal static readonly ErrorCode PillarDropNoMatchingRoutesCode;
        internal static readonly ErrorCode PillarDropNoRoutesWithoutHcvCode;
        internal static readonly ErrorCode PillarDropNotOkCode;
        internal static readonly ErrorCode PillarDropBeforeFirstNonOptimizableCode;
        internal static readonly ErrorCode PillarDropSoftRouteOvertimeCode;
        internal static readonly ErrorCode PillarDropSoftRouteOverdistanceCode;
        internal static readonly ErrorCode EntityNullCode;
        internal static readonly ErrorCode EntityRoutesNullCode;
        internal static readonly ErrorCode EntityRoutesNullResourceCode;
        internal static readonly ErrorCode EntityNotEnoughWorkingTimeCode;
        internal static readonly ErrorCode EntityDutyHoursRouteCountMismatchCode;
        internal static readonly ErrorCode EntityRoutesNullElementCode;
        internal static readonly ErrorCode EntityCorrectionFailedCode;
        internal static readonly ErrorCode EntityMultipleAnchorsCode;
        internal static readonly ErrorCode EntityWohMixedZoneIdsCode;
        internal static readonly ErrorCode ResourcesIncorrectDutyHoursOrderCode;
        internal static readonly ErrorCode BadStayOutRoutesCode;
        internal static readonly ErrorCode RoutesMismatchDutyHoursCode;
        internal static readonly ErrorCode BadResourcesMixedTimeZonesCode;
        /// <summary>
        /// Message and numeric code are fixed per constant from the constructor arguments and are
        /// not changed afterwards.
        /// </summary>
        private readonly string message;
        private readonly int statusCode;
        private readonly global::System.Exception cause;
        /// <summary>
        /// Master array in declaration order, so index i holds the constant whose ordinal is i;
        /// values() hands out copies, so callers cannot reorder or overwrite entries of this shared
        /// array.
        /// </summary>
        private static readonly ErrorCode[] allCodes;
        /// <summary>
        /// Has no body, yet calling it forces the static constructor to run first because the class
        /// declares an explicit static constructor, so every constant and allCodes are populated
        /// before later use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EnsureInitialized() {
        }
        /// <summary>
        /// Private, so the static constructor is the only place constants are created; name and
        /// ordinal go to java.lang.Enum, which backs name(), ordinal() and valueOf, while code and
        /// codeMessage fill the fields read by getCode and getCodeMessage.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ErrorCode(string name, int ordinal, int code, string codeMessage) : base(name, ordinal)
        {
            this.message = codeMessage;
            this.statusCode = code;
            global::System.GC.KeepAlive(this);
        }
        /// <summary>
        /// Returns a shallow copy of allCodes: the array is new on every call, but its elements are
        /// the shared constant instances, still in ordinal order.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ErrorCode[] values()
        {
            return (ErrorCode[])allCodes.Clone();
        }
        /// <summary>
        /// Matches the string given as the first constructor argument exactly, so
        /// "PILLAR_DROP_NOTOK_LATE" yields PillarDropLateCode while the C# field name
        /// "PillarDropLateCode" matches nothing; java.lang.Enum.valueOf throws
        /// IllegalArgumentException for an unknown name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ErrorCode valueOf(string str)
        {
            return (ErrorCode)(object)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<ErrorCode>.Value, str);
        }
        public string getCodeMessage()
        {
            return this.message;
        }
        public int getCode()
        {
            return this.statusCode;
        }
        public global::System.Exception getMyCause()
        {
            return this.cause;
        }
        /// <summary>
        /// Runs once before any static member is used; the constants are created first and allCodes
        /// last, because the array initializer reads the fields and would capture null entries if
        /// it ran before them.
        /// </summary>
        static ErrorCode()
        {
            // Ordinal arguments run from 0 to 27 without gaps, in the order of these lines.
            UncaughtExceptionCode = new ErrorCode("UNCAUGHT_EXCEPTION_IN_OPTIMIZATION", 0, 1000, "Uncaught exception in Optimization");
            PillarDropFinalizedCode = new ErrorCode("PILLAR_DROP_NOTOK_FINALIZED", 1, 50011, "Pillar cannot be dropped in finalized routes.");
            PillarDropInactiveCode = new ErrorCode("PILLAR_DROP_NOTOK_INACTIVE", 2, 500111, "Pillar cannot be dropped in inactive routes.");
            PillarDropWithinLockdownCode = new ErrorCode("PILLAR_DROP_NOTOK_WITHIN_LOCKDOWN", 3, 50012, "Pillar cannot be dropped in lockdown time.");
            // The pillar-drop numbers grow by appended digits: 5001 for the general failure, 50012
            // for lockdown, and 500121 to 500123 for its three lockdown variants here and on the
            // next two lines.
            PillarDropPartialLockdownCode = new ErrorCode("PILLAR_DROP_NOTOK_PARTIAL_LOCKDOWN", 4, 500121, "Pillar cannot be dropped partially in lockdown time.");
            PillarDropLockdownMovingLockedCode = new ErrorCode("PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE", 5, 500122, "Pillar cannot be dropped in lockdown as it is moving locked items.");
            PillarDropLockdownMovingBlockingCode = new ErrorCode("PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE_BLOCK", 6, 500123, "Pillar cannot be dropped in lockdown as it is moving blocking pillar.");
            PillarDropLateCode = new ErrorCode("PILLAR_DROP_NOTOK_LATE", 7, 50013, "Pillar cannot be dropped in late position.");
            PillarDropNoRoutesCode = new ErrorCode("PILLAR_DROP_NOTOK_NOROUTES", 8, 50014, "Pillar cannot be dropped in empty solutions.");
            PillarDropNoMatchingRoutesCode = new ErrorCode("PILLAR_DROP_NOTOK_NO_MATCHINGROUTES", 9, 50015, "Pillar cannot be dropped, as no route are matching.");
            PillarDropNoRoutesWithoutHcvCode = new ErrorCode("PILLAR_DROP_NOTOK_NOROUTES_WITHOUT_HCV", 10, 50016, "Pillar cannot be dropped in any route without hard constraint violation.");
            PillarDropNotOkCode = new ErrorCode("PILLAR_DROP_NOTOK", 11, 5001, "Unknown error. Pillar was not dropped.");
            PillarDropBeforeFirstNonOptimizableCode = new ErrorCode("PILLAR_DROP_NOTOK_BEFORE_FIRST_NONE_OPTIMIZABLE_PILLAR", 12, 50017, "New pillar position is before first non-optimizable already present pillar.");
            PillarDropSoftRouteOvertimeCode = new ErrorCode("PILLAR_DROP_NOTOK_SOFT_ROUTEOVERTIME", 13, 50018, "Pillar cannot be dropped because of direct or reschedule route overtime (soft).");
            PillarDropSoftRouteOverdistanceCode = new ErrorCode("PILLAR_DROP_NOTOK_SOFT_ROUTEOVERDISTANCE", 14, 50020, "Pillar cannot be dropped because of direct or reschedule route overdistance (soft).");
            // Numeric code 1000 is also used by UncaughtExceptionCode, so getCode() alone cannot
            // tell these two apart; use identity, name or ordinal to distinguish them.
            EntityNullCode = new ErrorCode("ENTITY_CORRUPT_NULL", 15, 1000, "Entity is null");
            EntityRoutesNullCode = new ErrorCode("ENTITY_CORRUPT_ROUTESNULL", 16, 1001, "All or some Entity routes are null.");
            EntityRoutesNullResourceCode = new ErrorCode("ENTITY_CORRUPT_ROUTESNULLRESOURCE", 17, 1002, "Routes with null resources found.");
            // The text ends in the label "Quotient: " with a trailing space, so it reads as a
            // prefix for a value appended after it.
            EntityNotEnoughWorkingTimeCode = new ErrorCode("ENTITY_CORRUPT_NOTENOUGHTWORKINGTIME", 18, 1003, "The quotient of necessary visit duration to available working hours is too low => Quotient: ");
            EntityDutyHoursRouteCountMismatchCode = new ErrorCode("ENTITY_CORRUPT_NUM_DUTYHOURS_NOT_FITTING_ROUTECOUNT", 19, 1004, "The number of dutyHours of a resource does not fit to the number of routes. ");
            EntityRoutesNullElementCode = new ErrorCode("ENTITY_CORRUPT_ROUTES_HAVE_NULL_ELEMENT", 20, 1005, "Routes with null element found.");
            // Shares numeric code 1005 with EntityRoutesNullElementCode on the previous line,
            // another case where getCode() is not unique.
            EntityCorrectionFailedCode = new ErrorCode("ENTITY_CORRUPT_CORRECTION_FAILED", 21, 1005, "Entity correction failed.");
            EntityMultipleAnchorsCode = new ErrorCode("ENTITY_CORRUPT_MULTIPLE_ANCHORS", 22, 1006, "Entity is using same anchor in different routes, or termination/start anchor is found as start/termination anchor.");
            EntityWohMixedZoneIdsCode = new ErrorCode("ENTIY_WOH_MIXED_ZONEIDS", 23, 5100, "One or multiple resources have workingHours with different ZoneIds.");
            ResourcesIncorrectDutyHoursOrderCode = new ErrorCode("RESOURSES_WITH_INCORRECT_DUTY_HOURS_ORDER", 24, 5106, "Resources with incorrect duty hours order");
            BadStayOutRoutesCode = new ErrorCode("BAD_STAY_OUT_ROUTES", 25, 5107, "Bad stay out routes");
            RoutesMismatchDutyHoursCode = new ErrorCode("ROUTES_WITH_MISMATCH_DUTY_HOURS", 26, 5108, "Routes with mismatch duty hours");
            BadResourcesMixedTimeZonesCode = new ErrorCode("BAD_RESOURCES_WITH_MIXED_TIME_ZONES", 27, 5109, "Bad resources with mixed time zones");
            // Order here must equal ordinal order, so that values()[c.ordinal()] is c for every
            // constant; any new constant must be appended both here and in the constructor
            // sequence.
            allCodes = new ErrorCode[] { UncaughtExceptionCode, PillarDropFinalizedCode, PillarDropInactiveCode, PillarDropWithinLockdownCode, PillarDropPartialLockdownCode, PillarDropLockdownMovingLockedCode, PillarDropLockdownMovingBlockingCode, PillarDropLateCode, PillarDropNoRoutesCode, PillarDropNoMatchingRoutesCode, PillarDropNoRoutesWithoutHcvCode, PillarDropNotOkCode, PillarDropBeforeFirstNonOptimizableCode, PillarDropSoftRouteOvertimeCode, PillarDropSoftRouteOverdistanceCode, EntityNullCode, EntityRoutesNullCode, EntityRoutesNullResourceCode, EntityNotEnoughWorkingTimeCode, EntityDutyHoursRouteCountMismatchCode, EntityRoutesNullElementCode, EntityCorrectionFailedCode, EntityMultipleAnchorsCode, EntityWohMixedZoneIdsCode, ResourcesIncorrectDutyHoursOrderCode, BadStayOutRoutesCode, RoutesMismatchDutyHoursCode, BadResourcesMixedTimeZonesCode };
        }
        /// <summary>
        /// Each property returns the field instance, not a new object, so PILLAR_DROP_NOTOK_LATE
        /// and PillarDropLateCode are the same reference; property names equal the name strings
        /// passed to the constructor, which is the form valueOf accepts, spellings included.
        /// </summary>
        public static ErrorCode UNCAUGHT_EXCEPTION_IN_OPTIMIZATION { get { return UncaughtExceptionCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_FINALIZED { get { return PillarDropFinalizedCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_INACTIVE { get { return PillarDropInactiveCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_WITHIN_LOCKDOWN { get { return PillarDropWithinLockdownCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_PARTIAL_LOCKDOWN { get { return PillarDropPartialLockdownCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE { get { return PillarDropLockdownMovingLockedCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE_BLOCK { get { return PillarDropLockdownMovingBlockingCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_LATE { get { return PillarDropLateCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_NOROUTES { get { return PillarDropNoRoutesCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_NO_MATCHINGROUTES { get { return PillarDropNoMatchingRoutesCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_NOROUTES_WITHOUT_HCV { get { return PillarDropNoRoutesWithoutHcvCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK { get { return PillarDropNotOkCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_BEFORE_FIRST_NONE_OPTIMIZABLE_PILLAR { get { return PillarDropBeforeFirstNonOptimizableCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_SOFT_ROUTEOVERTIME { get { return PillarDropSoftRouteOvertimeCode; } }
        public static ErrorCode PILLAR_DROP_NOTOK_SOFT_ROUTEOVERDISTANCE { get { return PillarDropSoftRouteOverdistanceCode; } }
        public static ErrorCode ENTITY_CORRUPT_NULL { get { return EntityNullCode; } }
        public static ErrorCode ENTITY_CORRUPT_ROUTESNULL { get { return EntityRoutesNullCode; } }
        public static ErrorCode ENTITY_CORRUPT_ROUTESNULLRESOURCE { get { return EntityRoutesNullResourceCode; } }
        public static ErrorCode ENTITY_CORRUPT_NOTENOUGHTWORKINGTIME { get { return EntityNotEnoughWorkingTimeCode; } }
        public static ErrorCode ENTITY_CORRUPT_NUM_DUTYHOURS_NOT_FITTING_ROUTECOUNT { get { return EntityDutyHoursRouteCountMismatchCode; } }
        public static ErrorCode ENTITY_CORRUPT_ROUTES_HAVE_NULL_ELEMENT { get { return EntityRoutesNullElementCode; } }
        public static ErrorCode ENTITY_CORRUPT_CORRECTION_FAILED { get { return EntityCorrectionFailedCode; } }
        public static ErrorCode ENTITY_CORRUPT_MULTIPLE_ANCHORS { get { return EntityMultipleAnchorsCode; } }
        public static ErrorCode ENTIY_WOH_MIXED_ZONEIDS { get { return EntityWohMixedZoneIdsCode; } }
        public static ErrorCode RESOURSES_WITH_INCORRECT_DUTY_HOURS_ORDER { get { return ResourcesIncorrectDutyHoursOrderCode; } }
        public static ErrorCode BAD_STAY_OUT_ROUTES { get { return BadStayOutRoutesCode; } }
        public static ErrorCode ROUTES_WITH_MISMATCH_DUTY_HOURS { get { return RoutesMismatchDutyHoursCode; } }
        public static ErrorCode BAD_RESOURCES_WITH_MIXED_TIME_ZONES { get { return BadResourcesMixedTimeZonesCode; } }
        /// <summary>
        /// Integer mirror of the ordinals, for example PILLAR_DROP_NOTOK_LATE is 7 like the ordinal
        /// of PillarDropLateCode; it does not carry the numeric code 50013 or the message.
        /// </summary>
        [global::System.Serializable]
        public enum __Enum : int
        {
            UNCAUGHT_EXCEPTION_IN_OPTIMIZATION = 0,
            PILLAR_DROP_NOTOK_FINALIZED = 1,
            PILLAR_DROP_NOTOK_INACTIVE = 2,
            PILLAR_DROP_NOTOK_WITHIN_LOCKDOWN = 3,
            PILLAR_DROP_NOTOK_PARTIAL_LOCKDOWN = 4,
            PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE = 5,
            PILLAR_DROP_NOTOK_LOCKDOWN_MOVING_NONE_OPTIMIZABLE_BLOCK = 6,
            PILLAR_DROP_NOTOK_LATE = 7,
            PILLAR_DROP_NOTOK_NOROUTES = 8,
            PILLAR_DROP_NOTOK_NO_MATCHINGROUTES = 9,
            PILLAR_DROP_NOTOK_NOROUTES_WITHOUT_HCV = 10,
            PILLAR_DROP_NOTOK = 11,
            PILLAR_DROP_NOTOK_BEFORE_FIRST_NONE_OPTIMIZABLE_PILLAR = 12,
            PILLAR_DROP_NOTOK_SOFT_ROUTEOVERTIME = 13,
            PILLAR_DROP_NOTOK_SOFT_ROUTEOVERDISTANCE = 14,
            ENTITY_CORRUPT_NULL = 15,
            ENTITY_CORRUPT_ROUTESNULL = 16,
            ENTITY_CORRUPT_ROUTESNULLRESOURCE = 17,
            ENTITY_CORRUPT_NOTENOUGHTWORKINGTIME = 18,
            ENTITY_CORRUPT_NUM_DUTYHOURS_NOT_FITTING_ROUTECOUNT = 19,
            ENTITY_CORRUPT_ROUTES_HAVE_NULL_ELEMENT = 20,
            ENTITY_CORRUPT_CORRECTION_FAILED = 21,
            ENTITY_CORRUPT_MULTIPLE_ANCHORS = 22,
            ENTIY_WOH_MIXED_ZONEIDS = 23,
            RESOURSES_WITH_INCORRECT_DUTY_HOURS_ORDER = 24,
            BAD_STAY_OUT_ROUTES = 25,
            ROUTES_WITH_MISMATCH_DUTY_HOURS = 26,
            BAD_RESOURCES_WITH_MIXED_TIME_ZONES = 27,
        }
    }
}
