/*
 * Builds and queries a directed map that links each element of a cluster to the elements it is
 * likely connected to. BuildLikelyConnectionMapWithDeputies and BuildLikelyConnectionMap visit
 * every unordered pair once through small Consumer adapters. They test both directions with
 * IsLikelyConnected and record each passing direction through computeIfPresent/computeIfAbsent
 * adapters, which append to the key's list or create it. Both builders hand the finished map to
 * the cluster. IsLikelyConnected answers from any map the cluster reports through
 * getLikelyConnections before it falls back to its own time-window and distance test.
 * ImportExternalConnections first builds a map for every cluster in a list and then passes each
 * cluster to the external connection linker.
 */
using ikvm.@internal;

namespace com.draravan.jopt.revision.algorithm.greedy.Savings.Helpers
{
	public class SavingsHelper : java.lang.Object
	{
		/// <summary>
		/// Upper distance bound, in whatever units distancePlacePlaceFlatEarth returns; once the
		/// distance check applies, two elements within it count as connected.
		/// </summary>
		private const double MaxConnectionDistance = 50000d;

		/// <summary>
		/// Clusters with fewer nodes than this skip the distance check. Any pair that survives the
		/// time-window test then counts as connected. Only getNodes is counted, not deputy entries.
		/// </summary>
		private const double MinNodesForDistanceCheck = 100d;

		private static org.apache.logging.log4j.Logger log;

		/// <summary>
		/// Builds the directed map over the cluster's nodes followed by the entries of its deputy
		/// resource's k() collection, hands it to the cluster and returns it. Each key lists the
		/// elements that passed IsLikelyConnected with that key as the first argument. An element
		/// that never passes as first argument has no key at all rather than an empty list.
		/// </summary>
		public static java.util.Map BuildLikelyConnectionMapWithDeputies(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster iec)
		{
			java.util.HashMap connectionMap = new java.util.HashMap();
			int index = 0;
			// A new list is built here, so adding the deputy entries below leaves the collection
			// returned by getNodes untouched.
			java.util.ArrayList elements = new java.util.ArrayList((java.util.Collection)iec.getNodes());
			((java.util.List)elements).addAll((java.util.Collection)iec.getDeputyResource().k());
			int size = ((java.util.List)elements).size();
			java.util.Iterator iterator = ((java.util.List)elements).iterator();
			while (iterator.hasNext())
			{
				com.draravan.jopt.member.unit.IOptimizationElement element = (com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
				((java.lang.Iterable)((java.util.List)elements).subList(index, size)).forEach(new ElementPairLinker(element, iec, connectionMap));
				index++;
			}
			// The same map that is returned is passed to the cluster's setter.
			iec.setLikleyConnectionMap(connectionMap);
			return connectionMap;
		}

		/// <summary>
		/// Decides whether ioe2 is likely connected from ioe1, in that argument order. The checks
		/// run in sequence. Equal ids give false. A map reported by the cluster decides alone.
		/// Without a map, the same object gives false, far-apart time windows give false, small
		/// clusters give true, and finally distance decides.
		/// </summary>
		public static bool IsLikelyConnected(com.draravan.jopt.member.unit.IOptimizationElement ioe1, com.draravan.jopt.member.unit.IOptimizationElement ioe2, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster iec)
		{
			// This runs before the map lookup, so two elements with equal ids are never reported
			// as connected, whatever a stored map holds.
			if (java.lang.String.instancehelper_equals(ioe1.getId(), (object)ioe2.getId()))
			{
				return false;
			}
			java.util.Optional likelyConnections = iec.getLikelyConnections();
			// When a map is present, time windows and distance are not consulted at all.
			if (likelyConnections.isPresent())
			{
				// The lookup goes by ioe1 only. The map is directed, so a stored A-to-B entry does
				// not make B-to-A true.
				java.util.List connected = (java.util.List)((java.util.Map)likelyConnections.get()).get((object)ioe1);
				// An element with no key, or with an empty list, is connected to nothing.
				if (connected == null || connected.isEmpty())
				{
					return false;
				}
				return connected.contains((object)ioe2);
			}
			// Identity check for the path without a map.
			if ((object)ioe1 == ioe2)
			{
				return false;
			}
			// Four hours in milliseconds. Each test below compares one element's last duty-hours
			// window with the other element's first one.
			long timeWindowTolerance = 14400000L;
			// Each element needs at least one duty-hours entry, because get(0) on an empty list
			// throws.
			com.draravan.jopt.member.unit.hours.IDutyHours firstHours1 = (com.draravan.jopt.member.unit.hours.IDutyHours)ioe1.getDutyHours().get(0);
			com.draravan.jopt.member.unit.hours.IDutyHours firstHours2 = (com.draravan.jopt.member.unit.hours.IDutyHours)ioe2.getDutyHours().get(0);
			com.draravan.jopt.member.unit.hours.IDutyHours lastHours1 = (com.draravan.jopt.member.unit.hours.IDutyHours)ioe1.getDutyHours().get(ioe1.getDutyHours().size() - 1);
			com.draravan.jopt.member.unit.hours.IDutyHours lastHours2 = (com.draravan.jopt.member.unit.hours.IDutyHours)ioe2.getDutyHours().get(ioe2.getDutyHours().size() - 1);
			// Rejects when ioe1's last window ends at least four hours before ioe2's first window
			// begins. Example: ioe1 ends at 10:00 and ioe2 begins at 14:00; 10:00 plus 4 h equals
			// 14:00, so the pair is rejected. A start at 13:59 would pass on to the next check.
			if (lastHours1.getTimeWindow().getHoursEndInMillis() + timeWindowTolerance <= firstHours2.getTimeWindow().getHoursBeginInMillis())
			{
				return false;
			}
			// The same test with the roles swapped, so this time check gives the same answer in
			// either argument order.
			if (lastHours2.getTimeWindow().getHoursEndInMillis() + timeWindowTolerance <= firstHours1.getTimeWindow().getHoursBeginInMillis())
			{
				return false;
			}
			// With 99 nodes, every pair reaching this line is connected and no distance is
			// computed.
			if (iec.getNodes().size() < MinNodesForDistanceCheck)
			{
				return true;
			}
			// Distance stays 0 when either element lacks a real geolocation. Since 0 always passes
			// the bound below, such pairs count as connected.
			double distance = 0.0;
			if (ioe1.hasRealGeoLocation() && ioe2.hasRealGeoLocation())
			{
				distance = (double)com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector.distancePlacePlaceFlatEarth(ioe1, ioe2);
			}
			// Passes within MaxConnectionDistance or, beyond it, when the distance is under twice
			// the value b() returns on the cluster's global node COG. Example: a distance of 60000
			// fails the first bound and passes only if b() returns more than 30000.
			return distance <= MaxConnectionDistance || distance < iec.getGlobalNodeClusterCOG().b() * 2.0;
		}

		/// <summary>
		/// The savings algorithms' test whether ioe2 may follow ioe1 in the cluster (IsLikelyConnected).
		/// </summary>
		public static bool mxe(com.draravan.jopt.member.unit.IOptimizationElement ioe1, com.draravan.jopt.member.unit.IOptimizationElement ioe2, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster iec)
		{
			// Forwards unchanged, so the same checks and argument order apply.
			return IsLikelyConnected(ioe1, ioe2, iec);
		}

		/// <summary>
		/// The cluster's likely-connection map over its nodes and deputy elements, as the
		/// likely-connection export reads it (BuildLikelyConnectionMapWithDeputies).
		/// </summary>
		public static java.util.Map b(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster iec)
		{
			// Because this delegates to the builder, each call also rebuilds the map and hands it
			// to the cluster.
			return BuildLikelyConnectionMapWithDeputies(iec);
		}

		/// <summary>
		/// Builds each listed cluster's map with BuildLikelyConnectionMap, then links each cluster
		/// through the external provider of inec. The adapters cast every entry of l to a cluster,
		/// so any other entry makes the cast fail.
		/// </summary>
		public static void ImportExternalConnections(com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec, java.util.List l)
		{
			java.util.Optional externalConnectionProvider = inec.getExternalConnectionProvider();
			// Without a provider the method does nothing at all; no maps are built either.
			if (!externalConnectionProvider.isPresent())
			{
				return;
			}
			((java.lang.Iterable)l).forEach(new ConnectionMapBuilder());
			// All maps are built in a full first pass over l before the second pass calls the
			// linker. So when any cluster is linked, every cluster in l has already had its map
			// built.
			com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider provider = (com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider)externalConnectionProvider.get();
			((java.lang.Iterable)l).forEach(new ExternalConnectionImporter(inec, provider));
		}

		/// <summary>
		/// Builds the directed map over the cluster's nodes only, with the same pair walk as
		/// BuildLikelyConnectionMapWithDeputies but through LinkDeputyPair. Resource pairs are
		/// therefore not skipped. Every passing link is also recorded under the key returned by the
		/// deputy resource's b(). The map is handed to the cluster and returned.
		/// </summary>
		public static java.util.Map BuildLikelyConnectionMap(com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster iec)
		{
			java.util.HashMap connectionMap = new java.util.HashMap();
			int index = 0;
			java.util.List nodes = iec.getNodes();
			int size = nodes.size();
			java.util.Iterator iterator = nodes.iterator();
			while (iterator.hasNext())
			{
				com.draravan.jopt.member.unit.IOptimizationElement element = (com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
				((java.lang.Iterable)nodes.subList(index, size)).forEach(new DeputyPairLinker(element, iec, connectionMap));
				index++;
			}
			iec.setLikleyConnectionMap(connectionMap);
			return connectionMap;
		}

		/// <summary>
		/// Records both directions of one pair: other under element's key when element-to-other
		/// passes, and element under other's key when the reverse passes. When both sides are
		/// IResource instances, IsLikelyConnected is not called and nothing is recorded.
		/// </summary>
		private static void LinkElementPair(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, java.util.Map connectionMap, com.draravan.jopt.member.unit.IOptimizationElement other)
		{
			bool bothResources = element is com.draravan.jopt.member.unit.resource.IResource && other is com.draravan.jopt.member.unit.resource.IResource;
			if (!bothResources && IsLikelyConnected(element, other, cluster))
			{
				// The present/absent pair makes exactly one insertion. If element already has a
				// list, computeIfPresent appends and computeIfAbsent then finds the key and does
				// nothing. If not, computeIfPresent does nothing and computeIfAbsent creates a
				// one-entry list.
				connectionMap.computeIfPresent((object)element, new ListAppenderFromElement(other));
				connectionMap.computeIfAbsent((object)element, new ListCreatorFromElement(other));
			}
			// The reverse direction is tested on its own because IsLikelyConnected reads a stored
			// map in one direction only.
			if (!bothResources && IsLikelyConnected(other, element, cluster))
			{
				connectionMap.computeIfPresent((object)other, new ListAppenderToElement(element));
				connectionMap.computeIfAbsent((object)other, new ListCreatorToElement(element));
			}
		}

		/// <summary>
		/// computeIfAbsent callback: it ignores the key and starts a new mutable list holding only
		/// element, which the map then stores under the key.
		/// </summary>
		private static java.util.List CreateListToElement(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			((java.util.List)list).add((object)element);
			return list;
		}

		/// <summary>
		/// computeIfPresent callback: it appends to the existing list and returns that same list,
		/// so the mapping stays. Returning null from such a callback would remove the key.
		/// </summary>
		private static java.util.List AppendToElement(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key, java.util.List list)
		{
			list.add((object)element);
			return list;
		}

		/// <summary>
		/// Target of the second pass of ImportExternalConnections. It passes the cluster, connector
		/// and provider to ExternalConnectionLinker.ConnectCluster together with
		/// ConnectionProviderCaller.iml.
		/// </summary>
		private static void ConnectClusterExternally(com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector, com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider provider, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster)
		{
			com.draravan.jopt.member.unit.nodeedge.externalprovider.ExternalConnectionLinker.ConnectCluster(cluster, connector, provider, com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller.iml);
		}

		/// <summary>
		/// Works like LinkElementPair but without the resource exclusion. Each passing direction
		/// also appends its target to the list under the deputy resource's b() key. That list gains
		/// one entry per passing directed link, repeats included. For nodes A, B, C all connected
		/// both ways, the pairs AB, AC, BC add B, A, C, A, C, B, so each node appears twice.
		/// </summary>
		private static void LinkDeputyPair(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, java.util.Map connectionMap, com.draravan.jopt.member.unit.IOptimizationElement other)
		{
			if (IsLikelyConnected(element, other, cluster))
			{
				connectionMap.computeIfPresent((object)element, new DeputyListAppenderFromElement(other));
				connectionMap.computeIfAbsent((object)element, new DeputyListCreatorFromElement(other));
				// Appends other, the target of the forward link, to the deputy key's list, with
				// the same one-insertion present/absent pairing.
				connectionMap.computeIfPresent((object)cluster.getDeputyResource().b(), new DeputyListExtenderFromElement(other));
				connectionMap.computeIfAbsent((object)cluster.getDeputyResource().b(), new DeputyListCreatorForElement(other));
			}
			if (IsLikelyConnected(other, element, cluster))
			{
				connectionMap.computeIfPresent((object)other, new DeputyListAppenderToElement(element));
				connectionMap.computeIfAbsent((object)other, new DeputyListCreatorToElement(element));
				// Appends element, the target of the reverse link, to the same deputy key's list.
				connectionMap.computeIfPresent((object)cluster.getDeputyResource().b(), new DeputyChainExtender(element));
				connectionMap.computeIfAbsent((object)cluster.getDeputyResource().b(), new DeputyChainCreator(element));
			}
		}

		/// <summary>
		/// Starts element's key list for a forward link in LinkElementPair.
		/// </summary>
		private static java.util.List CreateListFromElement(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			((java.util.List)list).add((object)element);
			return list;
		}

		/// <summary>
		/// Appends a forward link's target to element's existing list in LinkElementPair.
		/// </summary>
		private static java.util.List AppendFromElement(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key, java.util.List list)
		{
			list.add((object)element);
			return list;
		}

		/// <summary>
		/// Starts the deputy key's list when a reverse link in LinkDeputyPair is the first to reach
		/// that key.
		/// </summary>
		private static java.util.List CreateDeputyChain(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			((java.util.List)list).add((object)element);
			return list;
		}

		/// <summary>
		/// Appends a reverse link's target to the deputy key's existing list.
		/// </summary>
		private static java.util.List ExtendDeputyChain(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key, java.util.List list)
		{
			list.add((object)element);
			return list;
		}

		/// <summary>
		/// Starts other's key list for a reverse link in LinkDeputyPair.
		/// </summary>
		private static java.util.List CreateDeputyListToElement(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			((java.util.List)list).add((object)element);
			return list;
		}

		/// <summary>
		/// Appends a reverse link's target to other's existing list in LinkDeputyPair.
		/// </summary>
		private static java.util.List AppendDeputyToElement(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key, java.util.List list)
		{
			list.add((object)element);
			return list;
		}

		/// <summary>
		/// Starts the deputy key's list when a forward link is the first to reach that key.
		/// Whichever direction passes first creates the list.
		/// </summary>
		private static java.util.List CreateDeputyListForElement(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			((java.util.List)list).add((object)element);
			return list;
		}

		/// <summary>
		/// Appends a forward link's target to the deputy key's existing list.
		/// </summary>
		private static java.util.List ExtendDeputyListFromElement(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key, java.util.List list)
		{
			list.add((object)element);
			return list;
		}

		/// <summary>
		/// Starts element's key list for a forward link in LinkDeputyPair.
		/// </summary>
		private static java.util.List CreateDeputyListFromElement(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			((java.util.List)list).add((object)element);
			return list;
		}

		/// <summary>
		/// Appends a forward link's target to element's existing list in LinkDeputyPair.
		/// </summary>
		private static java.util.List AppendDeputyFromElement(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.IOptimizationElement key, java.util.List list)
		{
			list.add((object)element);
			return list;
		}

		/// <summary>
		/// Private constructor, so the class is used only through its static members.
		/// </summary>
		private SavingsHelper()
		{
		}

		static SavingsHelper()
		{
			log = org.apache.logging.log4j.LogManager.getLogger(ClassLiteral<SavingsHelper>.Value);
		}

		/// <summary>
		/// Consumer for the first pass of ImportExternalConnections. It builds each cluster's map
		/// and discards the returned reference, since the builder already handed the map to the
		/// cluster.
		/// </summary>
		private sealed class ConnectionMapBuilder : java.util.function.Consumer
		{
			internal ConnectionMapBuilder()
			{
			}

			public void accept(object g)
			{
				BuildLikelyConnectionMap((com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)g);
			}

			/// <summary>
			/// Composition is left to the Consumer interface's default implementation.
			/// </summary>
			public java.util.function.Consumer andThen(java.util.function.Consumer g)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// Consumer for the second pass of ImportExternalConnections. It holds the connector and
		/// provider so every cluster is linked with the same pair.
		/// </summary>
		private sealed class ExternalConnectionImporter : java.util.function.Consumer
		{
			private readonly com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector;

			private readonly com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider provider;

			internal ExternalConnectionImporter(com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector connector, com.draravan.jopt.member.unit.nodeedge.externalprovider.IExternalConnectionProvider provider)
			{
				this.connector = connector;
				this.provider = provider;
			}

			public void accept(object g)
			{
				ConnectClusterExternally(connector, provider, (com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster)g);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer g)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// Binds one node, its cluster and the map under construction, and links that node with
		/// each node it receives from BuildLikelyConnectionMap's sublist.
		/// </summary>
		private sealed class DeputyPairLinker : java.util.function.Consumer
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			private readonly com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster;

			/// <summary>
			/// One map is shared by every linker created in a single build, so all pairs write into
			/// the same map.
			/// </summary>
			private readonly java.util.Map connectionMap;

			internal DeputyPairLinker(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, java.util.Map connectionMap)
			{
				this.element = element;
				this.cluster = cluster;
				this.connectionMap = connectionMap;
			}

			public void accept(object g)
			{
				LinkDeputyPair(element, cluster, connectionMap, (com.draravan.jopt.member.unit.IOptimizationElement)g);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer g)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// Counterpart of DeputyPairLinker for BuildLikelyConnectionMapWithDeputies; it routes each
		/// pair to LinkElementPair.
		/// </summary>
		private sealed class ElementPairLinker : java.util.function.Consumer
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			private readonly com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster;

			private readonly java.util.Map connectionMap;

			internal ElementPairLinker(com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.framework.analyze.clustering.cluster.IElementsCluster cluster, java.util.Map connectionMap)
			{
				this.element = element;
				this.cluster = cluster;
				this.connectionMap = connectionMap;
			}

			public void accept(object g)
			{
				LinkElementPair(element, cluster, connectionMap, (com.draravan.jopt.member.unit.IOptimizationElement)g);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer g)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfPresent adapter: it receives the key and its current list and appends the
		/// captured forward-link target.
		/// </summary>
		private sealed class ListAppenderFromElement : java.util.function.BiFunction
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal ListAppenderFromElement(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g, object h)
			{
				return AppendFromElement(element, (com.draravan.jopt.member.unit.IOptimizationElement)g, (java.util.List)h);
			}

			public java.util.function.BiFunction andThen(java.util.function.Function g)
			{
				return java.util.function.BiFunction.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfAbsent adapter: it receives the missing key and returns a new list holding the
		/// captured forward-link target.
		/// </summary>
		private sealed class ListCreatorFromElement : java.util.function.Function
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal ListCreatorFromElement(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g)
			{
				return CreateListFromElement(element, (com.draravan.jopt.member.unit.IOptimizationElement)g);
			}

			public java.util.function.Function compose(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, g);
			}

			public java.util.function.Function andThen(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfPresent adapter for the reverse direction in LinkElementPair.
		/// </summary>
		private sealed class ListAppenderToElement : java.util.function.BiFunction
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal ListAppenderToElement(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g, object h)
			{
				return AppendToElement(element, (com.draravan.jopt.member.unit.IOptimizationElement)g, (java.util.List)h);
			}

			public java.util.function.BiFunction andThen(java.util.function.Function g)
			{
				return java.util.function.BiFunction.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfAbsent adapter for the reverse direction in LinkElementPair.
		/// </summary>
		private sealed class ListCreatorToElement : java.util.function.Function
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal ListCreatorToElement(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g)
			{
				return CreateListToElement(element, (com.draravan.jopt.member.unit.IOptimizationElement)g);
			}

			public java.util.function.Function compose(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, g);
			}

			public java.util.function.Function andThen(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfPresent adapter that appends a forward-link target under element's key in
		/// LinkDeputyPair.
		/// </summary>
		private sealed class DeputyListAppenderFromElement : java.util.function.BiFunction
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal DeputyListAppenderFromElement(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g, object h)
			{
				return AppendDeputyFromElement(element, (com.draravan.jopt.member.unit.IOptimizationElement)g, (java.util.List)h);
			}

			public java.util.function.BiFunction andThen(java.util.function.Function g)
			{
				return java.util.function.BiFunction.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfAbsent adapter that starts element's key list for a forward link in
		/// LinkDeputyPair.
		/// </summary>
		private sealed class DeputyListCreatorFromElement : java.util.function.Function
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal DeputyListCreatorFromElement(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g)
			{
				return CreateDeputyListFromElement(element, (com.draravan.jopt.member.unit.IOptimizationElement)g);
			}

			public java.util.function.Function compose(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, g);
			}

			public java.util.function.Function andThen(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfPresent adapter that appends a forward-link target under the deputy key.
		/// </summary>
		private sealed class DeputyListExtenderFromElement : java.util.function.BiFunction
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal DeputyListExtenderFromElement(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g, object h)
			{
				return ExtendDeputyListFromElement(element, (com.draravan.jopt.member.unit.IOptimizationElement)g, (java.util.List)h);
			}

			public java.util.function.BiFunction andThen(java.util.function.Function g)
			{
				return java.util.function.BiFunction.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfAbsent adapter that starts the deputy key's list from a forward link.
		/// </summary>
		private sealed class DeputyListCreatorForElement : java.util.function.Function
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal DeputyListCreatorForElement(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g)
			{
				return CreateDeputyListForElement(element, (com.draravan.jopt.member.unit.IOptimizationElement)g);
			}

			public java.util.function.Function compose(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, g);
			}

			public java.util.function.Function andThen(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfPresent adapter that appends a reverse-link target under other's key in
		/// LinkDeputyPair.
		/// </summary>
		private sealed class DeputyListAppenderToElement : java.util.function.BiFunction
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal DeputyListAppenderToElement(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g, object h)
			{
				return AppendDeputyToElement(element, (com.draravan.jopt.member.unit.IOptimizationElement)g, (java.util.List)h);
			}

			public java.util.function.BiFunction andThen(java.util.function.Function g)
			{
				return java.util.function.BiFunction.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfAbsent adapter that starts other's key list for a reverse link.
		/// </summary>
		private sealed class DeputyListCreatorToElement : java.util.function.Function
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal DeputyListCreatorToElement(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g)
			{
				return CreateDeputyListToElement(element, (com.draravan.jopt.member.unit.IOptimizationElement)g);
			}

			public java.util.function.Function compose(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, g);
			}

			public java.util.function.Function andThen(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfPresent adapter that appends a reverse-link target under the deputy key.
		/// </summary>
		private sealed class DeputyChainExtender : java.util.function.BiFunction
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal DeputyChainExtender(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g, object h)
			{
				return ExtendDeputyChain(element, (com.draravan.jopt.member.unit.IOptimizationElement)g, (java.util.List)h);
			}

			public java.util.function.BiFunction andThen(java.util.function.Function g)
			{
				return java.util.function.BiFunction.__DefaultMethods.andThen(this, g);
			}
		}

		/// <summary>
		/// computeIfAbsent adapter that starts the deputy key's list from a reverse link.
		/// </summary>
		private sealed class DeputyChainCreator : java.util.function.Function
		{
			private readonly com.draravan.jopt.member.unit.IOptimizationElement element;

			internal DeputyChainCreator(com.draravan.jopt.member.unit.IOptimizationElement element)
			{
				this.element = element;
			}

			public object apply(object g)
			{
				return CreateDeputyChain(element, (com.draravan.jopt.member.unit.IOptimizationElement)g);
			}

			public java.util.function.Function compose(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, g);
			}

			public java.util.function.Function andThen(java.util.function.Function g)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, g);
			}
		}
	}
}
