namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System;
	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using IBasicResource = com.draravan.jopt.member.unit.resource.IBasicResource;
	using INode = com.draravan.jopt.member.unit.node.INode;

    /// <summary>
    /// Implements constraint that filters a node if it requires terrible longer workingtimes according to calculated route.<br>
    /// A request is a candidate to be filtered if workingtime quotient of the node appears worser to all other nodes. <br>
    /// Check for request with large distance route. The longer the route, the later the
    /// vehicle returns home, the later the vehicle is available again for another job.<br>
    /// </summary>
    [Serializable]
    public class WorkingHoursExceededAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		/// <seealso cref= java.io.Serializable </seealso>
		[NonSerialized]
		private const long serialVersionUID = -8011798096043610257L;

		public const string MYREASON = "WORKINGHOURS EXCEEDED";

		public WorkingHoursExceededAutoFilterConstraint() : base()
		{
		}

		public override string getTitle()
		{
			return MYREASON;
		}

		/// <summary>
		/// Same ratio as the other constraints, built from the working-hours violation counts.
		/// </summary>
		public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		{
			double quotient = 0d;
			double numWorkingHoursExceededViolations = iafvacc.getNumWorkingHoursExceededViolations();
			// The early return keeps the ratio from dividing zero by zero when no outcomes are
			// recorded.
			if (numWorkingHoursExceededViolations == 0)
			{
				return quotient;
			}
			double numWorkingHoursExceededNoViolations = iafvacc.getNumWorkingHoursExceededNoViolations();
			quotient = (double)(numWorkingHoursExceededViolations / (numWorkingHoursExceededViolations + numWorkingHoursExceededNoViolations));
			return quotient;
		}

		public override double getThreshold()
		{
			// Lower than the distance threshold, so overtime qualifies a node for filtering more
			// readily.
			return 0.9d;
		}

		public override double getThresholdLastRun()
		{
			return 0.8d;
		}

		public override double getAttachedCost(INode node, ILogicEntityRoute route, IEntity entity, IPropertyProvider propertyProvider)
		{
			if (route != null)
			{
				double maxWorkingTimeInHours = route.getMaxWorkingHours();
				// Route time comes in milliseconds. Example: 32,400,000 ms is 32,400 s, or 9 h.
				double actualRouteTimeInHours = route.getRouteTimeMillis() / 1000.0 / 3600.0;
				double diffInHours = actualRouteTimeInHours - maxWorkingTimeInHours;
				// Overtime in seconds, negative if the route ends within the limit. Example: 9 h
				// against an 8 h limit gives 3600 s.
				double diffInSecs = diffInHours * 3600.0;

				// Margin is read in seconds, so it is compared directly with diffInSecs.
				double margin = propertyProvider.getPropertyProviderHelper().getJoptAutoFilterWorkingHoursExceedMargin();
				//if there is a configured overtime of a resource use this instead of the global setting
				//check with this resource
				if (((IBasicResource)route.getCurrentVisitingResource()).getAcceptableOvertimeSeconds() >=0)
				{
					// A non-negative overtime on the visiting resource replaces the global margin,
					// and zero counts as a valid setting. This cast assumes the visiting resource
					// implements IBasicResource.
					margin = ((IBasicResource)route.getCurrentVisitingResource()).getAcceptableOvertimeSeconds();
				}

				double difference = diffInSecs - margin;

				  // Cost is only attached when overtime is strictly greater than the margin.
				  // Example: 3600 s of overtime with a 1800 s margin attaches the route's max-time
				  // cost.
				  if (difference > 0)
				  {
					  return route.getRouteCostAndViolationController().getCostMaxRouteTime();
				  }
				  return 0;
			}
			return 0;
		}
	}

}
