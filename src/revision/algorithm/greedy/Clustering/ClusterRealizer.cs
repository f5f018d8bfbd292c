/*
 * Sorts candidate elements into clusters and books each cluster's verdict per element. Realize
 * offers every cluster the same elements in the order set by ClusterMember.distanceComparer,
 * through the a call on the cluster's deputy resource. Accepts go to realizedCandidates and
 * rejects to pendingCandidates; elements accepted by two or more clusters go to ResolveConflicts,
 * and the still-pending keys are returned. ResolveCandidates takes leftover groups, makes one
 * force realization attempt per element on the cheapest qualifying assignment, and keeps the
 * failures for GetElements. BuildSegments cuts elements around a center into distance rings, then
 * by resource count and duty hours, then by angle, and needs ApplyPlan to have set clusterSource
 * first.
 */
namespace com.draravan.jopt.revision.algorithm.greedy.Clustering
{
	[global::IKVM.Attributes.SourceFileAttribute(null)]
	public partial class ClusterRealizer : global::java.lang.Object, global::com.draravan.jopt.framework.analyze.clustering.ClusterAssignment.IClusterPlanner
	{
		/// <summary>
		/// Empty body; the logger and the shared comparators are assigned in the static constructor
		/// instead, so calling this has no effect on any state.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Gives BuildSegments its centroid factory and IsWithinJointVisitRadius its property
		/// provider. It stays null until ApplyPlan stores a source, so both of those paths depend
		/// on ApplyPlan having run first.
		/// </summary>
		private global::com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource clusterSource;

		/// <summary>
		/// Chunk size that BuildSegments passes to SplitSegment. It starts at 10 and ReadProperties
		/// replaces it only with a positive property value, which keeps SplitIntoChunks from
		/// dividing by zero.
		/// </summary>
		private int resourceSplitValue;

		/// <summary>
		/// Duty-hour count that BuildSegments passes to SplitSegment; a resource with more duty
		/// hours than this gets a segment of its own. The constructor sets it to 10 and
		/// ReadProperties leaves it as is.
		/// </summary>
		private int dutyHoursSplitValue;

		/// <summary>
		/// Starts at 80.0; ReadProperties replaces it only when the property helper returns a
		/// positive value.
		/// </summary>
		private double maxDurationUtilization;

		/// <summary>
		/// Starts at 200.0; ReadProperties replaces it only when the property helper returns a
		/// positive value.
		/// </summary>
		private double maxDistanceUtilization;

		/// <summary>
		/// Inclusive upper bound on an assignment's driving cost in IsRealizable. With the default,
		/// an assignment costing 600000.0 stays on ResolveCandidateGroup's shortlist and one
		/// costing 600000.5 is dropped.
		/// </summary>
		private double maxRealizationCost;

		/// <summary>
		/// Last argument to the deputy resource's b and a calls in ResolveCandidateGroup's force
		/// realization attempt; TryRealize passes 0.0 in the same position.
		/// </summary>
		private double forceRealizeTolerance;

		/// <summary>
		/// Decides whether AddClusterMember divides a joint-visit node's distance by its group
		/// size. ReadProperties copies the property value over it unconditionally, so the true set
		/// in the constructor never survives construction.
		/// </summary>
		private bool useJointVisitDistanceDivider;

		/// <summary>
		/// Maps each element to the group of cluster/member pairs whose deputy resource answered
		/// true in TryRealize. Realize fills it, drops groups with a single pair, passes the rest
		/// to ResolveConflicts and then clears it.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$b;>;")]
		internal global::java.util.Map realizedCandidates;

		/// <summary>
		/// Maps each element to the pairs whose deputy resource answered false, kept only while no
		/// cluster has accepted that element, because an accept anywhere removes the key. Realize
		/// copies its keys into its result but does not clear the map.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$b;>;")]
		internal global::java.util.Map pendingCandidates;

		/// <summary>
		/// Holds the elements left over after ResolveCandidates; GetElements exposes this list.
		/// Each ResolveCandidates call replaces it rather than appending, and it starts as an empty
		/// list.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private global::java.util.List unrealizedElements;

		/// <summary>
		/// Class-wide logger, assigned in the static constructor and used for the debug traces in
		/// ResolveCandidateGroup and LogCluster.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static readonly global::org.apache.logging.log4j.Logger logger;

		/// <summary>
		/// Sets each tunable to its default and creates the three empty collections before calling
		/// ReadProperties. Property values therefore overwrite the defaults, not the reverse. The
		/// cluster source is not set here, so ApplyPlan must still run before BuildSegments or the
		/// joint-visit radius test.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ClusterRealizer(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp) : 
				base()
		{
			resourceSplitValue = 10;
			dutyHoursSplitValue = 10;
			maxDurationUtilization = 80.0;
			maxDistanceUtilization = 200.0;
			maxRealizationCost = 600000.0;
			forceRealizeTolerance = 0.2;
			useJointVisitDistanceDivider = true;
			realizedCandidates = new global::java.util.HashMap();
			pendingCandidates = new global::java.util.HashMap();
			unrealizedElements = new global::java.util.ArrayList();
			this.ReadProperties(ipp);
		}

		/// <summary>
		/// Argument-order adapter for PreferredHoursApplier. It forwards the element with segment
		/// index and count to LimitToPreferredDay and drops that method's boolean result.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static void ApplyPreferredHours(int segmentIndex, int segmentCount, global::com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.LimitToPreferredDay(element, segmentIndex, segmentCount);
		}

		/// <summary>
		/// True when the resource behind the candidate has at most limit duty hours. For example,
		/// with limit 10 a count of 10 passes and 11 fails. The double cast throws
		/// InvalidCastException for an element that is not an IResource. DutyHoursExceedFilter
		/// wraps it, and SplitByDutyHours collects its matches as within.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool HasDutyHoursWithin(int limit, global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate candidate)
		{
			return ((global::com.draravan.jopt.member.unit.IOptimizationElement) (global::com.draravan.jopt.member.unit.resource.IResource) (object) candidate.Element()).getDutyHours().size() <= limit;
		}

		/// <summary>
		/// Argument-order adapter so SegmentSplitter can map a chunk directly to SplitByDutyHours'
		/// list of segments.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private)]
		private global::java.util.List SplitSegmentByDutyHours(int limit, global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment segment)
		{
			return this.SplitByDutyHours(segment, limit);
		}

		/// <summary>
		/// Offers one member to the cluster's deputy resource through a(..., false, 0.0) and books
		/// the boolean answer under the member's element. With no realized group yet, an accept
		/// drops any pending entry and opens a realized group, and a reject opens or extends the
		/// pending group. With a realized group, an accept drops the pending key and appends to the
		/// group, and a reject changes nothing. Example: E accepted by A and then by B ends as
		/// realized E → [A, B]. F rejected by A and then accepted by B ends as realized F → [B],
		/// with no pending key.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool TryRealize(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member, double first, double second)
		{
			bool realized = cluster.getDeputyResource().a(costAssessor, member, first, second, false, 0.0);
			// This lookup chooses the branch. It is non-null when an earlier call in the same pass
			// already had this element accepted by some cluster.
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CandidateGroup realizedGroup = (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CandidateGroup) realizedCandidates.@get(member.Element());
			if (realizedGroup == null)
			{
				if (realized)
				{
					// Each map is locked around its own update, which serializes these writes
					// against any other code that locks the same map object.
					lock (pendingCandidates)
					{
						// An accept cancels earlier rejections by other clusters, so Realize will
						// not return this element as pending.
						pendingCandidates.@remove(member.Element());
					}
					lock (realizedCandidates)
					{
						// The new group starts with this one pair; a later accept from another
						// cluster takes the else branch below and extends it.
						realizedCandidates.put(member.Element(), new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CandidateGroup(this, cluster, member));
					}
				}
				else
				{
					// Get and put sit inside one lock, so two rejects for the same element end in
					// one group with two entries rather than one put overwriting the other.
					lock (pendingCandidates)
					{
						global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CandidateGroup pendingGroup = (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CandidateGroup) pendingCandidates.@get(member.Element());
						if (pendingGroup == null)
						{
							// The first reject for this element creates its pending group with
							// this cluster/member pair as the only entry.
							pendingCandidates.put(member.Element(), new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CandidateGroup(this, cluster, member));
						}
						else
						{
							// Later rejects append, so the pending group collects every cluster
							// that turned the element down in this pass.
							pendingGroup.AddEntry(cluster, member);
						}
					}
				}
			}
			else
			{
				// The element was already accepted elsewhere in this pass. An accept here adds a
				// second or later pair, which makes the group survive Realize's single-entry
				// filter as a conflict. A reject is ignored.
				if (realized)
				{
					lock (pendingCandidates)
					{
						pendingCandidates.@remove(member.Element());
					}
					// The group is locked instead of the map, because only the group's entry list
					// changes here.
					lock (realizedGroup)
					{
						realizedGroup.AddEntry(cluster, member);
					}
				}
			}
			// RealizeAll ignores this result; the two maps carry the outcome.
			return realized;
		}

		/// <summary>
		/// Feeds members to TryRealize strictly in list order, so the order set by
		/// RealizeForCluster's sort is the order in which the deputy resource sees them. first and
		/// second pass through unchanged, and an empty list makes no call at all.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/a;>;DD)V")]
		private void RealizeAll(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::java.util.List members, double first, double second)
		{
			global::java.util.Iterator iterator = members.iterator();
			while (iterator.hasNext())
			{
				global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member = (global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember) iterator.next();
				this.TryRealize(costAssessor, cluster, member, first, second);
			}
		}

		/// <summary>
		/// Picks one assignment for an element's group and makes a force realization attempt with
		/// it. Entries stay only if IsClosed and IsRealizable hold, and they are sorted by rising
		/// driving cost. The winner is the first entry that has no load or depot, or has one and
		/// gets a non-empty list from the deputy resource's b. Later costs are never lower, so the
		/// strict &lt; keeps that first match. A true from the forced a call returns null, which
		/// ResolveCandidates drops. Otherwise the element comes back as unrealized.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private)]
		private global::com.draravan.jopt.member.unit.IOptimizationElement ResolveCandidateGroup(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CandidateGroup group)
		{
			// The group constructor adds one entry, so entries.get(0), which the log lines below
			// read, is always present. Every entry holds a member whose element is the group's map
			// key, so entry 0 identifies the element.
			global::java.util.List entries = group.GetEntries();
			// Starting at MaxValue lets the first qualifying entry win whatever its cost.
			double bestCost = double.MaxValue;
			global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster bestCluster = null;
			global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember bestMember = null;
			// Example: closed entries costing 900, 300 and 700000 become the shortlist [300, 900]
			// after the 600000 bound and the sort.
			global::java.util.List candidates = (global::java.util.List) ((global::java.util.Collection) entries).stream().filter(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClosedClusterFilter()).filter(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.RealizableFilter(this)).sorted(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.realizationCostComparer).collect(global::java.util.stream.Collectors.toList());
			global::java.util.Iterator iterator = candidates.iterator();
			while (iterator.hasNext())
			{
				global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment assignment = (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) iterator.next();
				global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member = assignment.GetElement();
				global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster = assignment.GetCluster();
				bool hasLoad = member.HasLoadOrDepot();
				double cost = (double) member.GetDrivingCost();
				if (global::java.lang.String.instancehelper_equals(member.Element().getId(), "Halle"))
				{
					global::java.lang.System.@out.println("XXX");
				}
				// An entry without load or depot wins on cost alone. The branch below also demands
				// a non-empty list from b before a loaded entry may win.
				if (!hasLoad && cost < bestCost)
				{
					bestCost = cost;
					bestCluster = cluster;
					bestMember = member;
				}
				if (hasLoad && cost < bestCost)
				{
					// b receives 100.0, 100.0, true and forceRealizeTolerance, and only whether
					// its list is empty matters here. Example: in the shortlist [300 loaded, 900
					// unloaded], an empty list from b for 300 leaves the 900 entry as the winner.
					global::java.util.List insertions = cluster.getDeputyResource().b(costAssessor, member, 100.0, 100.0, true, forceRealizeTolerance);
					if (!insertions.isEmpty())
					{
						bestCost = cost;
						bestCluster = cluster;
						bestMember = member;
					}
				}
			}
			// Both stay null when the shortlist is empty, or when every entry had a load or depot
			// and got an empty list from b.
			if (bestCluster != null && bestMember != null)
			{
				// Same call shape as TryRealize's a call, but with 100.0, 100.0, true and
				// forceRealizeTolerance in place of the caller's values, false and 0.0.
				bool forced = bestCluster.getDeputyResource().a(costAssessor, bestMember, 100.0, 100.0, true, forceRealizeTolerance);
				if (forced)
				{
					logger.debug(new global::java.lang.StringBuilder().append("Node ").append(((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) entries.@get(0)).GetElement().Element().getId()).append(" was force realized.").toString());
					// Null marks success; NonNullFilter in ResolveCandidates removes it, so the
					// element is not listed as unrealized.
					return null;
				}
				else
				{
					logger.debug(new global::java.lang.StringBuilder().append("Node ").append(((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) entries.@get(0)).GetElement().Element().getId()).append(" was NOT force realized.").toString());
					// The forced call answered false, so the element is handed back and ends up in
					// unrealizedElements.
					return ((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) entries.@get(0)).GetElement().Element();
				}
			}
			else
			{
				logger.debug(new global::java.lang.StringBuilder().append("Node ").append(((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) entries.@get(0)).GetElement().Element().getId()).append(" was not realized.").toString());
				// No entry qualified, so no a call is made and the element is reported as
				// unrealized.
				return ((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) entries.@get(0)).GetElement().Element();
			}
		}

		/// <summary>
		/// Runs one pass. Each cluster, in list order, gets RealizeForCluster with the same
		/// elements list. removeIf then drops realizedCandidates entries whose group holds exactly
		/// one pair, so only elements accepted by two or more clusters reach ResolveConflicts. The
		/// realized map is cleared afterwards for the next pass. The result is a new list of
		/// pendingCandidates' keys, meaning the elements no cluster accepted in any pass since that
		/// map was last emptied; pendingCandidates itself is left as it is.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/IElementsCluster;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;DD)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private global::java.util.List Realize(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.List clusters, global::java.util.List elements, double first, double second)
		{
			((global::java.lang.Iterable) clusters).forEach(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterProcessor(this, elements, costAssessor, first, second));
			((global::java.util.Collection) realizedCandidates.entrySet()).removeIf(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ActiveCandidateFilter());
			// Runs after the single-entry filter, so it sees only conflicting elements, and before
			// clear, which would otherwise empty its input.
			this.ResolveConflicts(clusters, realizedCandidates);
			realizedCandidates.clear();
			// Copying the key set, which is a live view, gives the caller a list that stays fixed
			// when pendingCandidates changes later.
			var pending = new global::java.util.ArrayList((global::java.util.Collection) pendingCandidates.keySet());
			return pending;
		}

		/// <summary>
		/// Maps every group in the given map through ResolveCandidateGroup, drops the null results
		/// of successful forced calls, and makes the rest the new unrealizedElements. An empty map
		/// gives an empty list. The order follows the map's value iteration, which for a HashMap
		/// does not follow insertion order.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Map<Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$b;>;)V")]
		private void ResolveCandidates(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, global::java.util.Map candidates)
		{
			global::java.util.List resolved = (global::java.util.List) ((global::java.util.Collection) candidates.values()).stream().map(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CandidateAssessor(this, costAssessor)).filter(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NonNullFilter()).collect(global::java.util.stream.Collectors.toList());
			unrealizedElements = resolved;
		}

		/// <summary>
		/// Key for PositionScoreFunction: longitude plus latitude. Different positions can share a
		/// key; for example, (10.0, 50.0) and (20.0, 40.0) both give 60.0, so a DistinctByKey
		/// filter on this key keeps only the first of the two.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static double PositionKey(global::com.draravan.jopt.config.types.Position position)
		{
			return position.longitude() + position.latitude();
		}

		/// <summary>
		/// Compares both coordinates with exact double equality, so 50.0 and 50.0000001 count as
		/// different positions.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool IsSamePosition(global::com.draravan.jopt.config.types.Position first, global::com.draravan.jopt.config.types.Position second)
		{
			return first.latitude() == second.latitude() && first.longitude() == second.longitude();
		}

		/// <summary>
		/// Writes the cluster's resource count and accepted node count to the debug log without
		/// changing any state; ClusterLogger applies it to each cluster.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static void LogCluster(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			logger.debug("Current cluster:");
			logger.debug(new global::java.lang.StringBuilder().append("Number of SubResources: ").append(cluster.getResources().size()).toString());
			logger.debug(new global::java.lang.StringBuilder().append("Number of accpeted Nodes: ").append(cluster.getNodes().size()).toString());
		}

		/// <summary>
		/// Applied through NodeRemover. An assignment whose cluster is not the given one, compared
		/// by reference, loses the element from that cluster and from the shared elements list, and
		/// that cluster is flagged with setLostNodeDuringPokering. The flag is set even when
		/// removeCollectedNode removed nothing. The member goes to the deputy resource's d call
		/// only when a removal was reported.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static void RemoveFromOtherCluster(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::java.util.List elements, global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment assignment)
		{
			global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster owningCluster = assignment.GetCluster();
			// Reference comparison: the assignment that belongs to the given cluster is left
			// untouched.
			if ((object) owningCluster != (object) cluster)
			{
				bool removed = owningCluster.removeCollectedNode(assignment.GetElement().Element());
				// List.remove(Object) drops the first equal entry; when the element is absent, the
				// list is left unchanged.
				elements.@remove((object) assignment.GetElement().Element());
				owningCluster.setLostNodeDuringPokering(true);
				if (removed)
				{
					owningCluster.getDeputyResource().d(assignment.GetElement());
				}
			}
		}

		/// <summary>
		/// Builds a ClusterMember from the element's flat-earth polar offset to the cluster's local
		/// resource center and appends it to members. When the divider is on and the element is an
		/// INode using joint visit duration, the first joint group holding that exact node object
		/// is checked. If that group has more than one node, the distance is divided by the group
		/// size and the bearing is kept. Example: 1200 m in a group of 3 becomes 400 m, which moves
		/// the member forward in a distance-sorted list.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static void AddClusterMember(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, bool useDivider, global::java.util.List jointGroups, global::java.util.List members, global::com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			global::com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.PolarResult polar = global::com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarthPolar(element.getLongitude(), element.getLatitude(), cluster.getLocalResourceClusterCOG().GetLongitude(), cluster.getLocalResourceClusterCOG().GetLatitude());
			if (useDivider && element is global::com.draravan.jopt.member.unit.node.INode && ((global::com.draravan.jopt.member.unit.node.INode) element).isUseJointVisitDuration() && !jointGroups.isEmpty())
			{
				// Only the first group holding the node counts; if that match has a single node,
				// the distance stays as measured even when a later group is larger.
				global::java.util.Optional group = ((global::java.util.Collection) jointGroups).stream().filter(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeListFilter(element)).findFirst();
				if (group.isPresent())
				{
					global::java.util.List nodes = (global::java.util.List) group.@get();
					if (nodes.size() > 1)
					{
						int count = nodes.size();
						polar = new global::com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.PolarResult(polar.distanceMeters / count, polar.bearingDegrees);
					}
				}
			}
			members.@add(new global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember(element, polar));
		}

		/// <summary>
		/// Type test behind ResourceClusterFilter; SplitSegment splits a ring only when every
		/// candidate in it passes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool IsResourceCandidate(global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate candidate)
		{
			return (object) candidate.Element() is global::com.draravan.jopt.member.unit.resource.IResource;
		}

		/// <summary>
		/// Overrides the defaults from the property helper. The split value and the duration and
		/// distance utilizations change only for positive values, so 0 or a negative value keeps
		/// 10, 80.0 and 200.0. The joint-visit divider flag is copied whatever its value. Each
		/// guarded getter is called twice, once for the test and once for the value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReadProperties(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider)
		{
			if (propertyProvider.getPropertyProviderHelper().getjOptClusterResourceSplitValue() > 0)
			{
				resourceSplitValue = propertyProvider.getPropertyProviderHelper().getjOptClusterResourceSplitValue();
			}
			if (propertyProvider.getPropertyProviderHelper().getClusterConstructionMaxDurationUtilization() > 0.0f)
			{
				maxDurationUtilization = (double) propertyProvider.getPropertyProviderHelper().getClusterConstructionMaxDurationUtilization();
			}
			if (propertyProvider.getPropertyProviderHelper().getClusterConstructionMaxDistanceUtilization() > 0.0f)
			{
				maxDistanceUtilization = (double) propertyProvider.getPropertyProviderHelper().getClusterConstructionMaxDistanceUtilization();
			}
			useJointVisitDistanceDivider = propertyProvider.getPropertyProviderHelper().useJointVisitDurationDistanceDivider();
		}

		/// <summary>
		/// The cast throws InvalidCastException for an element that is not an INode. Raising the
		/// node's temporary implausible score is a side effect, and the same object is returned, so
		/// NodeConverter's output is its input by reference.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static global::com.draravan.jopt.member.unit.node.INode ToImplausibleNode(global::com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			global::com.draravan.jopt.member.unit.node.INode node = (global::com.draravan.jopt.member.unit.node.INode) element;
			node.tempIncreaseImplausibleScore();
			return node;
		}

		/// <summary>
		/// Restricts a node's active duty hours for one segment out of segmentCount. For a
		/// preferred-day node whose segmentIndex is below the last index, activation is reset. Then
		/// only original duty-hour indices whose delta from the preferred index is at most
		/// segmentIndex are activated, and the method returns true. Example with segmentCount 3:
		/// index 0 keeps deltas 0, index 1 keeps deltas 0 and 1, and index 2 only resets and
		/// returns false. Non-nodes and nodes without a preferred day are untouched and return
		/// false.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool LimitToPreferredDay(global::com.draravan.jopt.member.unit.IOptimizationElement element, int segmentIndex, int segmentCount)
		{
			bool limited = false;
			if (element is global::com.draravan.jopt.member.unit.node.INode)
			{
				global::com.draravan.jopt.member.unit.node.INode node = (global::com.draravan.jopt.member.unit.node.INode) element;
				if (((global::com.draravan.jopt.member.unit.IOptimizationElement) node).getPreferredHoursInteractionController().hasPreferredDay() && segmentIndex < segmentCount - 1)
				{
					node.resetDutyHoursTempActivation();
					// Indices run from 0 to size - 1 over the original duty hours, not over the
					// currently active ones.
					global::java.util.List dutyHours = node.getOriginalDutyHours();
					// Under the condition checked just above, PreferredIndexLimit returns
					// segmentIndex, so the limit equals the segment index here.
					int limit = global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.PreferredIndexLimit(node, segmentIndex, segmentCount);
					global::java.util.List activeIndices = (global::java.util.List) global::java.util.stream.IntStream.range(0, dutyHours.size()).boxed().filter(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.PreferredIndexFilter(node, limit)).collect(global::java.util.stream.Collectors.toList());
					// The kept indices go in as a HashSet, so duplicates collapse and their order
					// is not carried over.
					node.tempSetActiveDutyHours(new global::java.util.HashSet((global::java.util.Collection) activeIndices));
					limited = true;
				}
				else
				{
					// Last segment, or an index at or past it: a preferred-day node only gets
					// resetDutyHoursTempActivation, with no new temporary set, and the method
					// returns false.
					if (((global::com.draravan.jopt.member.unit.IOptimizationElement) node).getPreferredHoursInteractionController().hasPreferredDay())
					{
						node.resetDutyHoursTempActivation();
					}
				}
			}
			return limited;
		}

		/// <summary>
		/// Reference identity, not equals; through SameElementFilter, a different object with equal
		/// content or the same id does not match.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool IsSameElement(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.member.unit.node.INode node)
		{
			return (object) node == (object) element;
		}

		/// <summary>
		/// True when some node in the group is the very same object as element; an empty group
		/// gives false. NodeListFilter uses it to find a node's joint group.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool ContainsElement(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::java.util.List group)
		{
			return ((global::java.util.Collection) group).stream().anyMatch(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.SameElementFilter(element));
		}

		/// <summary>
		/// Test body for PreferredDayFilter; the INode is viewed as an IOptimizationElement to
		/// reach its preferred-hours controller.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool HasPreferredDay(global::com.draravan.jopt.member.unit.node.INode node)
		{
			return ((global::com.draravan.jopt.member.unit.IOptimizationElement) node).getPreferredHoursInteractionController().hasPreferredDay();
		}

		/// <summary>
		/// Returns segmentIndex as the allowed delta while the node has a preferred day and the
		/// segment is not the last one; otherwise it returns the node's current duty-hour count.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int PreferredIndexLimit(global::com.draravan.jopt.member.unit.node.INode node, int segmentIndex, int segmentCount)
		{
			if (((global::com.draravan.jopt.member.unit.IOptimizationElement) node).getPreferredHoursInteractionController().hasPreferredDay() && segmentIndex < segmentCount - 1)
			{
				return segmentIndex;
			}
			return ((global::com.draravan.jopt.member.unit.IOptimizationElement) node).getDutyHours().size();
		}

		/// <summary>
		/// Unboxes the stream's index and compares its delta from the preferred index with limit,
		/// inclusively. With limit 1, deltas 0 and 1 pass and 2 fails.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool IsWithinPreferredIndex(global::com.draravan.jopt.member.unit.node.INode node, int limit, global::java.lang.Integer index)
		{
			return ((global::com.draravan.jopt.member.unit.IOptimizationElement) node).getPreferredHoursInteractionController().getDeltaPreferreIndex(index.intValue()) <= limit;
		}

		/// <summary>
		/// Puts more important nodes first. When both nodes have non-empty load arrays, importance
		/// is ignored and the larger mean absolute load wins. Example: [2, -4] (mean 3) sorts ahead
		/// of [1, 1] (mean 1). If either load is null or empty, importance decides, so importances
		/// 5 and 8 put the 8 node first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static int CompareNodeImportance(global::com.draravan.jopt.member.unit.node.INode first, global::com.draravan.jopt.member.unit.node.INode second)
		{
			double firstImportance = first.getImportance();
			double secondImportance = second.getImportance();
			// The null and length checks keep AverageAbsolute from seeing an empty array, which
			// would give NaN.
			if (first.getLoad() != null && first.getLoad().Length > 0 && second.getLoad() != null && second.getLoad().Length > 0)
			{
				return global::java.lang.Double.compare(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.AverageAbsolute(second.getLoad()), global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.AverageAbsolute(first.getLoad()));
			}
			return global::java.lang.Double.compare(secondImportance, firstImportance);
		}

		/// <summary>
		/// Flattens a multi-day relation into one new list, master node first and then the related
		/// nodes in their own order; MultiDayRelationNodes applies it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static global::java.util.List RelationNodes(global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation relation)
		{
			var nodes = new global::java.util.ArrayList();
			nodes.add(relation.getMasterNode());
			nodes.addAll((global::java.util.Collection) relation.getRelatedNodes());
			return nodes;
		}

		/// <summary>
		/// Inclusive check against maxRealizationCost; RealizableFilter applies it to trim
		/// ResolveCandidateGroup's shortlist.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private)]
		private bool IsRealizable(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment assignment)
		{
			return assignment.GetElement().GetDrivingCost() <= maxRealizationCost;
		}

		/// <summary>
		/// Looks for the node in the assignment's cluster node collection using that collection's
		/// contains, which relies on equals.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool ClusterContainsNode(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment assignment, global::com.draravan.jopt.member.unit.node.INode node)
		{
			return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment.ExtractCluster(assignment).getNodes().contains(node);
		}

		/// <summary>
		/// Compares first against second by driving cost, so lower costs sort first, for example
		/// 300 before 900; this is the same order as CompareClusterDistance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static int CompareClusterDistanceDesc(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment first, global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment second)
		{
			double firstCost = (double) first.GetElement().GetDrivingCost();
			double secondCost = (double) second.GetElement().GetDrivingCost();
			return global::java.lang.Double.compare(firstCost, secondCost);
		}

		/// <summary>
		/// Cuts a segment into arcs no wider than width along the circle at the segment's radius;
		/// maxDelta is width in degrees, width / (2πr / 360). Example: width 500 and radius 1000
		/// give about 28.65 degrees, so deltas 0, 10, 40 and 45 split into [0, 10] and [40, 45]. A
		/// one-element segment comes back as is and an empty one yields an empty list. New arcs
		/// carry no radius or center angle; BuildSegments sets only their start and end.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$c;D)Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$c;>;")]
		private global::java.util.List SplitByAngle(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment segment, double width)
		{
			var segments = new global::java.util.ArrayList();
			if (segment.GetElements().size() > 1)
			{
				// Sorts the segment's own list in place. For a chunk that SplitByDutyHours passed
				// through unchanged, that list is a subList view, so the matching range of the
				// parent ring is reordered too.
				global::java.util.Collections.sort(segment.GetElements(), global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember.deltaComparer);
				double radius = (double) segment.GetRadius();
				// 2πr is the circumference at the segment's radius; dividing it by 360 gives the
				// arc length of one degree.
				double maxDelta = width / (6.283185307179586 * radius / 360.0);
				global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment current = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment(this);
				// In the BuildSegments flow, each element's driving time holds its angular delta
				// from the ring's center angle, as written by the ring's AddElement; the first
				// element opens the first arc.
				double startDelta = (double) ((global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate) segment.GetElements().@get(0)).GetDrivingTime();
				global::java.util.Iterator iterator = segment.GetElements().iterator();
				while (iterator.hasNext())
				{
					global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate candidate = (global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate) iterator.next();
					// A new arc starts when an element lies more than maxDelta beyond the arc's
					// starting delta, which is the delta of the arc's first element.
					if ((double) candidate.GetDrivingTime() - startDelta > maxDelta)
					{
						if (!current.GetElements().isEmpty())
						{
							segments.@add(current);
						}
						current = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment(this);
						// Read before the AddElement on the next line, which overwrites the
						// candidate's driving time with its delta from the new arc's center angle.
						startDelta = (double) candidate.GetDrivingTime();
						current.AddElement(candidate);
					}
					else
					{
						// Within maxDelta of the arc's start, the candidate joins the open arc;
						// its driving time is rewritten by AddElement after the comparison has
						// used it.
						current.AddElement(candidate);
					}
					// The last candidate closes the open arc. contains relies on Object's equals,
					// which ClusterSegment inherits, so this check compares references.
					if (object.ReferenceEquals(segment.GetElements().@get(segment.GetElements().size() - 1), candidate) && !segments.contains(current) && !current.GetElements().isEmpty())
					{
						segments.@add(current);
					}
				}
			}
			else
			{
				// Exactly one element: the segment itself is returned with its geometry and
				// driving times, without sorting.
				if (!segment.GetElements().isEmpty())
				{
					segments.@add(segment);
				}
			}
			return segments;
		}

		/// <summary>
		/// Separates resources by duty-hour count. Each resource with more than limit duty hours
		/// gets its own segment, and the rest stay together in one segment placed first. Example
		/// with limit 10 and counts 4, 12, 9, 15: [{4, 9}, {12}, {15}]. When none exceed the limit,
		/// the input segment is returned alone in a new list. Every element must be a resource,
		/// because both filters cast to IResource. If all exceed the limit, the first segment is
		/// empty but still included.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$c;I)Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$c;>;")]
		private global::java.util.List SplitByDutyHours(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment segment, int limit)
		{
			global::java.util.List exceeding = (global::java.util.List) ((global::java.util.Collection) global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment.ElementsOf(segment)).stream().filter(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.DutyHoursLimitFilter(limit)).collect(global::java.util.stream.Collectors.toList());
			global::java.util.List within = (global::java.util.List) ((global::java.util.Collection) global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment.ElementsOf(segment)).stream().filter(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.DutyHoursExceedFilter(limit)).collect(global::java.util.stream.Collectors.toList());
			if (exceeding.isEmpty())
			{
				// Wrapping the single-item list in an ArrayList makes the result mutable like the
				// multi-segment result below.
				return new global::java.util.ArrayList((global::java.util.Collection) global::java.util.Collections.singletonList(segment));
			}
			// Copying center angle, radius, start and end lets later steps treat the split pieces
			// exactly like the original segment.
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment withinSegment = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment(this);
			withinSegment.SetCenterAngle(segment.GetCenterAngle());
			withinSegment.SetRadius(segment.GetRadius());
			withinSegment.SetStart(segment.GetStart());
			withinSegment.SetEnd(segment.GetEnd());
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment.AssignElements(withinSegment, within);
			global::java.util.List singles = (global::java.util.List) ((global::java.util.Collection) exceeding).stream().map(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.SegmentElementMapper(this, segment)).collect(global::java.util.stream.Collectors.toList());
			var segments = new global::java.util.ArrayList();
			segments.add(withinSegment);
			segments.addAll((global::java.util.Collection) singles);
			return segments;
		}

		/// <summary>
		/// Splits a ring by resource count and then by duty hours when every element is a resource;
		/// results are flattened in chunk order. Example: 23 resources with chunkSize 10 and none
		/// over the duty limit give segments of 10, 10 and 3. A ring holding any non-resource comes
		/// back alone in a new list. An empty ring counts as all resources and also comes back as
		/// one segment.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$c;II)Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$c;>;")]
		private global::java.util.List SplitSegment(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment segment, int chunkSize, int dutyHoursLimit)
		{
			global::java.util.List elements = global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment.ElementsOf(segment);
			bool onlyResources = ((global::java.util.Collection) elements).stream().allMatch(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ResourceClusterFilter());
			if (!onlyResources)
			{
				return new global::java.util.ArrayList((global::java.util.Collection) global::java.util.Collections.singletonList(segment));
			}
			// Chunking runs before the duty-hour split, so an over-limit resource is split out
			// from its own chunk, and each chunk's within segment keeps at most chunkSize
			// elements.
			global::java.util.List chunks = this.SplitIntoChunks(segment, elements, chunkSize);
			return (global::java.util.List) ((global::java.util.Collection) chunks).stream().map(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.SegmentSplitter(this, dutyHoursLimit)).flatMap(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.SegmentStreamMapper()).collect(global::java.util.stream.Collectors.toList());
		}

		/// <summary>
		/// Builds a one-element segment with the parent's geometry. The candidate is stored through
		/// AssignElements, so its driving time is not recomputed the way AddElement would.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private)]
		private global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment SingleElementSegment(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment segment, global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate candidate)
		{
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment single = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment(this);
			single.SetCenterAngle(segment.GetCenterAngle());
			single.SetRadius(segment.GetRadius());
			single.SetStart(segment.GetStart());
			single.SetEnd(segment.GetEnd());
			var elements = new global::java.util.ArrayList();
			elements.add(candidate);
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment.AssignElements(single, elements);
			return single;
		}

		/// <summary>
		/// Cuts the segment into consecutive chunks of chunkSize plus one shorter rest. Example: 23
		/// elements with chunkSize 10 give fullChunks 2 and remainder 3, for ranges [0,10), [10,20)
		/// and [20,23). A list no longer than chunkSize returns the segment itself. Sizes come from
		/// elements and slices from segment.GetElements(), so both must be the same list, as
		/// SplitSegment passes them. chunkSize must be positive, which resourceSplitValue's guard
		/// provides.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$c;Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/c;>;I)Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$c;>;")]
		private global::java.util.List SplitIntoChunks(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment segment, global::java.util.List elements, int chunkSize)
		{
			if (elements.size() <= chunkSize)
			{
				return new global::java.util.ArrayList((global::java.util.Collection) global::java.util.Collections.singletonList(segment));
			}
			int fullChunks = elements.size() / chunkSize;
			int remainder = elements.size() % chunkSize;
			var chunks = new global::java.util.ArrayList();
			for (int index = 0; index < fullChunks; index++)
			{
				global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment chunk = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment(this);
				chunk.SetCenterAngle(segment.GetCenterAngle());
				chunk.SetRadius(segment.GetRadius());
				chunk.SetStart(segment.GetStart());
				chunk.SetEnd(segment.GetEnd());
				// subList returns a view backed by the segment's list, not a copy; a structural
				// change to that list afterwards invalidates every chunk built here.
				global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment.AssignElements(chunk, segment.GetElements().subList(index * chunkSize, (index + 1) * chunkSize));
				chunks.add(chunk);
			}
			// A size that divides evenly, such as 20 with chunkSize 10, has remainder 0 and
			// produces no rest chunk.
			if (remainder > 0)
			{
				global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment rest = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment(this);
				rest.SetCenterAngle(segment.GetCenterAngle());
				rest.SetRadius(segment.GetRadius());
				rest.SetStart(segment.GetStart());
				rest.SetEnd(segment.GetEnd());
				global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment.AssignElements(rest, segment.GetElements().subList(fullChunks * chunkSize, fullChunks * chunkSize + remainder));
				chunks.add(rest);
			}
			return chunks;
		}

		/// <summary>
		/// Per-cluster step of Realize. BuildMembers turns the elements into members for this
		/// cluster, the sort with ClusterMember.distanceComparer decides which reach the deputy
		/// resource first, and RealizeAll offers them in that order.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private)]
		private void RealizeForCluster(global::java.util.List elements, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, double first, double second, global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			global::java.util.List members = this.BuildMembers(cluster, elements);
			global::java.util.Collections.sort(members, global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember.distanceComparer);
			this.RealizeAll(costAssessor, cluster, members, first, second);
		}

		/// <summary>
		/// Builds ring, chunk and arc segments of elements around center, with width set to
		/// center's mean distance. A ring opens at a member's distance d and takes members below d
		/// + width; its radius is d + width / 2 and its center angle is that member's bearing.
		/// Example with width 100 and distances 20, 50, 119, 125, 260: rings [20, 50, 119], [125]
		/// and [260], with radii 70, 175 and 310. Rings then pass through SplitSegment and
		/// SplitByAngle. Width 0 yields one ring per member.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Lcom/draravan/jopt/framework/analyze/clustering/b/b;Lcom/draravan/jopt/framework/analyze/clustering/b/b;)Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$c;>;")]
		private global::java.util.List BuildSegments(global::java.util.List elements, global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog origin, global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog center)
		{
			// The center's mean distance serves twice, as the ring depth here and as the arc
			// length in SplitByAngle.
			double width = (double) center.GetMeanDistance();
			var members = new global::java.util.ArrayList();
			global::java.util.Iterator elementIterator = elements.iterator();
			while (elementIterator.hasNext())
			{
				global::com.draravan.jopt.member.unit.IOptimizationElement element = (global::com.draravan.jopt.member.unit.IOptimizationElement) elementIterator.next();
				// The offset is measured from the center to the element; below, GetDrivingCost is
				// read as this radial distance and GetDrivingDistance as the bearing in degrees.
				global::com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.PolarResult polar = global::com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarthPolar(center.GetLongitude(), center.GetLatitude(), element.getLongitude(), element.getLatitude());
				members.add(new global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember(element, polar));
			}
			// No elements means an empty result, returned before clusterSource is touched.
			if (members.isEmpty())
			{
				return new global::java.util.ArrayList();
			}
			// The ring walk below assumes members arrive in the order of this sort; a ring only
			// opens at a member that fails the bound set by the ring's first member.
			global::java.util.Collections.sort(members, global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember.distanceComparer);
			double startDistance = (double) ((global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate) members.@get(0)).GetDrivingCost();
			double startAngle = (double) ((global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate) members.@get(0)).GetDrivingDistance();
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment current = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment(this);
			// Center angle is set before any AddElement, so the first ring's deltas are measured
			// from its first member's bearing.
			current.SetRadius(startDistance + width / 2.0);
			current.SetCenterAngle(startAngle);
			var rings = new global::java.util.ArrayList();
			global::java.util.Iterator memberIterator = members.iterator();
			while (memberIterator.hasNext())
			{
				global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate candidate = (global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate) memberIterator.next();
				// Strict bound: a member at exactly d + width opens the next ring.
				if ((double) candidate.GetDrivingCost() < startDistance + width)
				{
					current.AddElement(candidate);
				}
				else
				{
					// With width 0 or below, the very first member already fails the test above;
					// this check keeps that still-empty starting ring out of the list.
					if (!current.GetElements().isEmpty())
					{
						current.SetRadius(startDistance + width / 2.0);
						current.SetCenterAngle(startAngle);
						rings.@add(current);
					}
					// A new ring starts at the failing member, whose distance and bearing become
					// the new start and center angle before it is added.
					current = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment(this);
					startDistance = (double) candidate.GetDrivingCost();
					startAngle = (double) candidate.GetDrivingDistance();
					current.SetRadius(startDistance + width / 2.0);
					current.SetCenterAngle(startAngle);
					current.AddElement(candidate);
				}
				// The last member closes the ring that is still open.
				if (object.ReferenceEquals(members.@get(members.size() - 1), candidate) && !rings.contains(current) && !current.GetElements().isEmpty())
				{
					current.SetRadius(startDistance + width / 2.0);
					current.SetCenterAngle(startAngle);
					rings.@add(current);
				}
			}
			var chunked = new global::java.util.ArrayList();
			for (int index = 0; index < rings.size(); index++)
			{
				// Every ring is split with the configured chunk size and duty-hour limit, and the
				// results keep ring order.
				global::java.util.List split = this.SplitSegment((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment) rings.@get(index), resourceSplitValue, dutyHoursSplitValue);
				chunked.addAll((global::java.util.Collection) split);
			}
			var segments = new global::java.util.ArrayList();
			global::java.util.Iterator segmentIterator = chunked.iterator();
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment segment;
			while (segmentIterator.hasNext())
			{
				segment = (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment) segmentIterator.next();
				// Arcs are cut from every chunk with the same width that set the ring depth.
				global::java.util.List angular = this.SplitByAngle(segment, width);
				segments.addAll((global::java.util.Collection) angular);
			}
			segmentIterator = segments.iterator();
			while (segmentIterator.hasNext())
			{
				segment = (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment) segmentIterator.next();
				// The end is whatever the cluster source's centroid factory returns from a for the
				// segment's elements; BuildSegments needs ApplyPlan here. Every segment shares the
				// same origin object as its start.
				global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog cog = this.GetClusterSource().GetCentroidFactory().a(segment.GetNodes());
				segment.SetEnd(cog);
				segment.SetStart(origin);
			}
			return segments;
		}

		/// <summary>
		/// True when the assignment's cluster holds any node of the list; an empty list gives
		/// false. NodeInListFilter applies it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool ContainsAnyNode(global::java.util.List nodes, global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment assignment)
		{
			return ((global::java.util.Collection) nodes).stream().anyMatch(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterNodeFilter(assignment));
		}

		/// <summary>
		/// Removal test for Realize: a group of exactly one pair is dropped, while a count of 2 or
		/// more keeps the entry for ResolveConflicts.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool HasSingleEntry(global::java.util.Map.Entry entry)
		{
			return ((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CandidateGroup) entry.getValue()).GetCount() == 1;
		}

		/// <summary>
		/// Boxes the key and adds it to the shared set. Set.add returns false for a key already
		/// present, so the predicate rejects every later element with that key.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool AddKey(global::java.util.Set seen, global::java.util.function.ToDoubleFunction keyExtractor, global::com.draravan.jopt.config.types.Position position)
		{
			return seen.add(global::java.lang.Double.valueOf(keyExtractor.applyAsDouble(position)));
		}

		/// <summary>
		/// Applies the test with the node's position first and the given position second;
		/// NearbyNodeFilter supplies both the test and the position.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool MatchesPosition(global::java.util.function.BiPredicate test, global::com.draravan.jopt.config.types.Position position, global::com.draravan.jopt.member.unit.node.INode node)
		{
			return test.test(((global::com.draravan.jopt.member.unit.IOptimizationElement) node).getPosition(), position);
		}

		/// <summary>
		/// Returns a stateful predicate that passes only the first value for each key. Each call
		/// creates a fresh concurrent key set, and reusing the returned predicate carries the seen
		/// keys over. The concurrent set tolerates parallel test calls. Example with PositionKey:
		/// (1, 2), (2, 1) and (3, 3) give keys 3.0, 3.0 and 6.0, so they pass, fail and pass.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/function/ToDoubleFunction<Lcom/draravan/jopt/config/types/Position;>;)Ljava/util/function/Predicate<Lcom/draravan/jopt/config/types/Position;>;")]
		public static global::java.util.function.Predicate DistinctByKey(global::java.util.function.ToDoubleFunction tdf)
		{
			global::java.util.concurrent.ConcurrentHashMap.KeySetView seen = global::java.util.concurrent.ConcurrentHashMap.newKeySet();
			return new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.DistinctKeyFilter(seen, tdf);
		}

		/// <summary>
		/// Mean of absolute values: [3, -5] gives (3 + 5) / 2 = 4. An empty array gives 0.0 / 0.0,
		/// which is NaN, and a null array throws; CompareNodeImportance checks for both before
		/// calling.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static double AverageAbsolute(double[] darr)
		{
			double sum = 0.0;
			for (int index = 0; index < darr.Length; index++)
			{
				sum = sum + global::java.lang.Math.abs(darr[index]);
			}
			return sum / ((double) darr.Length);
		}

		/// <summary>
		/// Returns null until ApplyPlan has stored a source.
		/// </summary>
		private global::com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource GetClusterSource()
		{
			return clusterSource;
		}

		/// <summary>
		/// True for more than limit duty hours: with limit 10, 11 passes and 10 fails. It casts to
		/// IResource like HasDutyHoursWithin. DutyHoursLimitFilter wraps it, and SplitByDutyHours
		/// collects its matches as exceeding, each into its own segment.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool HasDutyHoursBeyond(int limit, global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate candidate)
		{
			return ((global::com.draravan.jopt.member.unit.IOptimizationElement) (global::com.draravan.jopt.member.unit.resource.IResource) (object) candidate.Element()).getDutyHours().size() > limit;
		}

		/// <summary>
		/// Measures the flat-earth distance from the node to the element and compares it strictly
		/// with the joint-visit maximum radius from clusterSource's property provider, so a node
		/// exactly at the radius fails. ApplyPlan must have set clusterSource first.
		/// JointVisitRadiusFilter applies it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private)]
		private bool IsWithinJointVisitRadius(global::com.draravan.jopt.member.unit.IOptimizationElement element, global::com.draravan.jopt.member.unit.node.INode node)
		{
			double distance = (double) global::com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarth(((global::com.draravan.jopt.member.unit.IOptimizationElement) node).getLongitude(), ((global::com.draravan.jopt.member.unit.IOptimizationElement) node).getLatitude(), element.getLongitude(), element.getLatitude());
			return distance < clusterSource.GetPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter();
		}

		/// <summary>
		/// Test behind ClosedClusterFilter: an assignment stays on ResolveCandidateGroup's
		/// shortlist only when its member's HasBothFlags is true.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static bool IsClosed(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment assignment)
		{
			return assignment.GetElement().HasBothFlags();
		}

		/// <summary>
		/// Orders assignments by rising driving cost, so 300 comes before 900; equal costs compare
		/// as 0.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static int CompareClusterDistance(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment first, global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment second)
		{
			double firstCost = (double) first.GetElement().GetDrivingCost();
			double secondCost = (double) second.GetElement().GetDrivingCost();
			return global::java.lang.Double.compare(firstCost, secondCost);
		}

		/// <summary>
		/// Key for realizationCostComparer, which orders ResolveCandidateGroup's shortlist by
		/// rising driving cost.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static double DrivingCostOf(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment assignment)
		{
			return assignment.GetElement().GetDrivingCost();
		}

		/// <summary>
		/// Orders assignments by the value the deputy resource's c returns for each member, larger
		/// first. Values 7 and 3 put the assignment with 7 ahead, because second is compared
		/// against first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
		private static int CompareClusterLoad(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment first, global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment second)
		{
			double firstLoad = (double) first.GetCluster().getDeputyResource().c(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment.ExtractElement(first));
			double secondLoad = (double) second.GetCluster().getDeputyResource().c(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment.ExtractElement(second));
			return global::java.lang.Double.compare(secondLoad, firstLoad);
		}

		/// <summary>
		/// Stores the cluster source, which BuildSegments' centroid step and
		/// IsWithinJointVisitRadius read; it must run before either. A second call replaces the
		/// source.
		/// </summary>
		public virtual void ApplyPlan(global::com.draravan.jopt.framework.analyze.clustering.Entities.IClusterSource source)
		{
			clusterSource = source;
		}

		/// <summary>
		/// Returns the live list from the last ResolveCandidates call rather than a copy; before
		/// any such call it is the empty list from the constructor.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual global::java.util.List GetElements()
		{
			return unrealizedElements;
		}

		/// <summary>
		/// Creates the logger and the shared comparator instances once for the type.
		/// realizationCostComparer is built with Comparator.comparingDouble over DrivingCostOf.
		/// </summary>
		static ClusterRealizer()
		{
			logger = global::org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer>.Value);
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.nodeImportanceComparer = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeImportanceComparer();
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.realizationCostComparer = global::java.util.Comparator.comparingDouble(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterDistanceSelector());
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.clusterLoadComparer = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterLoadComparer();
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.clusterDistanceComparer = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterDistanceComparer();
			global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.clusterDistanceDescComparer = new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterDistanceDescComparer();
		}

		/// <summary>
		/// Shared comparator that puts more important nodes first, as CompareNodeImportance
		/// defines.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::java.util.Comparator NodeImportanceOrder
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.nodeImportanceComparer;
			}
		}

		/// <summary>
		/// Shared comparator that puts assignments with the larger deputy-resource c value first.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::java.util.Comparator ClusterLoadOrder
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.clusterLoadComparer;
			}
		}

		/// <summary>
		/// Shared comparator that orders assignments by rising driving cost.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::java.util.Comparator ClusterDistanceOrder
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.clusterDistanceComparer;
			}
		}

		/// <summary>
		/// Shared comparator with the order CompareClusterDistanceDesc computes, rising driving
		/// cost.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::java.util.Comparator ClusterDistanceDescOrder
		{
			[global::IKVM.Attributes.HideFromJavaAttribute]
			get
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.clusterDistanceDescComparer;
			}
		}

		/// <summary>
		/// Assigned in the static constructor and returned by NodeImportanceOrder.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Comparator<Lcom/draravan/jopt/member/unit/node/INode;>;")]
		internal static global::java.util.Comparator nodeImportanceComparer;

		/// <summary>
		/// ResolveCandidateGroup sorts its shortlist with this comparator, lowest driving cost
		/// first.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Comparator<Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$a;>;")]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static readonly global::java.util.Comparator realizationCostComparer;

		/// <summary>
		/// Assigned in the static constructor and returned by ClusterLoadOrder.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Comparator<Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$a;>;")]
		internal static global::java.util.Comparator clusterLoadComparer;

		/// <summary>
		/// Assigned in the static constructor and returned by ClusterDistanceOrder.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Comparator<Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$a;>;")]
		internal static global::java.util.Comparator clusterDistanceComparer;

		/// <summary>
		/// Assigned in the static constructor and returned by ClusterDistanceDescOrder.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/Comparator<Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$a;>;")]
		internal static global::java.util.Comparator clusterDistanceDescComparer;

		/// <summary>
		/// Holds all cluster/member pairs filed under one element in realizedCandidates or
		/// pendingCandidates. The constructor adds the first pair, so a new group has one entry,
		/// and AddEntry appends without checking for duplicates. The entry list has no locking of
		/// its own, which is why TryRealize locks the group before appending to a realized group.
		/// </summary>
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Private)]
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		internal class CandidateGroup : global::java.lang.Object
		{
			[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$a;>;")]
			private global::java.util.List entries;

			/// <summary>
			/// Enclosing realizer, passed on to every NodeAssignment this group creates.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
			internal global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CandidateGroup(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer realizer, global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member) : 
					base()
			{
				owner = realizer;
				entries = new global::java.util.ArrayList();
				entries.@add(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment(realizer, cluster, member));
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void AddEntry(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member)
			{
				// Appends in call order, so entry 0 is the pair that created the group.
				entries.@add(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment(owner, cluster, member));
			}

			/// <summary>
			/// Returns the live list, not a copy; ResolveCandidateGroup streams it and reads its
			/// first entry for logging.
			/// </summary>
			[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/revision/algorithm/greedy/c/a/a/a$a;>;")]
			public virtual global::java.util.List GetEntries()
			{
				return entries;
			}

			/// <summary>
			/// Entry count; HasSingleEntry compares it with 1 to spot elements accepted by only one
			/// cluster.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual int GetCount()
			{
				return entries.size();
			}
		}

		/// <summary>
		/// Pairs a cluster with the member offered to it. The static Extract methods read the same
		/// fields as the instance getters and are used by the static helpers.
		/// </summary>
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Private)]
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		internal class NodeAssignment : global::java.lang.Object
		{
			private global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster;

			private global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member;

			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
			internal global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public NodeAssignment(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer realizer, global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember member) : 
					base()
			{
				owner = realizer;
				this.cluster = cluster;
				this.member = member;
			}

			public virtual global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster GetCluster()
			{
				return cluster;
			}

			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
			internal static global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember ExtractElement(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment assignment)
			{
				return assignment.member;
			}

			public virtual global::com.draravan.jopt.framework.analyze.clustering.cluster.ClusterMember GetElement()
			{
				return this.member;
			}

			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
			internal static global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster ExtractCluster(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment assignment)
			{
				return assignment.cluster;
			}
		}

		/// <summary>
		/// Group of candidates with ring geometry: radius and center angle come from BuildSegments,
		/// which also sets the start and end centroids at its end. AddElement stamps each candidate
		/// with its angular distance from the center angle, and SplitByAngle reads that value back;
		/// AssignElements swaps in a list without stamping.
		/// </summary>
		[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Private)]
		[global::IKVM.Attributes.SourceFileAttribute(null)]
		internal class ClusterSegment : global::java.lang.Object
		{
			/// <summary>
			/// Ring middle, start distance plus half the width in BuildSegments; SplitByAngle
			/// divides by it. It is 0.0 on a new segment.
			/// </summary>
			private double radius;

			/// <summary>
			/// Bearing in degrees from which AddElement measures each candidate; 0.0 until set.
			/// </summary>
			private double centerAngle;

			/// <summary>
			/// Candidates of this segment; AssignElements can replace it with a list shared with
			/// another segment or a subList view.
			/// </summary>
			[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/c;>;")]
			private global::java.util.List elements;

			/// <summary>
			/// Origin centroid; BuildSegments gives every final segment the same object.
			/// </summary>
			private global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog start;

			/// <summary>
			/// Centroid computed from this segment's elements by BuildSegments' last step.
			/// </summary>
			private global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog end;

			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Final)]
			internal global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ClusterSegment(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer realizer) : 
					base()
			{
				owner = realizer;
				elements = new global::java.util.ArrayList();
			}

			public virtual global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog GetStart()
			{
				return start;
			}

			public virtual void SetCenterAngle(double angle)
			{
				centerAngle = angle;
			}

			public virtual void SetStart(global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog cog)
			{
				start = cog;
			}

			/// <summary>
			/// Appends the candidate and overwrites its driving time with the shorter angle between
			/// its bearing and the center angle, 0 to 180 when both lie in [0, 360). Example:
			/// center 350 and bearing 10 give delta 340 and wrapped 20, so 20 is stored. The center
			/// angle must be set before adding, or deltas are measured from 0.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual void AddElement(global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate candidate)
			{
				elements.@add(candidate);
				double delta = (double) global::java.lang.Math.abs(this.GetCenterAngle() - candidate.GetDrivingDistance());
				double wrapped = 360.0 - delta;
				double angle = delta;
				if (wrapped < delta)
				{
					angle = wrapped;
				}
				candidate.SetDrivingTime(angle);
			}

			/// <summary>
			/// Static accessor used by the outer class's splitting code; it returns the live list.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
			internal static global::java.util.List ElementsOf(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment segment)
			{
				return segment.elements;
			}

			/// <summary>
			/// Replaces the element list with the given one as is, without copying it or
			/// recomputing driving times, and returns that same list.
			/// </summary>
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Static)]
			internal static global::java.util.List AssignElements(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment segment, global::java.util.List newElements)
			{
				segment.elements = newElements;
				return newElements;
			}

			public virtual global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog GetEnd()
			{
				return end;
			}

			public virtual void SetRadius(double value)
			{
				radius = value;
			}

			public virtual void SetEnd(global::com.draravan.jopt.framework.analyze.clustering.Centroids.ClusterCog cog)
			{
				end = cog;
			}

			public virtual double GetCenterAngle()
			{
				return centerAngle;
			}

			public virtual double GetRadius()
			{
				return radius;
			}

			[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/framework/analyze/clustering/cluster/c;>;")]
			public virtual global::java.util.List GetElements()
			{
				return elements;
			}

			/// <summary>
			/// Returns a fresh list of each candidate's element in segment order; BuildSegments
			/// passes it to the centroid factory.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
			public virtual global::java.util.List GetNodes()
			{
				var nodes = new global::java.util.ArrayList();
				((global::java.lang.Iterable) this.GetElements()).forEach(new global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment.NodeCollector(nodes));
				return nodes;
			}

			/// <summary>
			/// Appends the candidate's underlying element; NodeCollector calls it for each
			/// candidate of GetNodes.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
			private static void CollectNode(global::java.util.List nodes, global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate candidate)
			{
				nodes.@add(candidate.Element());
			}

			/// <summary>
			/// Consumer for GetNodes' forEach that writes into the list captured at construction.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			internal sealed class NodeCollector : global::java.util.function.Consumer
			{
				private readonly global::java.util.List nodes;

				internal NodeCollector(global::java.util.List nodes)
				{
					this.nodes = nodes;
				}

				public void accept(object value)
				{
					global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment.CollectNode(nodes, (global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate) value);
				}

				[global::System.Runtime.CompilerServices.SpecialName]
				public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
				{
					return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
				}
			}
		}

		/// <summary>
		/// Predicate that keeps values that are instances of the captured class. The cast to
		/// IOptimizationElement runs first and throws InvalidCastException for any other object.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class InstanceOfElementFilter : global::java.util.function.Predicate
		{
			private readonly global::java.lang.Class type;

			internal InstanceOfElementFilter(global::java.lang.Class type)
			{
				this.type = type;
			}

			public bool test(object value)
			{
				return type.isInstance((object) (global::com.draravan.jopt.member.unit.IOptimizationElement) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Function that casts an element through the captured class to IResource; Class.cast
		/// throws ClassCastException when the element is not of that class.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ResourceCaster : global::java.util.function.Function
		{
			private readonly global::java.lang.Class type;

			internal ResourceCaster(global::java.lang.Class type)
			{
				this.type = type;
			}

			public object apply(object value)
			{
				return (global::com.draravan.jopt.member.unit.resource.IResource) type.cast((object) (global::com.draravan.jopt.member.unit.IOptimizationElement) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Function that casts an element through the captured class to INode; Class.cast throws
		/// ClassCastException when the element is not of that class.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeCaster : global::java.util.function.Function
		{
			private readonly global::java.lang.Class type;

			internal NodeCaster(global::java.lang.Class type)
			{
				this.type = type;
			}

			public object apply(object value)
			{
				return (global::com.draravan.jopt.member.unit.node.INode) type.cast((object) (global::com.draravan.jopt.member.unit.IOptimizationElement) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Predicate that keeps nodes whose preferred-hours controller reports a preferred day.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PreferredDayFilter : global::java.util.function.Predicate
		{
			internal PreferredDayFilter()
			{
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.HasPreferredDay((global::com.draravan.jopt.member.unit.node.INode) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Consumer that applies LimitToPreferredDay to each element with a fixed segment index and
		/// count.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PreferredHoursApplier : global::java.util.function.Consumer
		{
			private readonly int segmentIndex;

			private readonly int segmentCount;

			internal PreferredHoursApplier(int segmentIndex, int segmentCount)
			{
				this.segmentIndex = segmentIndex;
				this.segmentCount = segmentCount;
			}

			public void accept(object value)
			{
				global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ApplyPreferredHours(segmentIndex, segmentCount, (global::com.draravan.jopt.member.unit.IOptimizationElement) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Function that raises each node's temporary implausible score and returns the same node.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeConverter : global::java.util.function.Function
		{
			internal NodeConverter()
			{
			}

			public object apply(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ToImplausibleNode((global::com.draravan.jopt.member.unit.IOptimizationElement) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Function that maps an element to its id.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ElementIdSelector : global::java.util.function.Function
		{
			internal ElementIdSelector()
			{
			}

			public object apply(object value)
			{
				return ((global::com.draravan.jopt.member.unit.IOptimizationElement) value).getId();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Consumer that calls resetDutyHoursTempActivation on each node; the cast throws for
		/// values that are not nodes.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DutyHoursResetter : global::java.util.function.Consumer
		{
			internal DutyHoursResetter()
			{
			}

			public void accept(object value)
			{
				((global::com.draravan.jopt.member.unit.node.INode) value).resetDutyHoursTempActivation();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Consumer that writes each cluster's counts to the debug log through LogCluster.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ClusterLogger : global::java.util.function.Consumer
		{
			internal ClusterLogger()
			{
			}

			public void accept(object value)
			{
				global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.LogCluster((global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Keeps duty-hour indices whose delta from the node's preferred index is at most limit;
		/// LimitToPreferredDay builds it with the limit from PreferredIndexLimit.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PreferredIndexFilter : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.unit.node.INode node;

			private readonly int limit;

			internal PreferredIndexFilter(global::com.draravan.jopt.member.unit.node.INode node, int limit)
			{
				this.node = node;
				this.limit = limit;
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.IsWithinPreferredIndex(node, limit, (global::java.lang.Integer) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Predicate SplitSegment uses with allMatch to decide whether a ring holds only resources.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ResourceClusterFilter : global::java.util.function.Predicate
		{
			internal ResourceClusterFilter()
			{
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.IsResourceCandidate((global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Maps a chunk to the list SplitByDutyHours returns for it; SplitSegment then flattens
		/// those lists through SegmentStreamMapper.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SegmentSplitter : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner;

			private readonly int dutyHoursLimit;

			internal SegmentSplitter(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner, int dutyHoursLimit)
			{
				this.owner = owner;
				this.dutyHoursLimit = dutyHoursLimit;
			}

			public object apply(object value)
			{
				return owner.SplitSegmentByDutyHours(dutyHoursLimit, (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Turns each list of segments into a stream so flatMap joins them in chunk order.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SegmentStreamMapper : global::java.util.function.Function
		{
			internal SegmentStreamMapper()
			{
			}

			public object apply(object value)
			{
				return ((global::java.util.Collection) (global::java.util.List) value).stream();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Keeps candidates with more than limit duty hours; SplitByDutyHours collects them as
		/// exceeding.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DutyHoursLimitFilter : global::java.util.function.Predicate
		{
			private readonly int limit;

			internal DutyHoursLimitFilter(int limit)
			{
				this.limit = limit;
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.HasDutyHoursBeyond(limit, (global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Keeps candidates with at most limit duty hours; SplitByDutyHours collects them as
		/// within.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DutyHoursExceedFilter : global::java.util.function.Predicate
		{
			private readonly int limit;

			internal DutyHoursExceedFilter(int limit)
			{
				this.limit = limit;
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.HasDutyHoursWithin(limit, (global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Maps each exceeding candidate to its own single-element segment that copies the captured
		/// parent segment's geometry.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SegmentElementMapper : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner;

			private readonly global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment segment;

			internal SegmentElementMapper(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner, global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterSegment segment)
			{
				this.owner = owner;
				this.segment = segment;
			}

			public object apply(object value)
			{
				return owner.SingleElementSegment(segment, (global::com.draravan.jopt.framework.analyze.clustering.cluster.IClusterCandidate) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Consumer that Realize passes to forEach; it runs RealizeForCluster for each cluster with
		/// the captured elements, assessor and the two pass-through values.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ClusterProcessor : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner;

			private readonly global::java.util.List elements;

			private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

			private readonly double first;

			private readonly double second;

			internal ClusterProcessor(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner, global::java.util.List elements, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, double first, double second)
			{
				this.owner = owner;
				this.elements = elements;
				this.costAssessor = costAssessor;
				this.first = first;
				this.second = second;
			}

			public void accept(object value)
			{
				owner.RealizeForCluster(elements, costAssessor, first, second, (global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// removeIf predicate in Realize: true for map entries whose group holds exactly one pair,
		/// so those entries are removed.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ActiveCandidateFilter : global::java.util.function.Predicate
		{
			internal ActiveCandidateFilter()
			{
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.HasSingleEntry((global::java.util.Map.Entry) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Predicate that hands the captured element and each assignment to the owner's
		/// MatchesElement and returns its answer.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ElementMatchFilter : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner;

			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal ElementMatchFilter(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner, global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.owner = owner;
				this.element = element;
			}

			public bool test(object value)
			{
				return owner.MatchesElement(element, (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Predicate that keeps node-to-node relations that are instances of the captured class.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class Node2NodeRelationFilter : global::java.util.function.Predicate
		{
			private readonly global::java.lang.Class type;

			internal Node2NodeRelationFilter(global::java.lang.Class type)
			{
				this.type = type;
			}

			public bool test(object value)
			{
				return type.isInstance((object) (global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Function that casts a relation through the captured class to Node2NodesMultiDayRelation;
		/// Class.cast throws ClassCastException for other relations.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class MultiDayRelationCaster : global::java.util.function.Function
		{
			private readonly global::java.lang.Class type;

			internal MultiDayRelationCaster(global::java.lang.Class type)
			{
				this.type = type;
			}

			public object apply(object value)
			{
				return (global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation) type.cast((object) (global::com.draravan.jopt.member.unit.relation.node2node.INode2NodeRelation) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Predicate that keeps multi-day relations whose isForcedSameVisitor is true.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ForcedSameVisitorFilter : global::java.util.function.Predicate
		{
			internal ForcedSameVisitorFilter()
			{
			}

			public bool test(object value)
			{
				return ((global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation) value).isForcedSameVisitor();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Function that maps a relation to its node list, master first, through RelationNodes.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class MultiDayRelationNodes : global::java.util.function.Function
		{
			internal MultiDayRelationNodes()
			{
			}

			public object apply(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.RelationNodes((global::com.draravan.jopt.member.unit.relation.node2nodes.multiday.Node2NodesMultiDayRelation) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Keeps assignments whose cluster holds at least one node of the captured list.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeInListFilter : global::java.util.function.Predicate
		{
			private readonly global::java.util.List nodes;

			internal NodeInListFilter(global::java.util.List nodes)
			{
				this.nodes = nodes;
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ContainsAnyNode(nodes, (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Consumer that applies RemoveFromOtherCluster to each assignment with the captured
		/// cluster to keep and the captured elements list.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeRemover : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster;

			private readonly global::java.util.List elements;

			internal NodeRemover(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, global::java.util.List elements)
			{
				this.cluster = cluster;
				this.elements = elements;
			}

			public void accept(object value)
			{
				global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.RemoveFromOtherCluster(cluster, elements, (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Maps each group to ResolveCandidateGroup's result: null when the forced a call answered
		/// true, and the element otherwise.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class CandidateAssessor : global::java.util.function.Function
		{
			private readonly global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner;

			private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

			internal CandidateAssessor(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
			{
				this.owner = owner;
				this.costAssessor = costAssessor;
			}

			public object apply(object value)
			{
				return owner.ResolveCandidateGroup(costAssessor, (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CandidateGroup) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Drops the null results that mark successful forced calls, so only unrealized elements
		/// remain.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NonNullFilter : global::java.util.function.Predicate
		{
			internal NonNullFilter()
			{
			}

			public bool test(object value)
			{
				return global::java.util.Objects.nonNull((object) (global::com.draravan.jopt.member.unit.IOptimizationElement) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Predicate returned by DistinctByKey; the seen set it holds is the one created by that
		/// single DistinctByKey call.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class DistinctKeyFilter : global::java.util.function.Predicate
		{
			private readonly global::java.util.Set seen;

			private readonly global::java.util.function.ToDoubleFunction keyExtractor;

			internal DistinctKeyFilter(global::java.util.Set seen, global::java.util.function.ToDoubleFunction keyExtractor)
			{
				this.seen = seen;
				this.keyExtractor = keyExtractor;
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.AddKey(seen, keyExtractor, (global::com.draravan.jopt.config.types.Position) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Predicate that keeps nodes flagged with isUseJointVisitDuration.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class JointVisitFilter : global::java.util.function.Predicate
		{
			internal JointVisitFilter()
			{
			}

			public bool test(object value)
			{
				return ((global::com.draravan.jopt.member.unit.node.INode) value).isUseJointVisitDuration();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Key function giving PositionKey, the sum of longitude and latitude, for use with
		/// DistinctByKey.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PositionScoreFunction : global::java.util.function.ToDoubleFunction
		{
			internal PositionScoreFunction()
			{
			}

			public double applyAsDouble(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.PositionKey((global::com.draravan.jopt.config.types.Position) value);
			}
		}

		/// <summary>
		/// BiPredicate that holds when two positions match exactly in both coordinates, through
		/// IsSamePosition.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PositionEqualityTest : global::java.util.function.BiPredicate
		{
			internal PositionEqualityTest()
			{
			}

			public bool test(object first, object second)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.IsSamePosition((global::com.draravan.jopt.config.types.Position) first, (global::com.draravan.jopt.config.types.Position) second);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate and(global::java.util.function.BiPredicate other)
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate negate()
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.BiPredicate or(global::java.util.function.BiPredicate other)
			{
				return global::java.util.function.BiPredicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Function that maps an element to its position.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class PositionSelector : global::java.util.function.Function
		{
			internal PositionSelector()
			{
			}

			public object apply(object value)
			{
				return ((global::com.draravan.jopt.member.unit.IOptimizationElement) value).getPosition();
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function compose(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Function andThen(global::java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Keeps nodes for which the captured BiPredicate holds between the node's position and the
		/// captured position.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NearbyNodeFilter : global::java.util.function.Predicate
		{
			private readonly global::java.util.function.BiPredicate positionTest;

			private readonly global::com.draravan.jopt.config.types.Position position;

			internal NearbyNodeFilter(global::java.util.function.BiPredicate positionTest, global::com.draravan.jopt.config.types.Position position)
			{
				this.positionTest = positionTest;
				this.position = position;
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.MatchesPosition(positionTest, position, (global::com.draravan.jopt.member.unit.node.INode) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Consumer that appends a ClusterMember for each element through AddClusterMember, using
		/// the captured cluster, divider flag, joint groups and target list.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ClusterElementAdder : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster;

			private readonly bool useDivider;

			private readonly global::java.util.List jointGroups;

			private readonly global::java.util.List members;

			internal ClusterElementAdder(global::com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, bool useDivider, global::java.util.List jointGroups, global::java.util.List members)
			{
				this.cluster = cluster;
				this.useDivider = useDivider;
				this.jointGroups = jointGroups;
				this.members = members;
			}

			public void accept(object value)
			{
				global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.AddClusterMember(cluster, useDivider, jointGroups, members, (global::com.draravan.jopt.member.unit.IOptimizationElement) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Keeps joint groups that contain the captured element by reference; AddClusterMember
		/// takes the first such group.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeListFilter : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal NodeListFilter(global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ContainsElement(element, (global::java.util.List) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Predicate that matches a node only when it is the captured element object itself.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class SameElementFilter : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal SameElementFilter(global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.IsSameElement(element, (global::com.draravan.jopt.member.unit.node.INode) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Predicate that keeps assignments whose member has both flags set; it is the first filter
		/// on ResolveCandidateGroup's shortlist.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ClosedClusterFilter : global::java.util.function.Predicate
		{
			internal ClosedClusterFilter()
			{
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.IsClosed((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Keeps assignments within maxRealizationCost; it holds the owner because the bound is an
		/// instance field.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class RealizableFilter : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner;

			internal RealizableFilter(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner)
			{
				this.owner = owner;
			}

			public bool test(object value)
			{
				return owner.IsRealizable((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Predicate that keeps nodes contained in the captured assignment's cluster.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ClusterNodeFilter : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment assignment;

			internal ClusterNodeFilter(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment assignment)
			{
				this.assignment = assignment;
			}

			public bool test(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.ClusterContainsNode(assignment, (global::com.draravan.jopt.member.unit.node.INode) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Keeps nodes closer to the captured element than the joint-visit radius; it holds the
		/// owner because the radius is read through clusterSource.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class JointVisitRadiusFilter : global::java.util.function.Predicate
		{
			private readonly global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner;

			private readonly global::com.draravan.jopt.member.unit.IOptimizationElement element;

			internal JointVisitRadiusFilter(global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer owner, global::com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.owner = owner;
				this.element = element;
			}

			public bool test(object value)
			{
				return owner.IsWithinJointVisitRadius(element, (global::com.draravan.jopt.member.unit.node.INode) value);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Comparator object behind NodeImportanceOrder; compare forwards to CompareNodeImportance.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class NodeImportanceComparer : global::java.util.Comparator
		{
			internal NodeImportanceComparer()
			{
			}

			public int compare(object first, object second)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CompareNodeImportance((global::com.draravan.jopt.member.unit.node.INode) first, (global::com.draravan.jopt.member.unit.node.INode) second);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object other)
			{
				return global::java.lang.Object.instancehelper_equals((object) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		/// <summary>
		/// Key function behind realizationCostComparer that reads an assignment's driving cost.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ClusterDistanceSelector : global::java.util.function.ToDoubleFunction
		{
			internal ClusterDistanceSelector()
			{
			}

			public double applyAsDouble(object value)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.DrivingCostOf((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) value);
			}
		}

		/// <summary>
		/// Comparator object behind ClusterLoadOrder; compare forwards to CompareClusterLoad.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ClusterLoadComparer : global::java.util.Comparator
		{
			internal ClusterLoadComparer()
			{
			}

			public int compare(object first, object second)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CompareClusterLoad((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) first, (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) second);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object other)
			{
				return global::java.lang.Object.instancehelper_equals((object) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		/// <summary>
		/// Comparator object behind ClusterDistanceOrder; compare forwards to
		/// CompareClusterDistance.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ClusterDistanceComparer : global::java.util.Comparator
		{
			internal ClusterDistanceComparer()
			{
			}

			public int compare(object first, object second)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CompareClusterDistance((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) first, (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) second);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object other)
			{
				return global::java.lang.Object.instancehelper_equals((object) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		/// <summary>
		/// Comparator object behind ClusterDistanceDescOrder; compare forwards to
		/// CompareClusterDistanceDesc.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class ClusterDistanceDescComparer : global::java.util.Comparator
		{
			internal ClusterDistanceDescComparer()
			{
			}

			public int compare(object first, object second)
			{
				return global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.CompareClusterDistanceDesc((global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) first, (global::com.draravan.jopt.revision.algorithm.greedy.Clustering.ClusterRealizer.NodeAssignment) second);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public bool equals(object other)
			{
				return global::java.lang.Object.instancehelper_equals((object) this, other);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator reversed()
			{
				return global::java.util.Comparator.__DefaultMethods.reversed(this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
			{
				return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
