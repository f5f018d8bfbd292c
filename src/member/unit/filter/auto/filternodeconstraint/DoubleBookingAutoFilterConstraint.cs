namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System;
	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using INode = com.draravan.jopt.member.unit.node.INode;

    /// <summary>
    /// Implements constraint that filters a node if the node causes double bookings of resources.<br>
    /// A request is a candidate to be filtered if number of double booking violations quotient appears worser to all other nodes. <br>
    /// </summary>
    [Serializable]
    public class DoubleBookingAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		/// <seealso cref= java.io.Serializable </seealso>
		[NonSerialized]
		private const long serialVersionUID = 5983197927120168165L;

		public const string MYREASON = "POTENTIAL DOUBLEBOOKING";

		public DoubleBookingAutoFilterConstraint() : base()
		{
		}

		public override string getTitle()
		{
			return MYREASON;
		}

		public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		{
			double quotient = 0d;
			double numDoubleBookingViolations = iafvacc.getNumDoubleBookingViolations();
			if (numDoubleBookingViolations == 0)
			{
				return quotient;
			}
			double numDoubleBookingNoViolations = iafvacc.getNumDoubleBookingNoViolations();
			quotient = (double)(numDoubleBookingViolations / (numDoubleBookingViolations + numDoubleBookingNoViolations));
			return quotient;
		}

		public override double getThreshold()
		{
			// The threshold is high, so a node must almost always cause double booking to be
			// filtered in regular runs.
			return 0.99d;
		}

		public override double getThresholdLastRun()
		{
			return 0.7d;
		}

		public override double getAttachedCost(INode node, ILogicEntityRoute route, IEntity entity, IPropertyProvider propertyProvider)
		{
			if (route != null)
			{
				// This attaches the route's max-route-time cost, the same value
				// WorkingHoursExceeded returns, with no margin check.
				return route.getRouteCostAndViolationController().getCostMaxRouteTime();
			}
			return 0d;
		}
	}

}
