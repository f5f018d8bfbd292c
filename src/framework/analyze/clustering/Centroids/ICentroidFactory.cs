/*
 * Turns a raw list of elements into a ClusterCog centroid. The list is declared with a wildcard,
 * so any IOptimizationElement subtype fits, and both methods take the same list.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.framework.analyze.clustering.Centroids
{
	public interface ICentroidFactory
	{
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Lcom/draravan/jopt/framework/analyze/clustering/b/b;")]
		global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog CreateCentroid(global::java.util.List elements);
		
		/// <summary>
		/// Same centroid as CreateCentroid, under the name the planners call.
		/// </summary>
		global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog a(global::java.util.List elements);
	}
}
