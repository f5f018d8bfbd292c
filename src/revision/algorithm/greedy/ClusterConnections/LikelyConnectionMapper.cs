/*
 * Builds, for each cluster, a map from each element to the elements it is likely connected to, and
 * answers whether two elements are likely connected. AreLikelyConnected first consults a map the
 * cluster already holds. Without one, it applies an id check, a four-hour duty-hours gap test and
 * a shared-resource test for node pairs, and for clusters of 100 or more nodes a distance limit.
 * The two Build methods pair each position of the cluster's element list with itself and every
 * later position, test both directions, and collect hits in a HashMap that they hand to the
 * cluster and return. ConnectExternalProviders builds maps for a list of clusters and then links
 * each cluster through an external provider, while the nested classes wrap the static helpers as
 * java.util.function objects for forEach, stream and Map.compute calls.
 */
using ikvm.@internal;
using java.lang;
using java.util;
using java.util.function;
using com.draravan.jopt.framework.analyze.clustering.cluster;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.condition.resource;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.nodeedge.externalprovider;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm.greedy.ClusterConnections
{
	public partial class LikelyConnectionMapper : object
	{
		/// <summary>
		/// Same value as the distance limit in the final test of AreLikelyConnected, in whatever
		/// unit distancePlacePlaceFlatEarth returns.
		/// </summary>
		private const double MaxConnectionDistance = 50000.0;

		/// <summary>
		/// Same value as the cluster-size threshold in AreLikelyConnected, below which the distance
		/// test is skipped.
		/// </summary>
		private const double MinNodesForDistanceCheck = 100.0;

		/// <summary>
		/// Set in the static constructor from LogManager for this class.
		/// </summary>
		private static Logger logger;

		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Directed test: the map branch looks up only ioe1's list, so the answer for (a, b) can
		/// differ from (b, a); the Build methods therefore call it once in each direction.
		/// </summary>
		public static bool AreLikelyConnected(IOptimizationElement ioe1, IOptimizationElement ioe2, IElementsCluster iec)
		{
			// Equal ids end the test at once, so an element is never reported as connected to
			// itself, even if a stored map lists it.
			if (java.lang.String.instancehelper_equals(ioe1.getId(), (object)ioe2.getId()))
			{
				return false;
			}
			// A map already held by the cluster takes precedence over every computed test below;
			// once present, results come from lookups only.
			Optional likelyConnections = iec.getLikelyConnections();
			List list;
			if (likelyConnections.isPresent())
			{
				// Keys are elements and values are lists of elements; a missing or empty entry
				// means ioe1 has no likely partners.
				list = (List)((Map)likelyConnections.get()).get((object)ioe1);
				if (list == null || list.isEmpty())
				{
					return false;
				}
				return list.contains(ioe2);
			}
			// Reference check for the no-map path; distinct objects go on to the tests.
			if (ioe1 == ioe2)
			{
				return false;
			}
			// 14,400,000 ms, that is four hours, the gap between one element's last duty end and
			// the other's first duty begin at which the pair is rejected.
			long num = 14400000L;
			// The first and last duty-hours entries stand for each element's overall start and
			// end, so each element needs at least one entry; with a single entry, both refer to
			// it.
			IDutyHours dutyHours = (IDutyHours)ioe1.getDutyHours().get(0);
			IDutyHours dutyHours2 = (IDutyHours)ioe2.getDutyHours().get(0);
			IDutyHours dutyHours3 = (IDutyHours)ioe1.getDutyHours().get(ioe1.getDutyHours().size() - 1);
			IDutyHours dutyHours4 = (IDutyHours)ioe2.getDutyHours().get(ioe2.getDutyHours().size() - 1);
			// Rejects when ioe1's last end plus four hours is at or before ioe2's first begin.
			// Example: ioe1 ends 08:00 and ioe2 begins 12:00, so 08:00 + 4 h = 12:00 <= 12:00 is
			// rejected, while a begin of 11:59 would pass.
			if (dutyHours3.getTimeWindow().getHoursEndInMillis() + num <= dutyHours2.getTimeWindow().getHoursBeginInMillis())
			{
				return false;
			}
			// Same test in the other order, so a gap of four hours or more either way rejects the
			// pair.
			if (dutyHours4.getTimeWindow().getHoursEndInMillis() + num <= dutyHours.getTimeWindow().getHoursBeginInMillis())
			{
				return false;
			}
			// Only node pairs face the resource test; with no specific resource given, only
			// conflicting mandatory bindings reject.
			if (ioe1 is INode && ioe2 is INode && !CanShareResource((INode)ioe1, (INode)ioe2, Optional.empty()))
			{
				return false;
			}
			// The int count is compared with 100.0; clusters under 100 nodes accept every pair
			// that got this far without looking at distance.
			if (iec.getNodes().size() < 100.0)
			{
				return true;
			}
			// Distance stays 0 when either element lacks a real geo location, and 0 passes the
			// limit below, so such pairs are accepted.
			double num2 = 0.0;
			if (ioe1.hasRealGeoLocation() && ioe2.hasRealGeoLocation())
			{
				num2 = NodeEdgeConnector.distancePlacePlaceFlatEarth(ioe1, ioe2);
			}
			// Either bound suffices: within 50000, or within twice the value of
			// getGlobalNodeClusterCOG().b().
			return num2 <= 50000.0 || num2 < iec.getGlobalNodeClusterCOG().b() * 2.0;
		}

		/// <summary>
		/// Whether one resource may serve both nodes. Nodes bound hard to resources
		/// (MandatoryResourceConstraint) must share one of them. A given resource must be allowed by
		/// each node's hard binding and banned (BannedResourceConstraint) by neither.
		/// </summary>
		public static bool CanShareResource(INode n1, INode n2, Optional resource)
		{
			// An empty set means the node has no hard binding and matches any resource.
			Set mandatory1 = ResourceIds(n1, ClassLiteral<MandatoryResourceConstraint>.Value);
			Set mandatory2 = ResourceIds(n2, ClassLiteral<MandatoryResourceConstraint>.Value);
			// Two bound nodes with no id in common cannot share one resource; if either set is
			// empty there is no conflict here. Example: {R1, R2} and {R2} share R2 and go on.
			if (!mandatory1.isEmpty() && !mandatory2.isEmpty() && Collections.disjoint(mandatory1, mandatory2))
			{
				return false;
			}
			// Without a specific resource, compatible mandatory bindings are enough.
			if (!resource.isPresent())
			{
				return true;
			}
			// Example: mandatory1 {R1, R2}, mandatory2 empty, id R2 banned by neither gives true;
			// id R3 fails because mandatory1 lacks it.
			string id = ((IResource)resource.get()).getId();
			return (mandatory1.isEmpty() || mandatory1.contains(id)) && (mandatory2.isEmpty() || mandatory2.contains(id))
				&& !ResourceIds(n1, ClassLiteral<BannedResourceConstraint>.Value).contains(id) && !ResourceIds(n2, ClassLiteral<BannedResourceConstraint>.Value).contains(id);
		}

		/// <summary>
		/// The resource ids named by the node's constraints of the given class.
		/// </summary>
		private static Set ResourceIds(INode node, Class constraintType)
		{
			// Keeps constraints that are instances of constraintType, casts them to
			// IConstraintResource, takes each one's resource id list and flattens all into one
			// set, so an id named twice appears once. The class passed in must implement
			// IConstraintResource for that cast to succeed.
			return (Set)((Collection)node.getConstraints()).stream().filter(new ConstraintTypeFilter(constraintType)).map(new ConstraintResourceCaster(constraintType)).map(new ResourceIdsSelector()).flatMap(new ListStreamMapper()).collect(java.util.stream.Collectors.toSet());
		}

		/// <summary>
		/// Returns at once when the connector has no external provider. Otherwise it makes two
		/// passes over l: first every cluster gets its map built, then every cluster is linked, so
		/// all maps exist before the first link call.
		/// </summary>
		public static void ConnectExternalProviders(INodeEdgeConnector inec, List l)
		{
			Optional externalConnectionProvider = inec.getExternalConnectionProvider();
			if (!externalConnectionProvider.isPresent())
			{
				return;
			}
			((Iterable)l).forEach(new ClusterMapBuilder());
			IExternalConnectionProvider externalConnectionProvider2 = (IExternalConnectionProvider)externalConnectionProvider.get();
			((Iterable)l).forEach(new ExternalConnectionApplier(inec, externalConnectionProvider2));
		}

		/// <summary>
		/// The node at index k is paired with the sublist from k to the end, itself included; 4
		/// nodes give 10 visits, 4 of them self pairs that AreLikelyConnected rejects by id. The
		/// consumer here routes through AddConnectionsWithDeputy.
		/// </summary>
		public static Map BuildLikelyConnectionMap(IElementsCluster iec)
		{
			HashMap hashMap = new HashMap();
			int num = 0;
			List nodes = iec.getNodes();
			int num2 = nodes.size();
			Iterator iterator = nodes.iterator();
			while (iterator.hasNext())
			{
				IOptimizationElement element = (IOptimizationElement)iterator.next();
				((Iterable)nodes.subList(num, num2)).forEach(new NodeConnectionConsumer(element, iec, hashMap));
				num++;
			}
			// The same HashMap is stored on the cluster and returned.
			iec.setLikleyConnectionMap(hashMap);
			return hashMap;
		}

		/// <summary>
		/// Records each direction separately: g's list gains j when g to j holds, and j's list
		/// gains g when j to g holds. Pairs where both elements are IResource get no entries.
		/// </summary>
		private static void AddConnections(IOptimizationElement g, IElementsCluster h, Map i, IOptimizationElement j)
		{
			bool bothResources = g is IResource && j is IResource;
			if (!bothResources && AreLikelyConnected(g, j, h))
			{
				// Append-or-create: computeIfPresent adds j to an existing list and does nothing
				// for an absent key, in which case computeIfAbsent creates a list holding j. When
				// the key was present, computeIfAbsent leaves it alone.
				i.computeIfPresent(g, new PairListAppender(j));
				i.computeIfAbsent(g, new PairListCreator(j));
			}
			if (!bothResources && AreLikelyConnected(j, g, h))
			{
				i.computeIfPresent(j, new ReversePairListAppender(g));
				i.computeIfAbsent(j, new ReversePairListCreator(g));
			}
		}

		/// <summary>
		/// Returns a new list holding g, the captured element; h receives the map key.
		/// </summary>
		private static List CreateReversePairList(IOptimizationElement g, IOptimizationElement h)
		{
			ArrayList arrayList = new ArrayList();
			((List)arrayList).add((object)g);
			return arrayList;
		}

		/// <summary>
		/// Adds g and returns the same list, so computeIfPresent keeps the mapping instead of
		/// removing it.
		/// </summary>
		private static List AppendToReversePairList(IOptimizationElement g, IOptimizationElement h, List i)
		{
			i.add((object)g);
			return i;
		}

		/// <summary>
		/// Delegates to ExternalConnectionLinker.ConnectCluster with the cluster first and
		/// ConnectionProviderCaller.iml last.
		/// </summary>
		private static void ConnectClusterToProvider(INodeEdgeConnector g, IExternalConnectionProvider h, IElementsCluster i)
		{
			ExternalConnectionLinker.ConnectCluster(i, g, h, ConnectionProviderCaller.iml);
		}

		/// <summary>
		/// Unlike AddConnections, this also handles resource pairs and mirrors every hit under the
		/// key from h.getDeputyResource().b(). Example: if both directions hold, g's list gains j,
		/// j's list gains g, and that key's list gains j and then g. Since values are lists, that
		/// key's list holds an element once for each connection it takes part in.
		/// </summary>
		private static void AddConnectionsWithDeputy(IOptimizationElement g, IElementsCluster h, Map i, IOptimizationElement j)
		{
			if (AreLikelyConnected(g, j, h))
			{
				i.computeIfPresent(g, new ElementListAppender(j));
				i.computeIfAbsent(g, new ElementListCreator(j));
				i.computeIfPresent(h.getDeputyResource().b(), new DeputyListAppender(j));
				i.computeIfAbsent(h.getDeputyResource().b(), new DeputyListCreator(j));
			}
			if (AreLikelyConnected(j, g, h))
			{
				i.computeIfPresent(j, new ReverseElementListAppender(g));
				i.computeIfAbsent(j, new ReverseElementListCreator(g));
				i.computeIfPresent(h.getDeputyResource().b(), new ReverseDeputyListAppender(g));
				i.computeIfAbsent(h.getDeputyResource().b(), new ReverseDeputyListCreator(g));
			}
		}

		/// <summary>
		/// Returns a new one-element list holding the captured element g.
		/// </summary>
		private static List CreatePairList(IOptimizationElement g, IOptimizationElement h)
		{
			ArrayList arrayList = new ArrayList();
			((List)arrayList).add((object)g);
			return arrayList;
		}

		/// <summary>
		/// Adds g and returns the same list for computeIfPresent.
		/// </summary>
		private static List AppendToPairList(IOptimizationElement g, IOptimizationElement h, List i)
		{
			i.add((object)g);
			return i;
		}

		/// <summary>
		/// Returns a new one-element list holding the captured element g.
		/// </summary>
		private static List CreateReverseDeputyList(IOptimizationElement g, IOptimizationElement h)
		{
			ArrayList arrayList = new ArrayList();
			((List)arrayList).add((object)g);
			return arrayList;
		}

		private static List AppendToReverseDeputyList(IOptimizationElement g, IOptimizationElement h, List i)
		{
			i.add((object)g);
			return i;
		}

		/// <summary>
		/// Returns a new one-element list holding the captured element g.
		/// </summary>
		private static List CreateReverseElementList(IOptimizationElement g, IOptimizationElement h)
		{
			ArrayList arrayList = new ArrayList();
			((List)arrayList).add((object)g);
			return arrayList;
		}

		private static List AppendToReverseElementList(IOptimizationElement g, IOptimizationElement h, List i)
		{
			i.add((object)g);
			return i;
		}

		/// <summary>
		/// Returns a new one-element list holding the captured element g.
		/// </summary>
		private static List CreateDeputyList(IOptimizationElement g, IOptimizationElement h)
		{
			ArrayList arrayList = new ArrayList();
			((List)arrayList).add((object)g);
			return arrayList;
		}

		private static List AppendToDeputyList(IOptimizationElement g, IOptimizationElement h, List i)
		{
			i.add((object)g);
			return i;
		}

		/// <summary>
		/// Returns a new one-element list holding the captured element g.
		/// </summary>
		private static List CreateElementList(IOptimizationElement g, IOptimizationElement h)
		{
			ArrayList arrayList = new ArrayList();
			((List)arrayList).add((object)g);
			return arrayList;
		}

		private static List AppendToElementList(IOptimizationElement g, IOptimizationElement h, List i)
		{
			i.add((object)g);
			return i;
		}

		/// <summary>
		/// Private: every member is static, so no instances are made.
		/// </summary>
		private LikelyConnectionMapper()
			: base()
		{
		}

		/// <summary>
		/// Same pairing walk as BuildLikelyConnectionMap, over the cluster's nodes followed by the
		/// elements from getDeputyResource().k(). This walk routes through AddConnections, so pairs
		/// of two resources get no entries.
		/// </summary>
		public static Map BuildLikelyConnectionMapWithDeputies(IElementsCluster iec)
		{
			HashMap hashMap = new HashMap();
			int num = 0;
			// new ArrayList copies the node list, so addAll below leaves the cluster's own list
			// unchanged.
			ArrayList arrayList = new ArrayList((Collection)iec.getNodes());
			((List)arrayList).addAll((Collection)iec.getDeputyResource().k());
			int num2 = ((List)arrayList).size();
			Iterator iterator = ((List)arrayList).iterator();
			while (iterator.hasNext())
			{
				IOptimizationElement element = (IOptimizationElement)iterator.next();
				((Iterable)((List)arrayList).subList(num, num2)).forEach(new ElementConnectionConsumer(element, iec, hashMap));
				num++;
			}
			// The same HashMap is stored on the cluster and returned.
			iec.setLikleyConnectionMap(hashMap);
			return hashMap;
		}

		static LikelyConnectionMapper()
		{
			logger = LogManager.getLogger(ClassLiteral<LikelyConnectionMapper>.Value);
		}

		/// <summary>
		/// First pass of ConnectExternalProviders: builds the map of each cluster passed to
		/// forEach.
		/// </summary>
		private sealed class ClusterMapBuilder : Consumer
		{
			internal ClusterMapBuilder()
			{
			}

			public void accept(object g)
			{
				BuildLikelyConnectionMap((IElementsCluster)g);
			}

			/// <summary>
			/// Bridges to the Java default method; the other nested classes bridge compose,
			/// andThen, and, negate and or the same way.
			/// </summary>
			public Consumer andThen(Consumer g)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, g);
			}
		}

		/// <summary>
		/// Second pass of ConnectExternalProviders: holds one connector and provider and applies
		/// them to every cluster.
		/// </summary>
		private sealed class ExternalConnectionApplier : Consumer
		{
			private readonly INodeEdgeConnector connector;

			private readonly IExternalConnectionProvider provider;

			internal ExternalConnectionApplier(INodeEdgeConnector g, IExternalConnectionProvider h)
			{
				connector = g;
				provider = h;
			}

			public void accept(object g)
			{
				ConnectClusterToProvider(connector, provider, (IElementsCluster)g);
			}

			public Consumer andThen(Consumer g)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, g);
			}
		}

		/// <summary>
		/// Bound to one outer element; each inner element from the sublist goes to
		/// AddConnectionsWithDeputy with the same cluster and map.
		/// </summary>
		private sealed class NodeConnectionConsumer : Consumer
		{
			private readonly IOptimizationElement element;

			private readonly IElementsCluster cluster;

			private readonly Map connectionMap;

			internal NodeConnectionConsumer(IOptimizationElement g, IElementsCluster h, Map i)
			{
				element = g;
				cluster = h;
				connectionMap = i;
			}

			public void accept(object g)
			{
				AddConnectionsWithDeputy(element, cluster, connectionMap, (IOptimizationElement)g);
			}

			public Consumer andThen(Consumer g)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, g);
			}
		}

		/// <summary>
		/// Bound to one outer element; each inner element goes to AddConnections, as used by
		/// BuildLikelyConnectionMapWithDeputies.
		/// </summary>
		private sealed class ElementConnectionConsumer : Consumer
		{
			private readonly IOptimizationElement element;

			private readonly IElementsCluster cluster;

			private readonly Map connectionMap;

			internal ElementConnectionConsumer(IOptimizationElement g, IElementsCluster h, Map i)
			{
				element = g;
				cluster = h;
				connectionMap = i;
			}

			public void accept(object g)
			{
				AddConnections(element, cluster, connectionMap, (IOptimizationElement)g);
			}

			public Consumer andThen(Consumer g)
			{
				return Consumer.__DefaultMethods.andThen((Consumer)this, g);
			}
		}

		/// <summary>
		/// Filter step of ResourceIds, keeping constraints of the given class.
		/// </summary>
		private sealed class ConstraintTypeFilter : Predicate
		{
			private readonly Class constraintType;

			internal ConstraintTypeFilter(Class g)
			{
				constraintType = g;
			}

			public bool test(object g)
			{
				return constraintType.isInstance((IConstraint)g);
			}

			public Predicate and(Predicate g)
			{
				return Predicate.__DefaultMethods.and((Predicate)this, g);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate((Predicate)this);
			}

			public Predicate or(Predicate g)
			{
				return Predicate.__DefaultMethods.or((Predicate)this, g);
			}
		}

		/// <summary>
		/// Map step after the filter; Class.cast meets only objects the filter has already matched.
		/// </summary>
		private sealed class ConstraintResourceCaster : Function
		{
			private readonly Class resourceType;

			internal ConstraintResourceCaster(Class g)
			{
				resourceType = g;
			}

			public object apply(object g)
			{
				return (IConstraintResource)resourceType.cast((IConstraint)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// Replaces a resource constraint with its list of resource ids.
		/// </summary>
		private sealed class ResourceIdsSelector : Function
		{
			internal ResourceIdsSelector()
			{
			}

			public object apply(object g)
			{
				return ((IConstraintResource)g).getResourceIds();
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// Turns each id list into a stream for flatMap.
		/// </summary>
		private sealed class ListStreamMapper : Function
		{
			internal ListStreamMapper()
			{
			}

			public object apply(object g)
			{
				return ((Collection)(List)g).stream();
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// computeIfPresent step: receives the key and existing list, then appends the captured
		/// element.
		/// </summary>
		private sealed class PairListAppender : BiFunction
		{
			private readonly IOptimizationElement element;

			internal PairListAppender(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g, object h)
			{
				return AppendToPairList(element, (IOptimizationElement)g, (List)h);
			}

			public BiFunction andThen(Function g)
			{
				return BiFunction.__DefaultMethods.andThen((BiFunction)this, g);
			}
		}

		/// <summary>
		/// computeIfAbsent step: receives the key and returns a new list with the captured element.
		/// </summary>
		private sealed class PairListCreator : Function
		{
			private readonly IOptimizationElement element;

			internal PairListCreator(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g)
			{
				return CreatePairList(element, (IOptimizationElement)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// computeIfPresent step for the j to g direction in AddConnections.
		/// </summary>
		private sealed class ReversePairListAppender : BiFunction
		{
			private readonly IOptimizationElement element;

			internal ReversePairListAppender(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g, object h)
			{
				return AppendToReversePairList(element, (IOptimizationElement)g, (List)h);
			}

			public BiFunction andThen(Function g)
			{
				return BiFunction.__DefaultMethods.andThen((BiFunction)this, g);
			}
		}

		/// <summary>
		/// computeIfAbsent step for the j to g direction in AddConnections.
		/// </summary>
		private sealed class ReversePairListCreator : Function
		{
			private readonly IOptimizationElement element;

			internal ReversePairListCreator(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g)
			{
				return CreateReversePairList(element, (IOptimizationElement)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// computeIfPresent step for g's own list in AddConnectionsWithDeputy.
		/// </summary>
		private sealed class ElementListAppender : BiFunction
		{
			private readonly IOptimizationElement element;

			internal ElementListAppender(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g, object h)
			{
				return AppendToElementList(element, (IOptimizationElement)g, (List)h);
			}

			public BiFunction andThen(Function g)
			{
				return BiFunction.__DefaultMethods.andThen((BiFunction)this, g);
			}
		}

		private sealed class ElementListCreator : Function
		{
			private readonly IOptimizationElement element;

			internal ElementListCreator(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g)
			{
				return CreateElementList(element, (IOptimizationElement)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// computeIfPresent step for the deputy key's list when g to j holds.
		/// </summary>
		private sealed class DeputyListAppender : BiFunction
		{
			private readonly IOptimizationElement element;

			internal DeputyListAppender(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g, object h)
			{
				return AppendToDeputyList(element, (IOptimizationElement)g, (List)h);
			}

			public BiFunction andThen(Function g)
			{
				return BiFunction.__DefaultMethods.andThen((BiFunction)this, g);
			}
		}

		private sealed class DeputyListCreator : Function
		{
			private readonly IOptimizationElement element;

			internal DeputyListCreator(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g)
			{
				return CreateDeputyList(element, (IOptimizationElement)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// computeIfPresent step for j's own list when j to g holds.
		/// </summary>
		private sealed class ReverseElementListAppender : BiFunction
		{
			private readonly IOptimizationElement element;

			internal ReverseElementListAppender(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g, object h)
			{
				return AppendToReverseElementList(element, (IOptimizationElement)g, (List)h);
			}

			public BiFunction andThen(Function g)
			{
				return BiFunction.__DefaultMethods.andThen((BiFunction)this, g);
			}
		}

		private sealed class ReverseElementListCreator : Function
		{
			private readonly IOptimizationElement element;

			internal ReverseElementListCreator(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g)
			{
				return CreateReverseElementList(element, (IOptimizationElement)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}

		/// <summary>
		/// computeIfPresent step for the deputy key's list when j to g holds.
		/// </summary>
		private sealed class ReverseDeputyListAppender : BiFunction
		{
			private readonly IOptimizationElement element;

			internal ReverseDeputyListAppender(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g, object h)
			{
				return AppendToReverseDeputyList(element, (IOptimizationElement)g, (List)h);
			}

			public BiFunction andThen(Function g)
			{
				return BiFunction.__DefaultMethods.andThen((BiFunction)this, g);
			}
		}

		private sealed class ReverseDeputyListCreator : Function
		{
			private readonly IOptimizationElement element;

			internal ReverseDeputyListCreator(IOptimizationElement g)
			{
				element = g;
			}

			public object apply(object g)
			{
				return CreateReverseDeputyList(element, (IOptimizationElement)g);
			}

			public Function compose(Function g)
			{
				return Function.__DefaultMethods.compose((Function)this, g);
			}

			public Function andThen(Function g)
			{
				return Function.__DefaultMethods.andThen((Function)this, g);
			}
		}
	}
}
