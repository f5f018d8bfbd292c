/*
 * Declares the cost-assessment contract for entities and their routes. The assess overloads take
 * an IEntity and some flags, assessRoute and assessRouteIgnoreEntity return a bool, and
 * invokeNodeAssessment yields an EvaluatedNodeDataHolder for a node. The assessor exposes a
 * CostAssessorHelper, which in turn holds an IEntityCostAssessor, along with a property provider,
 * a node connector and an unassign manager. Node and route restrictions receive the assessor
 * itself as an argument and can reach these through it. Custom node-level and route-level
 * restrictions are attached here.
 */
namespace com.draravan.jopt.assessment.costassessor
{
	[IKVM.Attributes.SourceFile(null)]
	public interface IEntityCostAssessor
	{
		void assess(com.draravan.jopt.member.bucket.entity.IEntity ie, bool b1, bool b2);
		
		bool assessRouteIgnoreEntity(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, bool b1, bool b2);
		
		com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector getNodeConnector();
		
		com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider getPropertyProvider();
		
		/// <summary>
		/// The three assess overloads differ only in how many bool flags follow the entity, from
		/// one to three; the implementation fixes what each flag means.
		/// </summary>
		void assess(com.draravan.jopt.member.bucket.entity.IEntity ie, bool b);
		
		void updateRestrictions(com.draravan.jopt.member.bucket.entity.IEntity ie);
		
		void attachCustomNodeLevelRestriction(com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom.ICustomNodeLevelRestriction icnlr);
		
		void attachCustomRouteLevelRestriction(com.draravan.jopt.assessment.costassessorrestriction.routelevel.custom.ICustomRouteLevelRestriction icrlr);
		
		com.draravan.jopt.assessment.costassessor.CostAssessorHelper getEntityCostAssessorHelper();
		
		bool assessRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, com.draravan.jopt.member.bucket.entity.IEntity ie, bool b1, bool b2);
		
		bool assessRouteIgnoreEntity(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler);
		
		void updateRouteDistances(com.draravan.jopt.member.unit.IOptimizationElement ioe, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, double d);
		
		void updateRouteTimes(com.draravan.jopt.member.unit.IOptimizationElement ioe, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, long l1, long l2, long l3, long l4, long l5, long l6, long l7);
		
		com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder invokeNodeAssessment(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.member.unit.IOptimizationElement ioe1, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh, com.draravan.jopt.member.unit.IOptimizationElement ioe2, com.draravan.jopt.member.unit.IOptimizationElement ioe3, com.draravan.jopt.member.bucket.entity.IEntity ie, bool b1, bool b2, bool b3);
		
		void synchronizedAssess(com.draravan.jopt.member.bucket.entity.IEntity ie, bool b);
		
		[IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)V")]
		void addMissingRestrictions(java.util.List l);
		
		void assess(com.draravan.jopt.member.bucket.entity.IEntity ie, bool b1, bool b2, bool b3);
		
		com.draravan.jopt.member.unit.unassign.INodeUnassigner getUnassignNodeManager();
	}
}
