/*
 * Turns an elements cluster's resources into one deputy resource that members can be assigned to.
 * The constructor creates one RouteFeasibilityChecker for each pair of resource and working hours
 * and keeps them in a table. It also builds a cursor order in which each resource appears once per
 * duty-hours entry. PlanAssignments ranks the checkers that can take a member by remaining
 * duration, and TryAssignMember adds the visit to the top-ranked one and records it here and in
 * the source cluster, while ContainsMember undoes such a placement. IsFull, GetDeputy,
 * GetNodeCount and Reset walk the ordered resources as a cursor, and the short-named members
 * forward to these methods.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.analyze.clustering.cluster;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.google.common.collect;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using java.util.stream;
using tec.units.ri.quantity;
using tec.units.ri.unit;


namespace com.draravan.jopt.framework.analyze.clustering.cluster.DeputyClusters
{
	/// <summary>
	/// Cursor state and assignment state are separate: Reset clears only the cursor fields, and
	/// Normalize clears only the member-to-checker map.
	/// </summary>
	public class DeputyCluster : java.lang.Object, IDeputyResource
	{
		/// <summary>
		/// Cursor sequence built by OrderResources: a resource appears once for each of its
		/// duty-hours entries, so its length is the total number of those entries across all
		/// resources.
		/// </summary>
		private List orderedResources;

		/// <summary>
		/// Orders ResourceSlot values by their duty-hours index alone, ignoring which resource they
		/// belong to.
		/// </summary>
		public static java.util.Comparator SlotComparator => SlotOrder;

		private IElementsCluster sourceCluster;

		private List resources;

		/// <summary>
		/// Guava table with the resource as row key and the working hours as column key, each
		/// holding the checker for that window; TreeBasedTable keeps both keys in natural order.
		/// </summary>
		private Table checkers;

		/// <summary>
		/// Maps each checker to the members TryAssignMember placed with it; FindChecker scans this
		/// map to locate a member.
		/// </summary>
		private Map assignedMembers;

		/// <summary>
		/// Collects members removed by ContainsMember, grouped by the checker they left.
		/// </summary>
		private Map releasedMembers;

		/// <summary>
		/// Number of distinct checkers after construction; GetResourceCount returns it and nothing
		/// here changes it afterwards.
		/// </summary>
		private int checkerCount;

		/// <summary>
		/// Index into orderedResources of the cursor's current entry; -1 means IsFull has not
		/// advanced since construction or the last Reset.
		/// </summary>
		private int resourcePosition;

		/// <summary>
		/// Zero-based occurrence number of currentResource in the cursor sequence, i.e. how many
		/// times it was already visited since Reset.
		/// </summary>
		private int resourceUseCount;

		private IResource currentResource;

		private bool resetPending;

		/// <summary>
		/// Per resource, the last occurrence number the cursor handed out; cleared by Reset so
		/// counting starts again at 0.
		/// </summary>
		private Map useCounts;

		private string label;

		/// <summary>
		/// Synthetic resource built in the constructor and returned by GetResource.
		/// </summary>
		private IResource deputyResource;

		/// <summary>
		/// Sequence number given to each successfully assigned member; neither Normalize nor Reset
		/// sets it back.
		/// </summary>
		private int nextMemberIndex;

		internal readonly static java.util.Comparator SlotOrder;

		public virtual IElementsCluster GetSourceCluster()
		{
			return sourceCluster;
		}

		private static IResource ResourceOf(ResourceSlot slot)
		{
			return ResourceSlot.GetResource(slot);
		}

		/// <summary>
		/// Only the index is compared, so slots of different resources with the same index tie and
		/// keep their input order in a stable sort.
		/// </summary>
		private static int CompareSlots(ResourceSlot first, ResourceSlot second)
		{
			return java.lang.Integer.compare(ResourceSlot.GetIndex(first), ResourceSlot.GetIndex(second));
		}

		/// <summary>
		/// A checker with exactly zero remaining duration fails this test, so it is never offered
		/// as a candidate.
		/// </summary>
		private static bool HasPositiveScore(RouteFeasibilityChecker checker)
		{
			return checker.GetRemainingDuration() > 0f;
		}

		/// <summary>
		/// Arguments are swapped to sort descending: a checker with 30 remaining comes before one
		/// with 10.
		/// </summary>
		private static int CompareByScoreDescending(RouteFeasibilityChecker first, RouteFeasibilityChecker second)
		{
			return java.lang.Double.compare(second.GetRemainingDuration(), first.GetRemainingDuration());
		}

		private static bool CanAcceptWithTolerance(ClusterMember member, double tolerance, RouteFeasibilityChecker checker)
		{
			return checker.IsLoadFeasible(member, tolerance);
		}

		/// <summary>
		/// Same load check as CanAcceptWithTolerance but with no slack, used for the first, strict
		/// pass.
		/// </summary>
		private static bool CanAcceptMember(ClusterMember member, RouteFeasibilityChecker checker)
		{
			return checker.IsLoadFeasible(member, (double)0f);
		}

		private static bool EntryContainsMember(ClusterMember member, Map.Entry entry)
		{
			return ((List)entry.getValue()).contains(member);
		}

		/// <summary>
		/// Produces slots with indexes 0 to n-1 for a resource with n duty-hours entries; a
		/// resource with none yields an empty list and never appears in the cursor.
		/// </summary>
		private List CreateDutySlots(IResource resource)
		{
			int count = resource.getDutyHours().size();
			return (List)IntStream.range(0, count).mapToObj(new IndexToDutySlot(this, resource)).collect(Collectors.toList());
		}

		private ResourceSlot CreateDutySlot(IResource resource, int index)
		{
			return new ResourceSlot(this, resource, index);
		}

		/// <summary>
		/// Every duty-hours entry must be an IWorkingHours, otherwise the cast throws
		/// InvalidCastException during construction.
		/// </summary>
		private void RegisterDutyHours(IResource resource, IDutyHours dutyHours)
		{
			IWorkingHours workingHours = (IWorkingHours)dutyHours;
			// A second entry for the same resource and working hours replaces the earlier checker
			// in the table, so it is counted once in checkerCount.
			PutChecker(resource, workingHours, new RouteFeasibilityChecker(resource, workingHours));
		}

		private RouteFeasibilityChecker GetChecker(IResource resource, IWorkingHours workingHours)
		{
			return (RouteFeasibilityChecker)checkers.get(resource, workingHours);
		}

		/// <summary>
		/// MethodImplOptions.Synchronized locks on this instance for the duration of the put.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		private void PutChecker(IResource resource, IWorkingHours workingHours, RouteFeasibilityChecker checker)
		{
			checkers.put(resource, workingHours, checker);
		}

		/// <summary>
		/// Expands resources into slots, sorts them by slot index, and maps back to resources,
		/// interleaving by duty-hours position. Example: A has two entries and B one, giving slots
		/// A0, A1, B0, sorted A0, B0, A1, hence A, B, A. The conditional comparator then reorders
		/// that list.
		/// </summary>
		private List OrderResources(List resourceList)
		{
			List result = (List)((Collection)resourceList).stream().map(new ResourceToDutySlots(this)).flatMap(new ListToStream()).sorted(SlotOrder).collect(Collectors.toList());

			List result2 = (List)((Collection)result).stream().map(new DutySlotToResource()).collect(Collectors.toList());
			
			// Collections.sort is stable, so resources that this comparator treats as equal keep
			// the index-based interleaving from the stream above.
			Collections.sort(result2, ResourceComparators.ConditionalComparatorInstance);

			orderedResources = result2;

			return orderedResources;
		}

		/// <summary>
		/// Each entry maps a resource to its duty hours that overlap the node; every one is
		/// replaced by the checker registered for that pair in the constructor.
		/// </summary>
		private List CreateCandidates(Map.Entry entry)
		{
			return (List)((Collection)(List)entry.getValue()).stream().map(new DutyHoursToCandidate(this, entry)).collect(Collectors.toList());
		}

		private RouteFeasibilityChecker GetCandidate(Map.Entry entry, IDutyHours dutyHours)
		{
			return GetChecker((IResource)entry.getKey(), (IWorkingHours)dutyHours);
		}

		/// <summary>
		/// Returns the checkers that could take the member, best first, or an empty list. The
		/// member's flags record how far it got through the checks.
		/// </summary>
		public virtual List PlanAssignments(IEntityCostAssessor costAssessor, ClusterMember member, double primaryFactor, double secondaryFactor, bool strict, double tolerance)
		{
			INode node = (INode)member.Element();
			// No feasible resource ends the search before any member flag is changed.
			List list = ClusterCandidates.GetFeasibleResources(costAssessor, GetResources(), node);
			if (list.isEmpty())
			{
				return new ArrayList();
			}
			// Primary marks that at least one resource is feasible; it stays set even if the next
			// stage finds no overlapping hours.
			member.SetPrimary(true);
			Map map = ClusterCandidates.GetOverlappingDutyHours(list, node);
			if (map.keySet().isEmpty())
			{
				return new ArrayList();
			}
			member.SetSecondary(true);
			// All candidate checkers across resources in one list, ordered by remaining duration,
			// largest first.
			List sorted = (List)((Collection)map.entrySet()).stream().map(new EntryToCandidates(this)).flatMap(new ListToStream()).sorted(new CandidateComparer()).collect(Collectors.toList());

			// First pass: positive remaining duration and a load check with zero tolerance.
			List accepted = (List)((Collection)sorted).stream().filter(new PositiveScorePredicate()).filter(new CanAcceptMemberPredicate(member)).collect(Collectors.toList());

			// The relaxed pass runs only when the strict pass found nothing; a tolerance of 0 or
			// less keeps the empty result.
			if (accepted.isEmpty() && tolerance > 0f)
			{
				// Repeats the filter on the same sorted list with the caller's tolerance, so the
				// order is still by remaining duration.
				accepted = (List)((Collection)sorted).stream().filter(new HasPositiveScorePredicate()).filter(new ScoreAboveThresholdPredicate(member, tolerance)).collect(Collectors.toList());
			}
			return accepted;
		}

		private static bool IsPositiveScore(RouteFeasibilityChecker checker)
		{
			return checker.GetRemainingDuration() > 0f;
		}

		private void RegisterResource(IResource resource)
		{
			((Iterable)resource.getDutyHours()).forEach(new DutyHoursRegistrar(this, resource));
		}

		/// <summary>
		/// Returns the checker whose member list contains the member, or an empty Optional if none
		/// does, which is always the case right after Normalize.
		/// </summary>
		private Optional FindChecker(ClusterMember member)
		{
			return ((Collection)assignedMembers.entrySet()).stream().filter(new EntryMatchesMember(member)).findFirst().map(new EntryKeyMapper());
		}

		private List GetOrderedResources()
		{
			return orderedResources;
		}

		public virtual List GetResources()
		{
			return resources;
		}

		/// <summary>
		/// Order matters: checkers must be registered before checkerCount is read, and
		/// OrderResources fills the cursor sequence before any IsFull call.
		/// </summary>
		public DeputyCluster(IElementsCluster cluster, string label)
		{
			assignedMembers = new HashMap();
			releasedMembers = new HashMap();
			checkerCount = 0;
			// Placeholder list, replaced by OrderResources further down.
			orderedResources = new ArrayList();
			resourcePosition = -1;
			resourceUseCount = 0;
			resetPending = true;
			useCounts = new HashMap();
			// Reassigned from the label argument below.
			this.label = "";
			nextMemberIndex = 0;
			sourceCluster = cluster;
			resources = cluster.getResources();
			this.label = label;
			// Created before registration because RegisterDutyHours writes into it.
			checkers = TreeBasedTable.create();
			((Collection)resources).stream().forEach(new ResourceRegistrar(this));
			checkerCount = checkers.values().size();
			OrderResources(GetResources());
			ArrayList arrayList = new ArrayList();
			// Single fixed one-hour working-hours window, the only duty hours of the deputy
			// resource.
			arrayList.add(new WorkingHours(ZonedDateTime.of(1989, Month.FEBRUARY.getValue(), 19, 9, 30, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(1989, Month.FEBRUARY.getValue(), 19, 10, 30, 0, 0, ZoneId.of("Europe/Berlin"))));
			// Named "Deputy" plus the label, placed at the latitude and longitude from
			// getLocalResourceClusterCOG, with zero duration and a zero-kilometre quantity.
			deputyResource = new CapacityResource(new java.lang.StringBuilder().append("Deputy").append(this.label).toString(), cluster.getLocalResourceClusterCOG().GetLatitude(), cluster.getLocalResourceClusterCOG().GetLongitude(), Duration.ofSeconds(0L), Quantities.getQuantity((Number)java.lang.Integer.valueOf(0), MetricPrefix.KILO(Units.METRE)), arrayList);
		}

		/// <summary>
		/// Only the member-to-checker map is cleared: checkers keep their visits, and
		/// releasedMembers, nextMemberIndex and the cursor are unchanged.
		/// </summary>
		public virtual void Normalize()
		{
			assignedMembers.clear();
		}

		public virtual string GetLabel()
		{
			return label;
		}

		/// <summary>
		/// Despite its name, this removes the member: it takes the visit off its checker, moves it
		/// from assignedMembers to releasedMembers and uncollects its node, returning false when
		/// the member is not assigned.
		/// </summary>
		public virtual bool ContainsMember(ClusterMember member)
		{
			Optional optional = FindChecker(member);
			if (!optional.isPresent())
			{
				return false;
			}
			RouteFeasibilityChecker checker = (RouteFeasibilityChecker)optional.get();
			checker.RemoveVisit(member);
			((List)assignedMembers.get(checker)).remove(member);
			List released = (List)releasedMembers.get(checker);
			if (released == null)
			{
				released = new ArrayList();
				releasedMembers.put(checker, released);
			}
			released.add(member);
			// Mirrors addCollectedNode in TryAssignMember so the source cluster no longer counts
			// this node as collected.
			GetSourceCluster().removeCollectedNode(member.Element());
			return true;
		}

		/// <summary>
		/// Plans candidates, then tries only the first, i.e. the one with the largest remaining
		/// duration; lower-ranked candidates are not tried if that visit is refused.
		/// </summary>
		public virtual bool TryAssignMember(IEntityCostAssessor costAssessor, ClusterMember member, double primaryFactor, double secondaryFactor, bool strict, double tolerance)
		{
			List list = PlanAssignments(costAssessor, member, primaryFactor, secondaryFactor, strict, tolerance);
			if (list.isEmpty())
			{
				return false;
			}
			// TryAddVisit receives the factors, strictness and tolerance that PlanAssignments does
			// not consume itself.
			bool added = ((RouteFeasibilityChecker)list.get(0)).TryAddVisit(member, primaryFactor, secondaryFactor, strict, tolerance);
			if (added)
			{
				List members = (List)assignedMembers.get(list.get(0));
				if (members == null)
				{
					members = new ArrayList();
					assignedMembers.put(list.get(0), members);
				}
				member.SetProcessed(true);
				member.SetAssigned(true);
				// Successive successes get 0, 1, 2 and so on, across all checkers of this
				// instance.
				member.SetIndex(nextMemberIndex++);
				members.add(member);
				GetSourceCluster().addCollectedNode(member.Element());
			}
			else
			{
				// A refused visit is reported to the source cluster as almost collected, and no
				// member flags are set.
				GetSourceCluster().addAlmostCollectedMember(member);
			}
			return added;
		}

		public virtual int GetResourceCount()
		{
			return checkerCount;
		}

		/// <summary>
		/// Returns the remaining duration of the checker holding the member; when unassigned it
		/// returns C#'s Double.MinValue, the most negative double.
		/// </summary>
		public virtual double GetMemberCost(ClusterMember member)
		{
			Optional optional = FindChecker(member);
			if (!optional.isPresent())
			{
				return System.Double.MinValue;
			}
			return ((RouteFeasibilityChecker)optional.get()).GetRemainingDuration();
		}

		public virtual IResource GetResource()
		{
			return deputyResource;
		}

		/// <summary>
		/// Has no effect; AddMember calls it and so also does nothing.
		/// </summary>
		[Obsolete]
		public virtual void OnMemberAssigned(ClusterMember member)
		{
		}

		[Obsolete]
		public virtual void RemoveMember(ClusterMember member)
		{
		}

		[Obsolete]
		public virtual double GetLegacyCost()
		{
			return 0.0;
		}

		/// <summary>
		/// Advances the cursor rather than testing capacity: returns true and moves to the next
		/// entry, or false at the end. For A, B, A it yields A with 0, B with 0, then A with 1,
		/// then false.
		/// </summary>
		public virtual bool IsFull()
		{
			int num = resourcePosition + 1;
			if (GetOrderedResources().size() <= num)
			{
				return false;
			}
			currentResource = (IResource)GetOrderedResources().get(num);
			// The default of -1 makes a resource's first occurrence 0.
			resourceUseCount = ((java.lang.Integer)useCounts.getOrDefault(currentResource, java.lang.Integer.valueOf(-1))).intValue() + 1;
			useCounts.put(currentResource, java.lang.Integer.valueOf(resourceUseCount));
			resourcePosition++;
			return true;
		}

		/// <summary>
		/// Rewinds the cursor so the next IsFull starts again at the first ordered resource with
		/// fresh occurrence counts.
		/// </summary>
		public virtual void Reset()
		{
			resourcePosition = -1;
			resourceUseCount = 0;
			useCounts.clear();
			resetPending = true;
		}

		/// <summary>
		/// Returns null until IsFull first succeeds; after the end it still holds the last
		/// resource.
		/// </summary>
		public virtual IResource GetDeputy()
		{
			return currentResource;
		}

		/// <summary>
		/// Occurrence number of the current resource, which GetWorkingHoursIndex also exposes.
		/// </summary>
		public virtual int GetNodeCount()
		{
			return resourceUseCount;
		}

		[SpecialName]
		public static void InitializeStatics()
		{
		}

		public virtual IElementsCluster GetCluster()
		{
			return sourceCluster;
		}

		public virtual bool TryAddMember(IEntityCostAssessor costAssessor, ClusterMember member, double primaryFactor, double secondaryFactor, bool strict, double tolerance)
		{
			return TryAssignMember(costAssessor, member, primaryFactor, secondaryFactor, strict, tolerance);
		}

		[Obsolete]
		public virtual void AddMember(ClusterMember member)
		{
			OnMemberAssigned(member);
		}

		/// <summary>
		/// Short-named members below forward to the descriptive methods of this class without extra
		/// logic.
		/// </summary>
		public virtual bool a(IEntityCostAssessor costAssessor, ClusterMember member, double primaryFactor, double secondaryFactor, bool strict, double tolerance) => TryAssignMember(costAssessor, member, primaryFactor, secondaryFactor, strict, tolerance);

		public virtual List b(IEntityCostAssessor costAssessor, ClusterMember member, double primaryFactor, double secondaryFactor, bool strict, double tolerance) => PlanAssignments(costAssessor, member, primaryFactor, secondaryFactor, strict, tolerance);

		public virtual IResource b() => GetResource();

		public virtual double c(ClusterMember member) => GetMemberCost(member);

		public virtual bool c() => IsFull();

		public virtual bool d(ClusterMember member) => ContainsMember(member);

		public virtual IResource d() => GetDeputy();

		public virtual int e() => GetNodeCount();

		public virtual int f() => GetResourceCount();

		public virtual void h() => Reset();

		public virtual List k() => GetResources();

		/// <summary>
		/// MoveNext, GetVisitingResource, GetWorkingHoursIndex and GetIterationCount are further
		/// aliases of the cursor methods.
		/// </summary>
		public virtual bool MoveNext() => IsFull();

		public virtual IResource GetVisitingResource() => GetDeputy();

		public virtual int GetWorkingHoursIndex() => GetNodeCount();

		public virtual int GetIterationCount() => GetResourceCount();

		/// <summary>
		/// SlotOrder is assigned once here, before any instance orders its resources.
		/// </summary>
		static DeputyCluster()
		{
			SlotOrder = new DutySlotComparer();
		}

		/// <summary>
		/// Pairs a resource with the position of one of its duty-hours entries, used only while
		/// building the cursor sequence.
		/// </summary>
		internal class ResourceSlot : java.lang.Object
		{
			private IResource resource;

			private int index;

			internal DeputyCluster owner;

			public ResourceSlot(DeputyCluster owner, IResource resource, int index)
			{
				this.owner = owner;
				this.index = -1;
				this.resource = resource;
				this.index = index;
			}

			internal static int GetIndex(ResourceSlot slot)
			{
				return slot.index;
			}

			internal static IResource GetResource(ResourceSlot slot)
			{
				return slot.resource;
			}
		}

		/// <summary>
		/// Consumer run for each resource in the constructor, registering a checker for every
		/// duty-hours entry of that resource.
		/// </summary>
		internal sealed class ResourceRegistrar : Consumer
		{
			private readonly DeputyCluster owner;

			internal ResourceRegistrar(DeputyCluster owner)
			{
				this.owner = owner;
			}

			public void accept(object resource)
			{
				owner.RegisterResource((IResource)resource);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Stream filter matching map entries whose member list contains the given member.
		/// </summary>
		internal sealed class EntryMatchesMember : Predicate
		{
			private readonly ClusterMember member;

			internal EntryMatchesMember(ClusterMember member)
			{
				this.member = member;
			}

			public bool test(object entry)
			{
				return DeputyCluster.EntryContainsMember(member, (Map.Entry)entry);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Extracts the checker key from an assignedMembers entry.
		/// </summary>
		internal sealed class EntryKeyMapper : Function
		{
			internal EntryKeyMapper()
			{
			}

			public object apply(object entry)
			{
				return (RouteFeasibilityChecker)((Map.Entry)entry).getKey();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Turns a resource-to-duty-hours entry into its list of checkers for PlanAssignments.
		/// </summary>
		internal sealed class EntryToCandidates : Function
		{
			private readonly DeputyCluster owner;

			internal EntryToCandidates(DeputyCluster owner)
			{
				this.owner = owner;
			}

			public object apply(object entry)
			{
				return owner.CreateCandidates((Map.Entry)entry);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Used with flatMap to merge per-resource lists into one stream.
		/// </summary>
		internal sealed class ListToStream : Function
		{
			internal ListToStream()
			{
			}

			public object apply(object list)
			{
				return ((Collection)(List)list).stream();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Sorts candidate checkers by remaining duration, largest first.
		/// </summary>
		internal sealed class CandidateComparer : java.util.Comparator
		{
			internal CandidateComparer()
			{
			}

			public int compare(object first, object second)
			{
				return DeputyCluster.CompareByScoreDescending((RouteFeasibilityChecker)first, (RouteFeasibilityChecker)second);
			}

			public java.util.Comparator thenComparing(java.util.Comparator other)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			public bool equals(object other)
			{
				return java.lang.Object.instancehelper_equals(this, other);
			}

			public java.util.Comparator reversed()
			{
				return java.util.Comparator.__DefaultMethods.reversed(this);
			}

			public java.util.Comparator thenComparing(Function keyExtractor, java.util.Comparator keyComparator)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			public java.util.Comparator thenComparing(Function keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			public java.util.Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			public java.util.Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			public java.util.Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		/// <summary>
		/// Strict-pass filter that drops checkers with no remaining duration.
		/// </summary>
		internal sealed class PositiveScorePredicate : Predicate
		{
			internal PositiveScorePredicate()
			{
			}

			public bool test(object checker)
			{
				return DeputyCluster.IsPositiveScore((RouteFeasibilityChecker)checker);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Captures the member for the zero-tolerance load check.
		/// </summary>
		internal sealed class CanAcceptMemberPredicate : Predicate
		{
			private readonly ClusterMember member;

			internal CanAcceptMemberPredicate(ClusterMember member)
			{
				this.member = member;
			}

			public bool test(object checker)
			{
				return DeputyCluster.CanAcceptMember(member, (RouteFeasibilityChecker)checker);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Relaxed-pass filter with the same test as PositiveScorePredicate.
		/// </summary>
		internal sealed class HasPositiveScorePredicate : Predicate
		{
			internal HasPositiveScorePredicate()
			{
			}

			public bool test(object checker)
			{
				return DeputyCluster.HasPositiveScore((RouteFeasibilityChecker)checker);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Captures the member and tolerance for the relaxed load check.
		/// </summary>
		internal sealed class ScoreAboveThresholdPredicate : Predicate
		{
			private readonly ClusterMember member;

			private readonly double tolerance;

			internal ScoreAboveThresholdPredicate(ClusterMember member, double tolerance)
			{
				this.member = member;
				this.tolerance = tolerance;
			}

			public bool test(object checker)
			{
				return DeputyCluster.CanAcceptWithTolerance(member, tolerance, (RouteFeasibilityChecker)checker);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Maps a resource to its duty-hours slots for OrderResources.
		/// </summary>
		internal sealed class ResourceToDutySlots : Function
		{
			private readonly DeputyCluster owner;

			internal ResourceToDutySlots(DeputyCluster owner)
			{
				this.owner = owner;
			}

			public object apply(object resource)
			{
				return owner.CreateDutySlots((IResource)resource);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Reduces a sorted slot back to its resource.
		/// </summary>
		internal sealed class DutySlotToResource : Function
		{
			internal DutySlotToResource()
			{
			}

			public object apply(object slot)
			{
				return DeputyCluster.ResourceOf((ResourceSlot)slot);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Builds the slot for one duty-hours index of the captured resource.
		/// </summary>
		internal sealed class IndexToDutySlot : IntFunction
		{
			private readonly DeputyCluster owner;

			private readonly IResource resource;

			internal IndexToDutySlot(DeputyCluster owner, IResource resource)
			{
				this.owner = owner;
				this.resource = resource;
			}

			public object apply(int index)
			{
				return owner.CreateDutySlot(resource, index);
			}
		}

		/// <summary>
		/// Looks up the checker for the captured resource and one of its duty hours.
		/// </summary>
		internal sealed class DutyHoursToCandidate : Function
		{
			private readonly DeputyCluster owner;

			private readonly Map.Entry entry;

			internal DutyHoursToCandidate(DeputyCluster owner, Map.Entry entry)
			{
				this.owner = owner;
				this.entry = entry;
			}

			public object apply(object dutyHours)
			{
				return owner.GetCandidate(entry, (IDutyHours)dutyHours);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Registers one checker per duty-hours entry of the captured resource.
		/// </summary>
		internal sealed class DutyHoursRegistrar : Consumer
		{
			private readonly DeputyCluster owner;

			private readonly IResource resource;

			internal DutyHoursRegistrar(DeputyCluster owner, IResource resource)
			{
				this.owner = owner;
				this.resource = resource;
			}

			public void accept(object dutyHours)
			{
				owner.RegisterDutyHours(resource, (IDutyHours)dutyHours);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Comparator instance behind SlotOrder, comparing slots by index only.
		/// </summary>
		internal sealed class DutySlotComparer : java.util.Comparator
		{
			internal DutySlotComparer()
			{
			}

			public int compare(object first, object second)
			{
				return DeputyCluster.CompareSlots((ResourceSlot)first, (ResourceSlot)second);
			}

			public java.util.Comparator thenComparing(java.util.Comparator other)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, other);
			}

			public bool equals(object other)
			{
				return java.lang.Object.instancehelper_equals(this, other);
			}

			public java.util.Comparator reversed()
			{
				return java.util.Comparator.__DefaultMethods.reversed(this);
			}

			public java.util.Comparator thenComparing(Function keyExtractor, java.util.Comparator keyComparator)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			public java.util.Comparator thenComparing(Function keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			public java.util.Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			public java.util.Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			public java.util.Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}
	}
}
