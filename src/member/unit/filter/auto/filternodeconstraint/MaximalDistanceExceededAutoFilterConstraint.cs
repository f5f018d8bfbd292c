namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System;
	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using INode = com.draravan.jopt.member.unit.node.INode;

    /// <summary>
    /// Implements constraint that filters a node if it requires terrible longer distance route.<br>
    /// A request is a candidate to be filtered if distance quotient of the node appears worser to all other nodes. <br>
    /// Check for request with large distance route. The longer the route, the later the
    /// vehicle returns home, the later the vehicle is available again for another job.<br>
    /// </summary>
    [Serializable]
    public class MaximalDistanceExceededAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		/// <seealso cref= java.io.Serializable </seealso>
		[NonSerialized]
		private const long serialVersionUID = -8011798096043610257L;

		/// <summary>
		/// Title used as the filter reason label by getFilterReason in the base class.
		/// </summary>
		public const string MYREASON = "MAX DISTANCE EXCEEDED";

		public MaximalDistanceExceededAutoFilterConstraint() : base()
		{
		}

		public override string getTitle()
		{
			return MYREASON;
		}

		public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		{
			double quotient = 0d;
			double numMaxRouteDistanceExceededViolations = iafvacc.getNumMaxRouteDistanceExceededViolations();
			// With no violations the quotient is zero, which also avoids dividing zero by zero
			// when both counts are zero.
			if (numMaxRouteDistanceExceededViolations == 0)
			{
				return quotient;
			}
			double numMaxRouteDistanceExceededNoViolations = iafvacc.getNumMaxRouteDistanceExceededNoViolations();
			// Share of violating outcomes among all recorded outcomes, in the range 0 to 1.
			// Example: 3 violations and 1 non-violation give 3 / 4 = 0.75.
			quotient = (double)(numMaxRouteDistanceExceededViolations / (numMaxRouteDistanceExceededViolations + numMaxRouteDistanceExceededNoViolations));
			return quotient;
		}

		public override double getThreshold()
		{
			// Strict setting for regular runs: the node must violate in nearly every recorded
			// case.
			return 0.99d;
		}

		public override double getThresholdLastRun()
		{
			// Looser threshold applied in the last run of the filter algorithm.
			return 0.8d;
		}

		/// <summary>
		/// Without a route there is no route cost to attach, so the node is not in constraint
		/// state.
		/// </summary>
		public override double getAttachedCost(INode node, ILogicEntityRoute route, IEntity entity, IPropertyProvider propertyProvider)
		{
			if (route != null)
			{
				// Returns the route's whole max-distance cost, not a share for this node, so every
				// node on a violating route reports the same cost.
				return route.getRouteCostAndViolationController().getCostMaxRouteDistance();
			}
			return 0d;
		}
	}

}
