/*
 * Builds resource clusters from three groups of elements: resources, ordinary nodes and pillar
 * nodes. The groups can come from two sets, from an entity's arranger, or from three ready-made
 * lists. Each build path works the same way. It sorts the resources with the efficiency comparator
 * and records whether any node has an importance above 1. It then asks the centroid factory for
 * two centroids, one over the resources and one over nodes followed by pillars. Finally it hands
 * everything to the planner and keeps the returned cluster list. GetResources reads that stored
 * list, so it needs a build call first.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.analyze.clustering.ClusterAssignment;
using com.draravan.jopt.framework.analyze.clustering.Centroids;
using com.draravan.jopt.framework.analyze.clustering.cluster;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using IKVM.Attributes;

namespace com.draravan.jopt.framework.analyze.clustering.Entities {

    /// <summary>
    /// Holds the result of the latest build. Every build method overwrites the cluster list and the
    /// important-node flag, so one instance keeps only the outcome of its most recent call.
    /// </summary>
    public class ResourceClusterer : Object, IClusterSource {
        /// <summary>
        /// Assigned in the constructor to a new CogCalculatorImpl and reached through
        /// GetCentroidFactory by every build path.
        /// </summary>
        internal ICentroidFactory clusterBuilder;
        internal IClusterPlanner clusterAssembler;
        /// <summary>
        /// Never null after construction, because a null argument is replaced by a
        /// DefaultPropertyProvider.
        /// </summary>
        private IPropertyProvider propertyProvider;
        /// <summary>
        /// Null until a build method runs, then replaced by the planner's result on each build.
        /// GetResources streams this list directly.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
        private List clusters;
        /// <summary>
        /// True when at least one INode among the ordinary nodes has an importance of 2 or more. It
        /// is recomputed by each build call and starts as false.
        /// </summary>
        private bool hasImportantNodes;

        /// <summary>
        /// The planner must not be null, since ApplyPlan is called on it. All fields except the
        /// cluster list are assigned before that call, so the planner can already reach the
        /// property provider and centroid factory through this instance.
        /// </summary>
        public ResourceClusterer(IPropertyProvider ipp, IClusterPlanner planner) {
            hasImportantNodes = false;
            if (ipp == null) {
                propertyProvider = new DefaultPropertyProvider();
            }
            else {
                propertyProvider = ipp;
            }

            clusterBuilder = new CogCalculatorImpl();
            clusterAssembler = planner;
            clusterAssembler.ApplyPlan(this);
        }

        /// <summary>
        /// Used through ClusterResourcesMapper as the first step of GetResources, taking each
        /// stored cluster to its resource list.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static List GetClusterResources(IElementsCluster cluster) {
            return cluster.getResources();
        }

        /// <summary>
        /// Only BuildClusters calls this. A missing arranger raises IllegalStateException before
        /// any sets are read, rather than a null dereference later.
        /// </summary>
        private void CheckArranger(IEntity entity) {
            if (entity.getEntityArranger() == null) {
                string h = "Arranger cannot be null";
                throw new IllegalStateException(h);
            }
        }

        /// <summary>
        /// The cast requires an INode, which is why callers apply an INode filter before this test.
        /// Importance is compared strictly: 2 passes, while 1 or 0 does not.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsImportantListNode(IOptimizationElement element) {
            return ((INode) element).getImportance() > 1;
        }

        /// <summary>
        /// Returns the same reference as an IOptimizationElement, so pillar nodes keep their
        /// identity in the pillar list.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IOptimizationElement ToPillarElement(INode node) {
            return (IOptimizationElement) node;
        }

        /// <summary>
        /// Returns its argument unchanged. The resource mapping therefore only copies the set into
        /// a new list, whose order follows the set's iteration.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IResource ToResource(IResource resource) {
            return resource;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsListNode(IOptimizationElement element) {
            return element is INode;
        }

        /// <summary>
        /// IsPillar and IsNotPillar are exact complements, so every node in the input set lands in
        /// exactly one of the pillar or non-pillar lists.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsPillar(INode node) {
            return node is IPillarNode;
        }

        public virtual ICentroidFactory GetCentroidFactory() {
            return clusterBuilder;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsImportantEntityNode(IOptimizationElement element) {
            return ((INode) element).getImportance() > 1;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static IOptimizationElement ToNodeElement(INode node) {
            return (IOptimizationElement) node;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsEntityNode(IOptimizationElement element) {
            return element is INode;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsNotPillar(INode node) {
            return !(node is IPillarNode);
        }

        /// <summary>
        /// Private accessor used by all build paths to reach the planner that ran ApplyPlan in the
        /// constructor.
        /// </summary>
        private IClusterPlanner GetPlanner() {
            return clusterAssembler;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsImportantSetNode(IOptimizationElement element) {
            return ((INode) element).getImportance() > 1;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool IsSetNode(IOptimizationElement element) {
            return element is INode;
        }

        /// <summary>
        /// The original argument, which may be null, goes to the ClusterRealizer. This instance, by
        /// contrast, swaps a null for a DefaultPropertyProvider, so the planner and this object can
        /// see different providers.
        /// </summary>
        public ResourceClusterer(IPropertyProvider ipp)
            : this(ipp, new ClusterRealizer(ipp)) {
        }

        public virtual IPropertyProvider GetPropertyProvider() {
            return propertyProvider;
        }

        /// <summary>
        /// Returns the same planner as GetClusterPlanner.
        /// </summary>
        public virtual IClusterPlanner Assembler() {
            return clusterAssembler;
        }

        public virtual IClusterPlanner GetClusterPlanner() {
            return clusterAssembler;
        }

        /// <summary>
        /// Flattens the resources of each stored cluster into one new list, in cluster order and
        /// then each cluster's own order. A resource held by several clusters appears once per
        /// cluster. Calling this before any build fails because the cluster list is still null.
        /// </summary>
        [Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
        public virtual List GetResources() {
            return (List) clusters.stream().map(
                (Function) new ClusterResourcesMapper()).
                flatMap(new ResourceStreamMapper()).
                collect(Collectors.toList());
        }

        /// <summary>
        /// Rejects a null node or resource set and an empty resource set with
        /// IllegalStateException. An empty node set is accepted and yields empty node and pillar
        /// lists.
        /// </summary>
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Set<Lcom/d" +
                   "na/jopt/member/unit/node/INode;>;Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource" +
                   "/IResource;>;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IEle" +
                   "mentsCluster;>;")]
        public virtual List BuildFromSets(IEntityCostAssessor ieca, Set s1, Set s2) {
            if (s1 == null || s2 == null) {
                string m = "Nodes and resources cannot be null";
                throw new IllegalStateException(m);
            }

            if (s2.isEmpty()) {
                string n = "Resources cannot be empty";
                throw new IllegalStateException(n);
            }

            // Copying into a new list means the following sort never touches the caller's set.
            List resources = (List) s2.stream().map(
                (Function) new ResourceToElementMapper()).
                collect(Collectors.toList());
            // Splits the node set into non-pillar nodes and pillars with complementary filters.
            // Every element is cast to INode, so an element of another type makes the filter fail.
            List nodes = (List) s1.stream().
                filter(new NonPillarNodeFilter()).
                map(new NodeToElementWrapper()).
                collect(Collectors.toList());
            List pillars = (List) s1.stream().
                filter(new PillarNodeFilter()).
                map(new NodeToElementMapper()).
                collect(Collectors.toList());
            // Resources must be in efficiency order before the centroid and the planner see them;
            // both receive this sorted list.
            Collections.sort(resources, ResourceComparators.EfficiencyComparatorInstance);
            // Here the INode filter passes every element, since all of them came from the INode
            // set. The result rests only on the importance test.
            hasImportantNodes = nodes.stream().filter(
                new NodeElementFilter()).anyMatch(new ImportantElementFilter());
            // Nodes come first and pillars after. This combined list feeds the second centroid,
            // while the planner still gets nodes and pillars separately.
            ArrayList overlappingElements = new ArrayList();
            ((List) overlappingElements).addAll((Collection) nodes);
            ((List) overlappingElements).addAll((Collection) pillars);
            // Two separate centroids are computed, one over resources only and one over nodes plus
            // pillars. Both are passed to the planner together with the underlying lists.
            ClusterCog rclusters = this.GetCentroidFactory().CreateCentroid(resources);
            ClusterCog oclusters = this.GetCentroidFactory().CreateCentroid(overlappingElements);
            // The same list is stored in the field and returned, so the caller and GetResources
            // share one instance.
            clusters = this.GetPlanner().PlanClusters(ieca, rclusters, oclusters, resources, nodes, pillars);
            return clusters;
        }

        [Signature(
            "(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/e" +
            "ntity/IEntity;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElement" +
            "sCluster;>;")]
        public virtual List BuildClusters(IEntityCostAssessor ieca, IEntity ie) {
            // Unlike BuildFromSets, this path does not check for null or empty sets. It relies on
            // the arranger's sets, and pillars come from the arranger's own pillar collection
            // instead of being filtered out of the nodes.
            this.CheckArranger(ie);
            // Each collection is copied into a new ArrayList, so sorting the resources does not
            // reorder the arranger's data.
            ArrayList resources = new ArrayList(ie.getEntityArranger().getResourcesSet());
            ArrayList nodes = new ArrayList(ie.getEntityArranger().getNodesSet());
            ArrayList pillars = new ArrayList(ie.getEntityArranger().getPillars());
            Collections.sort(resources, ResourceComparators.EfficiencyComparatorInstance);
            // Only elements that are INode are checked for importance, so a nodes collection
            // holding other element types is tolerated here.
            hasImportantNodes = nodes.stream().filter(new NodeKindFilter()).anyMatch(new HighImportanceFilter());
            ArrayList overlappingElements = new ArrayList();
            ((List) overlappingElements).addAll((Collection) nodes);
            ((List) overlappingElements).addAll((Collection) pillars);
            ClusterCog rclusters = this.GetCentroidFactory().CreateCentroid(resources);
            ClusterCog oclusters = this.GetCentroidFactory().CreateCentroid(overlappingElements);
            clusters = this.GetPlanner().PlanClusters(ieca, rclusters, oclusters, resources, nodes, pillars);
            return clusters;
        }

        [Signature(
            "(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt" +
            "/member/unit/resource/IResource;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimiza" +
            "tionElement;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/u" +
            "til/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
        public virtual List BuildFromLists(IEntityCostAssessor ieca, List l1, List l2, List l3) {
            // Sorts the caller's resource list in place, so l1 stays in efficiency order after the
            // call. No null or empty checks are made on any of the three lists.
            Collections.sort(l1, ResourceComparators.EfficiencyComparatorInstance);
            // The INode filter matters on this path because l2 is typed only as optimization
            // elements. Non-node entries are skipped instead of failing the importance cast.
            hasImportantNodes = l2.stream().filter(new NodeOnlyFilter()).anyMatch(new ImportanceAboveOneFilter());
            ArrayList overlappingElements = new ArrayList();
            ((List) overlappingElements).addAll((Collection) l2);
            ((List) overlappingElements).addAll((Collection) l3);
            // The caller's lists are passed on directly, not copied, so the planner receives the
            // same objects the caller holds.
            ClusterCog rclusters = this.GetCentroidFactory().CreateCentroid(l1);
            ClusterCog oclusters = this.GetCentroidFactory().CreateCentroid(overlappingElements);
            clusters = this.GetPlanner().PlanClusters(ieca, rclusters, oclusters, l1, l2, l3);
            return clusters;
        }

        /// <summary>
        /// Maps a stored cluster to its resource list as the first stage of GetResources.
        /// </summary>
        private sealed class ClusterResourcesMapper : Object, Function {
            internal ClusterResourcesMapper() {
            }

            public object apply(object element) {
                return ResourceClusterer.GetClusterResources((IElementsCluster) element);
            }

            /// <summary>
            /// Composition is delegated to the standard Function default behaviour, and the same
            /// holds for every helper class below.
            /// </summary>
            public Function compose(Function other) {
                return Function.__DefaultMethods.compose(this, other);
            }

            public Function andThen(Function other) {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Turns each cluster's resource list into a stream so flatMap can merge all of them into
        /// one sequence.
        /// </summary>
        private sealed class ResourceStreamMapper : Object, Function {
            internal ResourceStreamMapper() {
            }

            public object apply(object element) {
                return ((List) element).stream();
            }

            public Function compose(Function other) {
                return Function.__DefaultMethods.compose(this, other);
            }

            public Function andThen(Function other) {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Casts each set element to IResource while copying the resource set into a list. An
        /// element of another type fails here.
        /// </summary>
        private sealed class ResourceToElementMapper : Object, Function {
            internal ResourceToElementMapper() {
            }

            public object apply(object element) {
                return ResourceClusterer.ToResource((IResource) element);
            }

            public Function compose(Function other) {
                return Function.__DefaultMethods.compose(this, other);
            }

            public Function andThen(Function other) {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Keeps nodes that are not pillars; it feeds the ordinary node list in BuildFromSets.
        /// </summary>
        private sealed class NonPillarNodeFilter : Object, Predicate {
            internal NonPillarNodeFilter() {
            }

            public bool test(object element) {
                return ResourceClusterer.IsNotPillar((INode) element);
            }

            public Predicate and(Predicate other) {
                return Predicate.__DefaultMethods.and(this, other);
            }

            public Predicate negate() {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate other) {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Wraps each non-pillar node as an optimization element for the node list.
        /// </summary>
        private sealed class NodeToElementWrapper : Object, Function {
            internal NodeToElementWrapper() {
            }

            public object apply(object element) {
                return ResourceClusterer.ToNodeElement((INode) element);
            }

            public Function compose(Function other) {
                return Function.__DefaultMethods.compose(this, other);
            }

            public Function andThen(Function other) {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Keeps only pillar nodes; it feeds the pillar list in BuildFromSets.
        /// </summary>
        private sealed class PillarNodeFilter : Object, Predicate {
            internal PillarNodeFilter() {
            }

            public bool test(object element) {
                return ResourceClusterer.IsPillar((INode) element);
            }

            public Predicate and(Predicate other) {
                return Predicate.__DefaultMethods.and(this, other);
            }

            public Predicate negate() {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate other) {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Wraps each pillar node as an optimization element for the pillar list.
        /// </summary>
        private sealed class NodeToElementMapper : Object, Function {
            internal NodeToElementMapper() {
            }

            public object apply(object element) {
                return ResourceClusterer.ToPillarElement((INode) element);
            }

            public Function compose(Function other) {
                return Function.__DefaultMethods.compose(this, other);
            }

            public Function andThen(Function other) {
                return Function.__DefaultMethods.andThen(this, other);
            }
        }

        /// <summary>
        /// Type guard applied before ImportantElementFilter in BuildFromSets, so the importance
        /// cast only sees INode values.
        /// </summary>
        private sealed class NodeElementFilter : Object, Predicate {
            internal NodeElementFilter() {
            }

            public bool test(object element) {
                return ResourceClusterer.IsSetNode((IOptimizationElement) element);
            }

            public Predicate and(Predicate other) {
                return Predicate.__DefaultMethods.and(this, other);
            }

            public Predicate negate() {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate other) {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Importance test for BuildFromSets: an element passes when its importance is at least 2.
        /// </summary>
        private sealed class ImportantElementFilter : Object, Predicate {
            internal ImportantElementFilter() {
            }

            public bool test(object element) {
                return ResourceClusterer.IsImportantSetNode((IOptimizationElement) element);
            }

            public Predicate and(Predicate other) {
                return Predicate.__DefaultMethods.and(this, other);
            }

            public Predicate negate() {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate other) {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Type guard applied before HighImportanceFilter in BuildClusters, skipping arranger nodes
        /// that are not INode.
        /// </summary>
        private sealed class NodeKindFilter : Object, Predicate {
            internal NodeKindFilter() {
            }

            public bool test(object element) {
                return ResourceClusterer.IsEntityNode((IOptimizationElement) element);
            }

            public Predicate and(Predicate other) {
                return Predicate.__DefaultMethods.and(this, other);
            }

            public Predicate negate() {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate other) {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Importance test for BuildClusters: an element passes when its importance is at least 2.
        /// </summary>
        private sealed class HighImportanceFilter : Object, Predicate {
            internal HighImportanceFilter() {
            }

            public bool test(object element) {
                return ResourceClusterer.IsImportantEntityNode((IOptimizationElement) element);
            }

            public Predicate and(Predicate other) {
                return Predicate.__DefaultMethods.and(this, other);
            }

            public Predicate negate() {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate other) {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Type guard applied before ImportanceAboveOneFilter in BuildFromLists, where l2 may hold
        /// elements that are not nodes.
        /// </summary>
        private sealed class NodeOnlyFilter : Object, Predicate {
            internal NodeOnlyFilter() {
            }

            public bool test(object element) {
                return ResourceClusterer.IsListNode((IOptimizationElement) element);
            }

            public Predicate and(Predicate other) {
                return Predicate.__DefaultMethods.and(this, other);
            }

            public Predicate negate() {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate other) {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }

        /// <summary>
        /// Importance test for BuildFromLists: an element passes when its importance is at least 2.
        /// </summary>
        private sealed class ImportanceAboveOneFilter : Object, Predicate {
            internal ImportanceAboveOneFilter() {
            }

            public bool test(object element) {
                return ResourceClusterer.IsImportantListNode((IOptimizationElement) element);
            }

            public Predicate and(Predicate other) {
                return Predicate.__DefaultMethods.and(this, other);
            }

            public Predicate negate() {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate or(Predicate other) {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }
    }
}
