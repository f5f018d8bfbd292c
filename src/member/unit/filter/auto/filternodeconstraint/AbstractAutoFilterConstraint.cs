namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System;
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using INodeFilterReason = com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason;
	using NodeFilterReason = com.draravan.jopt.member.unit.filter.auto.reason.NodeFilterReason;
	using INode = com.draravan.jopt.member.unit.node.INode;

    /// <summary>
    /// Defines constraints that filters a node (=request).<br>
    /// The request may be filtered in case of violations (regarding a certain constraint type)
    /// after a vehicle route was calculated.
    /// If the filter condition is true then after first run the concerning request(s) are candidates
    /// to be filtered in the first place.<br>
    /// </summary>
    [Serializable]
    public abstract class AbstractAutoFilterConstraint : IAutoFilterNodeConstraint
	{
		/// <seealso cref= java.io.Serializable </seealso>
		[NonSerialized]
		private const long serialVersionUID = 5464675990032409402L;

		/// <summary>
		/// Gets the title of the filter constraint
		/// </summary>
		public abstract string getTitle();

		/// <summary>
		/// Gets the quotient for the given node regarding the quotients of all collected nodes.
		/// The collected nodes are the serachable nodes regarding CandidateList search patterns
		/// </summary>
		/// <param name="iafvacc">- node specific information (container class) </param>
		public abstract double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc);


		/// <summary>
		/// Gets the filter function threshold.
		/// Returns threshold. Value needs to be
		/// crossed to let constraint be fulfilled in context of first and multi-step filtering.
		/// </summary>
		public abstract double getThreshold();

		/// <summary>
		/// Returns threshold used in last run of the filter algorithm.
		/// Value needs to be crossed to let constraint be fulfilled.
		/// </summary>
		public abstract double getThresholdLastRun();

		/// <summary>
		/// Gets the attached cost for the given node if it is a member of the given route.
		/// The entities and properties are provided for context dependent cost calculation.
		/// </summary>
		/// <param name="node"> - the node </param>
		/// <param name="route"> - a route to which the node belongs. May be null. </param>
		/// <param name="entity"> - entity an entity to which the node belongs. May be null. </param>
		/// <param name="propertyProvider"> - an instance holding the properties </param>
		/// <returns> cost attached. </returns>
        public abstract double getAttachedCost(INode node, ILogicEntityRoute route, IEntity entity, IPropertyProvider propertyProvider);


		/// <summary>
		/// Gets the filter reason for the node.
		/// Filter reason that will be assigned to the node if its conditions
		/// are fulfilled.
		/// </summary>
		public virtual INodeFilterReason getFilterReason(INode node)
		{
			// An empty third argument is passed. The quotient is set afterwards instead of through
			// the constructor.
			NodeFilterReason frc = new NodeFilterReason(getTitle(), node, "");
			// The quotient comes from the node's own collector, so this call requires a non-null
			// node that has a collector.
			double quotient = getQuotient(node.getAutoFilterViolationCollector());
			((INodeFilterReason)frc).setQuotient(quotient);
			return frc;
		}

		/// <summary>
		/// Check if the given node, route, entity combination uses a concrete
		/// auto filter constraint of type AbstractAutoFilterConstraint.
		/// The result is returned. </summary>
		/// <returns> true if the node is within constraint, false if the given combination
		/// does not imply a constraint violation. </returns>
		public virtual bool isInConstraintState(INode node, ILogicEntityRoute route, IEntity entity, IPropertyProvider propertyProvider)
		{
			// Strictly positive cost means violation. A null route, or a null entity in the
			// relation rule, gives 0, so the result is false.
			return getAttachedCost(node, route, entity, propertyProvider) > 0;
		}

		/// <summary>
		/// Returns true if filtering determined by this constraint can be done in the context
		/// of average over all constraints.
		/// Returns false if filtering determined by this constraint is done independently from
		/// other sub filters.
		/// </summary>
		public virtual bool isAverageFilteringAllowed()
		{
			// Subclasses return false to be filtered on their own threshold rather than through
			// the averaged decision.
			return true;
		}
	}

}
