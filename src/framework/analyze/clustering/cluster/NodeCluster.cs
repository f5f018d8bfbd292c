/*
 * Groups resources with the optimization elements (nodes) collected for them, plus centroids, a
 * deputy resource, savings candidates and a node-to-route map. setResources stores the resource
 * list and derives one coarse time window over every duty hours entry of those resources.
 * addCollectedNode appends a node and rebuilds the local centroid from resources and nodes
 * together through cogCalculator. The global centroids and the deputy come in through setters and
 * must be set before the methods that read them. Getters hand out the live collections, not
 * copies.
 */
namespace com.draravan.jopt.framework.analyze.clustering.cluster
{
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	public class NodeCluster : java.lang.Object, IElementsCluster
	{
		/// <summary>
		/// Resources the cluster serves; replaced as a whole by setResources and shared by
		/// reference with shallow copies.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		private global::java.util.List resources;
		
		private com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog globalResourceClusterCog;
		
		/// <summary>
		/// Centroid over resources plus collected nodes; rebuilt on every addCollectedNode, or set
		/// directly.
		/// </summary>
		private com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog localResourceClusterCog;
		
		private com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog globalNodeClusterCog;
		
		private com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters.IDeputyResource deputyResource;
		
		/// <summary>
		/// Span from the earliest duty begin to the latest duty end over all resources; set only by
		/// setResources and null before that.
		/// </summary>
		private com.draravan.jopt.member.unit.hours.TimeWindow coarseResourceTimeWindow;
		
		/// <summary>
		/// Collected elements in order of collection; duplicates are not filtered out.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private global::java.util.List nodes;
		
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/greedy/a/c/c;>;")]
		private global::java.util.List savings;
		
		/// <summary>
		/// Starts empty; this class only clears it in resetNodes and exposes it live through
		/// getNode2route.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/HashMap<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private global::java.util.HashMap node2Route;
		
		private bool lostNodeDuringPokering;
		
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/a;>;")]
		private global::java.util.List removedMembers;
		
		/// <summary>
		/// Keyed by each member's element, so each element has at most one entry.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/framework/analyze/clustering/cluster/a;>;")]
		private global::java.util.Map almostCollectedMembers;
		
		/// <summary>
		/// Null until setLikleyConnectionMap runs; callers read it wrapped in an Optional.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;")]
		private global::java.util.Map likelyConnections;
		
		/// <summary>
		/// Builds the local centroid in addCollectedNode; every cluster, shallow copies included,
		/// gets its own instance from the constructor.
		/// </summary>
		internal com.draravan.jopt.framework.analyze.clustering.Centroids.ICentroidFactory cogCalculator;
		
		/// <summary>
		/// All collections start empty; centroids, deputy, coarse window and likely connections
		/// stay null until their setters run.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NodeCluster()
		{
			{
				resources = new global::java.util.ArrayList();
				nodes = new global::java.util.ArrayList();
				savings = new global::java.util.ArrayList();
				node2Route = new global::java.util.HashMap();
				lostNodeDuringPokering = false;
				removedMembers = new global::java.util.ArrayList();
				almostCollectedMembers = new global::java.util.HashMap();
				cogCalculator = new global::com.draravan.jopt.framework.analyze.clustering.Centroids.CogCalculatorImpl();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;)Lcom/draravan/jopt/member/unit/hours/TimeWindow;")]
		private static com.draravan.jopt.member.unit.hours.TimeWindow ComputeCoarseTimeWindow(global::java.util.List resourceList)
		{
			// Each resource maps to its duty hours list; the lists are then flattened into one
			// stream and collected into a fresh list.
			global::java.util.List hours = ((global::java.util.List)(object)((global::java.util.Collection)resourceList).stream().map((global::java.util.function.Function)(object)new global::com.draravan.jopt.framework.analyze.clustering.cluster.NodeCluster.DutyHoursMapper()).flatMap((global::java.util.function.Function)(object)new global::com.draravan.jopt.framework.analyze.clustering.cluster.NodeCluster.ResourceStreamMapper()).collect(global::java.util.stream.Collectors.toList()));
			// The begin is read from the duty hours with the earliest begin, so this sort must come
			// before reading the begin.
			hours.sort(global::com.draravan.jopt.member.unit.hours.DutyHoursOrderings.BeginTimeOrder);
			long begin = ((com.draravan.jopt.member.unit.hours.IDutyHours)(object)((global::java.util.List)hours).@get((int)((int)0))).getTimeWindow().getHoursBeginInMillis();
			// The zone comes from that same earliest-beginning entry. All entries are assumed to
			// share it.
			global::java.time.ZoneId zone = ((com.draravan.jopt.member.unit.hours.IDutyHours)(object)((global::java.util.List)hours).@get((int)((int)0))).getTimeWindow().getZoneId();
			// Re-sorting by end time means the end is read from the duty hours with the latest
			// end. Reading the end before this sort would take it from a different entry.
			hours.sort(global::com.draravan.jopt.member.unit.hours.DutyHoursOrderings.EndTimeOrder);
			long end = ((com.draravan.jopt.member.unit.hours.IDutyHours)(object)((global::java.util.List)hours).@get((int)((hours.size() - 1)))).getTimeWindow().getHoursEndInMillis();
			// Begin and end can come from different entries, so the window also covers gaps;
			// entries 08–10 and 14–18 give 08–18.
			return new global::com.draravan.jopt.member.unit.hours.TimeWindow(begin, end, zone);
		}
		
		public virtual global::com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters.IDeputyResource getDeputyResource()
		{
			return deputyResource;
		}
		
		public virtual global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog getGlobalNodeClusterCOG()
		{
			return globalNodeClusterCog;
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual global::java.util.List getNodes()
		{
			return nodes;
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;")]
		public virtual global::java.util.List getResources()
		{
			return resources;
		}
		
		/// <summary>
		/// Builds a cluster that shares the resources list and all three centroids, but gets its
		/// own node list seeded with the current nodes and its own deputy. Savings, node-to-route
		/// map and member records start empty. The coarse time window and likely connections are
		/// not carried over and read as null or empty in the copy.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster shallowCopy()
		{
			global::com.draravan.jopt.framework.analyze.clustering.cluster.NodeCluster copy = new global::com.draravan.jopt.framework.analyze.clustering.cluster.NodeCluster();
			copy.resources = resources;
			copy.globalResourceClusterCog = globalResourceClusterCog;
			copy.localResourceClusterCog = localResourceClusterCog;
			copy.globalNodeClusterCog = globalNodeClusterCog;
			global::com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters.DeputyCluster.InitializeStatics();
			// The new deputy is bound to the copy, not to this cluster, and its label is this
			// deputy's label prefixed with "-c::", e.g. "R1" becomes "-c::R1". This needs
			// deputyResource to be set already.
			global::com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters.DeputyCluster deputy = new global::com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters.DeputyCluster(copy, new global::java.lang.StringBuilder().append("-c::").append(deputyResource.GetLabel()).toString());
			copy.deputyResource = deputy;
			// A separate list lets the copy add or remove nodes without changing this cluster's
			// list; the node objects themselves are shared.
			copy.nodes = new global::java.util.ArrayList();
			((global::java.util.List)(object)copy.nodes).addAll((global::java.util.Collection)(object)(global::java.util.List)nodes);
			return copy;
		}
		
		/// <summary>
		/// Empties the nodes and the node-to-route map and has the deputy normalize. Resources,
		/// centroids, savings and member records are left as they are. The local centroid still
		/// reflects the earlier nodes until the next addCollectedNode.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void resetNodes()
		{
			node2Route.clear();
			((global::java.util.List)(object)nodes).clear();
			deputyResource.Normalize();
		}
		
		/// <summary>
		/// Stored by reference; passing null makes getLikelyConnections empty again.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;)V")]
		public virtual void setLikleyConnectionMap(global::java.util.Map map)
		{
			likelyConnections = map;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Optional<Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;>;>;")]
		public virtual global::java.util.Optional getLikelyConnections()
		{
			return global::java.util.Optional.ofNullable((object)likelyConnections);
		}
		
		/// <summary>
		/// No duplicate check, so an element added twice counts twice in getNodes().size() and in
		/// the centroid.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addCollectedNode(com.draravan.jopt.member.unit.IOptimizationElement ioe)
		{
			((global::java.util.List)(object)((global::java.util.List)(object)nodes)).@add((object)(object)ioe);
			// The centroid input is every resource followed by every node, recomputed from scratch
			// on each add; with 2 resources and 3 nodes, five elements go in. The result replaces
			// any value given through setLocalResourceClusterCOG.
			localResourceClusterCog = cogCalculator.CreateCentroid((global::java.util.List)(object)(global::java.util.List)(object)global::java.util.stream.Stream.concat((global::java.util.stream.Stream)(object)((global::java.util.Collection)(object)(global::java.util.List)(object)resources).stream(), (global::java.util.stream.Stream)(object)((global::java.util.Collection)(object)(global::java.util.List)(object)nodes).stream()).collect((global::java.util.stream.Collector)global::java.util.stream.Collectors.toList()));
		}
		
		/// <summary>
		/// A later member for the same element replaces the earlier one.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addAlmostCollectedMember(global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member)
		{
			almostCollectedMembers.put((object)member.Element(), (object)member);
		}
		
		/// <summary>
		/// Appends without a duplicate check; ArrayList.add returns true.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool markClusterMemeberAsRemoved(global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member)
		{
			return ((global::java.util.List)removedMembers).@add((object)member);
		}
		
		/// <summary>
		/// Removes only the first occurrence and returns false if the element is absent. Unlike
		/// addCollectedNode, this leaves the local centroid as it was.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool removeCollectedNode(com.draravan.jopt.member.unit.IOptimizationElement ioe)
		{
			return nodes.@remove((object)ioe);
		}
		
		/// <summary>
		/// Keeps the caller's list by reference and computes the window at once, so later changes
		/// to that list do not update the window. An empty list, or resources with no duty hours at
		/// all, leaves no element 0 to read.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/unit/resource/IResource;>;)V")]
		public virtual void setResources(global::java.util.List resourceList)
		{
			resources = resourceList;
			coarseResourceTimeWindow = ComputeCoarseTimeWindow(resources);
		}
		
		public virtual global::com.draravan.jopt.member.unit.hours.TimeWindow getCoarseRessTimeWindow()
		{
			return coarseResourceTimeWindow;
		}
		
		public virtual void setGlobalResourceClusterCOG(global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog cog)
		{
			globalResourceClusterCog = cog;
		}
		
		public virtual void setLocalResourceClusterCOG(global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog cog)
		{
			localResourceClusterCog = cog;
		}
		
		public virtual global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog getGlobalResourceClusterCOG()
		{
			return globalResourceClusterCog;
		}
		
		public virtual global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog getLocalResourceClusterCOG()
		{
			return localResourceClusterCog;
		}
		
		/// <summary>
		/// shallowCopy, resetNodes and toString call into the deputy, so it must be set before any
		/// of them.
		/// </summary>
		public virtual void setDeputyResource(global::com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters.IDeputyResource deputy)
		{
			deputyResource = deputy;
		}
		
		/// <summary>
		/// Candidates accumulate in insertion order; nothing in this class removes them.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addSavings(com.draravan.jopt.revision.algorithm.greedy.CandidateFactories.ICandidate candidate)
		{
			((global::java.util.List)(object)((global::java.util.List)(object)savings)).@add((object)(object)candidate);
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/greedy/a/c/c;>;")]
		public virtual global::java.util.List getSavings()
		{
			return savings;
		}
		
		public virtual void setGlobalNodeClusterCOG(global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog cog)
		{
			globalNodeClusterCog = cog;
		}
		
		/// <summary>
		/// Adds the global node centroid's mean distance and b(), divides by 44 and scales by the
		/// node count. For mean 100, b() 10 and 4 nodes: 110 / 44 = 2.5, times 4 = 10.0. With no
		/// nodes the result is 0. The global node centroid must be set first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual double getAproximatedDrivingTimeSeconds()
		{
			return (getGlobalNodeClusterCOG().GetMeanDistance() + getGlobalNodeClusterCOG().b()) / (global::System.Convert.ToDouble((int)44 * (1.00D)) / 1D) * (global::System.Convert.ToDouble(getNodes().size()) / 1D);
		}
		
		/// <summary>
		/// Returns the live map, so writes through it change this cluster.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public virtual global::java.util.Map getNode2route()
		{
			return (global::java.util.Map)node2Route;
		}
		
		/// <summary>
		/// With 3 nodes and 2 resources this gives " Num Nodes: 3 Num Res: 2 Left WOH [s]: "
		/// followed by the deputy's legacy cost.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new global::java.lang.StringBuilder().append((object)" Num Nodes: ").append((int)getNodes().size()).append((object)" Num Res: ").append((int)getResources().size()).append((object)" Left WOH [s]: ").append(getDeputyResource().GetLegacyCost()).toString();
		}
		
		/// <summary>
		/// The flag is stored as given; the detour through an int yields the same boolean.
		/// </summary>
		public virtual void setLostNodeDuringPokering(bool lost)
		{
			int flag = lost ? (int)1 : (int)0;
			lostNodeDuringPokering = flag != 0;
		}
		
		public virtual bool isLostNodeDuringPokering()
		{
			return lostNodeDuringPokering;
		}
		
		/// <summary>
		/// Map step of ComputeCoarseTimeWindow: casts each element to a resource and returns its
		/// duty hours, which the following flatMap step treats as a List.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DutyHoursMapper : global::java.util.function.Function
		{
			
			internal DutyHoursMapper()
			{
				{
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public object apply(object o)
			{
				return ((com.draravan.jopt.member.unit.IOptimizationElement)(com.draravan.jopt.member.unit.resource.IResource)o).getDutyHours();
			}
			
			/// <summary>
			/// compose and andThen only delegate to the default Function behaviour;
			/// ComputeCoarseTimeWindow does not call them.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function o)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, o);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function o)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, o);
			}
		}
		
		/// <summary>
		/// flatMap step of ComputeCoarseTimeWindow: turns each duty hours list into a stream, so
		/// the entries of all resources end up in one flat stream.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ResourceStreamMapper : global::java.util.function.Function
		{
			
			internal ResourceStreamMapper()
			{
				{
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public object apply(object o)
			{
				return ((global::java.util.Collection)(global::java.util.List)o).stream();
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function o)
			{
				return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function)this, o);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function o)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function)this, o);
			}
		}
	}
}
