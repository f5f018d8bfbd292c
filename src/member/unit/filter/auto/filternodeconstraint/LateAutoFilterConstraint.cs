/*
 * Detects late arrival of a node on a route and scores it: getQuotient computes the share of late
 * violations among the node's late counts, and getAttachedCost returns the route's late cost only
 * when the node's late deviation, divided by 1000, exceeds the configured late margin. Because
 * isAverageFilteringAllowed is not overridden, this constraint keeps the base default of taking
 * part in average filtering.
 */
namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System;
	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using ILogicRouteElementDetailItem = com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem;

	/// <summary>
	/// Implements constraint that filters a node if it produces arrival time violation.<br>
	/// 
	/// A request is a candidate to be filtered if number of late violations quotient appears worser to all other nodes. <br>
	/// </summary>
	[Serializable]
	public class LateAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		/// <seealso cref= java.io.Serializable </seealso>
		[NonSerialized]
		private const long serialVersionUID = 2271679223408218592L;

		public const string MYREASON = "LATE";

		public LateAutoFilterConstraint() : base()
		{
		}

		public override string getTitle()
		{
			return MYREASON;
		}

		public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		{
			double quotient = 0d;
			double numLateViolations = iafvacc.getNumLateViolations();
			// Returning 0 here avoids dividing 0 by 0 when no late outcomes were counted; e.g. 4
			// violations and 1 clean count give 0.8.
			if (numLateViolations == 0)
			{
				return quotient;
			}
			double numLateNoViolations = iafvacc.getNumLateNoViolations();
			quotient = (double)(numLateViolations / (numLateViolations + numLateNoViolations));
			return quotient;
		}

		public override double getThreshold()
		{
			return 0.8d;
		}

		public override double getThresholdLastRun()
		{
			// The last run uses 0.4 instead of 0.8, so a smaller late share is enough to cross it.
			return 0.4d;
		}

		public override double getAttachedCost(INode node, ILogicEntityRoute route, IEntity entity, IPropertyProvider propertyProvider)
		{
			if (route != null)
			{
				ILogicRouteElementDetailItem details = route.getRouteElementsDetailController().getElementDetails(node);
				// Missing element details for the node on this route mean no late cost.
				if (details != null)
				{
					// E.g. a deviation of 30000 becomes 30; with a late margin of 30 the
					// comparison is not greater, so 0 is returned.
					if ((details.getLateDeviation()/1000L) > propertyProvider.getPropertyProviderHelper().getJoptAutoFilterLateMargin())
					{
						return route.getRouteCostAndViolationController().getCostLate();
					}
				}
			}
			return 0d;
		}
	}

}
