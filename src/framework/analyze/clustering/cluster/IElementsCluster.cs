/*
 * Holds the mutable state of one cluster: its nodes as IOptimizationElement, its resources, three
 * centroid slots and an IDeputyResource. It also keeps savings candidates, a map from elements to
 * routes, a likely-connection map and a lost-node flag. Callers fill it through the add and set
 * calls and read it back through the matching getters. Every member declares a plain getter,
 * setter or mutator, and none takes a cost assessor.
 */
#pragma warning disable 109, 1591

namespace com.draravan.jopt.framework.analyze.clustering.cluster
{
	public interface IElementsCluster
	{
		/// <summary>
		/// Takes a ClusterMember, as does markClusterMemeberAsRemoved. addCollectedNode and
		/// removeCollectedNode take a bare IOptimizationElement instead.
		/// </summary>
		void addAlmostCollectedMember(global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member);
		
		void addCollectedNode(global::com.draravan.jopt.member.unit.IOptimizationElement element);
		
		global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog getLocalResourceClusterCOG();
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		global::java.util.List getResources();
		
		/// <summary>
		/// Returns bool, unlike addCollectedNode, which returns nothing.
		/// </summary>
		bool removeCollectedNode(global::com.draravan.jopt.member.unit.IOptimizationElement element);
		
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		void setResources(global::java.util.List resources);
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		global::java.util.List getNodes();
		
		/// <summary>
		/// There are three separate centroid slots: local resource, global resource and global
		/// node. Each has its own setter and getter.
		/// </summary>
		void setGlobalResourceClusterCOG(global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog cog);
		
		global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog getGlobalResourceClusterCOG();
		
		void setLocalResourceClusterCOG(global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog cog);
		
		/// <summary>
		/// IDeputyResource.GetCluster returns an IElementsCluster, so a cluster and its deputy can
		/// refer to each other.
		/// </summary>
		void setDeputyResource(global::com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters.IDeputyResource deputyResource);
		
		global::com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters.IDeputyResource getDeputyResource();
		
		void addSavings(global::com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate savings);
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/greedy/a/c/c;>;")]
		global::java.util.List getSavings();
		
		void setGlobalNodeClusterCOG(global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog cog);
		
		global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog getGlobalNodeClusterCOG();
		
		/// <summary>
		/// The map has IOptimizationElement keys and ILogicEntityRoute values. Only this getter is
		/// declared, with no setter.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		global::java.util.Map getNode2route();
		
		/// <summary>
		/// Returns a Double measured in seconds, as the name states; no member here sets it
		/// directly.
		/// </summary>
		global::System.Double getAproximatedDrivingTimeSeconds();
		
		void setLostNodeDuringPokering(bool lost);
		
		bool isLostNodeDuringPokering();
		
		/// <summary>
		/// Stores a map from each element to a list of elements. getLikelyConnections hands it back
		/// inside an Optional, so readers must handle an empty one.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;)V")]
		void setLikleyConnectionMap(global::java.util.Map connections);
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;>;")]
		global::java.util.Optional getLikelyConnections();
		
		bool markClusterMemeberAsRemoved(global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member);
		
		global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster shallowCopy();
		
		void resetNodes();
		
		/// <summary>
		/// Returns a TimeWindow; no matching setter is declared.
		/// </summary>
		global::com.draravan.jopt.member.unit.hours.TimeWindow getCoarseRessTimeWindow();
	}
}
