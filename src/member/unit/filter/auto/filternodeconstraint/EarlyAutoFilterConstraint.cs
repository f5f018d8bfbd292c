/*
 * Flags a node as early when its early deviation on a route exceeds a configured margin, and
 * scores how often early violations occurred among the node's counted outcomes. getAttachedCost
 * looks up the node's element details on the route and returns the route's early cost only past
 * the margin, so the inherited isInConstraintState sees a positive cost only then.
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
	/// A request is a candidate to be filtered if number of early violations quotient appears worser to all other nodes. <br>
	/// </summary>
	[Serializable]
	public class EarlyAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		/// <seealso cref= java.io.Serializable </seealso>
		[NonSerialized]
		private const long serialVersionUID = 2122122601340762736L;

		public const string MYREASON = "EARLY";

		public EarlyAutoFilterConstraint() : base()
		{
		}

		public override string getTitle()
		{
			return MYREASON;
		}

		public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		{
			double quotient = 0d;
			double numEarlyViolations = iafvacc.getNumEarlyViolations();
			// Zero early violations short-circuit to 0, which also avoids 0/0 when nothing was
			// counted; otherwise e.g. 2 violations and 8 clean counts give 0.2.
			if (numEarlyViolations == 0)
			{
				return quotient;
			}
			double numEarlyNoViolations = iafvacc.getNumEarlyNoViolations();
			quotient = (double)(numEarlyViolations / (numEarlyViolations + numEarlyNoViolations));
			return quotient;
		}

		public override double getThreshold()
		{
			return 0.8d;
		}

		/// <summary>
		/// The last-run threshold equals the first-run threshold of 0.8, so the final run applies
		/// no lower bar here.
		/// </summary>
		public override double getThresholdLastRun()
		{
			return 0.8d;
		}

		public override double getAttachedCost(INode node, ILogicEntityRoute route, IEntity entity, IPropertyProvider propertyProvider)
		{
			if (route != null)
			{
				ILogicRouteElementDetailItem details = route.getRouteElementsDetailController().getElementDetails(node);
				// A node without element details on this route yields no cost.
				if (details != null)
				{
					// The deviation is divided by 1000 before the margin test; e.g. 90000 becomes
					// 90, which exceeds a margin of 60 and returns the early cost, while a value
					// equal to the margin does not.
					if ((details.getEarlyDeviation()/1000L) > propertyProvider.getPropertyProviderHelper().getJoptAutoFilterEarlyMargin())
					{
						return route.getRouteCostAndViolationController().getCostEarly();
					}
				}
			}
			return 0d;
		}

		/// <summary>
		/// Early violations are filtered independently, not averaged with other constraints.
		/// </summary>
		public override bool isAverageFilteringAllowed()
		{
			return false;
		}
	}

}
