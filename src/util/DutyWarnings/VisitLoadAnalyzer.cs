/*
 * Estimates, from duty hours alone, whether each day's node visits fit the duty hours of the
 * resources allowed to take them, and reports days and nodes that look overloaded. The constructor
 * splits the entity's elements into nodes and resources and finds the planning horizon from the
 * earliest first and the latest last duty hours. BuildWarnings first runs TimeTableBuilder, which
 * buckets node and resource duty hours by day into the analyzer's maps, derives per-day visit
 * totals, candidate counts and overlap minutes, and prints the node table to standard output.
 * DailyWarningBuilder then reads those maps to write text warnings per day, and its
 * ResourceAssigner greedily places each node on one day with one resource, adding warning events
 * to the shared list and passing each one to the warning streamer. The nested classes reach the
 * analyzer's private state only through the static Get accessors, so the day tables must be filled
 * before the warning builder reads them.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.stream.info;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.@operator.helper.condition;
using com.draravan.jopt.util.Events;
using com.google.common.collect;
using ikvm.@internal;
using java.lang;
using java.time;
using java.time.format;
using java.time.temporal;
using java.util;
using java.util.concurrent.atomic;
using java.util.function;
using java.util.stream;
using org.apache.commons.lang3.tuple;
using org.apache.logging.log4j;
using Object = java.lang.Object;

namespace com.draravan.jopt.util.DutyWarnings
{
	public partial class VisitLoadAnalyzer : Object
	{
		/// <summary>
		/// Threshold for three checks in CheckLimits: a day total more than 1.5 times the average,
		/// and a maximum, or any day, more than 1.5 times the lowest day total. The warning texts
		/// call this "50% more".
		/// </summary>
		private const double UsualLoadFactor = 1.5;

		/// <summary>
		/// A day whose ratio from RecordDailyRatio is above 5 gets a "too many nodes" warning in
		/// WarnIfBusy; a ratio of exactly 5 does not.
		/// </summary>
		private const int MaxDailyNodeRatio = 5;

		/// <summary>
		/// Receives the debug traces of AssignNodes and the remaining capacities per day.
		/// </summary>
		private static readonly Logger log;

		/// <summary>
		/// Collects IWarningEvent objects from ResourceAssigner. Nothing in this class clears it,
		/// so repeated BuildWarnings calls append to the same list, and GetWarnings hands out this
		/// very instance.
		/// </summary>
		private readonly LinkedList warningEvents;

		/// <summary>
		/// Null when the constructor received no property provider; StreamWarning uses it for every
		/// collected event.
		/// </summary>
		private readonly IWarningStreamer warningStreamer;

		/// <summary>
		/// The first duty hours with the earliest begin among all nodes and resources;
		/// TimeTableBuilder takes its day start as the first day of the tables.
		/// </summary>
		private readonly IDutyHours earliestDuty;

		/// <summary>
		/// The last duty hours with the latest end among all nodes and resources; TimeTableBuilder
		/// derives the last table day from it.
		/// </summary>
		private readonly IDutyHours latestDuty;

		/// <summary>
		/// Guava immutable list of the entity's elements that are IResource, in the entity's
		/// element order.
		/// </summary>
		private readonly List resources;

		/// <summary>
		/// Guava immutable list of the entity's elements that are INode, in the entity's element
		/// order.
		/// </summary>
		private readonly List nodes;

		/// <summary>
		/// Null when no assessor was passed; it is handed to ConditionWatchdog.auditNode2Resource
		/// for every node-to-resource check.
		/// </summary>
		private readonly IEntityCostAssessor costAssessor;

		/// <summary>
		/// Day to the sum of the Integer middle values of that day's node triples, which
		/// BuildNodeTable fills with visit seconds. CheckLimits compares days by these totals.
		/// </summary>
		private Map dailyVisitTotals;

		/// <summary>
		/// Day to an ImmutablePair whose left is the summed visit seconds and whose right is the
		/// number of node-visit and resource pairs that passed the assignment audit.
		/// </summary>
		private Map dailyLimits;

		/// <summary>
		/// Day to a map from node id to overlap minutes between that node's duty hours and the
		/// hours of a resource allowed to take it; RecordDailyRatio sums these per day.
		/// </summary>
		private Map dailyNodeMinutes;

		private static readonly Locale locale;

		/// <summary>
		/// Shared by FormatDay for log lines and NodeResourceDay.toString.
		/// </summary>
		private static readonly DateTimeFormatter dayFormatter;

		/// <summary>
		/// Day to a list of ImmutableTriple(duty hours, visit seconds, node id), filled by
		/// BuildNodeTable; its keys drive every later per-day pass.
		/// </summary>
		private readonly Map dailyNodeVisits;

		/// <summary>
		/// Day to a list of ImmutablePair(duty hours, resource id), filled by BuildResourceTable.
		/// </summary>
		private readonly Map dailyResourceVisits;

		/// <summary>
		/// False unless SetFlatEarthEnabled(true) is called; when true, AssignNodes also subtracts
		/// a distance term from the chosen resource's capacity.
		/// </summary>
		private bool flatEarthEnabled;

		/// <summary>
		/// Runs once per type, so the logger, locale and formatter are shared by all analyzers.
		/// </summary>
		static VisitLoadAnalyzer()
		{
			log = LogManager.getLogger(ClassLiteral<VisitLoadAnalyzer>.Value);
			locale = new Locale("de_DE");
			// Formats days as two-digit day, abbreviated month name and four-digit year; only used
			// for readable output, never as a map key.
			dayFormatter = DateTimeFormatter.ofPattern("dd MMM yyyy", locale);
		}

		public static void ResetStatics()
		{
		}

		/// <summary>
		/// Reads the nodes and resources of the entity's routes. The planning horizon runs from
		/// the earliest first duty hours to the latest last duty hours among them; an entity with
		/// no duty hours at all is rejected. Warnings are streamed only when a property provider
		/// is given, and node-to-resource audits need the cost assessor.
		/// </summary>
		public VisitLoadAnalyzer(com.draravan.jopt.member.bucket.entity.IEntity ie, Optional ipp, Optional ieca)
		{
			// The four day-keyed maps below order their keys by instant, earlier days first, so
			// per-day passes in PrintTimeTable and CheckLimits run in time order.
			warningEvents = new LinkedList();
			dailyNodeVisits = new TreeMap(new EarliestFirstComparer());
			dailyResourceVisits = new TreeMap(new EarliestFirstComparer());
			dailyVisitTotals = new TreeMap(new EarliestFirstComparer());
			dailyLimits = new TreeMap(new LatestFirstComparer());
			dailyNodeMinutes = new TreeMap(new LatestFirstComparer());
			// Elements are read once here; later changes to the entity are not seen by the
			// analyzer.
			List elements = ie.getAllEntityElements();
			// Keeps the elements that are INode and casts them; an element implementing both INode
			// and IResource lands in both lists.
			nodes = (List)new CopyToImmutableList().apply(elements.stream().filter(new IsNodePredicate()).map(new CastToNodeFunction(ClassLiteral<INode>.Value)).collect(Collectors.toList()));
			resources = (List)new CopyToImmutableList().apply(elements.stream().filter(new IsResourcePredicate()).map(new CastToResourceFunction(ClassLiteral<IResource>.Value)).collect(Collectors.toList()));
			// A missing assessor becomes null rather than an empty Optional, and is passed on as
			// null.
			costAssessor = (IEntityCostAssessor)ieca.orElse(null);
			// Without a property provider there is no streamer; the field stays null.
			warningStreamer = ipp.isPresent() ? ((com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)ipp.get()).getWarningStreamer() : null;
			// The resolver only reads list positions, so "first" and "last" here mean the first
			// and last entries of each element's duty-hours list, not a comparison of times.
			DutyHoursResolver resolver = new DutyHoursResolver(this);
			// Nodes are scanned before resources; with equal begin or end times the element seen
			// first keeps its hours because the comparisons below are strict.
			ArrayList owners = new ArrayList(nodes);
			owners.addAll(resources);
			Iterator iterator = owners.iterator();
			while (iterator.hasNext())
			{
				IOptimizationElement element = (IOptimizationElement)iterator.next();
				// An element with an empty duty-hours list yields null for both first and last and
				// is skipped by the checks below.
				IDutyHours first = resolver.FirstHours(element);
				IDutyHours last = resolver.LastHours(element);
				// Keeps the duty hours with the earliest window begin seen so far. Example: a node
				// first starting 08:00 and a resource first starting 07:30 on the same day leave
				// the resource's hours here.
				if (first != null && (earliestDuty == null || first.getTimeWindow().getBegin().isBefore(earliestDuty.getTimeWindow().getBegin())))
				{
					earliestDuty = first;
				}
				// Keeps the duty hours with the latest window end seen so far, independent of
				// which element supplied earliestDuty.
				if (last != null && (latestDuty == null || last.getTimeWindow().getEnd().isAfter(latestDuty.getTimeWindow().getEnd())))
				{
					latestDuty = last;
				}
			}
			// Null here means no node or resource had any duty hours, so there is no horizon to
			// build tables on.
			if (earliestDuty == null)
			{
				// The supplier creates a plain IllegalArgumentException with no message.
				throw (IllegalArgumentException)new NewIllegalArgumentSupplier().get();
			}
		}

		/// <summary>
		/// Orders ZonedDateTime keys through CompareLatestFirst, which puts the earlier instant
		/// first; the other members only delegate to Comparator's default methods.
		/// </summary>
		private sealed class LatestFirstComparer : Comparator
		{
			public int compare(object s, object t)
			{
				return CompareLatestFirst((ZonedDateTime)s, (ZonedDateTime)t);
			}

			public Comparator thenComparing(Comparator s)
			{
				return Comparator.__DefaultMethods.thenComparing(this, s);
			}

			public bool equals(object s)
			{
				return Object.instancehelper_equals(this, s);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Function s, Comparator t)
			{
				return Comparator.__DefaultMethods.thenComparing(this, s, t);
			}

			public Comparator thenComparing(Function s)
			{
				return Comparator.__DefaultMethods.thenComparing(this, s);
			}

			public Comparator thenComparingInt(ToIntFunction s)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, s);
			}

			public Comparator thenComparingLong(ToLongFunction s)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, s);
			}

			public Comparator thenComparingDouble(ToDoubleFunction s)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, s);
			}

			internal LatestFirstComparer()
			{
			}
		}

		/// <summary>
		/// Orders ZonedDateTime keys through CompareEarliestFirst, earlier instant first; the other
		/// members only delegate to Comparator's default methods.
		/// </summary>
		private sealed class EarliestFirstComparer : Comparator
		{
			public int compare(object s, object t)
			{
				return CompareEarliestFirst((ZonedDateTime)s, (ZonedDateTime)t);
			}

			public Comparator thenComparing(Comparator s)
			{
				return Comparator.__DefaultMethods.thenComparing(this, s);
			}

			public bool equals(object s)
			{
				return Object.instancehelper_equals(this, s);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Function s, Comparator t)
			{
				return Comparator.__DefaultMethods.thenComparing(this, s, t);
			}

			public Comparator thenComparing(Function s)
			{
				return Comparator.__DefaultMethods.thenComparing(this, s);
			}

			public Comparator thenComparingInt(ToIntFunction s)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, s);
			}

			public Comparator thenComparingLong(ToLongFunction s)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, s);
			}

			public Comparator thenComparingDouble(ToDoubleFunction s)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, s);
			}

			internal EarliestFirstComparer()
			{
			}
		}

		internal partial class DailyWarningBuilder : Object
		{
			internal partial class ResourceAssigner : Object
			{
				/// <summary>
				/// Immutable map from day to NodeResourceDay entries, one per node triple of that
				/// day that had resource entries; built once in the constructor.
				/// </summary>
				internal readonly Map candidatesByDay;

				/// <summary>
				/// Snapshot of the days of dailyNodeVisits taken when the assigner is built.
				/// </summary>
				internal readonly Set days;

				/// <summary>
				/// Starts with every node id, most duty-hours entries first; AssignNodes removes
				/// each id it places, and whatever remains gets a CanNotVisitNodeWarning in Run.
				/// </summary>
				internal readonly List unassignedNodeIds;

				/// <summary>
				/// Day to a list of MutablePair(resource, minutes left), one pair per resource duty
				/// window starting that day. It starts at the full window length and Withdraw
				/// lowers it, possibly below zero.
				/// </summary>
				internal readonly Map resourceCapacity;

				internal readonly DailyWarningBuilder Builder;

				/// <summary>
				/// Must follow the constructor, which fills candidatesByDay and resourceCapacity;
				/// the three passes after AssignNodes read what it left behind.
				/// </summary>
				private void Run()
				{
					// After assignment, unplaced nodes become CanNotVisitNodeWarning events,
					// negative leftovers become CapacityHotspotWarning events, and every event in
					// the shared list, including ones from earlier runs, is streamed.
					AssignNodes();
					((Iterable)unassignedNodeIds).forEach(new NodeAssignAction(this));
					((Iterable)resourceCapacity.entrySet()).forEach(new ResourceEntryAssignAction(this));
					((Iterable)GetWarningEvents(Builder.Owner)).forEach(new WarningForwarder(this));
				}

				/// <summary>
				/// Compares the entry's Pair right value with the count by Integer value, not by
				/// reference.
				/// </summary>
				private static bool MatchesCount(int s, Map.Entry t)
				{
					return ((Integer)((Pair)t.getValue()).getRight()).equals(Integer.valueOf(s));
				}

				/// <summary>
				/// Every event goes out under the same warning code, with its toString as the
				/// message.
				/// </summary>
				private void StreamWarning(IWarningEvent s)
				{
					GetWarningStreamer(Builder.Owner).stream(WarningCode.EntityWohOphQUnhealthyCode, Object.instancehelper_toString(s));
				}

				/// <summary>
				/// Reads the list size directly; used to sort nodes in AssignNodes.
				/// </summary>
				private static int DutyCount(INode s)
				{
					return s.getDutyHours().size();
				}

				/// <summary>
				/// A null duty-hours list counts as 0 entries; used by NodeDutyCountComparer for
				/// the initial order of unassignedNodeIds.
				/// </summary>
				private static int CompareDutyCount(INode s, INode t)
				{
					int u = s.getDutyHours() != null ? s.getDutyHours().size() : 0;
					int v = t.getDutyHours() != null ? t.getDutyHours().size() : 0;
					return Integer.compare(u, v);
				}

				/// <summary>
				/// Matches by node id string, so two node objects with the same id count as the
				/// same node.
				/// </summary>
				private static bool IsSameNode(INode s, NodeResourceDay t)
				{
					return String.instancehelper_equals(s.getId(), t.Node.getId());
				}

				/// <summary>
				/// Delegates to AuditAssignment with the analyzer's cost assessor, which may be
				/// null.
				/// </summary>
				private bool CanVisit(INode s, ZonedDateTime t, IResource u)
				{
					return AuditAssignment(Builder.Owner, s, u, t, GetCostAssessor(Builder.Owner));
				}

				/// <summary>
				/// Adds to the set every resource that visits on the day (its id is in the day's
				/// id list) and may take the node then. The set drops repeats, so calling this
				/// once per id of the list gives the same set as calling it once.
				/// </summary>
				private void AddCandidateResource(List ids, INode node, ZonedDateTime day, Set resources, string id)
				{
					((Collection)GetResources(Builder.Owner)).stream().filter(new ResourceIdPredicate(ids)).filter(new ResourceCandidatePredicate(this, node, day)).forEach(new ResourceSetCollector(resources));
				}

				/// <summary>
				/// For each of the node's duty windows, finds the day's candidate entry, builds
				/// private copies of the candidate resources' remaining minutes, caps each copy by
				/// the resource's overlap with the node, and records the best resource per day in t
				/// and the full sorted list per day in u.
				/// </summary>
				private void CollectCapacities(INode s, Map t, Map u, List v)
				{
					Iterator enumerator = v.iterator();
					while (enumerator.hasNext())
					{
						IDutyHours dutyHours = (IDutyHours)enumerator.next();
						// The day key is the window's begin truncated to midnight in the window's
						// own zone, and must equal a candidatesByDay key to find entries.
						ZonedDateTime day = GetDayStart(Builder.Owner, dutyHours);
						// Takes the first NodeResourceDay for this node on that day; a node with
						// two windows on one day has two entries and only the first is used.
						NodeResourceDay candidate = (NodeResourceDay)((Collection)(List)candidatesByDay.get(day)).stream().filter(new SameNodePredicate(s)).findFirst().orElse(null);
						// The node had no resource entries that day, so the day offers no capacity
						// for it.
						if (candidate == null)
						{
							continue;
						}

						// Working copies live only in this call, so the capping below never
						// changes resourceCapacity.
						LinkedList list = new LinkedList();
						List list2 = (List)resourceCapacity.get(day);
						// No resource duty window starts on that day.
						if (list2 == null)
						{
							continue;
						}

						((Collection)list2).stream().filter(new CandidateResourcePredicate(candidate)).forEach(new CapacityCollector(list));
						((Iterable)candidate.Capacities).forEach(new CapacityAddAction(list));
						// None of the node's candidate resources has a capacity pair on that day.
						if (((List)list).isEmpty())
						{
							continue;
						}

						// Compares pairs by their Integer minutes; reversed gives the largest
						// remaining minutes first.
						Comparator comparator = Comparator.comparingInt(new PairValueMapper());
						((List)list).sort(comparator.reversed());
						// Also reorders the shared resourceCapacity list, so Withdraw's first
						// match for a resource with two windows on one day is then its window with
						// more minutes left.
						list2.sort(comparator.reversed());
						// The first copy after sorting is the best resource for the day. Example:
						// R with 420 minutes left and 120 minutes of overlap becomes 120, S with
						// 300 left and 360 overlap stays 300, so S with 300 is chosen.
						Pair pair = (Pair)((List)list).get(0);
						t.put(day, pair);
						u.put(day, list);
					}
				}

				/// <summary>
				/// Adds one capacity pair per duty window of the resource.
				/// </summary>
				private void AddResourceHours(IResource s)
				{
					((Iterable)s.getDutyHours()).forEach(new ResourceHoursAction(this, s));
				}

				/// <summary>
				/// Converts one resource duty window into starting capacity on its start day.
				/// </summary>
				private void AddCapacity(IResource s, IDutyHours t)
				{
					ZonedDateTime value = GetDayStart(Builder.Owner, t);
					// Whole minutes of the window; 08:00 to 16:00 gives 480, and a 90-second
					// remainder is dropped.
					int value2 = Long.valueOf(t.getTimeWindow().getDuration().toMinutes()).intValue();
					List list = (List)resourceCapacity.get(value);
					// First window seen for this day creates the day's list; later windows on the
					// same day, from any resource, are appended.
					if (list == null)
					{
						list = new LinkedList();
						resourceCapacity.put(value, list);
					}

					list.add(new MutablePair(s, Integer.valueOf(value2)));
				}

				/// <summary>
				/// Matches the pair's resource to the given one by equals.
				/// </summary>
				private static bool IsResourceOf(IResource s, Pair t)
				{
					return Object.instancehelper_equals((IResource)t.getLeft(), s);
				}

				/// <summary>
				/// True when the capacity pair's resource is one of the candidate's allowed
				/// resources.
				/// </summary>
				private static bool IsCandidate(NodeResourceDay s, Pair t)
				{
					return s.Resources.contains(t.getLeft());
				}

				/// <summary>
				/// Looks the node up by id; the ids come from the node list, so a match is found
				/// unless ids were changed.
				/// </summary>
				private void WarnUnvisitable(string s)
				{
					INode n = (INode)((Collection)GetNodes(Builder.Owner)).stream().filter(new NodeIdFinder(s)).findFirst().get();
					GetWarningEvents(Builder.Owner).add(new CanNotVisitNodeWarning(n));
				}

				private static bool HasId(string s, INode t)
				{
					return String.instancehelper_equals(t.getId(), s);
				}

				/// <summary>
				/// True when the day has a list in dailyNodeVisits.
				/// </summary>
				private bool HasVisitsOnDay(ZonedDateTime s)
				{
					return GetDailyNodeVisits(Builder.Owner).get(s) != null;
				}

				/// <summary>
				/// Subtracts the visit minutes from the first capacity pair of the resource on the
				/// day, in the list's current order. Example: 90 left minus a 45-minute visit
				/// leaves 45; further visits can push it negative, which ReportNegative later
				/// reports.
				/// </summary>
				private void Withdraw(ZonedDateTime s, IResource t, Integer u)
				{
					List list = (List)resourceCapacity.get(s);
					MutablePair mutablePair = (MutablePair)((Collection)list).stream().filter(new SameResourcePredicate(t)).findFirst().orElse(null);
					// No pair for the resource on this day leaves capacities unchanged.
					if (mutablePair != null)
					{
						mutablePair.setRight(Integer.valueOf(((Integer)mutablePair.getRight()).intValue() - u.intValue()));
					}
				}

				/// <summary>
				/// Reports a resource whose remaining minutes on a day fell below zero, with the
				/// negative value.
				/// </summary>
				private void AddHotspotWarning(ZonedDateTime s, Pair t)
				{
					GetWarningEvents(Builder.Owner).add(new CapacityHotspotWarning((IResource)t.getLeft(), s, (Integer)t.getRight()));
				}

				/// <summary>
				/// Membership test on resource id strings.
				/// </summary>
				private static bool IsResourceIdIn(List s, IResource t)
				{
					return s.contains(t.getId());
				}

				/// <summary>
				/// Lowers a copy to the overlap value when the copy belongs to the same resource
				/// and has more minutes, so each copy ends as the smaller of remaining minutes and
				/// overlap. Example: 420 left and 120 overlap gives 120; 300 left and 360 overlap
				/// stays 300.
				/// </summary>
				private static void MergeCapacity(List s, Pair t)
				{
					((Collection)s).stream().filter(new MatchResourcePredicate(t)).filter(new HasMoreCapacityPredicate(t)).forEach(new CopyCapacityAction(t));
				}

				/// <summary>
				/// Debug line with the formatted day and the list of remaining capacities.
				/// </summary>
				private static void LogEntry(Map.Entry s)
				{
					GetLog().debug(new StringBuilder().append(FormatDay((ZonedDateTime)s.getKey())).append(": ").append(s.getValue()).toString());
				}

				/// <summary>
				/// Builds the candidate entries for one day: for each node triple, the resources
				/// that work that day and pass the assignment audit, plus their overlap minutes
				/// with the node.
				/// </summary>
				private void CollectCandidates(Map s, ZonedDateTime t)
				{
					// Non-null for the days passed in by the constructor, which filters on
					// HasVisitsOnDay.
					List list = (List)GetDailyNodeVisits(Builder.Owner).get(t);
					LinkedList linkedList = new LinkedList();
					Iterator enumerator = list.iterator();
					while (enumerator.hasNext())
					{
						Triple triple = (Triple)enumerator.next();
						// The triple's right element is the node id written by NewVisit.
						string nodeId = (string)triple.getRight();
						// Throws if no node has this id; the triples are built from the same node
						// list, so ids match.
						INode node = (INode)((Collection)GetNodes(Builder.Owner)).stream().filter(new NodeIdMatcher(nodeId)).findFirst().get();
						List list2 = (List)GetDailyResourceVisits(Builder.Owner).get(t);
						// With no resource duty hours on this day the triple gets no entry, and
						// CollectCapacities later skips that day for the node.
						if (list2 == null)
						{
							continue;
						}

						// Resource ids of the day; an id repeats when a resource has several
						// windows on the day.
						List list3 = (List)((Collection)list2).stream().map(new PairRightStringSelector()).collect(Collectors.toList());
						// The TreeSet drops resources added more than once and keeps them in the
						// resources' natural order.
						TreeSet treeSet = new TreeSet();
						((Iterable)list3).forEach(new CandidateIdCollector(this, list3, node, t, treeSet));
						((List)linkedList).add(new NodeResourceDay(this, node, new ArrayList((Collection)treeSet), t));
					}

					// The day is recorded even when no triple produced an entry, leaving an empty
					// list.
					s.put(t, linkedList);
				}

				/// <summary>
				/// True for a capacity pair whose minutes fell below zero.
				/// </summary>
				private static bool IsNegative(Pair s)
				{
					return ((Integer)s.getRight()).intValue() < 0;
				}

				/// <summary>
				/// Writes the source pair's right value into the target pair through
				/// Map.Entry.setValue.
				/// </summary>
				private static void CopyCapacity(Pair s, Pair t)
				{
					t.setValue(s.getRight());
				}

				/// <summary>
				/// Greedy placement: each node, in order of fewest duty windows first, is placed
				/// once, on the day where its best candidate resource has the most capacity, and
				/// that resource's remaining minutes on that day are reduced by the visit length.
				/// </summary>
				private void AssignNodes()
				{
					// Ascending duty-window count, so nodes with the fewest choices take capacity
					// first; equal counts keep the node list order because the sort is stable.
					List list = (List)((Collection)GetNodes(Builder.Owner)).stream().sorted(Comparator.comparingInt(new DutyCountMapper())).collect(Collectors.toList());
					Iterator enumerator = list.iterator();
					while (enumerator.hasNext())
					{
						INode node = (INode)enumerator.next();
						GetLog().debug(new StringBuilder().append("** nodes: ").append((object)unassignedNodeIds).toString());
						// Stops early only when every node id has been placed.
						if (unassignedNodeIds.isEmpty())
						{
							break;
						}

						// Day to best capacity pair for this node, and day to all its capped
						// capacity pairs, both filled by CollectCapacities.
						TreeMap treeMap = new TreeMap();
						TreeMap treeMap2 = new TreeMap();
						List dutyHours = node.getDutyHours();
						CollectCapacities(node, treeMap, treeMap2, dutyHours);
						// No day gave this node any capacity, so it stays in unassignedNodeIds.
						if (((Map)treeMap).isEmpty())
						{
							continue;
						}

						// The largest best-resource capacity over all of the node's days.
						int num = ((Map)treeMap).values().stream().mapToInt(new PairValueMapper()).max().getAsInt();
						// Among days whose best capacity equals that maximum, the earliest one is
						// chosen.
						ZonedDateTime z = (ZonedDateTime)((Collection)((Map)treeMap).entrySet()).stream().filter(new MatchingCountPredicate(num)).map(new EntryDayMapper()).sorted()
						                                                                               .findFirst().get();
						Pair pair = (Pair)((Map)treeMap).get(z);
						GetLog().debug(new StringBuilder().append("** before  withdrawal for ").append(node.getId()).append(" on ").append(FormatDay(z)).append(": ")
							.append(((Map)treeMap2).get(z)).toString());
						// Visit length in whole minutes, truncated: 2,700,000 ms gives 2700 s and
						// 45 minutes; 89,000 ms gives 89 s and 1 minute.
						int value = (int)(node.getBaseVisitDurationMillis() / 1000L) / 60;
						GetLog().debug(new StringBuilder().append("** chosen resCapacity: ").append((object)pair).append(", VD mins: ").append(value).toString());
						IResource left = (IResource)pair.getLeft();
						int num2 = 0;
						Double value2;
						// Only with flat earth enabled is a distance term used; otherwise it stays
						// 0.
						if (IsFlatEarthEnabledFor(Builder.Owner))
						{
							// Flat-earth distance between resource and node divided by 1000, so
							// metres become kilometres.
							value2 = Double.valueOf(
								NodeEdgeConnector.distancePlacePlaceFlatEarth(left.getLongitude(), left.getLatitude(), node.getLongitude(), node.getLatitude()) / 1000.0);
							GetLog().debug(new StringBuilder().append("***     ").append((object)value2).append("km - distance between res ").append(left.getId())
								.append(" and node ").append(node.getId()).toString());
							// The whole kilometres are taken directly as minutes: 12.7 km gives
							// 12.
							num2 = Math.abs(value2.intValue());
							GetLog().debug(new StringBuilder().append("***     ").append(num2).append(" in minutes").toString());
						}

						// Minutes left in the best overlap after visit and distance. Example: 240
						// minus 45 minus 12 gives 183; 30 minus 45 minus 0 gives -15 and a
						// warning.
						int num3 = ((Integer)pair.getRight()).intValue() - value - num2;
						// A negative result only adds a warning; the node is still placed below.
						if (num3 < 0)
						{
							GetWarningEvents(Builder.Owner).add(new NegativeIntersectionWarning(node, left, z, Integer.valueOf(num3)));
						}

						// Only the visit minutes are withdrawn from the resource's running
						// capacity, not the distance minutes.
						Withdraw(z, left, Integer.valueOf(value));
						// Removes the first occurrence of the id, marking the node as placed.
						unassignedNodeIds.remove(node.getId());
						GetLog().debug("*********************");
					}

					// Followed by one debug line per day with each resource's remaining minutes.
					GetLog().debug("resLeftMins: ");
					((Iterable)resourceCapacity.entrySet()).forEach(new LogEntryAction());
					GetLog().debug("*********************");
				}

				private static bool MatchesId(string s, INode t)
				{
					return String.instancehelper_equals(t.getId(), s);
				}

				/// <summary>
				/// A fresh MutablePair, so capping the copy cannot change the original pair in
				/// resourceCapacity.
				/// </summary>
				private static void AddCopy(List s, Pair t)
				{
					s.add(new MutablePair(t.getLeft(), t.getRight()));
				}

				/// <summary>
				/// Reports every resource pair of a day whose remaining minutes are negative after
				/// AssignNodes.
				/// </summary>
				private void ReportNegative(Map.Entry s)
				{
					ZonedDateTime t = (ZonedDateTime)s.getKey();
					((Collection)(List)s.getValue()).stream().filter(new NegativeCapacityPredicate()).forEach(new WithdrawalAction(this, t));
				}

				/// <summary>
				/// True when the candidate copy t has more minutes than the overlap pair s.
				/// </summary>
				private static bool HasMoreCapacity(Pair s, Pair t)
				{
					return ((Integer)t.getRight()).intValue() > ((Integer)s.getRight()).intValue();
				}

				/// <summary>
				/// Compares the resources on the left of both pairs with equals.
				/// </summary>
				private static bool IsSameResource(Pair s, Pair t)
				{
					return Object.instancehelper_equals((IResource)t.getLeft(), s.getLeft());
				}

				/// <summary>
				/// Order matters: days and candidate entries are derived first, and resource
				/// capacities are filled last from every resource's duty windows.
				/// </summary>
				internal ResourceAssigner(DailyWarningBuilder s)
				{
					Builder = s;
					// An immutable copy, so later changes to dailyNodeVisits keys do not change
					// the assigner's days.
					days = ImmutableSet.copyOf((Collection)GetDailyNodeVisits(Builder.Owner).keySet());
					resourceCapacity = new TreeMap();
					Comparator comparator = new NodeDutyCountComparer();
					// Descending duty-window count through the reversed comparer, then mapped to
					// ids.
					unassignedNodeIds = (List)((Collection)GetNodes(s.Owner)).stream().sorted(comparator.reversed()).map(new NodeIdMapper()).collect(Collectors.toList());
					TreeMap treeMap = new TreeMap();
					((Collection)days).stream().filter(new HasVisitsOnDayPredicate(this)).forEach(new DayCandidateCollector(this, treeMap));
					// Frozen with Guava's ImmutableMap, so the candidate lists per day are fixed
					// for the assigner's life.
					candidatesByDay = ImmutableMap.copyOf((Map)treeMap);
					((Iterable)GetResources(s.Owner)).forEach(new ResourceAssignAction(this));
				}

				/// <summary>
				/// Entry point used by DailyWarningBuilder; the instance method it calls is
				/// private.
				/// </summary>
				internal static void Run(ResourceAssigner s)
				{
					s.Run();
				}

				/// <summary>
				/// One node's candidate resources for one day, with each candidate's overlap
				/// minutes between its windows starting that day and the node's window for that
				/// day.
				/// </summary>
				internal class NodeResourceDay : Object
				{
					internal readonly INode Node;

					internal readonly List Resources;

					internal readonly ZonedDateTime Day;

					/// <summary>
					/// MutablePair(resource, overlap minutes), one per resource window starting on
					/// the day; CollectCapacities uses them to cap remaining capacity.
					/// </summary>
					internal readonly List Capacities;

					/// <summary>
					/// The node's last duty window whose start day equals Day; null if none starts
					/// that day.
					/// </summary>
					internal IDutyHours DutyHours;

					internal readonly ResourceAssigner Assigner;

					/// <summary>
					/// Adds the resource's overlap with the node for each of its windows starting
					/// on the given day.
					/// </summary>
					private void AddOverlap(ZonedDateTime s, IResource t)
					{
						List dutyHours = t.getDutyHours();
						Iterator enumerator = dutyHours.iterator();
						while (enumerator.hasNext())
						{
							IDutyHours hours = (IDutyHours)enumerator.next();
							ZonedDateTime value = GetDayStart(Assigner.Builder.Owner, hours);
							// ZonedDateTime.equals compares date-time, offset and zone, so a
							// window in another zone does not match even at the same instant.
							if (value.equals(s))
							{
								// Returns 0 when the node has no window for the day or the windows
								// do not meet.
								int overlap = GetOverlapMinutes(Assigner.Builder.Owner, hours, DutyHours);
								Capacities.add(new MutablePair(t, Integer.valueOf(overlap)));
							}
						}
					}

					/// <summary>
					/// DutyHours must be set before the overlaps are computed, which the loop below
					/// does first.
					/// </summary>
					internal NodeResourceDay(ResourceAssigner s, INode t, List u, ZonedDateTime v)
					{
						Assigner = s;
						Capacities = new LinkedList();
						Node = t;
						List dutyHours = t.getDutyHours();
						Iterator enumerator = dutyHours.iterator();
						while (enumerator.hasNext())
						{
							IDutyHours hours = (IDutyHours)enumerator.next();
							ZonedDateTime value = GetDayStart(s.Builder.Owner, hours);
							// Later matches overwrite earlier ones, so the node's last window
							// starting on this day is kept.
							if (value.equals(v))
							{
								DutyHours = hours;
							}
						}

						// The list is stored as given, not copied.
						Resources = u;
						Day = v;
						((Iterable)u).forEach(new ResourceCapacityAdder(this, v));
					}

					/// <summary>
					/// Debug text with node id, resource ids, formatted day and the overlap pairs.
					/// </summary>
					public override string toString()
					{
						return new StringBuilder().append("\nResForNodePerDay{n=").append(Node.getId()).append(", resources=")
							.append((object)((Collection)Resources).stream().map(new ResourceIdSelector()).collect(Collectors.toList())).append(", day=")
							.append(FormatDay(Day)).append(", resLeftCapacity=").append((object)Capacities).append("}").toString();
					}

					/// <summary>
					/// Adapter running AddOverlap for each candidate resource of the owning entry
					/// with a fixed day.
					/// </summary>
					internal sealed class ResourceCapacityAdder : Consumer
					{
						private readonly NodeResourceDay owner;

						private readonly ZonedDateTime day;

						internal ResourceCapacityAdder(NodeResourceDay s, ZonedDateTime t)
						{
							owner = s;
							day = t;
						}

						public void accept(object s)
						{
							owner.AddOverlap(day, (IResource)s);
						}

						public Consumer andThen(Consumer s)
						{
							return Consumer.__DefaultMethods.andThen(this, s);
						}
					}

					/// <summary>
					/// Maps a resource to its id for toString.
					/// </summary>
					internal sealed class ResourceIdSelector : Function
					{
						internal ResourceIdSelector()
						{
						}

						public object apply(object s)
						{
							return ((IResource)s).getId();
						}

						public Function compose(Function s)
						{
							return Function.__DefaultMethods.compose(this, s);
						}

						public Function andThen(Function s)
						{
							return Function.__DefaultMethods.andThen(this, s);
						}
					}
				}

				/// <summary>
				/// Orders nodes by duty-window count, counting a null list as zero.
				/// </summary>
				internal sealed class NodeDutyCountComparer : Comparator
				{
					internal NodeDutyCountComparer()
					{
					}

					public int compare(object s, object t)
					{
						return CompareDutyCount((INode)s, (INode)t);
					}

					public Comparator thenComparing(Comparator s)
					{
						return Comparator.__DefaultMethods.thenComparing(this, s);
					}

					public bool equals(object s)
					{
						return Object.instancehelper_equals(this, s);
					}

					public Comparator reversed()
					{
						return Comparator.__DefaultMethods.reversed(this);
					}

					public Comparator thenComparing(Function s, Comparator t)
					{
						return Comparator.__DefaultMethods.thenComparing(this, s, t);
					}

					public Comparator thenComparing(Function s)
					{
						return Comparator.__DefaultMethods.thenComparing(this, s);
					}

					public Comparator thenComparingInt(ToIntFunction s)
					{
						return Comparator.__DefaultMethods.thenComparingInt(this, s);
					}

					public Comparator thenComparingLong(ToLongFunction s)
					{
						return Comparator.__DefaultMethods.thenComparingLong(this, s);
					}

					public Comparator thenComparingDouble(ToDoubleFunction s)
					{
						return Comparator.__DefaultMethods.thenComparingDouble(this, s);
					}
				}

				/// <summary>
				/// Maps a node to its id for the unassignedNodeIds list.
				/// </summary>
				internal sealed class NodeIdMapper : Function
				{
					internal NodeIdMapper()
					{
					}

					public object apply(object s)
					{
						return ((INode)s).getId();
					}

					public Function compose(Function s)
					{
						return Function.__DefaultMethods.compose(this, s);
					}

					public Function andThen(Function s)
					{
						return Function.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Keeps the days that have node visits, for the constructor's candidate pass.
				/// </summary>
				internal sealed class HasVisitsOnDayPredicate : Predicate
				{
					private readonly ResourceAssigner assigner;

					internal HasVisitsOnDayPredicate(ResourceAssigner s)
					{
						assigner = s;
					}

					public bool test(object s)
					{
						return assigner.HasVisitsOnDay((ZonedDateTime)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Runs CollectCandidates for each day, writing into the constructor's temporary
				/// map.
				/// </summary>
				internal sealed class DayCandidateCollector : Consumer
				{
					private readonly ResourceAssigner assigner;

					private readonly Map candidates;

					internal DayCandidateCollector(ResourceAssigner s, Map t)
					{
						assigner = s;
						candidates = t;
					}

					public void accept(object s)
					{
						assigner.CollectCandidates(candidates, (ZonedDateTime)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Runs AddResourceHours for each resource, filling resourceCapacity.
				/// </summary>
				internal sealed class ResourceAssignAction : Consumer
				{
					private readonly ResourceAssigner assigner;

					internal ResourceAssignAction(ResourceAssigner s)
					{
						assigner = s;
					}

					public void accept(object s)
					{
						assigner.AddResourceHours((IResource)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Keeps the capacity pairs that belong to one resource, for Withdraw.
				/// </summary>
				internal sealed class SameResourcePredicate : Predicate
				{
					private readonly IResource resource;

					internal SameResourcePredicate(IResource s)
					{
						resource = s;
					}

					public bool test(object s)
					{
						return IsResourceOf(resource, (Pair)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Turns each remaining unplaced node id into a CanNotVisitNodeWarning.
				/// </summary>
				internal sealed class NodeAssignAction : Consumer
				{
					private readonly ResourceAssigner assigner;

					internal NodeAssignAction(ResourceAssigner s)
					{
						assigner = s;
					}

					public void accept(object s)
					{
						assigner.WarnUnvisitable((string)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Checks one day's capacity list for negative leftovers.
				/// </summary>
				internal sealed class ResourceEntryAssignAction : Consumer
				{
					private readonly ResourceAssigner assigner;

					internal ResourceEntryAssignAction(ResourceAssigner s)
					{
						assigner = s;
					}

					public void accept(object s)
					{
						assigner.ReportNegative((Map.Entry)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Streams each collected warning event.
				/// </summary>
				internal sealed class WarningForwarder : Consumer
				{
					private readonly ResourceAssigner assigner;

					internal WarningForwarder(ResourceAssigner s)
					{
						assigner = s;
					}

					public void accept(object s)
					{
						assigner.StreamWarning((IWarningEvent)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Duty-window count for the ascending node order in AssignNodes.
				/// </summary>
				internal sealed class DutyCountMapper : ToIntFunction
				{
					internal DutyCountMapper()
					{
					}

					public int applyAsInt(object s)
					{
						return DutyCount((INode)s);
					}
				}

				/// <summary>
				/// Reads the Integer minutes of a capacity pair through Number.intValue.
				/// </summary>
				internal sealed class PairValueMapper : ToIntFunction
				{
					internal PairValueMapper()
					{
					}

					public int applyAsInt(object s)
					{
						return ((Number)((Pair)s).getRight()).intValue();
					}
				}

				/// <summary>
				/// Keeps day entries whose best capacity equals the maximum found in AssignNodes.
				/// </summary>
				internal sealed class MatchingCountPredicate : Predicate
				{
					private readonly int count;

					internal MatchingCountPredicate(int s)
					{
						count = s;
					}

					public bool test(object s)
					{
						return MatchesCount(count, (Map.Entry)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Maps a day entry to its day so the earliest can be taken.
				/// </summary>
				internal sealed class EntryDayMapper : Function
				{
					internal EntryDayMapper()
					{
					}

					public object apply(object s)
					{
						return (ZonedDateTime)((Map.Entry)s).getKey();
					}

					public Function compose(Function s)
					{
						return Function.__DefaultMethods.compose(this, s);
					}

					public Function andThen(Function s)
					{
						return Function.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Debug logging of one day's remaining capacities.
				/// </summary>
				internal sealed class LogEntryAction : Consumer
				{
					internal LogEntryAction()
					{
					}

					public void accept(object s)
					{
						LogEntry((Map.Entry)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Finds the candidate entry of one node by id.
				/// </summary>
				internal sealed class SameNodePredicate : Predicate
				{
					private readonly INode node;

					internal SameNodePredicate(INode s)
					{
						node = s;
					}

					public bool test(object s)
					{
						return IsSameNode(node, (NodeResourceDay)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Keeps capacity pairs whose resource is an allowed candidate of the entry.
				/// </summary>
				internal sealed class CandidateResourcePredicate : Predicate
				{
					private readonly NodeResourceDay candidate;

					internal CandidateResourcePredicate(NodeResourceDay s)
					{
						candidate = s;
					}

					public bool test(object s)
					{
						return IsCandidate(candidate, (Pair)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Adds independent copies of matching capacity pairs to the working list.
				/// </summary>
				internal sealed class CapacityCollector : Consumer
				{
					private readonly List capacities;

					internal CapacityCollector(List s)
					{
						capacities = s;
					}

					public void accept(object s)
					{
						AddCopy(capacities, (Pair)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Caps the working copies by one overlap pair.
				/// </summary>
				internal sealed class CapacityAddAction : Consumer
				{
					private readonly List capacities;

					internal CapacityAddAction(List s)
					{
						capacities = s;
					}

					public void accept(object s)
					{
						MergeCapacity(capacities, (Pair)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Keeps working copies of the same resource as the overlap pair.
				/// </summary>
				internal sealed class MatchResourcePredicate : Predicate
				{
					private readonly Pair pair;

					internal MatchResourcePredicate(Pair s)
					{
						pair = s;
					}

					public bool test(object s)
					{
						return IsSameResource(pair, (Pair)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Keeps working copies with more minutes than the overlap pair.
				/// </summary>
				internal sealed class HasMoreCapacityPredicate : Predicate
				{
					private readonly Pair pair;

					internal HasMoreCapacityPredicate(Pair s)
					{
						pair = s;
					}

					public bool test(object s)
					{
						return HasMoreCapacity(pair, (Pair)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Sets a working copy's minutes to the overlap pair's minutes.
				/// </summary>
				internal sealed class CopyCapacityAction : Consumer
				{
					private readonly Pair pair;

					internal CopyCapacityAction(Pair s)
					{
						pair = s;
					}

					public void accept(object s)
					{
						CopyCapacity(pair, (Pair)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Keeps capacity pairs with negative minutes.
				/// </summary>
				internal sealed class NegativeCapacityPredicate : Predicate
				{
					internal NegativeCapacityPredicate()
					{
					}

					public bool test(object s)
					{
						return IsNegative((Pair)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Turns each negative capacity pair of its day into a hotspot warning.
				/// </summary>
				internal sealed class WithdrawalAction : Consumer
				{
					private readonly ResourceAssigner assigner;

					private readonly ZonedDateTime day;

					internal WithdrawalAction(ResourceAssigner s, ZonedDateTime t)
					{
						assigner = s;
						day = t;
					}

					public void accept(object s)
					{
						assigner.AddHotspotWarning(day, (Pair)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Finds a node by id for WarnUnvisitable.
				/// </summary>
				internal sealed class NodeIdFinder : Predicate
				{
					private readonly string id;

					internal NodeIdFinder(string s)
					{
						id = s;
					}

					public bool test(object s)
					{
						return HasId(id, (INode)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Adds one resource duty window to resourceCapacity.
				/// </summary>
				internal sealed class ResourceHoursAction : Consumer
				{
					private readonly ResourceAssigner assigner;

					private readonly IResource resource;

					internal ResourceHoursAction(ResourceAssigner s, IResource t)
					{
						assigner = s;
						resource = t;
					}

					public void accept(object s)
					{
						assigner.AddCapacity(resource, (IDutyHours)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Finds a node by id for CollectCandidates.
				/// </summary>
				internal sealed class NodeIdMatcher : Predicate
				{
					private readonly string id;

					internal NodeIdMatcher(string s)
					{
						id = s;
					}

					public bool test(object s)
					{
						return MatchesId(id, (INode)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Takes the resource id from a day's ImmutablePair(hours, id).
				/// </summary>
				internal sealed class PairRightStringSelector : Function
				{
					internal PairRightStringSelector()
					{
					}

					public object apply(object s)
					{
						return (string)((Pair)s).getRight();
					}

					public Function compose(Function s)
					{
						return Function.__DefaultMethods.compose(this, s);
					}

					public Function andThen(Function s)
					{
						return Function.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Adds the candidates for each id of the day; the set keeps the result the same
				/// however many ids there are.
				/// </summary>
				internal sealed class CandidateIdCollector : Consumer
				{
					private readonly ResourceAssigner assigner;

					private readonly List ids;

					private readonly INode node;

					private readonly ZonedDateTime day;

					private readonly Set resources;

					internal CandidateIdCollector(ResourceAssigner s, List t, INode u, ZonedDateTime v, Set w)
					{
						assigner = s;
						ids = t;
						node = u;
						day = v;
						resources = w;
					}

					public void accept(object s)
					{
						assigner.AddCandidateResource(ids, node, day, resources, (string)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}

				/// <summary>
				/// Keeps resources whose id is among the day's resource ids.
				/// </summary>
				internal sealed class ResourceIdPredicate : Predicate
				{
					private readonly List ids;

					internal ResourceIdPredicate(List s)
					{
						ids = s;
					}

					public bool test(object s)
					{
						return IsResourceIdIn(ids, (IResource)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Keeps resources that pass the assignment audit for the node on that day.
				/// </summary>
				internal sealed class ResourceCandidatePredicate : Predicate
				{
					private readonly ResourceAssigner assigner;

					private readonly INode node;

					private readonly ZonedDateTime day;

					internal ResourceCandidatePredicate(ResourceAssigner s, INode t, ZonedDateTime u)
					{
						assigner = s;
						node = t;
						day = u;
					}

					public bool test(object s)
					{
						return assigner.CanVisit(node, day, (IResource)s);
					}

					public Predicate and(Predicate s)
					{
						return Predicate.__DefaultMethods.and(this, s);
					}

					public Predicate negate()
					{
						return Predicate.__DefaultMethods.negate(this);
					}

					public Predicate or(Predicate s)
					{
						return Predicate.__DefaultMethods.or(this, s);
					}
				}

				/// <summary>
				/// Adds each passing resource to the candidate set.
				/// </summary>
				internal sealed class ResourceSetCollector : Consumer
				{
					private readonly Set resources;

					internal ResourceSetCollector(Set s)
					{
						resources = s;
					}

					public void accept(object s)
					{
						resources.add((IResource)s);
					}

					public Consumer andThen(Consumer s)
					{
						return Consumer.__DefaultMethods.andThen(this, s);
					}
				}
			}

			/// <summary>
			/// Day to text warnings, ordered by the days' natural order; BuildWarnings returns this
			/// map.
			/// </summary>
			internal readonly Map DailyWarnings;

			internal readonly VisitLoadAnalyzer Owner;

			/// <summary>
			/// Only reachable through the InitGuard overload; the maps it reads must already be
			/// filled by TimeTableBuilder.
			/// </summary>
			private DailyWarningBuilder(VisitLoadAnalyzer s)
			{
				Owner = s;
				DailyWarnings = new TreeMap();
			}

			/// <summary>
			/// InitGuard has only a private constructor, so callers in this class pass null.
			/// </summary>
			internal DailyWarningBuilder(VisitLoadAnalyzer s, InitGuard t)
				: this(s)
			{
			}

			internal static void Run(DailyWarningBuilder builder)
			{
				builder.Run();
			}

			/// <summary>
			/// The text checks of CheckLimits run before node placement; both read the day maps
			/// filled by PrintTimeTable.
			/// </summary>
			private void Run()
			{
				CheckLimits();
				ResourceAssigner.Run(new ResourceAssigner(this));
			}

			/// <summary>
			/// Whole minutes of a duty window, truncated.
			/// </summary>
			private int DurationMinutes(IDutyHours s)
			{
				return Long.valueOf(s.getTimeWindow().getDuration().toMinutes()).intValue();
			}

			private static int ToMaxLoad(Integer s)
			{
				return s.intValue();
			}

			private static Integer Sum(Integer s, Integer t)
			{
				return Integer.valueOf(s.intValue() + t.intValue());
			}

			/// <summary>
			/// True when a day total divided by 1.5 exceeds the lowest day total. Example: lowest
			/// 3600, so a day of 5401 or more is flagged.
			/// </summary>
			private static bool IsOverloaded(Integer s, Map.Entry t)
			{
				return ((Integer)t.getValue()).intValue() / UsualLoadFactor > s.intValue();
			}

			/// <summary>
			/// Adds a warning when the day's ratio exceeds MaxDailyNodeRatio.
			/// </summary>
			private void WarnIfBusy(ZonedDateTime s, Integer t)
			{
				if (t.intValue() > MaxDailyNodeRatio)
				{
					AddWarning(s, new StringBuilder().append("on ").append((object)s).append(" could be too many nodes to visit").toString());
				}
			}

			/// <summary>
			/// Appends to the day's existing list or starts a new one, so a day can collect several
			/// messages.
			/// </summary>
			private void AddWarning(ZonedDateTime s, string t)
			{
				List existing = (List)DailyWarnings.get(s);
				List list = existing != null ? existing : new LinkedList();
				list.add(t);
				DailyWarnings.put(s, list);
			}

			/// <summary>
			/// The pair's key is the summed visit seconds and its value the count of audited
			/// node-resource pairs; a count above the sum adds the warning. Example: three audited
			/// pairs whose visits have 0 seconds give 3 above 0.
			/// </summary>
			private void WarnIfHotspot(ZonedDateTime s, Pair t)
			{
				Integer integer = (Integer)t.getKey();
				Integer integer2 = (Integer)t.getValue();
				if (integer2.intValue() > integer.intValue())
				{
					string msg = new StringBuilder().append("on ").append((object)s).append(" there are too much constraints on nodes. could be a hostpot").toString();
					AddWarning(s, msg);
				}
			}

			/// <summary>
			/// Warning for a day flagged against the lowest day; the day is written with
			/// ZonedDateTime.toString.
			/// </summary>
			private void WarnAboveLowest(Map.Entry s)
			{
				string msg = new StringBuilder().append("on ").append(s.getKey()).append(" could be too many nodes to visit, summary visit durations is 50% more than lowest").toString();
				AddWarning((ZonedDateTime)s.getKey(), msg);
			}

			/// <summary>
			/// Ratio of a day's node overlap hours to its resource duty hours, both in whole hours.
			/// Example: overlaps of 300 and 420 minutes give 12 hours, resource windows of 120
			/// minutes give 2, so the ratio is 6 and WarnIfBusy warns.
			/// </summary>
			private void RecordDailyRatio(Map s, ZonedDateTime t, Map u)
			{
				int num = u.values().stream().mapToInt(new IntegerValueMapper()).sum() / 60;
				List list = (List)GetDailyResourceVisits(Owner).get(t);
				// A day without resource entries counts 0 hours.
				int num2 = list != null ? ((Collection)list).stream().mapToInt(new DurationPairMapper(this)).sum() / 60 : 0;
				// Zero resource hours is replaced by 1 to avoid dividing by zero, so the ratio
				// then equals the overlap hours; integer division truncates, so 11 over 2 gives 5.
				s.put(t, Integer.valueOf(num / ((num2 == 0) ? 1 : num2)));
			}

			/// <summary>
			/// Duration in minutes of the duty hours held on the pair's left.
			/// </summary>
			private int PairDurationMinutes(Pair s)
			{
				return DurationMinutes((IDutyHours)s.getLeft());
			}

			/// <summary>
			/// Runs four checks over the day maps, in this order: candidate count against summed
			/// seconds, days above average, days far above the lowest, and the overlap-to-duty
			/// ratio.
			/// </summary>
			private void CheckLimits()
			{
				// Iterates dailyLimits in day order, one possible warning per day.
				GetDailyLimits(Owner).forEach(new WarningCollector(this));
				// Live view of the day totals, reused by the three streams below.
				Collection collection = GetDailyVisitMinutes(Owner).values();
				// Sum of all day totals; empty when there are no days.
				Optional optional = collection.stream().reduce(new SumReducer());
				// Integer average; with no days it falls back to 0.
				Integer integer = (Integer)optional.map(new AverageMapper(this)).orElse(Integer.valueOf(0));
				((Collection)GetDailyVisitMinutes(Owner).entrySet()).stream().filter(new ExceedsCountFilter(integer)).filter(new ExceedsUsualFilter(integer)).forEach(new UsualWarningWriter(this));
				// getAsInt throws NoSuchElementException when there are no days.
				Integer integer2 = Integer.valueOf(collection.stream().mapToInt(new MinLoadMapper()).min().getAsInt());
				Integer integer3 = Integer.valueOf(collection.stream().mapToInt(new MaxLoadMapper()).max().getAsInt());
				// Checks first that the spread between highest and lowest exceeds 1.5 before
				// flagging single days. Example: lowest 3600 and highest 10800 gives 7200 above
				// 3600, so days above 5400 get a warning.
				if (integer3.intValue() > 0 && integer3.intValue() / UsualLoadFactor > integer2.intValue())
				{
					((Collection)GetDailyVisitMinutes(Owner).entrySet()).stream().filter(new OverloadFilter(integer2)).forEach(new OverloadWarningWriter(this));
				}

				// Collects the ratios per day before warning, ordered by the days' natural order.
				TreeMap treeMap = new TreeMap();
				GetDailyNodeMinutes(Owner).forEach(new DailyRatioCollector(this, treeMap));
				((Map)treeMap).forEach(new BusyNodeWarningWriter(this));
			}

			private static int ToMinLoad(Integer s)
			{
				return s.intValue();
			}

			/// <summary>
			/// Double division; an average of 0 yields infinity, which passes for any positive
			/// total.
			/// </summary>
			private static bool ExceedsUsual(Integer s, Map.Entry t)
			{
				return (double)((Integer)t.getValue()).intValue() / (double)s.intValue() > UsualLoadFactor;
			}

			/// <summary>
			/// Warning for a day well above the average; the day is written with
			/// ZonedDateTime.toString.
			/// </summary>
			private void WarnAboveUsual(Map.Entry s)
			{
				string msg = new StringBuilder().append("on ").append(s.getKey()).append(" could be too many nodes to visit, summary visit durations is 50% more than usual").toString();
				AddWarning((ZonedDateTime)s.getKey(), msg);
			}

			/// <summary>
			/// Integer division by the number of days; reached only when the reduce produced a sum,
			/// so the count is at least 1. Example: 3600, 3600 and 10800 give 6000.
			/// </summary>
			private Integer AverageOf(Integer s)
			{
				int intValue = s.intValue();
				int num = GetDailyVisitMinutes(Owner).size();
				return Integer.valueOf(intValue / num);
			}

			/// <summary>
			/// True when the day total is strictly above the average; with 6000 as average, 10800
			/// passes and 10800/6000 = 1.8 then passes ExceedsUsual too.
			/// </summary>
			private static bool ExceedsAverage(Integer s, Map.Entry t)
			{
				return ((Integer)t.getValue()).intValue() > s.intValue();
			}

			/// <summary>
			/// Feeds each dailyLimits entry to WarnIfHotspot.
			/// </summary>
			internal sealed class WarningCollector : BiConsumer
			{
				private readonly DailyWarningBuilder builder;

				internal WarningCollector(DailyWarningBuilder s)
				{
					builder = s;
				}

				public void accept(object s, object t)
				{
					builder.WarnIfHotspot((ZonedDateTime)s, (Pair)t);
				}

				public BiConsumer andThen(BiConsumer s)
				{
					return BiConsumer.__DefaultMethods.andThen(this, s);
				}
			}

			/// <summary>
			/// Adds two day totals for the average.
			/// </summary>
			internal sealed class SumReducer : BinaryOperator
			{
				internal SumReducer()
				{
				}

				public object apply(object s, object t)
				{
					return Sum((Integer)s, (Integer)t);
				}

				public BiFunction andThen(Function s)
				{
					return BiFunction.__DefaultMethods.andThen(this, s);
				}
			}

			/// <summary>
			/// Turns the summed day totals into the average.
			/// </summary>
			internal sealed class AverageMapper : Function
			{
				private readonly DailyWarningBuilder builder;

				internal AverageMapper(DailyWarningBuilder s)
				{
					builder = s;
				}

				public object apply(object s)
				{
					return builder.AverageOf((Integer)s);
				}

				public Function compose(Function s)
				{
					return Function.__DefaultMethods.compose(this, s);
				}

				public Function andThen(Function s)
				{
					return Function.__DefaultMethods.andThen(this, s);
				}
			}

			/// <summary>
			/// Keeps days above the average.
			/// </summary>
			internal sealed class ExceedsCountFilter : Predicate
			{
				private readonly Integer average;

				internal ExceedsCountFilter(Integer s)
				{
					average = s;
				}

				public bool test(object s)
				{
					return ExceedsAverage(average, (Map.Entry)s);
				}

				public Predicate and(Predicate s)
				{
					return Predicate.__DefaultMethods.and(this, s);
				}

				public Predicate negate()
				{
					return Predicate.__DefaultMethods.negate(this);
				}

				public Predicate or(Predicate s)
				{
					return Predicate.__DefaultMethods.or(this, s);
				}
			}

			/// <summary>
			/// Keeps days more than 1.5 times the average.
			/// </summary>
			internal sealed class ExceedsUsualFilter : Predicate
			{
				private readonly Integer average;

				internal ExceedsUsualFilter(Integer s)
				{
					average = s;
				}

				public bool test(object s)
				{
					return ExceedsUsual(average, (Map.Entry)s);
				}

				public Predicate and(Predicate s)
				{
					return Predicate.__DefaultMethods.and(this, s);
				}

				public Predicate negate()
				{
					return Predicate.__DefaultMethods.negate(this);
				}

				public Predicate or(Predicate s)
				{
					return Predicate.__DefaultMethods.or(this, s);
				}
			}

			/// <summary>
			/// Writes the above-average warning.
			/// </summary>
			internal sealed class UsualWarningWriter : Consumer
			{
				private readonly DailyWarningBuilder builder;

				internal UsualWarningWriter(DailyWarningBuilder s)
				{
					builder = s;
				}

				public void accept(object s)
				{
					builder.WarnAboveUsual((Map.Entry)s);
				}

				public Consumer andThen(Consumer s)
				{
					return Consumer.__DefaultMethods.andThen(this, s);
				}
			}

			/// <summary>
			/// Unboxes a day total for the minimum.
			/// </summary>
			internal sealed class MinLoadMapper : ToIntFunction
			{
				internal MinLoadMapper()
				{
				}

				public int applyAsInt(object s)
				{
					return ToMinLoad((Integer)s);
				}
			}

			/// <summary>
			/// Unboxes a day total for the maximum.
			/// </summary>
			internal sealed class MaxLoadMapper : ToIntFunction
			{
				internal MaxLoadMapper()
				{
				}

				public int applyAsInt(object s)
				{
					return ToMaxLoad((Integer)s);
				}
			}

			/// <summary>
			/// Keeps days more than 1.5 times the lowest total.
			/// </summary>
			internal sealed class OverloadFilter : Predicate
			{
				private readonly Integer lowest;

				internal OverloadFilter(Integer s)
				{
					lowest = s;
				}

				public bool test(object s)
				{
					return IsOverloaded(lowest, (Map.Entry)s);
				}

				public Predicate and(Predicate s)
				{
					return Predicate.__DefaultMethods.and(this, s);
				}

				public Predicate negate()
				{
					return Predicate.__DefaultMethods.negate(this);
				}

				public Predicate or(Predicate s)
				{
					return Predicate.__DefaultMethods.or(this, s);
				}
			}

			/// <summary>
			/// Writes the above-lowest warning.
			/// </summary>
			internal sealed class OverloadWarningWriter : Consumer
			{
				private readonly DailyWarningBuilder builder;

				internal OverloadWarningWriter(DailyWarningBuilder s)
				{
					builder = s;
				}

				public void accept(object s)
				{
					builder.WarnAboveLowest((Map.Entry)s);
				}

				public Consumer andThen(Consumer s)
				{
					return Consumer.__DefaultMethods.andThen(this, s);
				}
			}

			/// <summary>
			/// Computes each day's ratio into the local map.
			/// </summary>
			internal sealed class DailyRatioCollector : BiConsumer
			{
				private readonly DailyWarningBuilder builder;

				private readonly Map ratios;

				internal DailyRatioCollector(DailyWarningBuilder s, Map t)
				{
					builder = s;
					ratios = t;
				}

				public void accept(object s, object t)
				{
					builder.RecordDailyRatio(ratios, (ZonedDateTime)s, (Map)t);
				}

				public BiConsumer andThen(BiConsumer s)
				{
					return BiConsumer.__DefaultMethods.andThen(this, s);
				}
			}

			/// <summary>
			/// Checks each day's ratio against MaxDailyNodeRatio.
			/// </summary>
			internal sealed class BusyNodeWarningWriter : BiConsumer
			{
				private readonly DailyWarningBuilder builder;

				internal BusyNodeWarningWriter(DailyWarningBuilder s)
				{
					builder = s;
				}

				public void accept(object s, object t)
				{
					builder.WarnIfBusy((ZonedDateTime)s, (Integer)t);
				}

				public BiConsumer andThen(BiConsumer s)
				{
					return BiConsumer.__DefaultMethods.andThen(this, s);
				}
			}

			/// <summary>
			/// Unboxes overlap minutes for the day sum.
			/// </summary>
			internal sealed class IntegerValueMapper : ToIntFunction
			{
				internal IntegerValueMapper()
				{
				}

				public int applyAsInt(object s)
				{
					return ((Integer)s).intValue();
				}
			}

			/// <summary>
			/// Maps a day's resource pair to its duty minutes.
			/// </summary>
			internal sealed class DurationPairMapper : ToIntFunction
			{
				private readonly DailyWarningBuilder builder;

				internal DurationPairMapper(DailyWarningBuilder s)
				{
					builder = s;
				}

				public int applyAsInt(object s)
				{
					return builder.PairDurationMinutes((Pair)s);
				}
			}
		}

		/// <summary>
		/// Picks duty hours by list position; the owner is kept but not read.
		/// </summary>
		internal class DutyHoursResolver : Object
		{
			internal readonly VisitLoadAnalyzer Owner;

			internal DutyHoursResolver(VisitLoadAnalyzer s)
			{
				Owner = s;
			}

			/// <summary>
			/// First entry of the element's duty-hours list, or null when the list is empty.
			/// </summary>
			internal virtual IDutyHours FirstHours(IOptimizationElement s)
			{
				List dutyHours = s.getDutyHours();
				return (IDutyHours)Iterables.getFirst((Iterable)dutyHours, null);
			}

			/// <summary>
			/// Last entry of the element's duty-hours list, or null when the list is empty.
			/// </summary>
			internal virtual IDutyHours LastHours(IOptimizationElement s)
			{
				List dutyHours = s.getDutyHours();
				return (IDutyHours)Iterables.getLast((Iterable)dutyHours, null);
			}
		}

		/// <summary>
		/// Builds the per-day tables of node visits and resource duty hours over the analyzer's
		/// horizon and derives per-day totals, candidate counts and overlap minutes from them.
		/// </summary>
		internal class TimeTableBuilder : Object
		{
			/// <summary>
			/// Midnight of the earliest duty's start day, in that duty's zone; each scanned day is
			/// this plus n days.
			/// </summary>
			internal readonly ZonedDateTime Start;

			/// <summary>
			/// Midnight of the earliest duty's end day; each scanned day's window ends at this plus
			/// n + 1 days.
			/// </summary>
			internal readonly ZonedDateTime End;

			/// <summary>
			/// Midnight after the latest duty's end day; scanning stops after the first day later
			/// than this.
			/// </summary>
			internal readonly ZonedDateTime LastDay;

			internal readonly VisitLoadAnalyzer Owner;

			internal TimeTableBuilder(VisitLoadAnalyzer s, InitGuard t)
				: this(s)
			{
			}

			/// <summary>
			/// Resource tables must be built before the limits pass, which reads
			/// dailyResourceVisits, and node tables before both per-day passes, which iterate
			/// dailyNodeVisits.
			/// </summary>
			internal virtual void PrintTimeTable()
			{
				((Iterable)GetResources(Owner)).forEach(new ResourceTableAction(this));
				((Iterable)GetNodes(Owner)).forEach(new NodeTableAction(this));
				// One total per day that has node visits; days without visits get no entry.
				GetDailyNodeVisits(Owner).forEach(new TimeTableWriter(this));
				// Audits each node visit against every resource and stores the counts and overlaps
				// per day.
				GetDailyNodeVisits(Owner).forEach(new TimeTableLimitWriter(this));
				// The printing goes straight to standard output, not to the logger.
				java.lang.System.@out.println("nodesTimeTable");
				((Iterable)GetDailyNodeVisits(Owner).keySet()).forEach(new DayPrinter(this));
			}

			/// <summary>
			/// Reads earliestDuty and latestDuty, so it relies on the analyzer's constructor having
			/// set both.
			/// </summary>
			private TimeTableBuilder(VisitLoadAnalyzer s)
			{
				Owner = s;
				Start = GetDayStart(Owner, GetEarliestDuty(Owner));
				End = GetDayEnd(Owner, GetEarliestDuty(Owner));
				// Example: the latest duty ends Wednesday 17:00, EndDayOf gives Wednesday 00:00,
				// plus one day and truncation gives Thursday 00:00.
				LastDay = GetDayEnd(Owner, GetLatestDuty(Owner)).plus(1L, ChronoUnit.DAYS).truncatedTo(ChronoUnit.DAYS);
			}

			/// <summary>
			/// Triple of duty hours, visit seconds and node id, the shape read by
			/// CollectCandidates, RecordDailyTotal and CountTriple.
			/// </summary>
			private static ImmutableTriple NewVisit(int s, string t, IDutyHours u)
			{
				return new ImmutableTriple(u, Integer.valueOf(s), t);
			}

			/// <summary>
			/// Files each node duty window under every scanned day whose window it touches, adding
			/// to the shared dailyNodeVisits lists.
			/// </summary>
			internal virtual void BuildNodeTable(INode s)
			{
				long num = 0L;
				while (true)
				{
					// Day n in the zone of Start; window from this day to End plus n + 1 days.
					ZonedDateTime other = Start.plus(num, ChronoUnit.DAYS);
					// With Start and End both Monday 00:00, day 0 spans Monday 00:00 to Tuesday
					// 00:00, and a window starting on Tuesday also meets the test, so one window
					// can be listed under two adjacent days.
					ZonedDateTime other2 = End.plus(num + 1L, ChronoUnit.DAYS);
					List dutyHours = s.getDutyHours();
					// Visit length in whole seconds, truncated from milliseconds.
					int num2 = (int)(s.getBaseVisitDurationMillis() / 1000L);
					string id = s.getId();
					List list = (List)((Collection)dutyHours).stream().filter(new OverlapsDayPredicate(this, other, other2)).map(new VisitTripleMapper(num2, id)).collect(Collectors.toList());
					// First list for the day is stored as is; later nodes append to it.
					if (!list.isEmpty() && GetDailyNodeVisits(Owner).get(other) == null)
					{
						GetDailyNodeVisits(Owner).put(other, list);
					}
					else if (!list.isEmpty())
					{
						List list2 = (List)GetDailyNodeVisits(Owner).get(other);
						list2.addAll((Collection)list);
					}

					// The stop test follows the append, so the first day after LastDay is also
					// scanned. Example: Start Monday and LastDay Thursday scan Monday through
					// Friday.
					num++;
					if (other.isAfter(LastDay))
					{
						break;
					}
				}
			}

			/// <summary>
			/// Same audit as ResourceAssigner.CanVisit, using the analyzer's cost assessor.
			/// </summary>
			private bool CanVisit(INode s, ZonedDateTime t, IResource u)
			{
				return AuditAssignment(Owner, s, u, t, GetCostAssessor(Owner));
			}

			/// <summary>
			/// Files each resource duty window under every scanned day whose window it touches,
			/// with the same day windows as BuildNodeTable.
			/// </summary>
			internal virtual void BuildResourceTable(IResource s)
			{
				long num = 0L;
				while (true)
				{
					ZonedDateTime other = Start.plus(num, ChronoUnit.DAYS);
					ZonedDateTime other2 = End.plus(num + 1L, ChronoUnit.DAYS);
					List dutyHours = s.getDutyHours();
					string id = s.getId();
					List list = (List)((Collection)dutyHours).stream().filter(new ResourceOverlapPredicate(this, other, other2)).map(new NodeHoursMapper(id)).collect(Collectors.toList());
					if (!list.isEmpty() && GetDailyResourceVisits(Owner).get(other) == null)
					{
						GetDailyResourceVisits(Owner).put(other, list);
					}
					else if (!list.isEmpty())
					{
						List list3 = (List)GetDailyResourceVisits(Owner).get(other);
						list3.addAll((Collection)list);
					}

					num++;
					if (other.isAfter(LastDay))
					{
						break;
					}
				}
			}

			/// <summary>
			/// Pair of duty hours and resource id, the shape read by the limits and candidate
			/// passes.
			/// </summary>
			private static ImmutablePair NewResourceHours(string s, IDutyHours t)
			{
				return new ImmutablePair(t, s);
			}

			private static bool HasId(string s, INode t)
			{
				return String.instancehelper_equals(t.getId(), s);
			}

			/// <summary>
			/// Prints the day and its list of node triples.
			/// </summary>
			private void PrintDay(ZonedDateTime s)
			{
				java.lang.System.@out.println(new StringBuilder().append((object)s).append(", ").append(GetDailyNodeVisits(Owner).get(s)).toString());
			}

			/// <summary>
			/// False when the scanned day starts after the window ends or the window's start day
			/// lies after the day window's end; isAfter compares instants, so the zone used for the
			/// end does not change the result.
			/// </summary>
			private bool ResourceOverlaps(ZonedDateTime s, ZonedDateTime t, IDutyHours u)
			{
				return s.isAfter(ZonedDateTime.ofInstant(u.getTimeWindow().getEnd(), s.getZone())) || t.isBefore(GetDayStart(Owner, u)) ? false : true;
			}

			/// <summary>
			/// Sums the middle elements, the visit seconds, of the day's triples. Example: visits
			/// of 1800 s and 2700 s give 4500.
			/// </summary>
			internal virtual void RecordDailyTotal(ZonedDateTime s, List t)
			{
				int num = ((Collection)t).stream().map(new MiddleValueSelector()).mapToInt(new IntegerValueMapper()).sum();
				GetDailyVisitMinutes(Owner).put(s, Integer.valueOf(num));
			}

			/// <summary>
			/// Keyed by resource id; a resource with several windows on the day keeps the last one
			/// in list order.
			/// </summary>
			private static void PutHours(Map s, Pair t)
			{
				s.put(t.getRight(), t.getLeft());
			}

			/// <summary>
			/// Counts one audited node-resource pair: adds the visit seconds and 1 to the counters,
			/// then records the overlap when the resource has hours that day. The overlap map is
			/// keyed by node id, so the last resource processed for a node sets its value.
			/// </summary>
			private void CountVisit(AtomicInteger s, int t, AtomicInteger u, Map v, Map w, string x, IDutyHours y, string z)
			{
				s.addAndGet(t);
				u.addAndGet(1);
				if (v.get(z) == null)
				{
					return;
				}

				w.put(x, Integer.valueOf(GetOverlapMinutes(Owner, (IDutyHours)v.get(z), y)));
			}

			/// <summary>
			/// Audits every resource for one node visit, using the day start of the node's window,
			/// and counts each passing resource.
			/// </summary>
			private void CountTriple(AtomicInteger s, AtomicInteger t, Map u, Map v, Triple w)
			{
				string nodeId = (string)w.getRight();
				IDutyHours dutyHours = (IDutyHours)w.getLeft();
				ZonedDateTime time = GetDayStart(Owner, dutyHours);
				// Throws when no node has this id; the triples come from the same node list.
				INode node = (INode)((Collection)GetNodes(Owner)).stream().filter(new NodeIdPredicate(nodeId)).findFirst().get();
				// Visit length in whole seconds, the same value stored in the triple.
				int num = (int)(node.getBaseVisitDurationMillis() / 1000L);
				((Collection)GetResources(Owner)).stream().filter(new ResourceAvailabilityPredicate(this, node, time)).map(new ResourceIdOfFunction())
				                      .forEach(new TripleVisitAction(this, s, num, t, u, v, nodeId, dutyHours));
			}

			/// <summary>
			/// Same test as ResourceOverlaps, with the window's own zone for its end.
			/// </summary>
			private bool NodeOverlaps(ZonedDateTime s, ZonedDateTime t, IDutyHours u)
			{
				return s.isAfter(ZonedDateTime.ofInstant(u.getTimeWindow().getEnd(), u.getTimeWindow().getZoneId())) || t.isBefore(GetDayStart(Owner, u)) ? false : true;
			}

			/// <summary>
			/// Builds, for one day, the summed visit seconds and count of audited node-resource
			/// pairs, and the overlap minutes per node.
			/// </summary>
			internal virtual void BuildDailyLimits(ZonedDateTime s, List t)
			{
				// With no resource entries for the day an empty list is used, so no overlaps are
				// recorded but audits still count.
				List list = GetDailyResourceVisits(Owner).get(s) != null ? (List)GetDailyResourceVisits(Owner).get(s) : new LinkedList();
				HashMap hashMap = new HashMap();
				((Iterable)list).forEach(new PutHoursAction(hashMap));
				// The third counter is not passed on.
				AtomicInteger atomicInteger = new AtomicInteger(0);
				AtomicInteger atomicInteger2 = new AtomicInteger(0);
				AtomicInteger atomicInteger3 = new AtomicInteger(0);
				HashMap hashMap2 = new HashMap();
				((Iterable)t).forEach(new TripleCounter(this, atomicInteger, atomicInteger2, hashMap, hashMap2));
				// Left is the summed visit seconds, right the number of audited pairs;
				// WarnIfHotspot compares them.
				GetDailyLimits(Owner).put(s, new ImmutablePair(Integer.valueOf(atomicInteger.get()), Integer.valueOf(atomicInteger2.get())));
				GetDailyNodeMinutes(Owner).put(s, hashMap2);
			}

			/// <summary>
			/// Reads the visit seconds from a node triple.
			/// </summary>
			internal sealed class MiddleValueSelector : Function
			{
				public object apply(object s)
				{
					return (Integer)((Triple)s).getMiddle();
				}

				public Function compose(Function s)
				{
					return Function.__DefaultMethods.compose(this, s);
				}

				public Function andThen(Function s)
				{
					return Function.__DefaultMethods.andThen(this, s);
				}

				internal MiddleValueSelector()
				{
				}
			}

			internal sealed class IntegerValueMapper : ToIntFunction
			{
				public int applyAsInt(object s)
				{
					return ((Integer)s).intValue();
				}

				internal IntegerValueMapper()
				{
				}
			}

			/// <summary>
			/// Fills the resource id to duty hours map.
			/// </summary>
			internal sealed class PutHoursAction : Consumer
			{
				private readonly Map hoursByResource;

				public void accept(object s)
				{
					PutHours(hoursByResource, (Pair)s);
				}

				public Consumer andThen(Consumer s)
				{
					return Consumer.__DefaultMethods.andThen(this, s);
				}

				internal PutHoursAction(Map s)
				{
					hoursByResource = s;
				}
			}

			/// <summary>
			/// Runs CountTriple for each node visit of the day with the shared counters and maps.
			/// </summary>
			internal sealed class TripleCounter : Consumer
			{
				private readonly TimeTableBuilder table;

				private readonly AtomicInteger total;

				private readonly AtomicInteger count;

				private readonly Map hoursByResource;

				private readonly Map overlapByNode;

				public void accept(object s)
				{
					table.CountTriple(total, count, hoursByResource, overlapByNode, (Triple)s);
				}

				public Consumer andThen(Consumer s)
				{
					return Consumer.__DefaultMethods.andThen(this, s);
				}

				internal TripleCounter(TimeTableBuilder s, AtomicInteger t, AtomicInteger u, Map v, Map w)
				{
					table = s;
					total = t;
					count = u;
					hoursByResource = v;
					overlapByNode = w;
				}
			}

			/// <summary>
			/// Keeps node duty windows that touch the scanned day window.
			/// </summary>
			internal sealed class OverlapsDayPredicate : Predicate
			{
				private readonly TimeTableBuilder table;

				private readonly ZonedDateTime from;

				private readonly ZonedDateTime to;

				public bool test(object s)
				{
					return table.NodeOverlaps(from, to, (IDutyHours)s);
				}

				public Predicate and(Predicate s)
				{
					return Predicate.__DefaultMethods.and(this, s);
				}

				public Predicate negate()
				{
					return Predicate.__DefaultMethods.negate(this);
				}

				public Predicate or(Predicate s)
				{
					return Predicate.__DefaultMethods.or(this, s);
				}

				internal OverlapsDayPredicate(TimeTableBuilder s, ZonedDateTime t, ZonedDateTime u)
				{
					table = s;
					from = t;
					to = u;
				}
			}

			/// <summary>
			/// Builds the node triple for each kept window.
			/// </summary>
			internal sealed class VisitTripleMapper : Function
			{
				private readonly int visitSeconds;

				private readonly string nodeId;

				public object apply(object s)
				{
					return NewVisit(visitSeconds, nodeId, (IDutyHours)s);
				}

				public Function compose(Function s)
				{
					return Function.__DefaultMethods.compose(this, s);
				}

				public Function andThen(Function s)
				{
					return Function.__DefaultMethods.andThen(this, s);
				}

				internal VisitTripleMapper(int s, string t)
				{
					visitSeconds = s;
					nodeId = t;
				}
			}

			/// <summary>
			/// Keeps resource duty windows that touch the scanned day window.
			/// </summary>
			internal sealed class ResourceOverlapPredicate : Predicate
			{
				private readonly TimeTableBuilder table;

				private readonly ZonedDateTime from;

				private readonly ZonedDateTime to;

				public bool test(object s)
				{
					return table.ResourceOverlaps(from, to, (IDutyHours)s);
				}

				public Predicate and(Predicate s)
				{
					return Predicate.__DefaultMethods.and(this, s);
				}

				public Predicate negate()
				{
					return Predicate.__DefaultMethods.negate(this);
				}

				public Predicate or(Predicate s)
				{
					return Predicate.__DefaultMethods.or(this, s);
				}

				internal ResourceOverlapPredicate(TimeTableBuilder s, ZonedDateTime t, ZonedDateTime u)
				{
					table = s;
					from = t;
					to = u;
				}
			}

			/// <summary>
			/// Builds the resource pair for each kept window.
			/// </summary>
			internal sealed class NodeHoursMapper : Function
			{
				private readonly string resourceId;

				public object apply(object s)
				{
					return NewResourceHours(resourceId, (IDutyHours)s);
				}

				public Function compose(Function s)
				{
					return Function.__DefaultMethods.compose(this, s);
				}

				public Function andThen(Function s)
				{
					return Function.__DefaultMethods.andThen(this, s);
				}

				internal NodeHoursMapper(string s)
				{
					resourceId = s;
				}
			}

			/// <summary>
			/// Builds the resource table of one resource.
			/// </summary>
			internal sealed class ResourceTableAction : Consumer
			{
				private readonly TimeTableBuilder table;

				public void accept(object s)
				{
					table.BuildResourceTable((IResource)s);
				}

				public Consumer andThen(Consumer s)
				{
					return Consumer.__DefaultMethods.andThen(this, s);
				}

				internal ResourceTableAction(TimeTableBuilder s)
				{
					table = s;
				}
			}

			/// <summary>
			/// Builds the node table of one node.
			/// </summary>
			internal sealed class NodeTableAction : Consumer
			{
				private readonly TimeTableBuilder table;

				public void accept(object s)
				{
					table.BuildNodeTable((INode)s);
				}

				public Consumer andThen(Consumer s)
				{
					return Consumer.__DefaultMethods.andThen(this, s);
				}

				internal NodeTableAction(TimeTableBuilder s)
				{
					table = s;
				}
			}

			/// <summary>
			/// Records the visit total of each day.
			/// </summary>
			internal sealed class TimeTableWriter : BiConsumer
			{
				private readonly TimeTableBuilder table;

				public void accept(object s, object t)
				{
					table.RecordDailyTotal((ZonedDateTime)s, (List)t);
				}

				public BiConsumer andThen(BiConsumer s)
				{
					return BiConsumer.__DefaultMethods.andThen(this, s);
				}

				internal TimeTableWriter(TimeTableBuilder s)
				{
					table = s;
				}
			}

			/// <summary>
			/// Builds counts and overlaps for each day.
			/// </summary>
			internal sealed class TimeTableLimitWriter : BiConsumer
			{
				private readonly TimeTableBuilder table;

				public void accept(object s, object t)
				{
					table.BuildDailyLimits((ZonedDateTime)s, (List)t);
				}

				public BiConsumer andThen(BiConsumer s)
				{
					return BiConsumer.__DefaultMethods.andThen(this, s);
				}

				internal TimeTableLimitWriter(TimeTableBuilder s)
				{
					table = s;
				}
			}

			/// <summary>
			/// Prints one day of the node table.
			/// </summary>
			internal sealed class DayPrinter : Consumer
			{
				private readonly TimeTableBuilder table;

				public void accept(object s)
				{
					table.PrintDay((ZonedDateTime)s);
				}

				public Consumer andThen(Consumer s)
				{
					return Consumer.__DefaultMethods.andThen(this, s);
				}

				internal DayPrinter(TimeTableBuilder s)
				{
					table = s;
				}
			}

			/// <summary>
			/// Finds a node by id for CountTriple.
			/// </summary>
			internal sealed class NodeIdPredicate : Predicate
			{
				private readonly string nodeId;

				public bool test(object s)
				{
					return HasId(nodeId, (INode)s);
				}

				public Predicate and(Predicate s)
				{
					return Predicate.__DefaultMethods.and(this, s);
				}

				public Predicate negate()
				{
					return Predicate.__DefaultMethods.negate(this);
				}

				public Predicate or(Predicate s)
				{
					return Predicate.__DefaultMethods.or(this, s);
				}

				internal NodeIdPredicate(string s)
				{
					nodeId = s;
				}
			}

			/// <summary>
			/// Keeps resources that pass the audit for a node on a day.
			/// </summary>
			internal sealed class ResourceAvailabilityPredicate : Predicate
			{
				private readonly TimeTableBuilder table;

				private readonly INode node;

				private readonly ZonedDateTime day;

				public bool test(object s)
				{
					return table.CanVisit(node, day, (IResource)s);
				}

				public Predicate and(Predicate s)
				{
					return Predicate.__DefaultMethods.and(this, s);
				}

				public Predicate negate()
				{
					return Predicate.__DefaultMethods.negate(this);
				}

				public Predicate or(Predicate s)
				{
					return Predicate.__DefaultMethods.or(this, s);
				}

				internal ResourceAvailabilityPredicate(TimeTableBuilder s, INode t, ZonedDateTime u)
				{
					table = s;
					node = t;
					day = u;
				}
			}

			/// <summary>
			/// Maps a passing resource to its id for CountVisit.
			/// </summary>
			internal sealed class ResourceIdOfFunction : Function
			{
				public object apply(object s)
				{
					return ((IResource)s).getId();
				}

				public Function compose(Function s)
				{
					return Function.__DefaultMethods.compose(this, s);
				}

				public Function andThen(Function s)
				{
					return Function.__DefaultMethods.andThen(this, s);
				}

				internal ResourceIdOfFunction()
				{
				}
			}

			/// <summary>
			/// Runs CountVisit for each passing resource id with the counters captured for one node
			/// visit.
			/// </summary>
			internal sealed class TripleVisitAction : Consumer
			{
				private readonly TimeTableBuilder table;

				private readonly AtomicInteger total;

				private readonly int visitSeconds;

				private readonly AtomicInteger count;

				private readonly Map hoursByResource;

				private readonly Map overlapByNode;

				private readonly string nodeId;

				private readonly IDutyHours dutyHours;

				public void accept(object s)
				{
					table.CountVisit(total, visitSeconds, count, hoursByResource, overlapByNode, nodeId, dutyHours, (string)s);
				}

				public Consumer andThen(Consumer s)
				{
					return Consumer.__DefaultMethods.andThen(this, s);
				}

				internal TripleVisitAction(TimeTableBuilder s, AtomicInteger t, int u, AtomicInteger v, Map w, Map x, string y, IDutyHours z)
				{
					table = s;
					total = t;
					visitSeconds = u;
					count = v;
					hoursByResource = w;
					overlapByNode = x;
					nodeId = y;
					dutyHours = z;
				}
			}
		}

		/// <summary>
		/// Only its private constructor exists, so the constructors that take it receive null.
		/// </summary>
		internal class InitGuard : Object
		{
			private InitGuard()
			{
			}
		}

		/// <summary>
		/// Keeps elements that are INode.
		/// </summary>
		private sealed class IsNodePredicate : Predicate
		{
			public bool test(object s)
			{
				return IsNode((IOptimizationElement)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}

			internal IsNodePredicate()
			{
			}
		}

		/// <summary>
		/// Casts an element with the stored Class, which throws if the element is of another type.
		/// </summary>
		private sealed class CastToNodeFunction : Function
		{
			private readonly Class type;

			public object apply(object s)
			{
				return (INode)type.cast((IOptimizationElement)s);
			}

			public Function compose(Function s)
			{
				return Function.__DefaultMethods.compose(this, s);
			}

			public Function andThen(Function s)
			{
				return Function.__DefaultMethods.andThen(this, s);
			}

			internal CastToNodeFunction(Class s)
			{
				type = s;
			}
		}

		/// <summary>
		/// Copies a list into a Guava ImmutableList, which rejects null elements.
		/// </summary>
		private sealed class CopyToImmutableList : Function
		{
			public object apply(object s)
			{
				return ImmutableList.copyOf((Collection)(List)s);
			}

			public Function compose(Function s)
			{
				return Function.__DefaultMethods.compose(this, s);
			}

			public Function andThen(Function s)
			{
				return Function.__DefaultMethods.andThen(this, s);
			}

			internal CopyToImmutableList()
			{
			}
		}

		/// <summary>
		/// Prints one node for PrintNode.
		/// </summary>
		private sealed class PrintNodeAction : Consumer
		{
			public void accept(object s)
			{
				PrintNode((INode)s);
			}

			public Consumer andThen(Consumer s)
			{
				return Consumer.__DefaultMethods.andThen(this, s);
			}

			internal PrintNodeAction()
			{
			}
		}

		/// <summary>
		/// Keeps elements that are IResource.
		/// </summary>
		private sealed class IsResourcePredicate : Predicate
		{
			public bool test(object s)
			{
				return IsResource((IOptimizationElement)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}

			internal IsResourcePredicate()
			{
			}
		}

		/// <summary>
		/// Casts an element to IResource with the stored Class.
		/// </summary>
		private sealed class CastToResourceFunction : Function
		{
			private readonly Class type;

			public object apply(object s)
			{
				return (IResource)type.cast((IOptimizationElement)s);
			}

			public Function compose(Function s)
			{
				return Function.__DefaultMethods.compose(this, s);
			}

			public Function andThen(Function s)
			{
				return Function.__DefaultMethods.andThen(this, s);
			}

			internal CastToResourceFunction(Class s)
			{
				type = s;
			}
		}

		/// <summary>
		/// Maps a resource to its first duty hours through GetFirstHours.
		/// </summary>
		private sealed class LastHoursOfResourceFunction : Function
		{
			private readonly VisitLoadAnalyzer analyzer;

			public object apply(object s)
			{
				return analyzer.GetFirstHours((IResource)s);
			}

			public Function compose(Function s)
			{
				return Function.__DefaultMethods.compose(this, s);
			}

			public Function andThen(Function s)
			{
				return Function.__DefaultMethods.andThen(this, s);
			}

			internal LastHoursOfResourceFunction(VisitLoadAnalyzer s)
			{
				analyzer = s;
			}
		}

		/// <summary>
		/// Creates the exception thrown by the constructor when no element has duty hours.
		/// </summary>
		private sealed class NewIllegalArgumentSupplier : Supplier
		{
			internal NewIllegalArgumentSupplier()
			{
			}

			public object get()
			{
				return new IllegalArgumentException();
			}
		}

		/// <summary>
		/// Maps a node to its first duty hours through GetFirstHours.
		/// </summary>
		private sealed class LastHoursOfNodeFunction : Function
		{
			private readonly VisitLoadAnalyzer analyzer;

			public object apply(object s)
			{
				return analyzer.GetFirstHours((INode)s);
			}

			public Function compose(Function s)
			{
				return Function.__DefaultMethods.compose(this, s);
			}

			public Function andThen(Function s)
			{
				return Function.__DefaultMethods.andThen(this, s);
			}

			internal LastHoursOfNodeFunction(VisitLoadAnalyzer s)
			{
				analyzer = s;
			}
		}

		/// <summary>
		/// Maps a resource to its last duty hours through GetLastHours.
		/// </summary>
		private sealed class FirstHoursOfResourceFunction : Function
		{
			private readonly VisitLoadAnalyzer analyzer;

			public object apply(object s)
			{
				return analyzer.GetLastHours((IResource)s);
			}

			public Function compose(Function s)
			{
				return Function.__DefaultMethods.compose(this, s);
			}

			public Function andThen(Function s)
			{
				return Function.__DefaultMethods.andThen(this, s);
			}

			internal FirstHoursOfResourceFunction(VisitLoadAnalyzer s)
			{
				analyzer = s;
			}
		}

		/// <summary>
		/// Maps a node to its last duty hours through GetLastHours.
		/// </summary>
		private sealed class FirstHoursOfNodeFunction : Function
		{
			private readonly VisitLoadAnalyzer analyzer;

			public object apply(object s)
			{
				return analyzer.GetLastHours((INode)s);
			}

			public Function compose(Function s)
			{
				return Function.__DefaultMethods.compose(this, s);
			}

			public Function andThen(Function s)
			{
				return Function.__DefaultMethods.andThen(this, s);
			}

			internal FirstHoursOfNodeFunction(VisitLoadAnalyzer s)
			{
				analyzer = s;
			}
		}

		/// <summary>
		/// Keeps duty windows whose start day equals the given day.
		/// </summary>
		private sealed class SameDayPredicate : Predicate
		{
			private readonly VisitLoadAnalyzer analyzer;

			private readonly ZonedDateTime day;

			public bool test(object s)
			{
				return analyzer.StartsOnDay(day, (IDutyHours)s);
			}

			public Predicate and(Predicate s)
			{
				return Predicate.__DefaultMethods.and(this, s);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate s)
			{
				return Predicate.__DefaultMethods.or(this, s);
			}

			internal SameDayPredicate(VisitLoadAnalyzer s, ZonedDateTime t)
			{
				analyzer = s;
				day = t;
			}
		}

		/// <summary>
		/// The static accessors below give the nested classes reach to the analyzer's private
		/// fields and methods.
		/// </summary>
		internal static IDutyHours GetEarliestDuty(VisitLoadAnalyzer analyzer)
		{
			return analyzer.earliestDuty;
		}

		internal static ZonedDateTime GetDayEnd(VisitLoadAnalyzer analyzer, IDutyHours dutyHours)
		{
			return analyzer.EndDayOf(dutyHours);
		}

		internal static IDutyHours GetLatestDuty(VisitLoadAnalyzer analyzer)
		{
			return analyzer.latestDuty;
		}

		internal static ZonedDateTime GetDayStart(VisitLoadAnalyzer analyzer, IDutyHours dutyHours)
		{
			return analyzer.StartDayOf(dutyHours);
		}

		internal static int GetOverlapMinutes(VisitLoadAnalyzer analyzer, IDutyHours dutyHours, IDutyHours dutyHours2)
		{
			return analyzer.OverlapMinutes(dutyHours, dutyHours2);
		}

		/// <summary>
		/// Drops the zone and formats the local date-time with dayFormatter; used only for readable
		/// text.
		/// </summary>
		public static string FormatDay(ZonedDateTime zdt)
		{
			return zdt.toLocalDateTime().format(dayFormatter);
		}

		/// <summary>
		/// Audits one node and resource on a day through CanAssign.
		/// </summary>
		internal static bool AuditAssignment(VisitLoadAnalyzer analyzer, INode node, IResource resource, ZonedDateTime zoneddatetime, IEntityCostAssessor entitycostassessor)
		{
			return analyzer.CanAssign(node, resource, zoneddatetime, entitycostassessor);
		}

		internal static Logger GetLog()
		{
			return log;
		}

		internal static Map GetDailyResourceVisits(VisitLoadAnalyzer analyzer)
		{
			return analyzer.dailyResourceVisits;
		}

		internal static Map GetDailyNodeVisits(VisitLoadAnalyzer analyzer)
		{
			return analyzer.dailyNodeVisits;
		}

		internal static List GetResources(VisitLoadAnalyzer analyzer)
		{
			return analyzer.resources;
		}

		internal static List GetNodes(VisitLoadAnalyzer analyzer)
		{
			return analyzer.nodes;
		}

		internal static IEntityCostAssessor GetCostAssessor(VisitLoadAnalyzer analyzer)
		{
			return analyzer.costAssessor;
		}

		internal static LinkedList GetWarningEvents(VisitLoadAnalyzer analyzer)
		{
			return analyzer.warningEvents;
		}

		internal static bool IsFlatEarthEnabledFor(VisitLoadAnalyzer analyzer)
		{
			return analyzer.flatEarthEnabled;
		}

		internal static IWarningStreamer GetWarningStreamer(VisitLoadAnalyzer analyzer)
		{
			return analyzer.warningStreamer;
		}

		internal static Map GetDailyVisitMinutes(VisitLoadAnalyzer analyzer)
		{
			return analyzer.dailyVisitTotals;
		}

		internal static Map GetDailyLimits(VisitLoadAnalyzer analyzer)
		{
			return analyzer.dailyLimits;
		}

		internal static Map GetDailyNodeMinutes(VisitLoadAnalyzer analyzer)
		{
			return analyzer.dailyNodeMinutes;
		}

		/// <summary>
		/// Type test used when splitting the entity's elements.
		/// </summary>
		private static bool IsResource(IOptimizationElement optimizationElement)
		{
			return optimizationElement is IResource;
		}

		/// <summary>
		/// The window's begin in its own zone, truncated to midnight; a window beginning 09:30
		/// gives 00:00 of that day in that zone.
		/// </summary>
		private ZonedDateTime StartDayOf(IDutyHours dutyHours)
		{
			return ZonedDateTime.ofInstant(dutyHours.getTimeWindow().getBegin(), dutyHours.getTimeWindow().getZoneId()).truncatedTo(ChronoUnit.DAYS);
		}

		/// <summary>
		/// Whole minutes shared by two duty windows. Example: 08:00 to 12:00 and 10:00 to 16:00
		/// meet from 10:00 to 12:00, giving 120.
		/// </summary>
		private int OverlapMinutes(IDutyHours dutyHours, IDutyHours dutyHours2)
		{
			// A missing window on either side means no overlap.
			if (dutyHours == null || dutyHours2 == null)
			{
				return 0;
			}

			try
			{
				// Guava's Range.intersection throws IllegalArgumentException for ranges that do
				// not meet; ranges that only touch give an empty range and 0 minutes.
				Range intersection = dutyHours2.getTimeWindow().getRange().intersection(dutyHours.getTimeWindow().getRange());
				Instant instant = (Instant)intersection.lowerEndpoint();
				Instant instant2 = (Instant)intersection.upperEndpoint();
				// Truncated to whole minutes.
				return Long.valueOf(Duration.between(instant, instant2).toMinutes()).intValue();
			}
			catch (IllegalArgumentException)
			{
				return 0;
			}
		}

		/// <summary>
		/// Holds events only after BuildWarnings has run ResourceAssigner.
		/// </summary>
		public virtual List GetWarnings()
		{
			return warningEvents;
		}

		/// <summary>
		/// Tables must be built first because the warning builder reads the maps they fill. The day
		/// maps are fields that are filled, not cleared, so a second call appends to the lists of
		/// the first.
		/// </summary>
		public virtual Map BuildWarnings()
		{
			new TimeTableBuilder(this, null).PrintTimeTable();
			DailyWarningBuilder value = new DailyWarningBuilder(this, null);
			DailyWarningBuilder.Run(value);
			return value.DailyWarnings;
		}

		public virtual bool IsFlatEarthEnabled()
		{
			return flatEarthEnabled;
		}

		/// <summary>
		/// Read by AssignNodes, so it must be set before BuildWarnings to take effect.
		/// </summary>
		public virtual void SetFlatEarthEnabled(bool b)
		{
			flatEarthEnabled = b;
		}

		/// <summary>
		/// Last duty hours of a node by list position.
		/// </summary>
		private IDutyHours GetLastHours(INode node)
		{
			return new DutyHoursResolver(this).LastHours(node);
		}

		/// <summary>
		/// Passes the resource's first duty window starting on the given day, or null when none
		/// does, to ConditionWatchdog.auditNode2Resource with the flag set to true, and returns its
		/// result.
		/// </summary>
		private bool CanAssign(INode node, IResource resource, ZonedDateTime zoneddatetime, IEntityCostAssessor assessor)
		{
			IDutyHours dutyHours = (IDutyHours)((Collection)resource.getDutyHours()).stream().filter(new SameDayPredicate(this, zoneddatetime)).findFirst().orElse(null);
			return ConditionWatchdog.auditNode2Resource(assessor, node, resource, dutyHours, true);
		}

		/// <summary>
		/// Last duty hours of a resource by list position.
		/// </summary>
		private IDutyHours GetLastHours(IResource resource)
		{
			return new DutyHoursResolver(this).LastHours(resource);
		}

		/// <summary>
		/// ZonedDateTime.equals also compares zones, so the day must be expressed in the window's
		/// own zone to match.
		/// </summary>
		private bool StartsOnDay(ZonedDateTime zoneddatetime, IDutyHours dutyHours)
		{
			return StartDayOf(dutyHours).equals(zoneddatetime);
		}

		/// <summary>
		/// Orders by instant: -1 when the first is earlier, 1 when later, 0 for the same instant.
		/// </summary>
		private static int CompareEarliestFirst(ZonedDateTime zoneddatetime, ZonedDateTime zoneddatetime2)
		{
			if (zoneddatetime.isBefore(zoneddatetime2))
			{
				return -1;
			}

			if (zoneddatetime.isAfter(zoneddatetime2))
			{
				return 1;
			}

			return 0;
		}

		/// <summary>
		/// Type test used when splitting the entity's elements.
		/// </summary>
		private static bool IsNode(IOptimizationElement optimizationElement)
		{
			return optimizationElement is INode;
		}

		/// <summary>
		/// The window's end in its own zone, truncated to midnight; a window ending 00:30 gives the
		/// midnight just before it.
		/// </summary>
		private ZonedDateTime EndDayOf(IDutyHours dutyHours)
		{
			return ZonedDateTime.ofInstant(dutyHours.getTimeWindow().getEnd(), dutyHours.getTimeWindow().getZoneId()).truncatedTo(ChronoUnit.DAYS);
		}

		private IDutyHours GetFirstHours(INode node)
		{
			return new DutyHoursResolver(this).FirstHours(node);
		}

		private IDutyHours GetFirstHours(IResource resource)
		{
			return new DutyHoursResolver(this).FirstHours(resource);
		}

		/// <summary>
		/// Gives the same results as CompareEarliestFirst: -1 when the first instant is earlier, 1
		/// when later, 0 otherwise.
		/// </summary>
		private static int CompareLatestFirst(ZonedDateTime zoneddatetime, ZonedDateTime zoneddatetime2)
		{
			if (zoneddatetime.isBefore(zoneddatetime2))
			{
				return -1;
			}

			if (zoneddatetime.isAfter(zoneddatetime2))
			{
				return 1;
			}

			return 0;
		}

		/// <summary>
		/// Prints a node id and its duty hours to standard output.
		/// </summary>
		private static void PrintNode(INode node)
		{
			java.lang.System.@out.println(new StringBuilder().append(node.getId()).append("; ").append((object)node.getDutyHours()).toString());
		}

		/// <summary>
		/// Returns the fixed value 0.6; neither list is read.
		/// </summary>
		private double GetLoadFactor(List nodeList, List resourceList)
		{
			return 0.6;
		}
	}
}
