/*
 * Builds lists of IElementsCluster in three ways, each taking an IEntityCostAssessor: for one
 * IEntity, from sets of nodes and resources, or from a resource list plus two element lists. The
 * source also hands out the helpers it pairs with: a centroid factory, a property provider, its
 * resource list, and a cluster planner whose ApplyPlan takes a source back.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.framework.analyze.clustering.Entities
{
	public interface IClusterSource
	{
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
		global::java.util.List BuildClusters(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.member.bucket.entity.IEntity entity);
		
		global::com.draravan.jopt.framework.analyze.clustering.Centroids.ICentroidFactory GetCentroidFactory();
		
		global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider GetPropertyProvider();
		
		global::com.draravan.jopt.framework.analyze.clustering.ClusterAssignment.IClusterPlanner GetClusterPlanner();
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		global::java.util.List GetResources();
		
		/// <summary>
		/// Takes java.util.Set arguments, so each node or resource appears at most once in the
		/// input; the other builders take Lists.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
		global::java.util.List BuildFromSets(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.Set nodes, global::java.util.Set resources);
		
		/// <summary>
		/// Here resources is a List of IResource, while firstElements and secondElements accept any
		/// IOptimizationElement subtype.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
		global::java.util.List BuildFromLists(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.List resources, global::java.util.List firstElements, global::java.util.List secondElements);
	}
}
