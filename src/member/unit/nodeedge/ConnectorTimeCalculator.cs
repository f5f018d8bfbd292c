/*
 * Turns timed distance and duration samples for a connection into average values on an
 * INodeConnectorItem and, when there is more than one sample, into a per-hour time store. Each
 * public entry point either groups TimedEdge samples by date definitions or takes groups that are
 * already built, and all of them end in ApplyAverages. CreateTimeStore asks a TimeIndexer for a
 * bucket for each date definition and gives each bucket 24 hourly cells. It sums samples into
 * parallel count, distance and duration arrays, averages them, then fills the empty hours. The
 * nested classes are Java functional adapters that forward stream calls to the private static
 * methods, holding the shared arrays by reference.
 */
using System.Runtime.CompilerServices;
using com.google.common.collect;
using java.lang;
using java.time;
using java.util;
using java.util.function;
using java.util.stream;
using tec.units.ri.quantity;
using tec.units.ri.unit;


namespace com.draravan.jopt.member.unit.nodeedge
{
	public class ConnectorTimeCalculator : Object
	{
		/// <summary>
		/// Adds one slot's whole distance (in metres) and duration to every hour cell it touches in
		/// the bucket's 24-cell block, without splitting the values across hours. Both end hours
		/// count. A slot whose end hour is earlier than its start hour wraps past midnight: start
		/// 22 and end 2 give hourSpan 24 - 20 = 4 and the cells 22, 23, 0, 1 and 2. Equal start and
		/// end hours touch one cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddSlotSample(int bucketIndex, int[] counts, double[] distances, long[] durations, TimedDistance slot)
		{
			int bucketStart = bucketIndex * 24;
			int startHour = slot.GetTimeDef().getStartTime().getHour();
			int endHour = slot.GetTimeDef().getEndTime().getHour();
			double distance = slot.GetDistance().to(Units.METRE).getValue().doubleValue();
			long durationMillis = slot.GetDuration().toMillis();
			int hourSpan = startHour > endHour ? 24 - (startHour - endHour) : endHour - startHour;
			for (int offset = 0; offset <= hourSpan; offset++)
			{
				int index = bucketStart + (startHour + offset) % 24;
				counts[index]++;
				distances[index] += distance;
				durations[index] += durationMillis;
			}
		}

		/// <summary>
		/// Writes the averages onto the item, with distance in metres, and turns off on-the-fly
		/// creation and automatic time calculation. A per-hour store is built only when the groups
		/// hold more than one connection in total. With zero or one connection the item's store is
		/// set to null, so only the flat averages apply.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ApplyAverages(INodeConnectorItem item, List groups, long averageDurationMillis, double averageDistance)
		{
			item.setIsCreatedOnTheFly(false);
			item.doAutoCalculateTime(false);
			item.setDistance(Quantities.getQuantity(Double.valueOf(averageDistance), Units.METRE));
			item.setDrivingTime(Duration.ofMillis(averageDurationMillis));
			List connections = (List)groups.stream().flatMap(new SlotsStreamer()).collect(Collectors.toList());
			if (connections.size() > 1)
			{
				IConnectionTimeStore store = CreateTimeStore(groups, averageDurationMillis, averageDistance);
				item.setConnectionByTimeStore(store);
			}
			else
			{
				item.setConnectionByTimeStore(null);
			}
		}

		/// <summary>
		/// Groups the edges in l1 by the date definitions in l2, but averages over every edge in
		/// l1, including edges that match no date definition. An empty l1 makes
		/// AverageDurationMillis divide by zero and throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ApplyTimeSlotAverages(INodeConnectorItem inci, List l1, List l2)
		{
			ApplyAverages(inci, GroupByDate(l1, l2), AverageDurationMillis(l1), AverageDistance(l1));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConnectorTimeCalculator()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Stream StreamConnections(DateConnectionGroup group)
		{
			return ((Collection)group.GetConnections()).stream();
		}

		/// <summary>
		/// Feeds every connection in the group into the same bucket of the shared arrays.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddGroupSamples(DateConnectionGroup group, int[] counts, double[] distances, long[] durations, int bucketIndex)
		{
			group.GetConnections().forEach(new SlotRecordConsumer(bucketIndex, counts, distances, durations));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddEdgeToGroup(TimedEdge edge, DateConnectionGroup group)
		{
			// The groups built by GroupByDate come from CreateGroup, whose ArrayList accepts these
			// adds.
			group.GetConnections().add((object)new TimedDistance(edge.StartTime().toLocalTime(), edge.GetDistance(), edge.GetDuration()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double ToDistance(IDistanceAndDuration value)
		{
			return value.GetDistance().to(Units.METRE).getValue().doubleValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static DateConnectionGroup CreateGroup(com.draravan.jopt.member.unit.nodeedge.time.DateDef dateDef)
		{
			return new DateConnectionGroup(dateDef, new ArrayList());
		}

		/// <summary>
		/// When the indexer has no bucket for the group's date definition, the OptionalInt is empty
		/// and the group's samples stay out of the store.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddIndexedGroup(com.draravan.jopt.member.unit.nodeedge.time.TimeIndexer indexer, int[] counts, double[] distances, long[] durations, DateConnectionGroup group)
		{
			indexer.getIndex(group.GetDateDef()).ifPresent(new HourIndexConsumer(group, counts, distances, durations));
		}

		/// <summary>
		/// Takes an integer mean: the summed milliseconds are divided by the count and truncated,
		/// so 1000, 1001 and 1001 ms give 3002 / 3 = 1000. An empty list throws on the division.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static long AverageDurationMillis(List values)
		{
			return (long)values.stream().mapToLong(new DurationMillisMapper()).sum() / values.size();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static IConnectionTimeStore CreateTimeStore(List groups, long defaultDurationMillis, double defaultDistance)
		{
			// Date definitions are taken in group order and handed to the indexer, which decides
			// the buckets.
			List dateDefs = (List)groups.stream().map(new DateDefExtractor()).collect(Collectors.toList());
			com.draravan.jopt.member.unit.nodeedge.time.TimeIndexer indexer = new com.draravan.jopt.member.unit.nodeedge.time.TimeIndexer(dateDefs);
			// The cell at bucket * 24 + hour holds one hour of one bucket.
			int size = indexer.timeBuckets().size() * 24;
			int[] counts = new int[size];
			double[] distances = new double[size];
			long[] durations = new long[size];
			groups.forEach(new DaySlotAccumulator(indexer, counts, distances, durations));
			// Turns the sums into per-hour means. Durations divide as longs and truncate. Cells
			// with no samples stay zero until the filling pass below.
			for (int index = 0; index < size; index++)
			{
				if (counts[index] != 0) {
					distances[index] /= counts[index];
					durations[index] /= counts[index];
				}
			}
			// Fills the unsampled hours of each bucket from the sampled ones. The counts array is
			// not changed here, so it still marks which cells had real samples. For example, with
			// durations of 100 at hour 3, 300 at hour 7 and 500 at hour 20, hours 4–6 get 200,
			// hours 8–19 get 400, and hours 0–2 and 21–23 get (100 + 500) / 2 = 300.
			for (int bucket = 0; bucket < indexer.timeBuckets().size(); bucket++)
			{
				int bucketStart = bucket * 24;
				int first = -1;
				int last = -1;
				for (int hour = 0; hour < 24; hour++)
				{
					int current = bucketStart + hour;
					if (counts[current] != 0)
					{
						if (first < 0)
							first = current;
						if (last >= 0)
						{
							// The end index of Arrays.fill is exclusive, so only the hours
							// strictly between the two sampled cells change. Adjacent sampled
							// hours leave nothing to fill.
							long gapDuration = (durations[last] + durations[current]) / 2L;
							double gapDistance = (distances[last] + distances[current]) / 2d;
							Arrays.fill(durations, last + 1, current, gapDuration);
							Arrays.fill(distances, last + 1, current, gapDistance);
						}
						last = current;
					}
				}
				// A bucket with no samples at all takes the overall averages passed in.
				if (first < 0)
				{
					Arrays.fill(durations, bucketStart, bucketStart + 24, defaultDurationMillis);
					Arrays.fill(distances, bucketStart, bucketStart + 24, (double)defaultDistance);
					continue;
				}
				// A single sampled hour sets the whole day to its value.
				if (first == last)
				{
					Arrays.fill(durations, bucketStart, bucketStart + 24, durations[first]);
					Arrays.fill(distances, bucketStart, bucketStart + 24, distances[first]);
					continue;
				}
				// The hours before the first sample and after the last one join around midnight,
				// so both ends get the mean of the first and last sampled values.
				long edgeDuration = (durations[first] + durations[last]) / 2L;
				double edgeDistance = (distances[first] + distances[last]) / 2d;
				Arrays.fill(durations, bucketStart, first, edgeDuration);
				Arrays.fill(distances, bucketStart, first, edgeDistance);
				Arrays.fill(durations, last + 1, bucketStart + 24, edgeDuration);
				Arrays.fill(distances, last + 1, bucketStart + 24, edgeDistance);
			}
			return new TimeIndexedNodeEdge(indexer, durations, distances);
		}

		/// <summary>
		/// Adds the edge only to the first group, in list order, whose date definition is on the
		/// edge's start time. An edge that matches no group is dropped from the grouping.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AssignEdge(List groups, TimedEdge edge)
		{
			groups.stream().filter(new MatchingDaySlotPredicate(edge)).findFirst().ifPresent(new FirstMatchAdder(edge));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List GroupByDate(List edges, List dateDefs)
		{
			// Makes one group for each date definition, in the same order, each starting with an
			// empty list. Each edge is then placed by AssignEdge.
			List groups = (List)dateDefs.stream().map(new DateDefToDaySlots()).collect(Collectors.toList());
			edges.forEach(new SampleAppender(groups));
			return groups;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Stream StreamSlots(DateConnectionGroup group)
		{
			return ((Collection)group.GetConnections()).stream();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsOnDate(TimedEdge edge, DateConnectionGroup group)
		{
			return group.GetDateDef().isOn(edge.StartTime());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static long ToDurationMillis(IDistanceAndDuration value)
		{
			return value.GetDuration().toMillis();
		}

		/// <summary>
		/// Uses double division, so an empty list gives NaN instead of an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double AverageDistance(List values)
		{
			return values.stream().mapToDouble(new DistanceMapper()).sum() / values.size();
		}

		/// <summary>
		/// Averages over the slots of all groups together, so a group with more slots carries more
		/// weight.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ApplyFlattenedSlots(INodeConnectorItem inci, List l)
		{
			List slots = (List)l.stream().flatMap(new SlotsFlattener()).collect(Collectors.toList());
			ApplyAverages(inci, l, AverageDurationMillis(slots), AverageDistance(slots));
		}

		/// <summary>
		/// Puts all edges under a single every-day definition. An edge is grouped only if that
		/// definition's isOn accepts its start time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ApplyEveryDaySlots(INodeConnectorItem inci, List l)
		{
			ApplyTimeSlotAverages(inci, l, (List)ImmutableList.of((object)com.draravan.jopt.member.unit.nodeedge.time.EveryDayDef.Create()));
		}

		/// <summary>
		/// Wraps the given list, without copying it, as the connections of one every-day group.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ApplyEveryDayGroups(INodeConnectorItem inci, List l)
		{
			ApplyFlattenedSlots(inci, ImmutableList.of((object)new DateConnectionGroup(com.draravan.jopt.member.unit.nodeedge.time.EveryDayDef.Create(), l)));
		}
		/// <summary>
		/// Serves flatMap in ApplyFlattenedSlots and does the same as SlotsStreamer, through
		/// StreamSlots.
		/// </summary>
		[SpecialName]
		private sealed class SlotsFlattener : Function
		{
			internal SlotsFlattener()
			{
			}

			public object apply(object group)
			{
				return ConnectorTimeCalculator.StreamSlots((DateConnectionGroup)group);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		[SpecialName]
		private sealed class SlotsStreamer : Function
		{
			internal SlotsStreamer()
			{
			}

			public object apply(object group)
			{
				return ConnectorTimeCalculator.StreamConnections((DateConnectionGroup)group);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		[SpecialName]
		private sealed class DateDefExtractor : Function
		{
			internal DateDefExtractor()
			{
			}

			public object apply(object group)
			{
				return ((DateConnectionGroup)group).GetDateDef();
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Holds the arrays from CreateTimeStore by reference, so every group's samples land in the
		/// same arrays.
		/// </summary>
		[SpecialName]
		private sealed class DaySlotAccumulator : Consumer
		{
			private readonly com.draravan.jopt.member.unit.nodeedge.time.TimeIndexer indexer;
			private readonly int[] counts;
			private readonly double[] distances;
			private readonly long[] durations;

			internal DaySlotAccumulator(com.draravan.jopt.member.unit.nodeedge.time.TimeIndexer indexer, int[] counts, double[] distances, long[] durations)
			{
				this.indexer = indexer;
				this.counts = counts;
				this.distances = distances;
				this.durations = durations;
			}

			public void accept(object group)
			{
				ConnectorTimeCalculator.AddIndexedGroup(indexer, counts, distances, durations, (DateConnectionGroup)group);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		[SpecialName]
		private sealed class DateDefToDaySlots : Function
		{
			internal DateDefToDaySlots()
			{
			}

			public object apply(object dateDef)
			{
				return ConnectorTimeCalculator.CreateGroup((com.draravan.jopt.member.unit.nodeedge.time.DateDef)dateDef);
			}

			[SpecialName]
			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			[SpecialName]
			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Used by GroupByDate. It adds edges into the groups list it was given, which is the list
		/// GroupByDate returns.
		/// </summary>
		[SpecialName]
		private sealed class SampleAppender : Consumer
		{
			private readonly List groups;

			internal SampleAppender(List groups)
			{
				this.groups = groups;
			}

			public void accept(object edge)
			{
				ConnectorTimeCalculator.AssignEdge(groups, (TimedEdge)edge);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		[SpecialName]
		private sealed class DurationMillisMapper : ToLongFunction
		{
			internal DurationMillisMapper()
			{
			}

			public long applyAsLong(object value)
			{
				return ConnectorTimeCalculator.ToDurationMillis((IDistanceAndDuration)value);
			}
		}

		[SpecialName]
		private sealed class DistanceMapper : ToDoubleFunction
		{
			internal DistanceMapper()
			{
			}

			public double applyAsDouble(object value)
			{
				return ConnectorTimeCalculator.ToDistance((IDistanceAndDuration)value);
			}
		}

		/// <summary>
		/// Together with FirstMatchAdder, this predicate forms the filter-then-findFirst step of
		/// AssignEdge.
		/// </summary>
		[SpecialName]
		private sealed class MatchingDaySlotPredicate : Predicate
		{
			private readonly TimedEdge edge;

			internal MatchingDaySlotPredicate(TimedEdge edge)
			{
				this.edge = edge;
			}

			public bool test(object group)
			{
				return ConnectorTimeCalculator.IsOnDate(edge, (DateConnectionGroup)group);
			}

			[SpecialName]
			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		[SpecialName]
		private sealed class FirstMatchAdder : Consumer
		{
			private readonly TimedEdge edge;

			internal FirstMatchAdder(TimedEdge edge)
			{
				this.edge = edge;
			}

			public void accept(object group)
			{
				ConnectorTimeCalculator.AddEdgeToGroup(edge, (DateConnectionGroup)group);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Receives the bucket index found by the TimeIndexer and adds all of the group's slots to
		/// that bucket.
		/// </summary>
		[SpecialName]
		private sealed class HourIndexConsumer : IntConsumer
		{
			private readonly DateConnectionGroup group;
			private readonly int[] counts;
			private readonly double[] distances;
			private readonly long[] durations;

			internal HourIndexConsumer(DateConnectionGroup group, int[] counts, double[] distances, long[] durations)
			{
				this.group = group;
				this.counts = counts;
				this.distances = distances;
				this.durations = durations;
			}

			public void accept(int bucketIndex)
			{
				ConnectorTimeCalculator.AddGroupSamples(group, counts, distances, durations, bucketIndex);
			}

			[SpecialName]
			public IntConsumer andThen(IntConsumer after)
			{
				return IntConsumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each TimedDistance slot to the bucket fixed at construction.
		/// </summary>
		[SpecialName]
		private sealed class SlotRecordConsumer : Consumer
		{
			private readonly int bucketIndex;
			private readonly int[] counts;
			private readonly double[] distances;
			private readonly long[] durations;

			internal SlotRecordConsumer(int bucketIndex, int[] counts, double[] distances, long[] durations)
			{
				this.bucketIndex = bucketIndex;
				this.counts = counts;
				this.distances = distances;
				this.durations = durations;
			}

			public void accept(object slot)
			{
				ConnectorTimeCalculator.AddSlotSample(bucketIndex, counts, distances, durations, (TimedDistance)slot);
			}

			[SpecialName]
			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
