/*
 * Builds the starting clusters for the greedy construction. PlanClusters makes one NodeCluster per
 * resource segment and then hands the sorted node and pillar candidates to Realize in one or more
 * passes; each pass gets back the elements that are still left. After the passes it resolves the
 * pending candidates and logs the ids of unrealized nodes. ResolveConflicts leaves an element
 * claimed by several clusters with one claimant, and ForcedSameVisitorNodes keeps multi-day
 * related nodes together. BuildMembers turns a cluster's elements into members and can group
 * joint-visit nodes by position. pendingCandidates and unrealizedElements are fields shared across
 * these calls.
 */
namespace com.draravan.jopt.revision.algorithm.greedy.Clustering
{
	using ClusterCog = global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog;
	using ClusterMember = global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember;
	using IElementsCluster = global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster;
	using IEntityCostAssessor = global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
	using IOptimizationElement = global::com.draravan.jopt.member.unit.IOptimizationElement;
	using INode = global::com.draravan.jopt.member.unit.node.INode;

	/// <summary>
	/// Planning: the resources are split into segments (BuildSegments), one cluster each; the
	/// nodes and pillars are then realized into the clusters, most important first, in one pass or,
	/// with preferred days, one pass per widening preferred-day window.
	/// </summary>
	public partial class ClusterRealizer
	{
		/// <summary>
		/// Number of passes used when at least one candidate passes PreferredDayFilter; otherwise
		/// PlanClusters runs a single pass.
		/// </summary>
		private const int PreferredDayPasses = 3;

		/// <summary>
		/// Returns the clusters in the order BuildSegments yields the segments. Only nodes and
		/// pillars that are INode instances are realized; resources come in only through the
		/// segments.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/analyze/clustering/b/b;Lcom/draravan/jopt/framework/analyze/clustering/b/b;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
		public virtual global::java.util.List PlanClusters(IEntityCostAssessor costAssessor, ClusterCog resourceCog, ClusterCog nodeCog, global::java.util.List resources, global::java.util.List nodes, global::java.util.List pillars)
		{
			// These class literals drive the instance filters and casts below, which keep only
			// resources for the cluster and only nodes for realizing.
			global::java.lang.Class resourceType = global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.resource.IResource>.Value;
			global::java.lang.Class nodeType = global::ikvm.@internal.ClassLiteral<INode>.Value;
			var clusters = new global::java.util.ArrayList();
			// Each segment from BuildSegments becomes exactly one cluster, so an empty segment
			// list gives an empty result with no realizing target.
			global::java.util.Iterator segments = this.BuildSegments(resources, resourceCog, nodeCog).iterator();
			while (segments.hasNext())
			{
				ClusterSegment segment = (ClusterSegment) segments.next();
				var cluster = new global::com.draravan.jopt.framework.analyze.clustering.cluster.NodeCluster();
				// The deputy reads the resources and the local centre, so both are set first.
				cluster.setResources((global::java.util.List) ((global::java.util.Collection) segment.GetNodes()).stream().filter(new InstanceOfElementFilter(resourceType)).map(new ResourceCaster(resourceType)).collect(global::java.util.stream.Collectors.toList()));
				// The segment's start becomes the global resource centre and its end the local
				// one; BuildMembers places members relative to the local centre.
				cluster.setGlobalResourceClusterCOG(segment.GetStart());
				cluster.setLocalResourceClusterCOG(segment.GetEnd());
				cluster.setGlobalNodeClusterCOG(nodeCog);
				// The deputy id is the cluster's index because size is read before the add: the
				// first cluster's deputy gets "0", the second "1".
				cluster.setDeputyResource(new global::com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters.DeputyCluster(cluster, global::java.lang.Integer.toString(clusters.size())));
				clusters.add(cluster);
			}
			// The LinkedHashSet keeps first-seen order and drops an element that is listed as both
			// node and pillar. For example, nodes [A, B] and pillars [B, C] give [A, B, C].
			var candidates = new global::java.util.LinkedHashSet((global::java.util.Collection) nodes);
			candidates.addAll((global::java.util.Collection) pillars);
			// Elements that are not INode instances are dropped here and never reach Realize or
			// the unrealized log.
			global::java.util.List elements = (global::java.util.List) ((global::java.util.Collection) candidates).stream().filter(new InstanceOfElementFilter(nodeType)).map(new NodeCaster(nodeType)).collect(global::java.util.stream.Collectors.toList());
			// One preferred-day element is enough to switch every candidate to the three-pass
			// schedule.
			int passes = ((global::java.util.Collection) elements).stream().anyMatch(new PreferredDayFilter()) ? PreferredDayPasses : 1;
			// The loop stops early once Realize has placed everything, so a pass can be skipped.
			for (int pass = 0; pass < passes && !elements.isEmpty(); pass++)
			{
				// Elements are sorted again on every pass, because the list is replaced by
				// whatever Realize returns.
				global::java.util.Collections.sort(elements, nodeImportanceComparer);
				((global::java.lang.Iterable) elements).forEach(new PreferredHoursApplier(pass, passes));
				// The returned list holds only the elements this pass could not realize, and it
				// becomes the input of the next pass.
				elements = this.Realize(costAssessor, clusters, elements, maxDurationUtilization, maxDistanceUtilization);
			}
			// What no cluster realized is forced into the nearest cluster that can take it; the
			// rest stays unrealized (GetElements).
			this.ResolveCandidates(costAssessor, pendingCandidates);
			// pendingCandidates is a field, so it is emptied here so that the next PlanClusters
			// call does not resolve stale candidates.
			pendingCandidates.clear();
			// Only INode entries of unrealizedElements are logged, and only by id.
			if (!unrealizedElements.isEmpty())
			{
				global::java.util.List ids = (global::java.util.List) ((global::java.util.Collection) unrealizedElements).stream().filter(new InstanceOfElementFilter(nodeType)).map(new NodeConverter()).map(new ElementIdSelector()).collect(global::java.util.stream.Collectors.toList());
				logger.debug(new global::java.lang.StringBuilder().append("Not realized: ").append(ids).toString());
			}
			((global::java.lang.Iterable) clusters).forEach(new ClusterLogger());
			return clusters;
		}

		/// <summary>
		/// Each element several clusters realized stays with one claimant: a node bound by a
		/// multi-day relation that forces the same visitor stays with a claimant already holding a
		/// related node; otherwise the nearest claimant keeps it. Every other claimant gives it up.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$b;>;)V")]
		private void ResolveConflicts(global::java.util.List clusters, global::java.util.Map realized)
		{
			// Starts with every element that has a claim group, and this same list is given to
			// each NodeRemover.
			var conflicting = new global::java.util.ArrayList((global::java.util.Collection) realized.keySet());
			global::java.util.Iterator entries = realized.entrySet().iterator();
			while (entries.hasNext())
			{
				global::java.util.Map.Entry entry = (global::java.util.Map.Entry) entries.next();
				IOptimizationElement element = (IOptimizationElement) entry.getKey();
				// Only the entries that ElementMatchFilter accepts for this element count as
				// claims, sorted with clusterDistanceComparer so that the first one is the default
				// keeper.
				global::java.util.List claims = (global::java.util.List) ((global::java.util.Collection) ((CandidateGroup) entry.getValue()).GetEntries()).stream().filter(new ElementMatchFilter(this, element)).sorted(clusterDistanceComparer).collect(global::java.util.stream.Collectors.toList());
				// An element with no matching claim keeps all its entries untouched.
				if (claims.isEmpty())
				{
					continue;
				}
				// Without a multi-day tie, the first claim in distance order keeps the element.
				NodeAssignment kept = (NodeAssignment) claims.@get(0);
				if (element is INode node)
				{
					// The first claim, in distance order, that NodeInListFilter accepts against
					// the related nodes overrides the default keeper.
					global::java.util.Optional withRelated = ((global::java.util.Collection) claims).stream().filter(new NodeInListFilter(ForcedSameVisitorNodes(node))).findFirst();
					if (withRelated.isPresent())
					{
						kept = (NodeAssignment) withRelated.@get();
					}
				}
				((global::java.lang.Iterable) claims).forEach(new NodeRemover(kept.GetCluster(), conflicting));
			}
		}

		// The nodes sharing a multi-day relation with the node that forces the same visitor.
		private static global::java.util.List ForcedSameVisitorNodes(INode node)
		{
			// Only relations that are instances of Node2NodesMultiDayRelation are considered; any
			// other node-to-node relation is ignored.
			global::java.lang.Class multiDay = global::ikvm.@internal.ClassLiteral<global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation>.Value;
			var relations = new global::java.util.ArrayList();
			global::java.util.Iterator iterator = node.getNode2NodeRelations().iterator();
			while (iterator.hasNext())
			{
				object relation = iterator.next();
				if (multiDay.isInstance(relation))
				{
					relations.add(relation);
				}
			}
			var nodes = new global::java.util.ArrayList();
			// Of those relations, only the ones ForcedSameVisitorFilter accepts are kept, and
			// their node lists are joined; a node in two such relations appears twice.
			global::java.util.Iterator groups = ((global::java.util.List) ((global::java.util.Collection) relations).stream().map(new MultiDayRelationCaster(multiDay)).filter(new ForcedSameVisitorFilter()).map(new MultiDayRelationNodes()).collect(global::java.util.stream.Collectors.toList())).iterator();
			while (groups.hasNext())
			{
				nodes.addAll((global::java.util.Collection) groups.next());
			}
			// A node with no qualifying relation gives an empty list, so ResolveConflicts falls
			// back to the nearest claim.
			return nodes;
		}

		// The claim is for this very element.
		private bool MatchesElement(IOptimizationElement element, NodeAssignment assignment)
		{
			// Compares references, not equals, so a distinct but equal element object does not
			// match.
			return (object) assignment.GetElement().Element() == (object) element;
		}

		/// <summary>
		/// One member per element, placed by its polar offset from the cluster's local centre.
		/// With the joint-visit divider, the joint-visit nodes at one position form a group whose
		/// members share the distance (AddClusterMember).
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/a;>;")]
		private global::java.util.List BuildMembers(IElementsCluster cluster, global::java.util.List elements)
		{
			// Stays empty unless useJointVisitDistanceDivider is set, and then ClusterElementAdder
			// gets no groups.
			var jointGroups = new global::java.util.ArrayList();
			if (useJointVisitDistanceDivider)
			{
				global::java.lang.Class nodeType = global::ikvm.@internal.ClassLiteral<INode>.Value;
				global::java.util.List jointNodes = (global::java.util.List) ((global::java.util.Collection) elements).stream().filter(new InstanceOfElementFilter(nodeType)).map(new NodeCaster(nodeType)).filter(new JointVisitFilter()).collect(global::java.util.stream.Collectors.toList());
				// One representative position is kept for each distinct PositionScoreFunction key,
				// so joint nodes at one spot yield a single group.
				global::java.util.Iterator positions = ((global::java.util.List) ((global::java.util.Collection) jointNodes).stream().map(new PositionSelector()).filter(DistinctByKey(new PositionScoreFunction())).collect(global::java.util.stream.Collectors.toList())).iterator();
				while (positions.hasNext())
				{
					object position = positions.next();
					// Each group holds the joint nodes that NearbyNodeFilter accepts for this
					// position under PositionEqualityTest.
					jointGroups.add(((global::java.util.Collection) jointNodes).stream().filter(new NearbyNodeFilter(new PositionEqualityTest(), (global::com.draravan.jopt.config.types.Position) position)).collect(global::java.util.stream.Collectors.toList()));
				}
			}
			var members = new global::java.util.ArrayList();
			((global::java.lang.Iterable) elements).forEach(new ClusterElementAdder(cluster, useJointVisitDistanceDivider, jointGroups, members));
			return members;
		}
	}
}
