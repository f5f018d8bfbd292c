/*
 * Turns an entity's nodes, pillars and resources into a list of element clusters and keeps the
 * last list it built. A build starts either from an entity's arranger (BuildClusters) or from raw
 * sets (BuildFromSets), and both end in BuildFromLists. BuildFromLists sorts the resources, asks
 * the centroid factory for one resource centroid and one element centroid, and hands everything to
 * the cluster planner. The constructor gives the planner this builder through ApplyPlan.
 * GetResources reads back the stored clusters, so a build must come first. The nested classes are
 * the stream functions and predicates used to filter, cast and flatten.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.analyze.clustering.ClusterAssignment;
using com.draravan.jopt.framework.analyze.clustering.Centroids;
using com.draravan.jopt.framework.analyze.clustering.Entities;
using com.draravan.jopt.framework.analyze.clustering.cluster;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.algorithm.greedy.Clustering;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using ClusterRealizer = com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer;
using System.Runtime.CompilerServices;
using global::IKVM.Attributes;

namespace com.draravan.jopt.revision.algorithm.greedy.ClusterElements
{
	[SourceFile(null)]
	public partial class EntityClusterBuilder : Object, IClusterSource
	{
		/// <summary>
		/// Set by the constructor; a null argument is replaced by a DefaultPropertyProvider, so the
		/// getter does not hand out null after construction.
		/// </summary>
		private IPropertyProvider propertyProvider;

		/// <summary>
		/// The list from the most recent PlanClusters call; null until a build method has run, and
		/// replaced, not merged, on each later build.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
		private java.util.List clusters;

		/// <summary>
		/// False from construction until BuildFromLists stores a cluster list.
		/// </summary>
		private bool clustersBuilt;

		public virtual IPropertyProvider GetPropertyProvider()
		{
			return propertyProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckArranger(IEntity f)
		{
			// All three lists in BuildClusters come from the arranger, so a missing arranger is
			// reported here as IllegalStateException before any of them is read.
			if (f.getEntityArranger() == null)
			{
				IllegalStateException ex = new IllegalStateException("Arranger cannot be null");
				throw ex;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		public virtual java.util.List GetResources()
		{
			// Each cluster's resource list is flattened into one new list in cluster order; a
			// resource found in two clusters appears twice, and calling this before any build
			// fails because clusters is still null.
			Function selector = new ClusterResourceSelector();
			Function streamer = new ResourceListStreamer();
			return (java.util.List)((Stream)((Stream)((Collection)clusters).stream().map(selector)).flatMap(streamer)).collect(Collectors.toList());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
		public virtual java.util.List BuildClusters(IEntityCostAssessor ieca, IEntity ie)
		{
			CheckArranger(ie);
			// Copies into new ArrayLists, so the in-place sort in BuildFromLists reorders the copy
			// and not the arranger's own collections.
			ArrayList arrayList = new ArrayList((Collection)ie.getEntityArranger().getResourcesSet());
			ArrayList arrayList2 = new ArrayList((Collection)ie.getEntityArranger().getNodesSet());
			ArrayList arrayList3 = new ArrayList((Collection)ie.getEntityArranger().getPillars());
			return (java.util.List)BuildFromLists(ieca, arrayList, arrayList2, arrayList3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityClusterBuilder(IPropertyProvider ipp, IClusterPlanner f)
		{
			clustersBuilt = false;
			if (ipp == null)
			{
				// A null provider falls back to the default for this builder only.
				propertyProvider = new DefaultPropertyProvider();
			}
			else
			{
				propertyProvider = ipp;
			}
			ClusterSet2 = new CogCalculatorImpl();
			ClusterSource = f;
			// Runs after every field is set, so the planner can already read the provider and
			// centroid factory through the getters when it receives this builder; a null planner
			// throws here.
			ClusterSource.ApplyPlan((IClusterSource)this);
		}

        /// <summary>
        /// Clusters the given nodes and resources: the resources sorted by efficiency, the nodes
        /// split into non-pillars and pillars, and a centroid each for the resources and for all
        /// nodes go to the planner. The result replaces the earlier clusters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Set<Lcom/draravan/jopt/member/unit/node/INode;>;Ljava/util/Set<Lcom/draravan/jopt/member/unit/resource/IResource;>;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
        public virtual java.util.List BuildFromSets(IEntityCostAssessor ieca, Set nodes, Set resources)
        {
            if (nodes == null || resources == null)
            {
                // Null is checked before isEmpty so a null set is reported as
                // IllegalStateException; an empty node set is allowed and just gives two empty
                // lists.
                throw new IllegalStateException("Nodes and resources cannot be null");
            }
            if (resources.isEmpty())
            {
                throw new IllegalStateException("Resources cannot be empty");
            }
            // The identity map only turns the set into a list, because the sort in BuildFromLists
            // needs an ordered, writable list; the caller's set is untouched.
            java.util.List resourceList = (java.util.List)((Collection)resources).stream().map(new ResourceIdentityMapper()).collect(Collectors.toList());
            // Every non-null node goes into exactly one of nodeList and pillarList, since this
            // filter keeps non-pillars and the next keeps IPillarNode instances; a null node
            // passes only this filter.
            java.util.List nodeList = (java.util.List)((Collection)nodes).stream().filter(new NonPillarNodePredicate()).map(new ElementCaster(ikvm.@internal.ClassLiteral<IOptimizationElement>.Value)).collect(Collectors.toList());
            // The cast only changes the element type; Class.cast throws ClassCastException for a
            // node that is not an IOptimizationElement.
            java.util.List pillarList = (java.util.List)((Collection)nodes).stream().filter(new NodeTypePredicate(ikvm.@internal.ClassLiteral<IPillarNode>.Value)).map(new ElementCaster(ikvm.@internal.ClassLiteral<IOptimizationElement>.Value)).collect(Collectors.toList());
            return BuildFromLists(ieca, resourceList, nodeList, pillarList);
        }

        /// <summary>
        /// Sorts the resources by efficiency in place and hands them, the nodes and the pillars
        /// with one centroid for the resources and one for nodes and pillars to the planner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
        public virtual java.util.List BuildFromLists(IEntityCostAssessor ieca, java.util.List resources, java.util.List nodes, java.util.List pillars)
        {
            // Sorts the caller's list in place, so the list passed in is reordered too; via
            // BuildClusters and BuildFromSets that list is a fresh copy.
            Collections.sort(resources, ResourceComparators.EfficiencyComparatorInstance);
            // A new list, so the element centroid covers nodes plus pillars without changing
            // either argument.
            ArrayList elements = new ArrayList((Collection)nodes);
            elements.addAll((Collection)pillars);
            // The planner gets the centroids and also the separate lists, so it can still tell
            // pillars from other nodes although the element centroid mixes them.
            clusters = GetClusterSource().PlanClusters(ieca, GetCentroidFactory().CreateCentroid(resources), GetCentroidFactory().CreateCentroid(elements), resources, nodes, pillars);
            clustersBuilt = true;
            // Returns the stored list itself, so a caller that changes it also changes what
            // GetResources later reads.
            return clusters;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsHighImportanceElement(IOptimizationElement f)
        {
            // Strictly greater than 1: importance 2 passes, 1 fails; the cast throws
            // InvalidCastException for an element that is not an INode.
            return ((INode)f).getImportance() > 1;
        }

        private static bool IsNotPillar(INode f)
        {
            // True for any node not implementing IPillarNode, including null, which is why a null
            // node ends up in the non-pillar list.
            return !(f is IPillarNode);
        }

        private static IResource MapResource(IResource f)
        {
            // Identity: the stream map in BuildFromSets keeps each resource object as it is.
            return f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsImportantElement(IOptimizationElement f)
        {
            // Same test as IsHighImportanceElement: importance above 1, with the same INode cast.
            return ((INode)f).getImportance() > 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EntityClusterBuilder(IPropertyProvider ipp)
            : this(ipp, (IClusterPlanner)new ClusterRealizer(ipp))
        {
        }

        public virtual IClusterPlanner GetClusterSource()
        {
            return ClusterSource;
        }

		public virtual ICentroidFactory GetCentroidFactory()
		{
			return ClusterSet2;
		}

        public virtual IClusterPlanner GetClusterPlanner()
        {
            // Returns the same planner as GetClusterSource.
            return ClusterSource;
        }

        /// <summary>
        /// The centroid factory, set to a new CogCalculatorImpl by the constructor and used twice
        /// per build.
        /// </summary>
        internal ICentroidFactory ClusterSet2;

        /// <summary>
        /// The planner that turns centroids and lists into clusters; it receives this builder
        /// through ApplyPlan at construction.
        /// </summary>
        internal IClusterPlanner ClusterSource;

        /// <summary>
        /// First stage of GetResources: maps a cluster to its resource list.
        /// </summary>
        private sealed class ClusterResourceSelector : Function
        {
            internal ClusterResourceSelector()
            {
            }

            public object apply(object f)
            {
                return ((IElementsCluster)f).getResources();
            }

            /// <summary>
            /// compose and andThen forward to the Function interface's default methods, so only
            /// apply holds logic; the same holds for the predicates' and, negate and or.
            /// </summary>
            public Function compose(Function f)
            {
                return Function.__DefaultMethods.compose(this, f);
            }

            public Function andThen(Function f)
            {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Second stage of GetResources: turns each resource list into a stream for flatMap;
        /// anything that is not a List fails the cast.
        /// </summary>
        private sealed class ResourceListStreamer : Function
        {
            internal ResourceListStreamer()
            {
            }

            public object apply(object f)
            {
                return ((Collection)(List)f).stream();
            }

            public Function compose(Function f)
            {
                return Function.__DefaultMethods.compose(this, f);
            }

            public Function andThen(Function f)
            {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        private sealed class ResourceIdentityMapper : Function
        {
            internal ResourceIdentityMapper()
            {
            }

            public object apply(object f)
            {
                return EntityClusterBuilder.MapResource((IResource)f);
            }

            public Function compose(Function f)
            {
                return Function.__DefaultMethods.compose(this, f);
            }

            public Function andThen(Function f)
            {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        private sealed class NonPillarNodePredicate : Predicate
        {
            internal NonPillarNodePredicate()
            {
            }

            public bool test(object f)
            {
                return EntityClusterBuilder.IsNotPillar((INode)f);
            }

            public Predicate @and(Predicate f)
            {
                return Predicate.__DefaultMethods.@and(this, f);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate f)
            {
                return Predicate.__DefaultMethods.@or(this, f);
            }
        }

        private sealed class ElementCaster : Function
        {
            private readonly Class targetType;

            internal ElementCaster(Class f)
            {
                targetType = f;
            }

            public object apply(object f)
            {
                // Class.cast throws ClassCastException when the node is not an instance of
                // targetType, and passes null through unchanged.
                return (IOptimizationElement)targetType.cast((INode)f);
            }

            public Function compose(Function f)
            {
                return Function.__DefaultMethods.compose(this, f);
            }

            public Function andThen(Function f)
            {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        private sealed class NodeTypePredicate : Predicate
        {
            private readonly Class nodeType;

            internal NodeTypePredicate(Class f)
            {
                nodeType = f;
            }

            public bool test(object f)
            {
                // Class.isInstance is false for null, so a null node is left out of pillarList.
                return this.nodeType.isInstance((INode)f);
            }

            public Predicate @and(Predicate f)
            {
                return Predicate.__DefaultMethods.@and(this, f);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate f)
            {
                return Predicate.__DefaultMethods.@or(this, f);
            }
        }

        /// <summary>
        /// Same instance test as NodeTypePredicate but accepts any IOptimizationElement; a null
        /// element also tests false.
        /// </summary>
        private sealed class ElementTypePredicate : Predicate
        {
            private readonly Class elementType;

            internal ElementTypePredicate(Class f)
            {
                elementType = f;
            }

            public bool test(object f)
            {
                return elementType.isInstance((IOptimizationElement)f);
            }

            public Predicate @and(Predicate f)
            {
                return Predicate.__DefaultMethods.@and(this, f);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate f)
            {
                return Predicate.__DefaultMethods.@or(this, f);
            }
        }

        /// <summary>
        /// Predicate form of IsImportantElement, keeping elements whose importance is above 1.
        /// </summary>
        private sealed class ImportantElementPredicate : Predicate
        {
            internal ImportantElementPredicate()
            {
            }

            public bool test(object f)
            {
                return EntityClusterBuilder.IsImportantElement((IOptimizationElement)f);
            }

            public Predicate @and(Predicate f)
            {
                return Predicate.__DefaultMethods.@and(this, f);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate f)
            {
                return Predicate.__DefaultMethods.@or(this, f);
            }
        }

        /// <summary>
        /// Predicate form of IsHighImportanceElement; it keeps the same elements as
        /// ImportantElementPredicate.
        /// </summary>
        private sealed class HighImportanceElementPredicate : Predicate
        {
            internal HighImportanceElementPredicate()
            {
            }

            public bool test(object f)
            {
                return EntityClusterBuilder.IsHighImportanceElement((IOptimizationElement)f);
            }

            public Predicate @and(Predicate f)
            {
                return Predicate.__DefaultMethods.@and(this, f);
            }

            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            public Predicate @or(Predicate f)
            {
                return Predicate.__DefaultMethods.@or(this, f);
            }
        }
    }
}
