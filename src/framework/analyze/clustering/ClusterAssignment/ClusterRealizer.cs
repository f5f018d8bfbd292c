/*
 * Builds sector-shaped resource clusters around a node centre and then shares the nodes out among
 * them. PlanClusters drives the whole run. BuildSectors cuts the resources into distance rings and
 * splits those rings by resource count, duty hours and arc length; each resulting sector becomes a
 * NodeCluster with a deputy. Nodes are then offered to every cluster over one or more passes, and
 * RealizeElements files accepting clusters in candidatesByNode and rejecting ones in
 * realizedByNode. Where several clusters accept a node, the cheapest keeps it, and nodes nobody
 * accepted go into the next pass. ApplyPlan must run first, because centroids and joint-visit
 * radii are read from the cluster source, and both maps are instance state that each PlanClusters
 * call empties again.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.analyze.clustering.Centroids;
using com.draravan.jopt.framework.analyze.clustering.Entities;
using com.draravan.jopt.framework.analyze.clustering.cluster;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;

namespace com.draravan.jopt.framework.analyze.clustering.ClusterAssignment
{
	public partial class ClusterRealizer : java.lang.Object, IClusterPlanner
	{
		/// <summary>
		/// Set by ApplyPlan. BuildSectors reads its centroid factory and the joint-visit radius
		/// checks read its property provider, so it must be set before PlanClusters runs.
		/// </summary>
		private IClusterSource clusterSource;

		/// <summary>
		/// Maximum number of items per sector in SplitByResources. It defaults to 10 and is
		/// replaced by the configured split value only when that value is positive.
		/// </summary>
		private int resourceSplitValue;

		/// <summary>
		/// Duty-hour count above which a resource gets a sector of its own in SplitByDutyHours. It
		/// stays at 10 because ApplyProperties does not change it.
		/// </summary>
		private int dutyHoursSplitValue;

		/// <summary>
		/// Within one pass, maps each node to the CandidateList of clusters that accepted it.
		/// Single-candidate entries are dropped, the rest are resolved, and the map is cleared at
		/// the end of RealizeElements.
		/// </summary>
		internal Map candidatesByNode;

		/// <summary>
		/// Maps each node to the clusters that rejected it while no cluster has accepted it yet.
		/// Any acceptance removes the entry, so after a pass its keys are the nodes nobody took.
		/// The rejecting candidates keep accumulating across passes until ForceRealize uses them.
		/// </summary>
		internal Map realizedByNode;

		/// <summary>
		/// Nodes that ForceRealize could not place; GetElements returns this list and each
		/// PlanClusters call replaces it.
		/// </summary>
		private List unplacedElements;

		private static Logger logger;

		/// <summary>
		/// Orders clusters by ascending node count.
		/// </summary>
		private static Comparator clusterCountComparer;

		/// <summary>
		/// Sorts nodes by descending importance; PlanClusters applies it at the start of every
		/// pass.
		/// </summary>
		internal static Comparator nodeImportanceComparer;

		/// <summary>
		/// Orders candidates by descending value of their deputy's c for the placed member.
		/// </summary>
		internal static Comparator candidateResourceComparer;

		/// <summary>
		/// Ascending by the placed member's GetDrivingCost, the same ordering as
		/// candidateNodeCostComparer.
		/// </summary>
		internal static Comparator candidateCostComparer;

		/// <summary>
		/// Ascending by the placed member's GetDrivingCost; ResolveByNodeCost sorts with it so the
		/// cheapest accepting cluster comes first.
		/// </summary>
		internal static Comparator candidateNodeCostComparer;

		/// <summary>
		/// Pairs one cluster with the ClusterMember through which it was offered a node. The member
		/// carries the polar offset from that cluster's local centre, so the same node has a
		/// different member in each cluster.
		/// </summary>
		internal class ClusterCandidate : java.lang.Object
		{
			private IElementsCluster cluster;

			private ClusterMember placedElement;

			internal ClusterRealizer owner;

			public virtual IElementsCluster GetCluster() => this.cluster;

			/// <summary>
			/// Static accessor form used by the stream adapters further down.
			/// </summary>
			internal static ClusterMember PlacedElementOf(ClusterCandidate candidate) => candidate.placedElement;

			public virtual ClusterMember GetPlacedElement() => this.placedElement;

			internal static IElementsCluster ClusterOf(ClusterCandidate candidate) => candidate.cluster;

			public ClusterCandidate(ClusterRealizer owner, IElementsCluster cluster, ClusterMember placedElement)
			{
				this.owner = owner;
				this.cluster = cluster;
				this.placedElement = placedElement;
			}
		}

		/// <summary>
		/// Group of candidates that becomes one cluster. BuildSectors fills it, the split methods
		/// copy its angles and locations into smaller sectors, and PlanClusters reads its elements
		/// and locations to build a NodeCluster.
		/// </summary>
		internal class ClusterSector : java.lang.Object
		{
			/// <summary>
			/// BuildSectors sets this to the ring's start distance plus half the ring width;
			/// SplitByArc uses it as the radius when turning an arc length into degrees.
			/// </summary>
			private double centerAngle;

			/// <summary>
			/// Polar angle of the ring's first member, read from its GetDrivingDistance; AddItem
			/// measures every later item's angular offset from it.
			/// </summary>
			private double startAngle;

			private List items;

			/// <summary>
			/// The resource centre passed into PlanClusters; it becomes the cluster's global
			/// resource centre.
			/// </summary>
			private ClusterCog originLocation;

			/// <summary>
			/// Centroid of the sector's own elements, computed at the end of BuildSectors and used
			/// as the cluster's local resource centre.
			/// </summary>
			private ClusterCog targetLocation;

			internal ClusterRealizer owner;

			public ClusterSector(ClusterRealizer owner)
			{
				this.owner = owner;
				this.items = new ArrayList();
			}

			public virtual ClusterCog GetOriginLocation() => this.originLocation;

			public virtual void SetStartAngle(double angle)
			{
				startAngle = angle;
			}

			internal static List ItemsOf(ClusterSector sector) => sector.items;

			/// <summary>
			/// Replaces the list wholesale, so a sector can hold a subList view of another sector's
			/// items, and AddItem is not run for these items.
			/// </summary>
			internal static List SetItems(ClusterSector sector, List list) => sector.items = list;

			public virtual void SetOriginLocation(ClusterCog location)
			{
				originLocation = location;
			}

			/// <summary>
			/// Stores in the item's driving time its angular distance from the start angle, folded
			/// onto 0 to 180 degrees. For example, start 350 and item angle 10 give 340, and 360 −
			/// 340 = 20 is kept. The start angle must be set before items are added, because
			/// changing it later does not update items already stored.
			/// </summary>
			public virtual void AddItem(IClusterCandidate item)
			{
				items.add(item);
				double num = java.lang.Math.abs(this.GetStartAngle() - item.GetDrivingDistance());
				double num2 = 360.0 - num;
				double value = num;
				if (num2 < num)
				{
					value = num2;
				}
				item.SetDrivingTime(value);
			}

			public virtual ClusterCog GetTargetLocation() => this.targetLocation;

			public virtual void SetCenterAngle(double angle)
			{
				centerAngle = angle;
			}

			public virtual void SetTargetLocation(ClusterCog location)
			{
				targetLocation = location;
			}

			public virtual double GetStartAngle() => this.startAngle;

			public virtual double GetCenterAngle() => this.centerAngle;

			public virtual List GetItems() => this.items;

			/// <summary>
			/// Unwraps the candidates into their optimization elements and keeps the item order;
			/// PlanClusters and the centroid factory read this list.
			/// </summary>
			public virtual List GetElements()
			{
				ArrayList arrayList = new ArrayList();
				this.GetItems().forEach(new ElementCollector(arrayList));
				return arrayList;
			}

			private static void CollectElement(List list, IClusterCandidate item)
			{
				list.add(item.Element());
			}

			/// <summary>
			/// Consumer that adds each candidate's element to the list it was given.
			/// </summary>
			internal sealed class ElementCollector : Consumer
			{
				private readonly List elements;

				internal ElementCollector(List elements)
				{
					this.elements = elements;
				}

				public void accept(object value)
				{
					ClusterSector.CollectElement(this.elements, (IClusterCandidate) value);
				}

				public Consumer andThen(Consumer after) => Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Ordered ClusterCandidate entries for one node. The list is never empty because the
		/// constructor stores the first candidate, which TryForceRealize relies on when it reads
		/// index 0.
		/// </summary>
		internal class CandidateList : java.lang.Object
		{
			private List candidates;

			internal ClusterRealizer owner;

			public CandidateList(ClusterRealizer owner, IElementsCluster cluster, ClusterMember member)
			{
				this.owner = owner;
				this.candidates = new ArrayList();
				this.candidates.add(new ClusterCandidate(owner, cluster, member));
			}

			public virtual List GetCandidates() => this.candidates;

			public virtual void AddCandidate(IElementsCluster cluster, ClusterMember member)
			{
				this.candidates.add(new ClusterCandidate(this.owner, cluster, member));
			}

			public virtual int CountCandidates() => this.candidates.size();
		}

		/// <summary>
		/// Sets both split values to the default of 10 before ApplyProperties may override the
		/// resource value; the cluster source stays unset until ApplyPlan.
		/// </summary>
		public ClusterRealizer(IPropertyProvider propertyProvider)
		{
			this.resourceSplitValue = 10;
			this.dutyHoursSplitValue = 10;
			this.candidatesByNode = new HashMap();
			this.realizedByNode = new HashMap();
			this.unplacedElements = new ArrayList();
			this.ApplyProperties(propertyProvider);
		}

		/// <summary>
		/// Argument-order adapter for PreferredDutyHoursApplier; the boolean from
		/// ApplyPreferredDutyHours is dropped.
		/// </summary>
		private static void ApplyPreferredDutyHoursTo(int index, int count, IOptimizationElement element)
		{
			ClusterRealizer.ApplyPreferredDutyHours(element, index, count);
		}

		/// <summary>
		/// Argument-order adapter that lets SectorSplitMapper call SplitByDutyHours.
		/// </summary>
		private List SplitSectorByDutyHours(int limit, ClusterSector sector)
		{
			return this.SplitByDutyHours(sector, limit);
		}

		/// <summary>
		/// Casts to IResource, so it only works on items that SplitByResources has already checked
		/// are all resources.
		/// </summary>
		private static bool HasAtMostDutyHours(int limit, IClusterCandidate candidate)
		{
			return ((IOptimizationElement) (IResource) candidate.Element()).getDutyHours().size() <= limit;
		}

		/// <summary>
		/// Last attempt for a node no cluster accepted. Among its rejecting candidates whose member
		/// has both flags, the cheapest by GetDrivingCost gets one more call to its deputy's a,
		/// with 100 for both limits, true and 0 instead of the bidding values. The method returns
		/// null when that call returns true and otherwise returns the node. For example, with
		/// flagged costs 7 and 4, the 4 candidate is tried; with no flagged candidate nothing is
		/// tried and the node is returned.
		/// </summary>
		private static IOptimizationElement TryForceRealize(IEntityCostAssessor assessor, CandidateList candidateList)
		{
			List candidates = candidateList.GetCandidates();
			double lowestCost = double.MaxValue;
			IElementsCluster bestCluster = null;
			ClusterMember bestMember = null;
			Iterator iterator = candidates.iterator();
			while (iterator.hasNext())
			{
				ClusterCandidate candidate = (ClusterCandidate) iterator.next();
				if (candidate.GetPlacedElement().HasBothFlags())
				{
					double cost = candidate.GetPlacedElement().GetDrivingCost();
					if (cost < lowestCost)
					{
						lowestCost = cost;
						bestCluster = candidate.GetCluster();
						bestMember = candidate.GetPlacedElement();
					}
				}
			}
			// Both are assigned together, so this fails only when no candidate had both flags.
			if (bestCluster != null && bestMember != null)
			{
				bool realized = bestCluster.getDeputyResource().a(assessor, bestMember, 100d, 100d, true, 0d);
				if (realized)
				{
					// Every candidate in the list wraps the same node, so the first one serves for
					// logging and for the return value.
					logger.debug(new java.lang.StringBuilder().append("Node").append(((ClusterCandidate) candidates.get(0)).GetPlacedElement().Element().getId()).append(" was force realized.").toString());
					return null;
				}
				logger.debug(new java.lang.StringBuilder().append("Node").append(((ClusterCandidate) candidates.get(0)).GetPlacedElement().Element().getId()).append(" was NOT force realized.").toString());
				return ((ClusterCandidate) candidates.get(0)).GetPlacedElement().Element();
			}
			logger.debug(new java.lang.StringBuilder().append("Node").append(((ClusterCandidate) candidates.get(0)).GetPlacedElement().Element().getId()).append(" was not realized.").toString());
			return ((ClusterCandidate) candidates.get(0)).GetPlacedElement().Element();
		}

		/// <summary>
		/// Offers one node to one cluster through its deputy's a, using the bidding limits, false
		/// and 0.2, then files the outcome. If no cluster has accepted the node yet, an acceptance
		/// moves the node out of realizedByNode into a new CandidateList in candidatesByNode. A
		/// rejection instead appends this cluster to the node's rejection list. Once some cluster
		/// has accepted, another acceptance joins that list and a rejection changes nothing.
		/// </summary>
		private void AssessCandidate(
		  IEntityCostAssessor assessor,
		  IElementsCluster cluster,
		  ClusterMember member,
		  double firstLimit,
		  double secondLimit)
		{
			bool accepted = cluster.getDeputyResource().a(assessor, member, firstLimit, secondLimit, false, 0.2);
			CandidateList bid = (CandidateList) this.candidatesByNode.get(member.Element());
			if (bid == null)
			{
				if (accepted)
				{
					// Dropping the rejection entry keeps the node out of realizedByNode, whose
					// keys RealizeElements hands to the next pass; without it an accepted node
					// would be offered again.
					lock (this.realizedByNode)
					{
						this.realizedByNode.remove(member.Element());
					}
					lock (this.candidatesByNode)
					{
						this.candidatesByNode.put(member.Element(), new CandidateList(this, cluster, member));
					}
				}
				else
				{
					lock (this.realizedByNode)
					{
						CandidateList rejected = (CandidateList) this.realizedByNode.get(member.Element());
						if (rejected == null)
							this.realizedByNode.put(member.Element(), new CandidateList(this, cluster, member));
						else
							rejected.AddCandidate(cluster, member);
					}
				}
			}
			else if (accepted)
			{
				lock (this.realizedByNode)
				{
					this.realizedByNode.remove(member.Element());
				}
				lock (bid)
				{
					bid.AddCandidate(cluster, member);
				}
			}
		}

		/// <summary>
		/// Offers the members one at a time in list order; AssessClusterCandidates sets that order
		/// with distanceComparer.
		/// </summary>
		private void AssessCandidates(
		  IEntityCostAssessor assessor,
		  IElementsCluster cluster,
		  List members,
		  double firstLimit,
		  double secondLimit)
		{
			Iterator iterator = members.iterator();
			while (iterator.hasNext())
			{
				ClusterMember member = (ClusterMember) iterator.next();
				this.AssessCandidate(assessor, cluster, member, firstLimit, secondLimit);
			}
		}

		/// <summary>
		/// One bidding round. Every cluster, in list order, assesses every element. Nodes accepted
		/// by exactly one cluster stay with it, nodes accepted by several are settled by
		/// ResolveAllByNodeCost, and candidatesByNode is then cleared. Returns a fresh list of
		/// realizedByNode's keys, which are the nodes nobody accepted, in hash-map order.
		/// </summary>
		private List RealizeElements(
		  IEntityCostAssessor assessor,
		  List clusters,
		  List elements,
		  double firstLimit,
		  double secondLimit)
		{
			clusters.forEach(new RegisterCandidatesConsumer(this, elements, assessor, firstLimit, secondLimit));
			// removeIf on the entry set removes from the map itself; a node with a single
			// accepting cluster has no other candidate to release.
			this.candidatesByNode.entrySet().removeIf(new SingleCandidateFilter());
			this.ResolveAllByNodeCost(clusters, this.candidatesByNode);
			this.candidatesByNode.clear();
			return new ArrayList(this.realizedByNode.keySet());
		}

		/// <summary>
		/// Runs TryForceRealize on each rejection list and keeps only the returned nodes, dropping
		/// the nulls for nodes that were placed; the result replaces unplacedElements.
		/// </summary>
		private void ForceRealize(IEntityCostAssessor assessor, Map candidates)
		{
			List list = (List) candidates.values().stream().map(new CandidateSelector(assessor)).filter(new NonNullPredicate()).collect(Collectors.toList());
			this.unplacedElements = list;
		}

		private static int CompareByNodeCost(ClusterCandidate first, ClusterCandidate second)
		{
			double num = first.GetPlacedElement().GetDrivingCost();
			double num2 = second.GetPlacedElement().GetDrivingCost();
			return java.lang.Double.compare(num, num2);
		}

		/// <summary>
		/// Cuts a sector into angular pieces. The largest allowed span is maxAngle = arcLength ·
		/// 360 / (2π · centerAngle); arcLength 1000 at a centre value of 2000 gives about 28.6
		/// degrees. Items are sorted with deltaComparer, and a new piece starts when an item's
		/// driving time exceeds the piece's first value by more than maxAngle. A one-item sector is
		/// returned unchanged and an empty sector yields no pieces.
		/// </summary>
		private List SplitByArc(ClusterSector sector, double arcLength)
		{
			ArrayList arrayList = new ArrayList();
			if (sector.GetItems().size() > 1)
			{
				Collections.sort(sector.GetItems(), ClusterMember.deltaComparer);
				double centerAngle = sector.GetCenterAngle();
				double maxAngle = arcLength / (6.283185307179586 * centerAngle / 360.0);
				ClusterSector current = new ClusterSector(this);
				// The first item's offset, read before AddItem rewrites it.
				double startAngle = ((IClusterCandidate) sector.GetItems().get(0)).GetDrivingTime();
				Iterator iterator = sector.GetItems().iterator();
				while (iterator.hasNext())
				{
					IClusterCandidate item = (IClusterCandidate) iterator.next();
					if (item.GetDrivingTime() - startAngle > maxAngle)
					{
						if (!current.GetItems().isEmpty())
							arrayList.add(current);
						// New pieces keep the default start angle of 0 and have no centre or
						// locations. AddItem therefore overwrites each item's driving time after
						// the comparison has read it, and BuildSectors assigns the locations
						// afterwards.
						current = new ClusterSector(this);
						startAngle = item.GetDrivingTime();
						current.AddItem(item);
					}
					else
						current.AddItem(item);
					// The reference check on the last item closes the final piece, which the loop
					// would otherwise never add; contains prevents adding a piece twice.
					if (sector.GetItems().get(sector.GetItems().size() - 1) == (object) item && !arrayList.contains(current) && !current.GetItems().isEmpty())
						arrayList.add(current);
				}
			}
			else if (!sector.GetItems().isEmpty())
				arrayList.add(sector);
			return arrayList;
		}

		/// <summary>
		/// Expands every item into one member per duty-hour run of its resource, then deals the
		/// flat list into sectors of size items that copy the source's angles and locations. With
		/// resources of 25, 5 and 10 duty hours and size 10, the expansion yields 3 + 1 + 1 = 5
		/// items, which fit in one remainder sector. Every item must be a resource, because
		/// SplitResourceCandidate casts it.
		/// </summary>
		private List SplitIntoChunks(ClusterSector sector, int size)
		{
			List list = (List) sector.GetItems().stream().map(new ItemSectorMapper(this, size)).flatMap(new SectorStreamFlattener()).collect(Collectors.toList());
			int num = list.size() / size;
			int num2 = list.size() % size;
			ArrayList result = new ArrayList();
			for (int index = 0; index < num; ++index)
			{
				ClusterSector chunk = new ClusterSector(this);
				chunk.SetStartAngle(sector.GetStartAngle());
				chunk.SetCenterAngle(sector.GetCenterAngle());
				chunk.SetOriginLocation(sector.GetOriginLocation());
				chunk.SetTargetLocation(sector.GetTargetLocation());
				ClusterSector.SetItems(chunk, list.subList(index * size, (index + 1) * size));
				result.add(chunk);
			}
			if (num2 > 0)
			{
				ClusterSector rest = new ClusterSector(this);
				rest.SetStartAngle(sector.GetStartAngle());
				rest.SetCenterAngle(sector.GetCenterAngle());
				rest.SetOriginLocation(sector.GetOriginLocation());
				rest.SetTargetLocation(sector.GetTargetLocation());
				ClusterSector.SetItems(rest, list.subList(num * size, num * size + num2));
				result.add(rest);
			}
			return result;
		}

		/// <summary>
		/// Splits only sectors made entirely of resources; any other item keeps the sector whole.
		/// An all-resource sector is cut into pieces of at most resourceLimit items, each piece is
		/// split again by duty hours, and all pieces are returned in order.
		/// </summary>
		private List SplitByResources(ClusterSector sector, int resourceLimit, int dutyHoursLimit)
		{
			List items = ClusterSector.ItemsOf(sector);
			bool allResources = items.stream().allMatch(new ResourceItemPredicate());
			if (!allResources)
				return new ArrayList(Collections.singletonList(sector));
			List chunks = this.SplitByCount(sector, items, resourceLimit);
			return (List) chunks.stream().map(new SectorSplitMapper(this, dutyHoursLimit)).flatMap(new SectorStreamFlattener()).collect(Collectors.toList());
		}

		/// <summary>
		/// Builds a one-item sector with the source's angles and locations. AddItem is bypassed, so
		/// the item keeps the offset it got in the source sector.
		/// </summary>
		private ClusterSector CreateSingleSector(ClusterSector source, IClusterCandidate item)
		{
			ClusterSector sector = new ClusterSector(this);
			sector.SetStartAngle(source.GetStartAngle());
			sector.SetCenterAngle(source.GetCenterAngle());
			sector.SetOriginLocation(source.GetOriginLocation());
			sector.SetTargetLocation(source.GetTargetLocation());
			ArrayList arrayList = new ArrayList();
			arrayList.add(item);
			ClusterSector.SetItems(sector, arrayList);
			return sector;
		}

		/// <summary>
		/// Debug output only: the resource and node counts of a finished cluster.
		/// </summary>
		private static void LogCluster(IElementsCluster cluster)
		{
			logger.debug("Current cluster:");
			logger.debug(new java.lang.StringBuilder().append("Number of SubResources: ").append(cluster.getResources().size()).toString());
			logger.debug(new java.lang.StringBuilder().append("Number of accpeted Nodes: ").append(cluster.getNodes().size()).toString());
		}

		/// <summary>
		/// Undoes a losing acceptance. The kept cluster is skipped. Any other cluster drops the
		/// node from its collected nodes and is flagged as having lost a node, and its deputy's d
		/// runs only when that removal returned true. The flag is set even when nothing was
		/// removed.
		/// </summary>
		private static void ReleaseCandidate(IElementsCluster keptCluster, ClusterCandidate candidate)
		{
			IElementsCluster owner = candidate.GetCluster();
			if (owner == keptCluster)
				return;
			bool removed = owner.removeCollectedNode(candidate.GetPlacedElement().Element());
			owner.setLostNodeDuringPokering(true);
			if (!removed)
				return;
			owner.getDeputyResource().d(candidate.GetPlacedElement());
		}

		private static int CompareByNodeCount(IElementsCluster first, IElementsCluster second)
		{
			return java.lang.Integer.compare(first.getNodes().size(), second.getNodes().size());
		}

		/// <summary>
		/// Wraps each element in a ClusterMember that carries its polar offset from this cluster's
		/// local centre, so the same node gets a separate member for each cluster.
		/// </summary>
		private List CreateMembers(IElementsCluster cluster, List elements)
		{
			ArrayList members = new ArrayList(elements.size());
			elements.forEach(new PlacedElementAdder(cluster, members));
			return members;
		}

		private static void AddMember(IElementsCluster cluster, List members, IOptimizationElement element)
		{
			// Measured from the element to the cluster's local resource centre; BuildSectors
			// measures the other way, from the reference centre to the element.
			NodeEdgeConnector.PolarResult polar = NodeEdgeConnector.distancePlacePlaceFlatEarthPolar(element.getLongitude(), element.getLatitude(), cluster.getLocalResourceClusterCOG().GetLongitude(), cluster.getLocalResourceClusterCOG().GetLatitude());
			members.add(new ClusterMember(element, polar));
		}

		private static bool IsResourceCandidate(IClusterCandidate candidate) => candidate.Element() is IResource;

		/// <summary>
		/// Reuses the original candidate's connector for the resource copy.
		/// </summary>
		private static ClusterMember CreateResourceMember(IClusterCandidate candidate, IResource resource)
		{
			return new ClusterMember(resource, candidate.GetConnector());
		}

		/// <summary>
		/// A configured value of zero or below keeps the default of 10; only resourceSplitValue is
		/// read from the properties here.
		/// </summary>
		private void ApplyProperties(IPropertyProvider propertyProvider)
		{
			if (propertyProvider.getPropertyProviderHelper().getjOptClusterResourceSplitValue() <= 0)
				return;
			this.resourceSplitValue = propertyProvider.getPropertyProviderHelper().getjOptClusterResourceSplitValue();
		}

		private static INode AsNode(IOptimizationElement element) => (INode) element;

		/// <summary>
		/// Narrows a preferred-day node's active duty hours for pass index out of count passes.
		/// Before the last pass, only original duty hours whose delta preferred index is at most
		/// index stay active. With 3 passes, pass 0 keeps delta 0 and pass 1 keeps deltas 0 and 1,
		/// while pass 2 only resets the temporary activation. Non-nodes and nodes without a
		/// preferred day are left unchanged. Returns whether a restriction was set.
		/// </summary>
		private static bool ApplyPreferredDutyHours(IOptimizationElement element, int index, int count)
		{
			bool applied = false;
			if (element is INode)
			{
				INode node = (INode) element;
				if (((IOptimizationElement) node).getPreferredHoursInteractionController().hasPreferredDay() && index < count - 1)
				{
					// Clears the previous pass's temporary activation before the new set is
					// applied.
					node.resetDutyHoursTempActivation();
					List list = node.getOriginalDutyHours();
					int deltaPreferredIndex = ClusterRealizer.GetPreferredIndexLimit(node, index, count);
					// Collects indices into the original duty-hour list, not duty-hour objects;
					// index i is kept when its delta preferred index is at most the limit.
					List list2 = (List) IntStream.range(0, list.size()).boxed().filter(new PreferredIndexPredicate(node, deltaPreferredIndex)).collect(Collectors.toList());
					node.tempSetActiveDutyHours(new HashSet(list2));
					applied = true;
				}
				else if (((IOptimizationElement) node).getPreferredHoursInteractionController().hasPreferredDay())
					node.resetDutyHoursTempActivation();
			}
			return applied;
		}

		/// <summary>
		/// Settles a node that several clusters accepted. Candidates are sorted by ascending
		/// GetDrivingCost and the cheapest wins. The exception is a node using joint visit duration
		/// where some candidate cluster already holds a joint-visit node within the radius; then
		/// the cheapest of those clusters wins. Costs A 5 and B 3 pick B, but if only A has such a
		/// neighbour, A is picked.
		/// </summary>
		private void ResolveByNodeCost(IOptimizationElement element, CandidateList candidateList)
		{
			List resultList = candidateList.GetCandidates();
			// The sorted copy is only used for choosing; releasing walks the original list, and
			// ReleaseCandidate skips the winner there.
			List list = (List) resultList.stream().sorted(candidateNodeCostComparer).collect(Collectors.toList());
			List jointCandidates = new ArrayList();
			if (element is INode && ((INode) element).isUseJointVisitDuration())
				jointCandidates = (List) list.stream().filter(new JointVisitCandidateFilter(this, element)).collect(Collectors.toList());
			IElementsCluster chosen;
			if (!jointCandidates.isEmpty())
				chosen = ((ClusterCandidate) jointCandidates.get(0)).GetCluster();
			else
				chosen = ((ClusterCandidate) list.get(0)).GetCluster();
			// Cleared before the releases, which skip the winner, so the winner ends the round
			// unflagged while every loser is flagged.
			chosen.setLostNodeDuringPokering(false);
			resultList.forEach(new CandidateRemover(chosen));
		}

		/// <summary>
		/// Flat-earth distance between node and element, compared strictly with the configured
		/// joint-visit radius; a node exactly at the radius does not count.
		/// </summary>
		private bool IsWithinJointVisitRadius(IOptimizationElement element, INode node)
		{
			double num = NodeEdgeConnector.distancePlacePlaceFlatEarth(((IOptimizationElement) node).getLongitude(), ((IOptimizationElement) node).getLatitude(), element.getLongitude(), element.getLatitude());
			return num < this.clusterSource.GetPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter();
		}

		/// <summary>
		/// True when the candidate's cluster already holds a joint-visit node within the joint
		/// visit radius of the element.
		/// </summary>
		private bool IsJointVisitCandidate(IOptimizationElement element, ClusterCandidate candidate)
		{
			return ClusterCandidate.ClusterOf(candidate).getNodes().stream().filter(new NodeElementPredicate()).map(new NodeCastMapper()).filter(new JointVisitNodePredicate()).anyMatch(new NeighbourWithinRadiusPredicate(this, element));
		}

		private static bool HasPreferredDay(INode node)
		{
			return ((IOptimizationElement) node).getPreferredHoursInteractionController().hasPreferredDay();
		}

		/// <summary>
		/// Gives the pass index as the limit before the last pass of a preferred-day node;
		/// otherwise it gives the node's current duty-hour count.
		/// </summary>
		private static int GetPreferredIndexLimit(INode node, int i, int j)
		{
			if (((IOptimizationElement) node).getPreferredHoursInteractionController().hasPreferredDay() && i < j - 1)
				return i;
			return ((IOptimizationElement) node).getDutyHours().size();
		}

		/// <summary>
		/// Compares the controller's delta for duty-hour index x with the limit; a delta equal to
		/// the limit is kept.
		/// </summary>
		private static bool IsPreferredIndex(INode node, int deltaPreferredIndex, java.lang.Integer x)
		{
			return ((IOptimizationElement) node).getPreferredHoursInteractionController().getDeltaPreferreIndex(x.intValue()) <= deltaPreferredIndex;
		}

		/// <summary>
		/// The same strict radius test as IsWithinJointVisitRadius, applied between two nodes for
		/// ResolveByResourceCost.
		/// </summary>
		private bool IsNodeWithinJointVisitRadius(INode node, INode neighbour)
		{
			double num = NodeEdgeConnector.distancePlacePlaceFlatEarth(((IOptimizationElement) neighbour).getLongitude(), ((IOptimizationElement) neighbour).getLatitude(), ((IOptimizationElement) node).getLongitude(), ((IOptimizationElement) node).getLatitude());
			return num < this.clusterSource.GetPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter();
		}

		/// <summary>
		/// Cuts a resource's duty hours into consecutive runs of size and makes one resource copy
		/// per run; 25 duty hours with size 10 give runs of 10, 10 and 5, so three copies. With
		/// fewer duty hours than size the original is returned uncopied, while exactly size still
		/// yields one copy.
		/// </summary>
		private List SplitResourceByDutyHours(IResource resource, int size)
		{
			int num = ((IOptimizationElement) resource).getDutyHours().size();
			int num2 = num / size;
			int num3 = num % size;
			if (num2 == 0)
				return new ArrayList(Collections.singletonList(resource));
			ArrayList arrayList = new ArrayList();
			for (int index = 0; index < num2; ++index)
				arrayList.add(((IOptimizationElement) resource).getDutyHours().subList(index * size, (index + 1) * size));
			if (num3 > 0)
				arrayList.add(((IOptimizationElement) resource).getDutyHours().subList(num2 * size, num2 * size + num3));
			return (List) arrayList.stream().map(new ResourceCopier(resource)).collect(Collectors.toList());
		}

		/// <summary>
		/// The copy's id is the original id followed by the begin time, in milliseconds, of the
		/// run's first duty hour, so copies of one resource differ as long as their runs start at
		/// different times. The callers never pass an empty run.
		/// </summary>
		private static IResource CopyWithDutyHours(IResource resource, List dutyHours)
		{
			IResource copy = AbstractBasicCapacityResource.copyWithNewId(resource, new java.lang.StringBuilder().append(((IOptimizationElement) resource).getId()).append(((IDutyHours) dutyHours.get(0)).getTimeWindow().getHoursBeginInMillis()).toString());
			((IOptimizationElement) copy).setDutyHours(dutyHours);
			return copy;
		}

		/// <summary>
		/// Builds this cluster's members for all elements, sorts them with distanceComparer and
		/// offers them in that order.
		/// </summary>
		private void AssessClusterCandidates(
		  List elements,
		  IEntityCostAssessor assessor,
		  double firstLimit,
		  double secondLimit,
		  IElementsCluster cluster)
		{
			List members = this.CreateMembers(cluster, elements);
			Collections.sort(members, ClusterMember.distanceComparer);
			this.AssessCandidates(assessor, cluster, members, firstLimit, secondLimit);
		}

		/// <summary>
		/// Measures every element from the reference centre, sorts the results by distanceComparer
		/// and cuts them into rings as wide as the reference's mean distance. Each ring starts at
		/// its first member's value and takes members below start + width; with width 500, the
		/// values 0, 300, 900, 950 and 1600 form {0, 300}, {900, 950} and {1600}. The rings are
		/// then split by resources and by arc, and each final sector gets its centroid as target
		/// and origin as origin. Empty input returns an empty list.
		/// </summary>
		private List BuildSectors(List data, ClusterCog origin, ClusterCog reference)
		{
			double sectorWidth = reference.GetMeanDistance();
			ArrayList members = new ArrayList();
			Iterator dataIterator = data.iterator();
			while (dataIterator.hasNext())
			{
				IOptimizationElement current = (IOptimizationElement) dataIterator.next();
				NodeEdgeConnector.PolarResult polarDistance = NodeEdgeConnector.distancePlacePlaceFlatEarthPolar(reference.GetLongitude(), reference.GetLatitude(), current.getLongitude(), current.getLatitude());
				members.add(new ClusterMember(current, polarDistance));
			}
			if (members.isEmpty())
				return new ArrayList();
			Collections.sort(members, ClusterMember.distanceComparer);
			// GetDrivingCost serves here as a member's radial distance and GetDrivingDistance as
			// its polar angle.
			double sectorStart = ((IClusterCandidate) members.get(0)).GetDrivingCost();
			double startAngle = ((IClusterCandidate) members.get(0)).GetDrivingDistance();
			ClusterSector sector = new ClusterSector(this);
			// Both angles are set before the first AddItem, since AddItem measures against the
			// start angle at insertion time.
			sector.SetCenterAngle(sectorStart + sectorWidth / 2.0);
			sector.SetStartAngle(startAngle);
			ArrayList sectors = new ArrayList();
			Iterator memberIterator = members.iterator();
			while (memberIterator.hasNext())
			{
				IClusterCandidate member = (IClusterCandidate) memberIterator.next();
				if (member.GetDrivingCost() < sectorStart + sectorWidth)
				{
					sector.AddItem(member);
				}
				else
				{
					// Skips an empty ring; this only happens when the first member already fails
					// the width test, for example when the mean distance is 0.
					if (!sector.GetItems().isEmpty())
					{
						sector.SetCenterAngle(sectorStart + sectorWidth / 2.0);
						sector.SetStartAngle(startAngle);
						sectors.add(sector);
					}
					sector = new ClusterSector(this);
					sectorStart = member.GetDrivingCost();
					startAngle = member.GetDrivingDistance();
					sector.SetCenterAngle(sectorStart + sectorWidth / 2.0);
					sector.SetStartAngle(startAngle);
					sector.AddItem(member);
				}
				// Closes the last ring, which no later member would flush; the contains check
				// keeps a ring from being stored twice.
				if (members.get(members.size() - 1) == (object) member && !sectors.contains(sector) && !sector.GetItems().isEmpty())
				{
					sector.SetCenterAngle(sectorStart + sectorWidth / 2.0);
					sector.SetStartAngle(startAngle);
					sectors.add(sector);
				}
			}
			ArrayList resourceSplit = new ArrayList();
			for (int index = 0; index < sectors.size(); ++index)
			{
				// The splits run in a fixed order, resources and duty hours first and arc second,
				// so each arc piece holds items from a single resource piece.
				List split = this.SplitByResources((ClusterSector) sectors.get(index), this.resourceSplitValue, this.dutyHoursSplitValue);
				resourceSplit.addAll(split);
			}
			ArrayList arcSplit = new ArrayList();
			Iterator splitIterator = resourceSplit.iterator();
			while (splitIterator.hasNext())
			{
				ClusterSector current = (ClusterSector) splitIterator.next();
				List intervalClusterList = this.SplitByArc(current, sectorWidth);
				arcSplit.addAll(intervalClusterList);
			}
			splitIterator = arcSplit.iterator();
			while (splitIterator.hasNext())
			{
				ClusterSector current = (ClusterSector) splitIterator.next();
				// The centroid comes from the cluster source's factory, which is one reason
				// ApplyPlan must run before PlanClusters.
				ClusterCog centroid = this.GetClusterSource().GetCentroidFactory().a(current.GetElements());
				current.SetTargetLocation(centroid);
				current.SetOriginLocation(origin);
			}
			return arcSplit;
		}

		/// <summary>
		/// A node with exactly one accepting cluster needs no resolution.
		/// </summary>
		private static bool HasSingleCandidate(Map.Entry entry) => ((CandidateList) entry.getValue()).CountCandidates() == 1;

		private IClusterSource GetClusterSource() => this.clusterSource;

		/// <summary>
		/// Complement of HasAtMostDutyHours; the two predicates divide a sector's items with no
		/// overlap.
		/// </summary>
		private static bool HasMoreDutyHours(int limit, IClusterCandidate candidate)
		{
			return ((IOptimizationElement) (IResource) candidate.Element()).getDutyHours().size() > limit;
		}

		private static int CompareByCost(ClusterCandidate first, ClusterCandidate second)
		{
			double num = first.GetPlacedElement().GetDrivingCost();
			double num2 = second.GetPlacedElement().GetDrivingCost();
			return java.lang.Double.compare(num, num2);
		}

		/// <summary>
		/// Keeps the sector whole if no resource has more than limit duty hours. Otherwise each
		/// oversized resource gets its own one-item sector, and the rest share one sector placed
		/// first. With limit 10 and duty hours 12, 4 and 15, the result is {4}, {12}, {15}. The
		/// shared sector is added even when empty, and SplitByArc later turns it into no pieces.
		/// </summary>
		private List SplitByDutyHours(ClusterSector sector, int limit)
		{
			List oversized = (List) ClusterSector.ItemsOf(sector).stream().filter(new AboveSizePredicate(limit)).collect(Collectors.toList());
			List fitting = (List) ClusterSector.ItemsOf(sector).stream().filter(new AtMostSizePredicate(limit)).collect(Collectors.toList());
			if (oversized.isEmpty())
				return new ArrayList(Collections.singletonList(sector));
			ClusterSector fittingSector = new ClusterSector(this);
			fittingSector.SetStartAngle(sector.GetStartAngle());
			fittingSector.SetCenterAngle(sector.GetCenterAngle());
			fittingSector.SetOriginLocation(sector.GetOriginLocation());
			fittingSector.SetTargetLocation(sector.GetTargetLocation());
			ClusterSector.SetItems(fittingSector, fitting);
			List singles = (List) oversized.stream().map(new ClusterItemSectorMapper(this, sector)).collect(Collectors.toList());
			ArrayList result = new ArrayList();
			result.add(fittingSector);
			result.addAll(singles);
			return result;
		}

		/// <summary>
		/// Cuts the items into consecutive groups of size, for example 23 items with size 10 give
		/// 10, 10 and 3, while at most size items keep the sector as is. The groups are subList
		/// views of the sector's item list and copy its angles and locations.
		/// </summary>
		private List SplitByCount(ClusterSector sector, List items, int size)
		{
			if (items.size() <= size)
				return new ArrayList(Collections.singletonList(sector));
			int num = items.size() / size;
			int num2 = items.size() % size;
			ArrayList result = new ArrayList();
			for (int index = 0; index < num; ++index)
			{
				ClusterSector chunk = new ClusterSector(this);
				chunk.SetStartAngle(sector.GetStartAngle());
				chunk.SetCenterAngle(sector.GetCenterAngle());
				chunk.SetOriginLocation(sector.GetOriginLocation());
				chunk.SetTargetLocation(sector.GetTargetLocation());
				ClusterSector.SetItems(chunk, sector.GetItems().subList(index * size, (index + 1) * size));
				result.add(chunk);
			}
			if (num2 > 0)
			{
				ClusterSector rest = new ClusterSector(this);
				rest.SetStartAngle(sector.GetStartAngle());
				rest.SetCenterAngle(sector.GetCenterAngle());
				rest.SetOriginLocation(sector.GetOriginLocation());
				rest.SetTargetLocation(sector.GetTargetLocation());
				ClusterSector.SetItems(rest, sector.GetItems().subList(num * size, num * size + num2));
				result.add(rest);
			}
			return result;
		}

		/// <summary>
		/// Performs the same steps as ReleaseCandidate for ResolveByResourceCost.
		/// </summary>
		private static void CleanCandidate(IElementsCluster keptCluster, ClusterCandidate candidate)
		{
			IElementsCluster owner = candidate.GetCluster();
			if (owner == keptCluster)
				return;
			bool removed = owner.removeCollectedNode(candidate.GetPlacedElement().Element());
			owner.setLostNodeDuringPokering(true);
			if (!removed)
				return;
			owner.getDeputyResource().d(candidate.GetPlacedElement());
		}

		private static List GetDutyHours(IClusterCandidate candidate)
		{
			return candidate.Element().getDutyHours();
		}

		private static bool IsNode(IOptimizationElement element) => element is INode;

		/// <summary>
		/// Keeps the candidate with the highest value from its deputy's c. A candidate whose
		/// cluster holds a joint-visit node within radius is taken when it is reached, but a later
		/// candidate with a higher value still replaces it. X (value 4, joint neighbour) then Y
		/// (value 9) picks Y, whereas Y then X picks X. The kept cluster's flag is cleared and the
		/// other candidates are cleaned.
		/// </summary>
		private void ResolveByResourceCost(IOptimizationElement element, CandidateList candidateList)
		{
			List candidates = candidateList.GetCandidates();
			// Starting at double.MinValue lets any finite value from the first candidate set a
			// choice, so chosen is filled for the non-empty lists CandidateList guarantees.
			double bestValue = double.MinValue;
			IElementsCluster chosen = null;
			Iterator iterator = candidates.iterator();
			while (iterator.hasNext())
			{
				ClusterCandidate candidate = (ClusterCandidate) iterator.next();
				bool hasJointNeighbour = false;
				if (element is INode)
				{
					INode node = (INode) element;
					if (node.isUseJointVisitDuration())
					{
						List jointNodes = (List) ClusterCandidate.ClusterOf(candidate).getNodes().stream().filter(new NodeElementPredicate()).map(new NodeCastMapper()).filter(new JointVisitNodePredicate()).collect(Collectors.toList());
						List neighbours = (List) jointNodes.stream().filter(new WithinRadiusOfNodePredicate(this, node)).collect(Collectors.toList());
						hasJointNeighbour = !neighbours.isEmpty();
					}
				}
				double value = candidate.GetCluster().getDeputyResource().c(ClusterCandidate.PlacedElementOf(candidate));
				if (value > bestValue)
				{
					bestValue = value;
					chosen = candidate.GetCluster();
				}
				if (hasJointNeighbour)
					chosen = candidate.GetCluster();
			}
			IElementsCluster kept = chosen;
			kept.setLostNodeDuringPokering(false);
			candidates.forEach(new CandidateCleaner(kept));
		}

		/// <summary>
		/// The arguments are swapped in the compare, so higher importance sorts first: importance 8
		/// comes before 3.
		/// </summary>
		private static int CompareByImportance(INode first, INode second)
		{
			double firstImportance = first.getImportance();
			double secondImportance = second.getImportance();
			return java.lang.Double.compare(secondImportance, firstImportance);
		}

		/// <summary>
		/// Runs ResolveByNodeCost for every node left with several accepting clusters.
		/// </summary>
		private void ResolveAllByNodeCost(List clusters, Map candidates)
		{
			candidates.forEach(new NodeRealizer(this));
		}

		private List SplitResourceCandidate(int size, IClusterCandidate candidate)
		{
			return (List) this.SplitResourceByDutyHours((IResource) candidate.Element(), size).stream().map(new ResourceItemMapper(candidate)).collect(Collectors.toList());
		}

		/// <summary>
		/// Descending, so the candidate with the higher value from its deputy's c comes first.
		/// </summary>
		private static int CompareByResourceValue(ClusterCandidate first, ClusterCandidate second)
		{
			double firstValue = first.GetCluster().getDeputyResource().c(ClusterCandidate.PlacedElementOf(first));
			double secondValue = second.GetCluster().getDeputyResource().c(ClusterCandidate.PlacedElementOf(second));
			return java.lang.Double.compare(secondValue, firstValue);
		}

		/// <summary>
		/// Casts to INode, so callers must filter to nodes first; it then raises the node's
		/// temporary implausible score.
		/// </summary>
		private static INode MarkImplausible(IOptimizationElement element)
		{
			INode node = (INode) element;
			node.tempIncreaseImplausibleScore();
			return node;
		}

		private static bool IsNodeElement(IOptimizationElement element) => element is INode;

		/// <summary>
		/// Only stores the source, which BuildSectors and the joint-visit checks read later.
		/// </summary>
		public virtual void ApplyPlan(IClusterSource source) => this.clusterSource = source;

		/// <summary>
		/// Chunks by duty hours only when the items together have more duty hours than size per
		/// item. Three items with 35 duty hours and size 10 exceed 30 and are chunked; with 30 the
		/// sector is kept.
		/// </summary>
		private List SplitWhenOversized(ClusterSector sector, List items, int size)
		{
			ArrayList result = new ArrayList();
			List dutyHours = (List) items.stream().map(new DutyHoursSelector()).flatMap(new SectorStreamFlattener()).collect(Collectors.toList());
			if (dutyHours.size() > items.size() * size)
				result.addAll(this.SplitIntoChunks(sector, size));
			else
				result.add(sector);
			return result;
		}

		/// <summary>
		/// Cost-based counterpart of ResolveAllByNodeCost that runs ResolveByResourceCost on every
		/// entry.
		/// </summary>
		private void ResolveAllByResourceCost(List clusters, Map candidates)
		{
			candidates.forEach(new CostBasedRealizer(this));
		}

		/// <summary>
		/// Returns the list set by the last ForceRealize itself, not a copy.
		/// </summary>
		public virtual List GetElements() => this.unplacedElements;

		/// <summary>
		/// When some node has a preferred day, the first passes open only its preferred day and
		/// then the neighbouring days, and the last pass opens all of them.
		/// </summary>
		private const int PreferredDayPasses = 3;

		/// <summary>
		/// Share of the remaining working time and distance, in percent, that a deputy may hand to
		/// one more visit while clusters bid.
		/// </summary>
		private const double DurationLimit = 80.0;

		private const double DistanceLimit = 200.0;

		/// <summary>
		/// Cuts the resources into sectors around the node centre; each sector becomes a cluster
		/// with its own deputy. The nodes (pillars included, each once) are then offered to all
		/// clusters, most important first, over the preferred-day passes. Nodes no cluster took are
		/// force-realized; those that still fail stay in GetElements and are marked implausible.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/analyze/clustering/b/b;Lcom/draravan/jopt/framework/analyze/clustering/b/b;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;")]
		public virtual List PlanClusters(IEntityCostAssessor assessor, ClusterCog resourceCog, ClusterCog nodeCog, List resources, List nodes, List pillars)
		{
			// Class literals for the type filters below: resources are taken from sector elements
			// and nodes from the merged input.
			java.lang.Class resourceType = ikvm.@internal.ClassLiteral<IResource>.Value;
			java.lang.Class nodeType = ikvm.@internal.ClassLiteral<INode>.Value;
			ArrayList clusters = new ArrayList();
			Iterator sectors = this.BuildSectors(resources, resourceCog, nodeCog).iterator();
			while (sectors.hasNext())
			{
				ClusterSector sector = (ClusterSector) sectors.next();
				NodeCluster cluster = new NodeCluster();
				// The deputy reads the resources and the local centre, so both are set first.
				cluster.setResources((List) sector.GetElements().stream().filter(new ElementTypePredicate(resourceType)).map(new ResourceCaster(resourceType)).collect(Collectors.toList()));
				// The origin is the resource centre given to PlanClusters; the target is the
				// sector's centroid from BuildSectors.
				cluster.setGlobalResourceClusterCOG(sector.GetOriginLocation());
				cluster.setLocalResourceClusterCOG(sector.GetTargetLocation());
				cluster.setGlobalNodeClusterCOG(nodeCog);
				// Deputy ids are the cluster's position as text, 0, 1, 2 and so on, because
				// clusters.size() is read before the add.
				cluster.setDeputyResource(new global::com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters.DeputyCluster(cluster, java.lang.Integer.toString(clusters.size())));
				clusters.add(cluster);
			}
			// LinkedHashSet drops pillars that are already in nodes and keeps nodes first, then
			// the new pillars, in input order; non-node elements are filtered out next.
			LinkedHashSet candidates = new LinkedHashSet(nodes);
			candidates.addAll(pillars);
			List nodeList = (List) candidates.stream().filter(new ElementTypePredicate(nodeType)).map(new NodeCaster(nodeType)).collect(Collectors.toList());
			// Three passes run only if at least one node has a preferred day. Otherwise one pass
			// runs with index 0 of 1, and ApplyPreferredDutyHours changes nothing.
			int passes = nodeList.stream().anyMatch(new PreferredDayPredicate()) ? PreferredDayPasses : 1;
			List elements = nodeList;
			// Each later pass offers only the nodes nobody accepted, and the loop stops early once
			// every node has a cluster.
			for (int pass = 0; pass < passes && !elements.isEmpty(); pass++)
			{
				// The sort is repeated because RealizeElements returns nodes in hash-map order; on
				// the first pass it reorders nodeList itself.
				Collections.sort(elements, nodeImportanceComparer);
				elements.forEach(new PreferredDutyHoursApplier(pass, passes));
				elements = this.RealizeElements(assessor, clusters, elements, DurationLimit, DistanceLimit);
			}
			// Nodes still in realizedByNode get one forced attempt with their collected rejecting
			// clusters; the map is then cleared so the next call starts empty.
			this.ForceRealize(assessor, this.realizedByNode);
			this.realizedByNode.clear();
			if (!this.unplacedElements.isEmpty())
			{
				// The marking runs inside the stream, so it happens because collect consumes it;
				// each unplaced node's implausible score rises once per call.
				List ids = (List) this.unplacedElements.stream().filter(new NodePredicate()).map(new ImplausibleNodeMarker()).map(new IdSelector()).collect(Collectors.toList());
				logger.debug(new java.lang.StringBuilder().append("Not realized: ").append(ids).toString());
			}
			// Resets the temporary duty-hour activations from the passes on every node, placed or
			// not.
			nodeList.forEach(new TempActivationResetter());
			clusters.forEach(new ClusterLogger());
			return clusters;
		}

		/// <summary>
		/// Creates the logger and the comparators once; the comparators hold no state and are
		/// shared by all instances.
		/// </summary>
		static ClusterRealizer()
		{
			logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<ClusterRealizer>.Value);
			clusterCountComparer = new ClusterCountOrder();
			nodeImportanceComparer = new NodeImportanceOrder();
			candidateResourceComparer = new CandidateResourceOrder();
			candidateCostComparer = new CandidateCostOrder();
			candidateNodeCostComparer = new CandidateNodeCostOrder();
		}

		/// <summary>
		/// Exposes the static comparators outside the class.
		/// </summary>
		public static Comparator NodeImportanceComparator => nodeImportanceComparer;

		public static Comparator CandidateResourceComparator => candidateResourceComparer;

		public static Comparator CandidateCostComparator => candidateCostComparer;

		public static Comparator CandidateNodeCostComparator => candidateNodeCostComparer;

		/// <summary>
		/// Keeps the elements that are instances of the given class object.
		/// </summary>
		private sealed class ElementTypePredicate : Predicate
		{
			private readonly java.lang.Class type;

			internal ElementTypePredicate(java.lang.Class type)
			{
				this.type = type;
			}

			public bool test(object value) => this.type.isInstance((IOptimizationElement) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Casts through the class object, which throws for other types; it is applied only after
		/// ElementTypePredicate.
		/// </summary>
		private sealed class ResourceCaster : Function
		{
			private readonly java.lang.Class type;

			internal ResourceCaster(java.lang.Class type)
			{
				this.type = type;
			}

			public object apply(object value) => (IResource) this.type.cast((IOptimizationElement) value);

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Node counterpart of ResourceCaster, likewise applied after the type filter.
		/// </summary>
		private sealed class NodeCaster : Function
		{
			private readonly java.lang.Class type;

			internal NodeCaster(java.lang.Class type)
			{
				this.type = type;
			}

			public object apply(object value) => (INode) this.type.cast((IOptimizationElement) value);

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Matches nodes that have a preferred day; one match is enough to switch PlanClusters to
		/// three passes.
		/// </summary>
		private sealed class PreferredDayPredicate : Predicate
		{
			internal PreferredDayPredicate()
			{
			}

			public bool test(object value) => ClusterRealizer.HasPreferredDay((INode) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Carries the pass index and pass count into ApplyPreferredDutyHours for each node.
		/// </summary>
		private sealed class PreferredDutyHoursApplier : Consumer
		{
			private readonly int index;

			private readonly int count;

			internal PreferredDutyHoursApplier(int index, int count)
			{
				this.index = index;
				this.count = count;
			}

			public void accept(object value)
			{
				ClusterRealizer.ApplyPreferredDutyHoursTo(this.index, this.count, (IOptimizationElement) value);
			}

			public Consumer andThen(Consumer after) => Consumer.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Keeps only INode elements, so the cast in MarkImplausible holds.
		/// </summary>
		private sealed class NodePredicate : Predicate
		{
			internal NodePredicate()
			{
			}

			public bool test(object value) => ClusterRealizer.IsNodeElement((IOptimizationElement) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Stream step that raises a node's implausible score and passes the node on.
		/// </summary>
		private sealed class ImplausibleNodeMarker : Function
		{
			internal ImplausibleNodeMarker()
			{
			}

			public object apply(object value) => ClusterRealizer.MarkImplausible((IOptimizationElement) value);

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Maps elements to their ids for the debug log.
		/// </summary>
		private sealed class IdSelector : Function
		{
			internal IdSelector()
			{
			}

			public object apply(object value) => ((IOptimizationElement) value).getId();

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Clears each node's temporary duty-hour activation at the end of PlanClusters.
		/// </summary>
		private sealed class TempActivationResetter : Consumer
		{
			internal TempActivationResetter()
			{
			}

			public void accept(object value)
			{
				((INode) value).resetDutyHoursTempActivation();
			}

			public Consumer andThen(Consumer after) => Consumer.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Writes the debug counts for each returned cluster.
		/// </summary>
		private sealed class ClusterLogger : Consumer
		{
			internal ClusterLogger()
			{
			}

			public void accept(object value)
			{
				ClusterRealizer.LogCluster((IElementsCluster) value);
			}

			public Consumer andThen(Consumer after) => Consumer.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Holds a node and limit for IsPreferredIndex and receives boxed duty-hour indices.
		/// </summary>
		private sealed class PreferredIndexPredicate : Predicate
		{
			private readonly INode node;

			private readonly int limit;

			internal PreferredIndexPredicate(INode node, int limit)
			{
				this.node = node;
				this.limit = limit;
			}

			public bool test(object value) => ClusterRealizer.IsPreferredIndex(this.node, this.limit, (java.lang.Integer) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Maps each candidate to its list of per-run resource members for SplitIntoChunks.
		/// </summary>
		private sealed class ItemSectorMapper : Function
		{
			private readonly ClusterRealizer owner;

			private readonly int size;

			internal ItemSectorMapper(ClusterRealizer owner, int size)
			{
				this.owner = owner;
				this.size = size;
			}

			public object apply(object value) => this.owner.SplitResourceCandidate(this.size, (IClusterCandidate) value);

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// flatMap step that turns each list into a stream; it serves for item lists, sector lists
		/// and duty-hour lists.
		/// </summary>
		private sealed class SectorStreamFlattener : Function
		{
			internal SectorStreamFlattener()
			{
			}

			public object apply(object value) => ((List) value).stream();

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Turns one duty-hour run into a resource copy with a derived id.
		/// </summary>
		private sealed class ResourceCopier : Function
		{
			private readonly IResource resource;

			internal ResourceCopier(IResource resource)
			{
				this.resource = resource;
			}

			public object apply(object value) => ClusterRealizer.CopyWithDutyHours(this.resource, (List) value);

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Maps a candidate to its element's duty hours so SplitWhenOversized can count them.
		/// </summary>
		private sealed class DutyHoursSelector : Function
		{
			internal DutyHoursSelector()
			{
			}

			public object apply(object value) => ClusterRealizer.GetDutyHours((IClusterCandidate) value);

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Matches candidates whose element is a resource; SplitByResources requires it for every
		/// item.
		/// </summary>
		private sealed class ResourceItemPredicate : Predicate
		{
			internal ResourceItemPredicate()
			{
			}

			public bool test(object value) => ClusterRealizer.IsResourceCandidate((IClusterCandidate) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Splits each resource-count piece again by duty hours inside SplitByResources.
		/// </summary>
		private sealed class SectorSplitMapper : Function
		{
			private readonly ClusterRealizer owner;

			private readonly int size;

			internal SectorSplitMapper(ClusterRealizer owner, int size)
			{
				this.owner = owner;
				this.size = size;
			}

			public object apply(object value) => this.owner.SplitSectorByDutyHours(this.size, (ClusterSector) value);

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Matches resources with more duty hours than the limit.
		/// </summary>
		private sealed class AboveSizePredicate : Predicate
		{
			private readonly int limit;

			internal AboveSizePredicate(int limit)
			{
				this.limit = limit;
			}

			public bool test(object value) => ClusterRealizer.HasMoreDutyHours(this.limit, (IClusterCandidate) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Matches resources with at most the limit of duty hours.
		/// </summary>
		private sealed class AtMostSizePredicate : Predicate
		{
			private readonly int limit;

			internal AtMostSizePredicate(int limit)
			{
				this.limit = limit;
			}

			public bool test(object value) => ClusterRealizer.HasAtMostDutyHours(this.limit, (IClusterCandidate) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Gives each oversized resource its own sector copied from the source sector.
		/// </summary>
		private sealed class ClusterItemSectorMapper : Function
		{
			private readonly ClusterRealizer owner;

			private readonly ClusterSector sector;

			internal ClusterItemSectorMapper(ClusterRealizer owner, ClusterSector sector)
			{
				this.owner = owner;
				this.sector = sector;
			}

			public object apply(object value) => this.owner.CreateSingleSector(this.sector, (IClusterCandidate) value);

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Offers all elements to one cluster per accept; RealizeElements runs it over the clusters
		/// in list order.
		/// </summary>
		private sealed class RegisterCandidatesConsumer : Consumer
		{
			private readonly ClusterRealizer owner;

			private readonly List elements;

			private readonly IEntityCostAssessor assessor;

			private readonly double firstLimit;

			private readonly double secondLimit;

			internal RegisterCandidatesConsumer(ClusterRealizer owner, List elements, IEntityCostAssessor assessor, double firstLimit, double secondLimit)
			{
				this.owner = owner;
				this.elements = elements;
				this.assessor = assessor;
				this.firstLimit = firstLimit;
				this.secondLimit = secondLimit;
			}

			public void accept(object value)
			{
				this.owner.AssessClusterCandidates(this.elements, this.assessor, this.firstLimit, this.secondLimit, (IElementsCluster) value);
			}

			public Consumer andThen(Consumer after) => Consumer.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Matches candidatesByNode entries with a single candidate for removeIf.
		/// </summary>
		private sealed class SingleCandidateFilter : Predicate
		{
			internal SingleCandidateFilter()
			{
			}

			public bool test(object value) => ClusterRealizer.HasSingleCandidate((Map.Entry) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Hands each node and its candidates to ResolveByResourceCost.
		/// </summary>
		private sealed class CostBasedRealizer : BiConsumer
		{
			private readonly ClusterRealizer owner;

			internal CostBasedRealizer(ClusterRealizer owner)
			{
				this.owner = owner;
			}

			public void accept(object key, object value)
			{
				this.owner.ResolveByResourceCost((IOptimizationElement) key, (CandidateList) value);
			}

			public BiConsumer andThen(BiConsumer after) => BiConsumer.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Hands each node and its candidates to ResolveByNodeCost.
		/// </summary>
		private sealed class NodeRealizer : BiConsumer
		{
			private readonly ClusterRealizer owner;

			internal NodeRealizer(ClusterRealizer owner)
			{
				this.owner = owner;
			}

			public void accept(object key, object value)
			{
				this.owner.ResolveByNodeCost((IOptimizationElement) key, (CandidateList) value);
			}

			public BiConsumer andThen(BiConsumer after) => BiConsumer.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Maps each rejection list to the node left unplaced, or to null when the forced attempt
		/// succeeded.
		/// </summary>
		private sealed class CandidateSelector : Function
		{
			private readonly IEntityCostAssessor assessor;

			internal CandidateSelector(IEntityCostAssessor assessor)
			{
				this.assessor = assessor;
			}

			public object apply(object value) => ClusterRealizer.TryForceRealize(this.assessor, (CandidateList) value);

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Drops the nulls TryForceRealize returns for placed nodes.
		/// </summary>
		private sealed class NonNullPredicate : Predicate
		{
			internal NonNullPredicate()
			{
			}

			public bool test(object value) => Objects.nonNull((IOptimizationElement) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Adds a ClusterMember for each element, measured from this cluster's local centre.
		/// </summary>
		private sealed class PlacedElementAdder : Consumer
		{
			private readonly IElementsCluster cluster;

			private readonly List members;

			internal PlacedElementAdder(IElementsCluster cluster, List members)
			{
				this.cluster = cluster;
				this.members = members;
			}

			public void accept(object value)
			{
				ClusterRealizer.AddMember(this.cluster, this.members, (IOptimizationElement) value);
			}

			public Consumer andThen(Consumer after) => Consumer.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Matches candidates whose cluster already holds a joint-visit node within radius of the
		/// element.
		/// </summary>
		private sealed class JointVisitCandidateFilter : Predicate
		{
			private readonly ClusterRealizer owner;

			private readonly IOptimizationElement element;

			internal JointVisitCandidateFilter(ClusterRealizer owner, IOptimizationElement element)
			{
				this.owner = owner;
				this.element = element;
			}

			public bool test(object value) => this.owner.IsJointVisitCandidate(this.element, (ClusterCandidate) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Releases every candidate except the kept cluster's.
		/// </summary>
		private sealed class CandidateRemover : Consumer
		{
			private readonly IElementsCluster cluster;

			internal CandidateRemover(IElementsCluster cluster)
			{
				this.cluster = cluster;
			}

			public void accept(object value)
			{
				ClusterRealizer.ReleaseCandidate(this.cluster, (ClusterCandidate) value);
			}

			public Consumer andThen(Consumer after) => Consumer.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Matches nodes that use joint visit duration.
		/// </summary>
		private sealed class JointVisitNodePredicate : Predicate
		{
			internal JointVisitNodePredicate()
			{
			}

			public bool test(object value) => ((INode) value).isUseJointVisitDuration();

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Tests a cluster node against the element's joint-visit radius.
		/// </summary>
		private sealed class NeighbourWithinRadiusPredicate : Predicate
		{
			private readonly ClusterRealizer owner;

			private readonly IOptimizationElement element;

			internal NeighbourWithinRadiusPredicate(ClusterRealizer owner, IOptimizationElement element)
			{
				this.owner = owner;
				this.element = element;
			}

			public bool test(object value) => this.owner.IsWithinJointVisitRadius(this.element, (INode) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Keeps only nodes from a cluster's node list before the INode cast.
		/// </summary>
		private sealed class NodeElementPredicate : Predicate
		{
			internal NodeElementPredicate()
			{
			}

			public bool test(object value) => ClusterRealizer.IsNode((IOptimizationElement) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Casts an element to INode after NodeElementPredicate has filtered it.
		/// </summary>
		private sealed class NodeCastMapper : Function
		{
			internal NodeCastMapper()
			{
			}

			public object apply(object value) => ClusterRealizer.AsNode((IOptimizationElement) value);

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Tests a neighbour node against the joint-visit radius of the fixed node.
		/// </summary>
		private sealed class WithinRadiusOfNodePredicate : Predicate
		{
			private readonly ClusterRealizer owner;

			private readonly INode node;

			internal WithinRadiusOfNodePredicate(ClusterRealizer owner, INode node)
			{
				this.owner = owner;
				this.node = node;
			}

			public bool test(object value) => this.owner.IsNodeWithinJointVisitRadius(this.node, (INode) value);

			public Predicate @and(Predicate other) => Predicate.__DefaultMethods.and(this, other);

			public Predicate negate() => Predicate.__DefaultMethods.negate(this);

			public Predicate @or(Predicate other) => Predicate.__DefaultMethods.or(this, other);
		}

		/// <summary>
		/// Cleans every candidate except the kept cluster's.
		/// </summary>
		private sealed class CandidateCleaner : Consumer
		{
			private readonly IElementsCluster cluster;

			internal CandidateCleaner(IElementsCluster cluster)
			{
				this.cluster = cluster;
			}

			public void accept(object value)
			{
				ClusterRealizer.CleanCandidate(this.cluster, (ClusterCandidate) value);
			}

			public Consumer andThen(Consumer after) => Consumer.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Wraps each resource copy in a member that reuses the original candidate's connector.
		/// </summary>
		private sealed class ResourceItemMapper : Function
		{
			private readonly IClusterCandidate candidate;

			internal ResourceItemMapper(IClusterCandidate candidate)
			{
				this.candidate = candidate;
			}

			public object apply(object value) => ClusterRealizer.CreateResourceMember(this.candidate, (IResource) value);

			public Function compose(Function before) => Function.__DefaultMethods.compose(this, before);

			public Function andThen(Function after) => Function.__DefaultMethods.andThen(this, after);
		}

		/// <summary>
		/// Comparator over cluster node counts; equals compares by reference.
		/// </summary>
		private sealed class ClusterCountOrder : Comparator
		{
			internal ClusterCountOrder()
			{
			}

			public int compare(object first, object second) => ClusterRealizer.CompareByNodeCount((IElementsCluster) first, (IElementsCluster) second);

			public Comparator thenComparing(Comparator other) => Comparator.__DefaultMethods.thenComparing(this, other);

			public bool equals(object other) => java.lang.Object.instancehelper_equals(this, other);

			public Comparator reversed() => Comparator.__DefaultMethods.reversed(this);

			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator) => Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);

			public Comparator thenComparing(Function keyExtractor) => Comparator.__DefaultMethods.thenComparing(this, keyExtractor);

			public Comparator thenComparingInt(ToIntFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);

			public Comparator thenComparingLong(ToLongFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);

			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
		}

		/// <summary>
		/// Comparator wrapper for CompareByImportance, highest importance first.
		/// </summary>
		private sealed class NodeImportanceOrder : Comparator
		{
			internal NodeImportanceOrder()
			{
			}

			public int compare(object first, object second) => ClusterRealizer.CompareByImportance((INode) first, (INode) second);

			public Comparator thenComparing(Comparator other) => Comparator.__DefaultMethods.thenComparing(this, other);

			public bool equals(object other) => java.lang.Object.instancehelper_equals(this, other);

			public Comparator reversed() => Comparator.__DefaultMethods.reversed(this);

			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator) => Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);

			public Comparator thenComparing(Function keyExtractor) => Comparator.__DefaultMethods.thenComparing(this, keyExtractor);

			public Comparator thenComparingInt(ToIntFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);

			public Comparator thenComparingLong(ToLongFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);

			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
		}

		/// <summary>
		/// Comparator wrapper for CompareByResourceValue, highest value first.
		/// </summary>
		private sealed class CandidateResourceOrder : Comparator
		{
			internal CandidateResourceOrder()
			{
			}

			public int compare(object first, object second) => ClusterRealizer.CompareByResourceValue((ClusterCandidate) first, (ClusterCandidate) second);

			public Comparator thenComparing(Comparator other) => Comparator.__DefaultMethods.thenComparing(this, other);

			public bool equals(object other) => java.lang.Object.instancehelper_equals(this, other);

			public Comparator reversed() => Comparator.__DefaultMethods.reversed(this);

			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator) => Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);

			public Comparator thenComparing(Function keyExtractor) => Comparator.__DefaultMethods.thenComparing(this, keyExtractor);

			public Comparator thenComparingInt(ToIntFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);

			public Comparator thenComparingLong(ToLongFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);

			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
		}

		/// <summary>
		/// Comparator wrapper for CompareByCost, cheapest first.
		/// </summary>
		private sealed class CandidateCostOrder : Comparator
		{
			internal CandidateCostOrder()
			{
			}

			public int compare(object first, object second) => ClusterRealizer.CompareByCost((ClusterCandidate) first, (ClusterCandidate) second);

			public Comparator thenComparing(Comparator other) => Comparator.__DefaultMethods.thenComparing(this, other);

			public bool equals(object other) => java.lang.Object.instancehelper_equals(this, other);

			public Comparator reversed() => Comparator.__DefaultMethods.reversed(this);

			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator) => Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);

			public Comparator thenComparing(Function keyExtractor) => Comparator.__DefaultMethods.thenComparing(this, keyExtractor);

			public Comparator thenComparingInt(ToIntFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);

			public Comparator thenComparingLong(ToLongFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);

			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
		}

		/// <summary>
		/// Comparator wrapper for CompareByNodeCost, cheapest first; ResolveByNodeCost sorts with
		/// it.
		/// </summary>
		private sealed class CandidateNodeCostOrder : Comparator
		{
			internal CandidateNodeCostOrder()
			{
			}

			public int compare(object first, object second) => ClusterRealizer.CompareByNodeCost((ClusterCandidate) first, (ClusterCandidate) second);

			public Comparator thenComparing(Comparator other) => Comparator.__DefaultMethods.thenComparing(this, other);

			public bool equals(object other) => java.lang.Object.instancehelper_equals(this, other);

			public Comparator reversed() => Comparator.__DefaultMethods.reversed(this);

			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator) => Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);

			public Comparator thenComparing(Function keyExtractor) => Comparator.__DefaultMethods.thenComparing(this, keyExtractor);

			public Comparator thenComparingInt(ToIntFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);

			public Comparator thenComparingLong(ToLongFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);

			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor) => Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
		}
	}
}
