namespace com.draravan.jopt.member.unit.violation
{
	/// <summary>
	/// Templates of the violations the restrictions, constraints and relations report. Callers
	/// take a copy and set the value on it, so the templates stay unchanged.
	/// </summary>
	public sealed class ViolationFactory : java.lang.Object
	{
		private const string Route = "ROUTEVIOLATION";

		private const string Node = "NODEVIOLATION";

		private const string Constraint = "CONSTRAINTVIOLATION";

		private const string Relation = "RELATIONVIOLATION";

		// Route working time exceeded.
		internal static readonly IViolation RouteOvertime = new Violation(Route, "ROUTE TIME", "OVERTIME", 1);

		// Route working time exceeded where a pillar ends the route (end anchor).
		internal static readonly IViolation RouteOvertimeAfterEndAnchor = new Violation(Route, "ROUTE TIME", "OVERTIME AFTER END ANCHOR", 11101);

		// Driving time from the resource to a node exceeds the resource's radius.
		internal static readonly IViolation RadiusMaxTimeExceeded = new Violation(Route, "RADIUS", "MAX TIME EXCEEDED", 1111);

		// Route distance exceeded.
		internal static readonly IViolation RouteOverdistance = new Violation(Route, "ROUTE DISTANCE", "OVERDISTANCE", 2);

		// Distance from the resource to a node exceeds the resource's radius.
		internal static readonly IViolation RadiusMaxDistanceExceeded = new Violation(Route, "RADIUS", "MAX DISTANCE EXCEEDED", 2111);

		// A node, resource or working hours constraint is not satisfied.
		internal static readonly IViolation ConstraintNotSatisfied = new Violation(Constraint, "CONSTRAINT", "NOT SATISFIED", 3);

		// A node that should come first in its route does not.
		internal static readonly IViolation NodeImportanceNotFirstNode = new Violation(Node, "NODE IMPORTANCE", "NOT FIRST NODE", 8);

		// A node that should come last in its route does not.
		internal static readonly IViolation NodeImportanceNotLastNode = new Violation(Node, "NODE IMPORTANCE", "NOT LAST NODE", 9);

		internal static readonly IViolation TimeWindowLate = new Violation(Node, "TIME WINDOW", "LATE", 5);

		internal static readonly IViolation TimeWindowOutsideServiceHours = new Violation(Node, "TIME WINDOW", "OUTSIDE SERVICE HOURS", 200);

		internal static readonly IViolation TimeWindowArrivalAfterEndAnchor = new Violation(Node, "TIME WINDOW", "ARRIVAL AFTER END ANCHOR", 10);

		internal static readonly IViolation TimeWindowEarly = new Violation(Node, "TIME WINDOW", "EARLY", 6);

		internal static readonly IViolation CapacityOverload = new Violation(Node, "CAPACITY", "OVERLOAD", 7);

		internal static readonly IViolation CapacityUnderload = new Violation(Node, "CAPACITY", "UNDERLOAD", 11);

		internal static readonly IViolation CapacityMaxTransportTimeExceeded = new Violation(Node, "CAPACITY", "MAX TRANSPORT TIME EXCEEDED", 12);

		// The time between two related nodes is outside the relative time window.
		internal static readonly IViolation RelativeTimeWindowDeviation = new Violation(Relation, "RELATIVE TIME WINDOW", "TIME DEVIATION", 300);

		internal static readonly IViolation VisitorDifferentButSameRequired = new Violation(Relation, "VISITOR", "DIFFERENT VISITOR BUT SAME REQUIRED", 301);

		internal static readonly IViolation RouteDifferentButSameRequired = new Violation(Relation, "ROUTE", "DIFFERENT ROUTE BUT SAME REQUIRED", 302);

		internal static readonly IViolation VisitorSameButDifferentRequired = new Violation(Relation, "VISITOR", "SAME VISITOR BUT DIFFERENT REQUIRED", 303);

		internal static readonly IViolation RouteSameButDifferentRequired = new Violation(Relation, "ROUTE", "SAME ROUTE BUT DIFFERENT REQUIRED", 304);

		// Multi-day relation: the days of the related visits are too far apart.
		internal static readonly IViolation MultiDayGapExceeded = new Violation(Relation, "MULTI DAY", "GAP EXCEEDED", 305);

		// Multi-day relation: related visits overlap.
		internal static readonly IViolation MultiDayOverlap = new Violation(Relation, "MULTI DAY", "OVERLAP", 306);

		// Too much of a node colour in one or several routes.
		internal static readonly IViolation ColorCapacityExceeded = new Violation(Route, "COLOR CAPACITY", "EXCEEDED", 102);

		private ViolationFactory()
		{
		}

		public static IViolation RelativeTimeWindowRelationViolation => RelativeTimeWindowDeviation;
	}
}
