/*
 * Scores and prices capacity overload for the auto filter: getQuotient turns the collector's
 * overload counts for a node into a violation share, and getAttachedCost reads the route's
 * overload cost, which the inherited isInConstraintState compares against zero. The inherited
 * getFilterReason pairs the title with that quotient, while thresholds and the opt-out of average
 * filtering are fixed constants.
 */
namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System;
	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using INode = com.draravan.jopt.member.unit.node.INode;

	/// <summary>
	/// Implements constraint that filters a node if it produces a capacity overload.<br>
	/// 
	/// A request is a candidate to be filtered if number of capacity overload violations quotient appears worser to all other nodes. <br>
	/// </summary>
	[Serializable]
	public class CapacityOverloadAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		/// <seealso cref= java.io.Serializable </seealso>
		[NonSerialized]
		private const long serialVersionUID = 2122122601340762736L;

		public const string MYREASON = "CAPACITY_OVERLOAD";

		public CapacityOverloadAutoFilterConstraint() : base()
		{
		}

		public override string getTitle()
		{
			return MYREASON;
		}

		public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		{
			double quotient = 0d;
			double numCapacityOverloadViolations = iafvacc.getNumCapacityOverloadViolations();
			// Returning before the division also keeps a node with no counts at all from yielding
			// 0/0; otherwise e.g. 3 violations and 1 clean count give 3/4 = 0.75, above the 0.7
			// threshold.
			if (numCapacityOverloadViolations == 0)
			{
				return quotient;
			}
			double numCapacityOverloadNoViolations = iafvacc.getNumCapacityOverloadNoViolations();
			quotient = (double)(numCapacityOverloadViolations / (numCapacityOverloadViolations + numCapacityOverloadNoViolations));
			return quotient;
		}

		public override double getThreshold()
		{
			return 0.7d;
		}

		public override double getThresholdLastRun()
		{
			return 0.5d;
		}

		public override double getAttachedCost(INode node, ILogicEntityRoute route, IEntity entity, IPropertyProvider propertyProvider)
		{
			// Without a route there is no overload cost to read, so the node is not in constraint
			// state.
			if (route != null)
			{
				return route.getRouteCostAndViolationController().getCostCapacityOverload();
			}
			return 0d;
		}

		/// <summary>
		/// Overload shares are judged on their own instead of being averaged with other
		/// constraints.
		/// </summary>
		public override bool isAverageFilteringAllowed()
		{
			return false;
		}
	}

}
