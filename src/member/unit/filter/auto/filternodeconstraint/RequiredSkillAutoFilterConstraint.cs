namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System;
	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using INode = com.draravan.jopt.member.unit.node.INode;

	/// <summary>
	/// Implements constraint that filters a node if required skills are not matched.<br>
	/// 
	/// A request is a candidate to be filtered if number of condition violations quotient appears worser to all other nodes. <br>
	/// </summary>
	[Serializable]
	public class RequiredSkillAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		/// <seealso cref= java.io.Serializable </seealso>
		[NonSerialized]
		private const long serialVersionUID = 3835624240097918285L;

		public const string MYREASON = "CONDITION";

		public RequiredSkillAutoFilterConstraint() : base()
		{
		}

		public override string getTitle()
		{
			return MYREASON;
		}

		public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		{
			double quotient = 0d;
			// The ratio is built from the condition violation counts, which stand for the skill
			// mismatch.
			double numConditionViolations = iafvacc.getNumConditionViolations();
			if (numConditionViolations == 0)
			{
				return quotient;
			}
			double numConditionNoViolations = iafvacc.getNumConditionNoViolations();
			quotient = (double)(numConditionViolations / (numConditionViolations + numConditionNoViolations));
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
				// The node-type cost of the whole route is used as the skill mismatch cost.
				return route.getRouteCostAndViolationController().getCostNodeType();
			}
			return 0d;
		}
	}

}
