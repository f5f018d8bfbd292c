/*
 * Scores and prices resource mismatch for the auto filter: getQuotient yields the share of
 * resource-mismatch violations among the node's counts, and getAttachedCost sums the route's
 * preferred- and unpreferred-resource costs. The inherited isInConstraintState treats a positive
 * sum as a violation, and average filtering stays allowed by default.
 */
namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System;
	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using INode = com.draravan.jopt.member.unit.node.INode;

	/// <summary>
	/// Implements constraint that filters a node if it appears not fitting to resources.<br>
	/// A request is a candidate to be filtered if it appears not fitting to resources. <br>
	/// </summary>
	[Serializable]
	public class ResourceMismatchAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		/// <seealso cref= java.io.Serializable </seealso>
		[NonSerialized]
		private const long serialVersionUID = -3177469596226866442L;

		public const string MYREASON = "RESOURCE MISMATCH";

		public ResourceMismatchAutoFilterConstraint() : base()
		{
		}

		public override string getTitle()
		{
			return MYREASON;
		}

		public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		{
			double quotient = 0d;
			double numResourceMismatchViolations = iafvacc.getNumResourceMismatchViolations();
			// Returning 0 first avoids 0/0 when nothing was counted; e.g. 1 violation and 4 clean
			// counts give 0.2, below even the 0.4 last-run threshold.
			if (numResourceMismatchViolations == 0)
			{
				return quotient;
			}
			double numResourceMismatchNoViolations = iafvacc.getNumResourceMismatchNoViolations();
			quotient = (double)(numResourceMismatchViolations / (numResourceMismatchViolations + numResourceMismatchNoViolations));
			return quotient;
		}

		public override double getThreshold()
		{
			return 0.8d;
		}

		public override double getThresholdLastRun()
		{
			return 0.4d;
		}

		public override double getAttachedCost(INode node, ILogicEntityRoute route, IEntity entity, IPropertyProvider propertyProvider)
		{
			if (route != null)
			{
				// Both resource cost parts count toward this one constraint; e.g. 0 preferred and
				// 15 unpreferred give 15, enough for isInConstraintState to be true.
				return route.getRouteCostAndViolationController().getCostPreferredResource() + route.getRouteCostAndViolationController().getCostUnPreferredResource();
			}
			// No route means no resource costs, so the node is not in constraint state.
			return 0;
		}
	}

}
