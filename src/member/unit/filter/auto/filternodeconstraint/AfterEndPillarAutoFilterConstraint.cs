namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System;
	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using INode = com.draravan.jopt.member.unit.node.INode;

	/// <summary>
	/// Implements constraint that filters a node if it is scheduled after the end anchor of its route.<br>
	/// 
	/// A request is a candidate to be filtered if number of after end anchor violations quotient appears worser to all other nodes. <br>
	/// </summary>
	[Serializable]
	public class AfterEndPillarAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		/// <seealso cref= java.io.Serializable </seealso>
		[NonSerialized]
		private const long serialVersionUID = -8071975101883447148L;

		public const string MYREASON = "AFTER_END_ANCHOR";

		public AfterEndPillarAutoFilterConstraint() : base()
		{
		}

		public override string getTitle()
		{
			return MYREASON;
		}

		public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		{
			double quotient = 0d;
			double numAfterEndAnchorViolations = iafvacc.getNumAfterEndAnchorViolations();
			if (numAfterEndAnchorViolations == 0)
			{
				return quotient;
			}
			// Despite its name, this variable holds the after-end-anchor non-violation count.
			double numConditionNoViolations = iafvacc.getNumAfterEndAnchorNoViolations();
			quotient = (double)(numAfterEndAnchorViolations / (numAfterEndAnchorViolations + numConditionNoViolations));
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
				// The route's after-end-anchor cost is returned, and zero means the node is not in
				// constraint state.
				return route.getRouteCostAndViolationController().getCostAfterEndAnchor();
			}
			return 0d;
		}
	}

}
