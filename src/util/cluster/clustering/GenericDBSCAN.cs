/*
 * Groups elements by density. An element with at least minPoints neighbours within the threshold
 * starts or extends a cluster; an element with fewer is marked noise, unless a later expansion
 * reaches it. BuildClusters drives the run. FindNeighbors builds sorted neighbour lists from the
 * base class's Distance and IsNeighbor, and ExpandCluster grows a cluster through a seed list that
 * Merge extends in place. All of these steps share the statuses map, which BuildClusters rebuilds
 * on every call, so GetNoise and Statuses reflect only the latest run.
 */
using System;
using com.draravan.jopt.util.cluster.Clusters;
using com.draravan.jopt.util.cluster.Metrics;
using org.apache.commons.lang3.tuple;
using org.apache.commons.math3.exception;
using org.apache.commons.math3.util;
using Pair = org.apache.commons.lang3.tuple.Pair;

namespace com.draravan.jopt.util.cluster.clustering
{
	public class GenericDBSCAN : ClusterAlgorithm
	{
		private object threshold;
		/// <summary>
		/// Neighbour count, not counting the element itself, that an element needs to seed or
		/// spread a cluster.
		/// </summary>
		private int minPoints;
		/// <summary>
		/// An element with no entry has not been visited in the current run. The map is null until
		/// BuildClusters first runs, so GetNoise needs that call first.
		/// </summary>
		private java.util.Map statuses;
		/// <summary>
		/// Compares Pair(candidate, distance) values rather than bare elements; the first neighbour
		/// after sorting is the one SeedContainmentFilter checks.
		/// </summary>
		private java.util.Comparator comparator;

		private void MarkPartOfCluster(ICluster element)
		{
			statuses.put(element, ClusterElementStatus.PartOfClusterStatus);
		}

		/// <summary>
		/// Maps each candidate to an optional pair, drops the empty ones, sorts the pairs and keeps
		/// only the candidates. The result is the neighbour list in comparator order.
		/// </summary>
		private java.util.List FindNeighbors(ICluster element, java.util.Collection candidates, java.util.Comparator pairComparator)
		{
			java.util.List pairs = (java.util.List)candidates.stream().map(new NeighborPairMapper(this, element)).filter(new PresentFilter()).map(new PairUnwrapper()).sorted(pairComparator).collect(java.util.stream.Collectors.toList());
			return (java.util.List)pairs.stream().map(new PairKeyMapper()).collect(java.util.stream.Collectors.toList());
		}

		private void MarkClusterElements(Cluster cluster)
		{
			cluster.Elements().stream().forEach(new ElementMarker(this));
		}

		private static void AddToCluster(Cluster cluster, ICluster element)
		{
			cluster.AddElement(element, true);
		}

		/// <summary>
		/// Adds the seed, then walks the seed list by index. An unvisited element merges in its own
		/// neighbours only when it has at least minPoints of them, so edge elements join without
		/// spreading the cluster. Elements marked noise earlier join but are not searched again,
		/// and elements already in a cluster are skipped. Example with minPoints 2, where A–B and
		/// B–C are neighbours and A was visited first: seed B with [A, C]; A joins; C has only [B],
		/// so nothing is merged. The result is B, A, C.
		/// </summary>
		private Cluster ExpandCluster(Cluster cluster, ICluster seed, java.util.List neighbors, java.util.Collection candidates, java.util.Map statusMap)
		{
			bool added = cluster.AddElement(seed, false);
			if (!added)
			{
				return cluster;
			}
			seed.SetResult(Threshold());
			statusMap.put(seed, ClusterElementStatus.PartOfClusterStatus);
			java.util.List seeds = new java.util.ArrayList(neighbors);
			int index = 0;
			// size() is read on every pass, so entries that Merge appends are also visited.
			while (index < seeds.size())
			{
				ICluster current = (ICluster)seeds.get(index);
				ClusterElementStatus status = (ClusterElementStatus)statusMap.get(current);
				if (status == null)
				{
					java.util.List currentNeighbors = FindNeighbors(current, candidates, comparator);
					// Prints each newly visited element and its neighbour list to standard output.
					java.lang.System.@out.println(new java.lang.StringBuilder().append("Seed: ").append((object)current).append(" ns: ").append((object)currentNeighbors).ToString());
					if (currentNeighbors.size() >= minPoints)
					{
						// Merge appends to this same list and returns it.
						seeds = Merge(seeds, currentNeighbors);
					}
				}
				// True both for unvisited elements and for elements marked noise earlier.
				if (status != ClusterElementStatus.PartOfClusterStatus)
				{
					statusMap.put(current, ClusterElementStatus.PartOfClusterStatus);
					current.SetResult(Threshold());
					cluster.AddElement(current, false);
				}
				index++;
			}
			return cluster;
		}

		/// <summary>
		/// Looks only at the nearest neighbour, by comparator order; an empty list matches no
		/// cluster.
		/// </summary>
		private static bool ClusterContainsFirst(java.util.List neighbors, Cluster cluster)
		{
			return !neighbors.isEmpty() && cluster.ContainsElement((ICluster)neighbors.get(0));
		}

		/// <summary>
		/// Appends each addition that the HashSet does not already hold and keeps the order of the
		/// seeds. For example, [A, B, C] merged with [B, D] gives [A, B, C, D].
		/// </summary>
		private java.util.List Merge(java.util.List seeds, java.util.List additions)
		{
			java.util.HashSet known = new java.util.HashSet(seeds);
			java.util.Iterator iterator = additions.iterator();
			while (iterator.hasNext())
			{
				ICluster candidate = (ICluster)iterator.next();
				if (!known.contains(candidate))
				{
					seeds.add(candidate);
				}
			}
			return seeds;
		}

		private static bool IsNoise(java.util.Map.Entry entry)
		{
			return ((ClusterElementStatus)entry.getValue()).Equals(ClusterElementStatus.NoiseStatus);
		}

		public virtual object Threshold()
		{
			return threshold;
		}

		/// <summary>
		/// Empty for the element itself (compared by reference) and for candidates that IsNeighbor
		/// rejects. Otherwise it holds the candidate with its distance, which the sort uses.
		/// </summary>
		private java.util.Optional ToNeighborPair(ICluster element, ICluster candidate)
		{
			if (element != candidate)
			{
				object distance = Distance(candidate, element);
				if (IsNeighbor(distance, threshold))
				{
					return java.util.Optional.of(Pair.of(candidate, distance));
				}
			}
			return java.util.Optional.empty();
		}

		/// <summary>
		/// Returns the live map, so changes to it affect what GetNoise returns.
		/// </summary>
		public virtual java.util.Map Statuses()
		{
			return statuses;
		}

		/// <summary>
		/// A minPoints of zero is accepted, and a negative value throws.
		/// </summary>
		public GenericDBSCAN(object threshold, int minPoints, PairRelation relation, java.util.Comparator comparator) : base(relation)
		{
			if (minPoints < 0)
			{
				throw new NotPositiveException(java.lang.Integer.valueOf(minPoints));
			}
			this.threshold = threshold;
			this.minPoints = minPoints;
			this.comparator = comparator;
		}

		public virtual int MinPoints()
		{
			return minPoints;
		}

		/// <summary>
		/// Only elements still marked noise are collected; elements that an expansion reached later
		/// are no longer noise.
		/// </summary>
		public virtual Cluster GetNoise()
		{
			Cluster noise = new Cluster();
			Statuses().entrySet().stream().filter(new NoiseEntryFilter()).map(new EntryKeyMapper()).forEach(new ClusterElementAdder(noise));
			return noise;
		}

		/// <summary>
		/// Returns the same list it was given, with new clusters appended and existing ones
		/// possibly grown. Elements in the given clusters are marked first, so they are never
		/// reprocessed. A dense element joins the first listed cluster that holds its nearest
		/// neighbour; otherwise it starts a new cluster.
		/// </summary>
		public override java.util.List BuildClusters(java.util.List clusters, java.util.Collection elements)
		{
			MathUtils.checkNotNull(elements);
			MathUtils.checkNotNull(clusters);
			statuses = new java.util.HashMap();
			clusters.stream().forEach(new ClusterVisitor(this));
			java.util.Iterator iterator = elements.iterator();
			while (iterator.hasNext())
			{
				ICluster element = (ICluster)iterator.next();
				if (statuses.get(element) != null)
				{
					continue;
				}
				java.util.List neighbors = FindNeighbors(element, elements, comparator);
				// With minPoints at 0 the neighbour list can be empty here, and then the
				// containment check below matches no cluster, so a new one is started.
				if (neighbors.size() >= minPoints)
				{
					java.util.Optional existing = clusters.stream().filter(new SeedContainmentFilter(neighbors)).findFirst();
					if (existing.isPresent())
					{
						ExpandCluster((Cluster)existing.get(), element, neighbors, elements, statuses);
					}
					else
					{
						clusters.add(ExpandCluster(new Cluster(), element, neighbors, elements, statuses));
					}
				}
				else
				{
					// This mark becomes part of a cluster if a later expansion reaches the
					// element.
					statuses.put(element, ClusterElementStatus.NoiseStatus);
				}
			}
			return clusters;
		}

		[Serializable]
		public sealed class ClusterElementStatus : java.lang.Enum
		{
			internal static ClusterElementStatus NoiseStatus;
			internal static ClusterElementStatus PartOfClusterStatus;
			private static ClusterElementStatus[] allValues;

			private ClusterElementStatus(string name, int ordinal) : base(name, ordinal)
			{
			}

			/// <summary>
			/// Returns a copy, so callers cannot change the shared array.
			/// </summary>
			public static ClusterElementStatus[] values()
			{
				return (ClusterElementStatus[])allValues.Clone();
			}

			/// <summary>
			/// Looks up a constant by name, such as "NOISE" or "PART_OF_CLUSTER".
			/// </summary>
			public static ClusterElementStatus valueOf(string str)
			{
				return (ClusterElementStatus)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<ClusterElementStatus>.Value, str);
			}

			static ClusterElementStatus()
			{
				NoiseStatus = new ClusterElementStatus("NOISE", 0);
				PartOfClusterStatus = new ClusterElementStatus("PART_OF_CLUSTER", 1);
				allValues = new ClusterElementStatus[] {NoiseStatus, PartOfClusterStatus};
			}

			public static ClusterElementStatus NOISE
			{
				get
				{
					return NoiseStatus;
				}
			}

			public static ClusterElementStatus PART_OF_CLUSTER
			{
				get
				{
					return PartOfClusterStatus;
				}
			}
		}

		/// <summary>
		/// Passes map entries whose status is noise; used by GetNoise together with EntryKeyMapper
		/// and ClusterElementAdder.
		/// </summary>
		private sealed class NoiseEntryFilter : java.util.function.Predicate
		{
			internal NoiseEntryFilter()
			{
			}

			public bool test(object entry)
			{
				return GenericDBSCAN.IsNoise((java.util.Map.Entry)entry);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		private sealed class EntryKeyMapper : java.util.function.Function
		{
			internal EntryKeyMapper()
			{
			}

			public object apply(object entry)
			{
				return (ICluster)((java.util.Map.Entry)entry).getKey();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class ClusterElementAdder : java.util.function.Consumer
		{
			private readonly Cluster cluster;

			internal ClusterElementAdder(Cluster cluster)
			{
				this.cluster = cluster;
			}

			public void accept(object element)
			{
				GenericDBSCAN.AddToCluster(cluster, (ICluster)element);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Marks every element of the given clusters as part of a cluster before the main loop.
		/// </summary>
		private sealed class ClusterVisitor : java.util.function.Consumer
		{
			private readonly GenericDBSCAN owner;

			internal ClusterVisitor(GenericDBSCAN owner)
			{
				this.owner = owner;
			}

			public void accept(object cluster)
			{
				owner.MarkClusterElements((Cluster)cluster);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class SeedContainmentFilter : java.util.function.Predicate
		{
			private readonly java.util.List neighbors;

			internal SeedContainmentFilter(java.util.List neighbors)
			{
				this.neighbors = neighbors;
			}

			public bool test(object cluster)
			{
				return GenericDBSCAN.ClusterContainsFirst(neighbors, (Cluster)cluster);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// First stage of FindNeighbors; PresentFilter, PairUnwrapper and PairKeyMapper complete
		/// it.
		/// </summary>
		private sealed class NeighborPairMapper : java.util.function.Function
		{
			private readonly GenericDBSCAN owner;
			private readonly ICluster element;

			internal NeighborPairMapper(GenericDBSCAN owner, ICluster element)
			{
				this.owner = owner;
				this.element = element;
			}

			public object apply(object candidate)
			{
				return owner.ToNeighborPair(element, (ICluster)candidate);
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class PresentFilter : java.util.function.Predicate
		{
			internal PresentFilter()
			{
			}

			public bool test(object optional)
			{
				return ((java.util.Optional)optional).isPresent();
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// get is reached only for present values, because PresentFilter runs first.
		/// </summary>
		private sealed class PairUnwrapper : java.util.function.Function
		{
			internal PairUnwrapper()
			{
			}

			public object apply(object optional)
			{
				return (Pair)((java.util.Optional)optional).get();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Keeps the candidate and drops its distance once the sort is done.
		/// </summary>
		private sealed class PairKeyMapper : java.util.function.Function
		{
			internal PairKeyMapper()
			{
			}

			public object apply(object pair)
			{
				return (ICluster)((Pair)pair).getKey();
			}

			public java.util.function.Function compose(java.util.function.Function before)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public java.util.function.Function andThen(java.util.function.Function after)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class ElementMarker : java.util.function.Consumer
		{
			private readonly GenericDBSCAN owner;

			internal ElementMarker(GenericDBSCAN owner)
			{
				this.owner = owner;
			}

			public void accept(object element)
			{
				owner.MarkPartOfCluster((ICluster)element);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
