/*
 * Plans clusters from two ClusterCog centroids and three element lists, and applies a plan to an
 * IClusterSource. That source in turn hands out a planner through GetClusterPlanner. GetElements
 * lists the planner's elements.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.framework.analyze.clustering.ClusterAssignment
{
	public interface IClusterPlanner
	{
		/// <summary>
		/// All three lists accept any IOptimizationElement subtype, and the result is a List of
		/// IElementsCluster.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/analyze/clustering/b/b;Lcom/draravan/jopt/framework/analyze/clustering/b/b;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
		global::java.util.List PlanClusters(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog firstCog, global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog secondCog, global::java.util.List firstElements, global::java.util.List secondElements, global::java.util.List thirdElements);
		
		void ApplyPlan(global::com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource source);
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List GetElements();
		
		/// <summary>
		/// The same elements as GetElements, under the names the savings algorithms call.
		/// </summary>
		global::java.util.List a() => GetElements();
		
		/// <summary>
		/// The default body returns GetElements itself. Unless an implementation overrides it,
		/// unassigned elements and all elements are the same list.
		/// </summary>
		global::java.util.List GetUnassignedElements() => GetElements();
	}
}
