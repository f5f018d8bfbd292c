/*
 * Declares the parts that make up an optimization: an ordered list of algorithms, a cost assessor,
 * an auto-filter post-step manager, optional default properties, and user-supplied node- and
 * route-level restrictions. create and postCreate are separate lifecycle calls. initAssessor wires
 * the assessor to a property provider, a node-edge connector and a node unassigner. The four
 * getAssessor...Restrictions methods take the same provider and connector, and each returns an
 * Optional list. An empty Optional is therefore a valid answer when the scheme adds nothing at
 * that level.
 */
namespace com.draravan.jopt.framework.body.scheme
{
	[global::IKVM.Attributes.SourceFile("src\\com\\draravan\\jopt\\framework\\body\\scheme\\IOptimizationScheme.java")]
	public interface IOptimizationScheme
	{
		/// <summary>
		/// Returns a raw java.util.List. The Signature attribute records its elements as
		/// IOptimizationAlgorithm, and setOptimizationAlgorithms takes a list of the same element
		/// type.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;")]
		global::java.util.List getOptimizationAlgorithms();
		
		void create();
		
		global::com.draravan.jopt.member.unit.filter.auto.IAutoFilterPostStepManager getAutoFilter();
		
		global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor getCostAssessor();
		
		/// <summary>
		/// Empty means the scheme supplies no custom defaults. The matching setter takes a bare
		/// Properties rather than an Optional.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/Optional<Ljava/util/Properties;>;")]
		global::java.util.Optional getCustomDefaultProperties();
		
		global::com.draravan.jopt.framework.body.IOptimization getOptimization();
		
		/// <summary>
		/// Receives the same property provider and node-edge connector that the restriction getters
		/// take, plus an INodeUnassigner that those getters do not receive.
		/// </summary>
		void initAssessor(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, global::com.draravan.jopt.member.unit.unassign.INodeUnassigner inu);
		
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/IOptimizationAlgorithm;>;)V")]
		void setOptimizationAlgorithms(global::java.util.List l);
		
		void setCostAssessor(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca);
		
		void postCreate();
		
		/// <summary>
		/// Each attach call hands over one user restriction object, at node level here and at route
		/// level in the next method.
		/// </summary>
		void attachCustomNodeLevelRestriction(global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom.ICustomNodeLevelRestriction icnlr);
		
		void attachCustomRouteLevelRestriction(global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom.ICustomRouteLevelRestriction icrlr);
		
		/// <summary>
		/// The Optional wraps a List, so callers must unwrap twice; the list holds node-level
		/// restrictions as the Signature attribute records.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/nodelevel/IEntityCostAssesorNodeRestriction;>;>;")]
		global::java.util.Optional getAssessorNodeRestrictions(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec);
		
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/routelevel/IEntityCostAssessorRouteRestriction;>;>;")]
		global::java.util.Optional getAssessorRouteRestrictions(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec);
		
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/joblevel/IEntityCostAssessorJobRestriction;>;>;")]
		global::java.util.Optional getAssessorJobRestrictions(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec);
		
		/// <summary>
		/// Follows the same Optional-of-list contract and takes the same two arguments as the node,
		/// route and job getters above.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;Lcom/draravan/jopt/member/unit/nodeedge/INodeEdgeConnector;)Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/assessment/costassessorrestriction/b/a;>;>;")]
		global::java.util.Optional getAssessorMultiRouteRestrictions(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, global::com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec);
		
		void setAutoFilter(global::com.draravan.jopt.member.unit.filter.auto.IAutoFilterPostStepManager iafpsm);
		
		void setCustomDefaultProperties(global::java.util.Properties p)
		;
	}
}
