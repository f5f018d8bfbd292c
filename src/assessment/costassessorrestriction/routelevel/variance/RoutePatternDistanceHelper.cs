/*
 * Turns a route's list of stop distances and productive times into a cost for under-used stretches
 * of the route. BuildSegments pairs each in-distance with the following distance as its
 * out-distance. MergeShortSegments then folds a segment into its successor while its out-distance
 * is below the mean in-distance, clamped to 4000–20000. For MULTI_PATTERN only,
 * ComputePatternDistance keeps the merged segments whose utilization (productive hours over max
 * working hours) is low and sums 8000 × (0.5 − utilization) over them. IsLowUtilization stores
 * each segment's utilization while filtering, and the cost step reads that stored value, so per
 * segment the filter must run before the cost mapping.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance
{
	public class RoutePatternDistanceHelper : global::java.lang.Object
	{
		/// <summary>
		/// Lower bound for the merge threshold: a mean in-distance below 4000 is raised to 4000.
		/// </summary>
		private const double MinMeanDistance = 4000.0;

		/// <summary>
		/// Upper bound for the merge threshold: a mean in-distance above 20000 is capped at 20000.
		/// </summary>
		private const double MaxMeanDistance = 20000.0;

		/// <summary>
		/// A segment is low-utilized only if its utilization is below this fraction and its
		/// productive time is at most two hours.
		/// </summary>
		private const double UtilizationThreshold = 0.2;

		/// <summary>
		/// Same value as the 0.5 that ComputeSegmentCost subtracts utilization from.
		/// </summary>
		private const double TargetUtilization = 0.5;

		/// <summary>
		/// Same value as the two-hour limits in IsLowUtilization, used both for a segment's
		/// productive hours and for the smallest max working hours that is measured.
		/// </summary>
		private const double MaxShortSegmentHours = 2.0;

		/// <summary>
		/// Decides whether a segment is low-utilized and, as a side effect, stores its utilization
		/// on the segment for ComputeSegmentCost. Example: 1 h productive (3,600,000 ms) against 8
		/// max working hours gives 0.125, which is below 0.2 with hours ≤ 2, so the result is true.
		/// </summary>
		private static bool IsLowUtilization(double maxWorkingHours, RoutePatternDistanceHelper.RouteSegment segment)
		{
			long productiveTime = segment.GetProductiveTime();
			// Productive time of one minute or less, or a working day under two hours, counts as
			// zero utilization and always passes the filter. This also keeps the division below
			// from using a max of zero or less.
			if (productiveTime <= 60000L || ((double)maxWorkingHours < 2.0))
			{
				segment.SetUtilization((double)0.0f);
				return true;
			}
			// Milliseconds to hours.
			double hours = (double)(productiveTime / 1000.0 / 3600.0);
			double utilization = (double)(hours / (double)maxWorkingHours);
			segment.SetUtilization(utilization);
			// Both conditions must hold: 2.5 h of 20 max hours is 0.125, but it is over two hours,
			// so the result is false.
			return (utilization < RoutePatternDistanceHelper.UtilizationThreshold && hours <= 2.0) ? true : false;
		}

		/// <summary>
		/// Array factory for Stream.toArray in BuildStatistics, so the result is a Double array
		/// rather than a plain object array.
		/// </summary>
		private static global::java.lang.Double[] CreateDoubleArray(int size)
		{
			return new global::java.lang.Double[size];
		}

		/// <summary>
		/// Boxes the segment cost so it can flow through the object stream in
		/// ComputePatternDistance.
		/// </summary>
		private static global::java.lang.Double ToSegmentCost(int segmentCount, RoutePatternDistanceHelper.RouteSegment segment)
		{
			return global::java.lang.Double.valueOf((double)RoutePatternDistanceHelper.ComputeSegmentCost(segment, segmentCount));
		}

		/// <summary>
		/// Builds the segment for a distance index: the in-distance is distances[index], the
		/// out-distance is the next distance, and the productive time is productiveTimes[index].
		/// The last index of an open route has no next distance, so its out-distance is 0. Closed
		/// routes never reach that index because BuildSegments stops one short.
		/// </summary>
		private static RoutePatternDistanceHelper.RouteSegment CreateSegment(int count, global::java.util.List distances, global::java.util.List productiveTimes, int index)
		{
			global::java.lang.Double outDistance = global::java.lang.Double.valueOf((double)0.0f);
			if (index + 1 < count)
				outDistance = (global::java.lang.Double)distances.@get(index + 1);
			return new RoutePatternDistanceHelper.RouteSegment(((global::java.lang.Double)distances.@get(index)).doubleValue(), ((global::java.lang.Double)outDistance).doubleValue(), ((global::java.lang.Long)productiveTimes.@get(index)).longValue(), 1);
		}

		private static global::java.lang.Double GetInDistanceValue(RoutePatternDistanceHelper.RouteSegment segment)
		{
			return global::java.lang.Double.valueOf((double)segment.GetInDistance());
		}

		/// <summary>
		/// Cost rises linearly as utilization falls below 0.5: utilization 0 gives 4000 and 0.1
		/// gives 3200. Segments reach this point only after passing IsLowUtilization, so
		/// utilization is below 0.2 and the cost lies above 2400 and at most 4000.
		/// </summary>
		private static double ComputeSegmentCost(RoutePatternDistanceHelper.RouteSegment segment, int segmentCount)
		{
			double utilizationGap = (0.5 - segment.GetUtilization());
			double cost = 8000.0 * utilizationGap;
			return cost;
		}

		/// <summary>
		/// Merges first and second into one segment when first's out-distance is below threshold,
		/// returning a one-element list. Otherwise it returns both unchanged as a two-element list,
		/// and MergeShortSegments tells the two cases apart by the list size.
		/// </summary>
		private static global::java.util.List MergeIfShort(RoutePatternDistanceHelper.RouteSegment first, RoutePatternDistanceHelper.RouteSegment second, double threshold)
		{
			if (first.GetOutDistance() < threshold)
			{
				return global::java.util.Collections.singletonList((object)first.MergeWith(second));
			}
			global::java.util.ArrayList pair = new global::java.util.ArrayList(2);
			pair.@add((object)first);
			pair.@add((object)second);
			return (global::java.util.List)pair;
		}

		/// <summary>
		/// Statistics over the segments' in-distances; MergeShortSegments reads only their mean.
		/// </summary>
		private static global::org.apache.commons.math3.stat.descriptive.DescriptiveStatistics ComputeStatistics(global::java.util.List segments)
		{
			return RoutePatternDistanceHelper.BuildStatistics(segments, new RoutePatternDistanceHelper.SegmentDistanceMapper());
		}

		/// <summary>
		/// Entry point for raw lists. Returns 0 when distances is empty or when pattern is not
		/// MULTI_PATTERN; otherwise it sums the costs of the low-utilized merged segments. A closed
		/// route with a single distance makes BuildSegments throw IllegalStateException.
		/// </summary>
		public virtual double ComputePatternDistance(global::java.util.List distances, global::java.util.List productiveTimes, double maxWorkingHours, bool closedRoute, RoutePatternDistanceHelper.CityPattern pattern)
		{
			int closedFlag = closedRoute ? 1 : 0;
			double cost = 0.0f;
			global::java.util.Optional segmentsOptional = RoutePatternDistanceHelper.BuildSegments(distances, productiveTimes, closedFlag != 0 ? true : false);
			if (segmentsOptional.isPresent())
			{
				global::java.util.List segments = (global::java.util.List)segmentsOptional.@get();
				int segmentCount = ((global::java.util.Collection)segments).size();
				// Stream elements pass through filter and then map one at a time, so the
				// utilization that DistanceFilter stores is already set when SegmentCostMapper
				// reads it.
				if (((object)pattern).Equals((object)RoutePatternDistanceHelper.CityPattern.MultiPatternInstance))
					cost = (double)((global::java.util.Collection)segments).stream().filter(new RoutePatternDistanceHelper.DistanceFilter((double)maxWorkingHours)).map(new RoutePatternDistanceHelper.SegmentCostMapper(segmentCount)).mapToDouble(new RoutePatternDistanceHelper.DoubleValueExtractor()).sum();
			}
			return (double)cost;
		}

		/// <summary>
		/// Returns empty for no distances, and a single unmerged segment for an open route with one
		/// distance or a closed route with two. Otherwise each segment takes one distance as its
		/// in-distance and the next as its out-distance. A closed route has one segment fewer than
		/// it has distances, because its last distance serves only as the final out-distance.
		/// productiveTimes needs one entry per segment.
		/// </summary>
		private static global::java.util.Optional BuildSegments(global::java.util.List distances, global::java.util.List productiveTimes, bool closedRoute)
		{
			int closedFlag = closedRoute ? 1 : 0;
			if (((global::java.util.Collection)distances).isEmpty())
				return global::java.util.Optional.empty();
			if (closedFlag != 0)
			{
				// A closed route needs at least two distances to form a segment.
				if (((global::java.util.Collection)distances).size() == 1)
				{
					string message = "Missing distances";
					throw new global::java.lang.IllegalStateException(message);
				}
				else if (((global::java.util.Collection)distances).size() == 2)
				{
					return global::java.util.Optional.of((object)global::java.util.Collections.singletonList((object)new RoutePatternDistanceHelper.RouteSegment(((global::java.lang.Double)distances.@get(0)).doubleValue(), ((global::java.lang.Double)distances.@get(1)).doubleValue(), ((global::java.lang.Long)productiveTimes.@get(0)).longValue(), 1)));
				}
			}
			else if (((global::java.util.Collection)distances).size() == 1)
			{
				return global::java.util.Optional.of((object)global::java.util.Collections.singletonList((object)new RoutePatternDistanceHelper.RouteSegment(((global::java.lang.Double)distances.@get(0)).doubleValue(), 0.0f, ((global::java.lang.Long)productiveTimes.@get(0)).longValue(), 1)));
			}
			// From here on there are at least two segments, which MergeShortSegments relies on:
			// its loop is what appends the final run, and with a single segment that loop would
			// not run.
			int count = ((global::java.util.Collection)distances).size();
			var indices = global::java.util.stream.IntStream.range(0, count + (closedFlag == 0 ? 0 : -1));
			var segmentStream = indices.mapToObj(new RoutePatternDistanceHelper.SegmentFactory(count, distances, productiveTimes));
			var collector = global::java.util.stream.Collectors.toList();
			var collected = segmentStream.collect((global::java.util.stream.Collector)collector);
			global::java.util.List segments = (global::java.util.List)collected;
			// The merge threshold comes from the unmerged in-distances.
			global::org.apache.commons.math3.stat.descriptive.DescriptiveStatistics statistics = RoutePatternDistanceHelper.ComputeStatistics(segments);
			global::java.util.List merged = RoutePatternDistanceHelper.MergeShortSegments(segments, statistics);
			return global::java.util.Optional.of((object)merged);
		}

		/// <summary>
		/// Maps each item to a Double, collects the values into a Double array via
		/// DoubleArrayFactory, then unboxes them to double values for DescriptiveStatistics.
		/// </summary>
		private static global::org.apache.commons.math3.stat.descriptive.DescriptiveStatistics BuildStatistics(global::java.util.List items, global::java.util.function.Function mapper)
		{
			global::java.lang.Double[] values = (global::java.lang.Double[])(object[])((global::java.util.Collection)items).stream().map(mapper).toArray(new RoutePatternDistanceHelper.DoubleArrayFactory());
			return new global::org.apache.commons.math3.stat.descriptive.DescriptiveStatistics(global::org.apache.commons.lang3.ArrayUtils.toPrimitive(values));
		}

		/// <summary>
		/// Walks the segments once, folding each into a running current segment while current's
		/// out-distance is below the clamped threshold. When a long hop is met, current is emitted
		/// and the next segment starts a new run. Because each segment's out-distance equals the
		/// next one's in-distance, a merged run spans consecutive short hops.
		/// </summary>
		private static global::java.util.List MergeShortSegments(global::java.util.List segments, global::org.apache.commons.math3.stat.descriptive.DescriptiveStatistics statistics)
		{
			int count = ((global::java.util.Collection)segments).size();
			global::java.util.ArrayList result = new global::java.util.ArrayList(count);
			RoutePatternDistanceHelper.RouteSegment current = (RoutePatternDistanceHelper.RouteSegment)segments.@get(0);
			double mean = (double)statistics.getMean();
			double threshold = mean;
			// Clamps the mean to [4000, 20000]: a mean of 2500 gives 4000, and 35000 gives 20000.
			if (mean < 4000.0)
			{
				threshold = 4000.0;
			}
			else if (mean > RoutePatternDistanceHelper.MaxMeanDistance)
				threshold = RoutePatternDistanceHelper.MaxMeanDistance;
			for (int index = 0; index < count - 1; index++)
			{
				RoutePatternDistanceHelper.RouteSegment next = (RoutePatternDistanceHelper.RouteSegment)segments.@get(index + 1);
				global::java.util.List merged = RoutePatternDistanceHelper.MergeIfShort(current, next, (double)threshold);
				// Two elements mean no merge: emit current and continue from next.
				if (((global::java.util.Collection)merged).size() == 2)
				{
					result.@add((object)merged.@get(0));
					current = (RoutePatternDistanceHelper.RouteSegment)merged.@get(1);
				}
				else
				{
					current = (RoutePatternDistanceHelper.RouteSegment)merged.@get(0);
				}
				// On the last iteration current holds the final run, merged or not, and it must be
				// added here because nothing follows.
				if (index == (count - 2))
					result.@add((object)current);
			}
			return (global::java.util.List)result;
		}

		public RoutePatternDistanceHelper()
		{
		}

		/// <summary>
		/// Prints the merged segments of a sample closed route. Ten distances and nine 20-minute
		/// times give nine segments whose in-distances average about 10445, and that mean becomes
		/// the threshold. The short hops merge into three segments: 30000→40000 of four parts and
		/// 80 minutes, 40000→24000.9 of four parts and 80 minutes, and 24000.9→23000.9 alone with
		/// 20 minutes.
		/// </summary>
		public static void PrintSampleCities(string[] args)
		{
			global::java.util.ArrayList distances = new global::java.util.ArrayList();
			global::java.util.ArrayList productiveTimes = new global::java.util.ArrayList();
			long productiveTime = global::java.time.Duration.ofMinutes((long)20).toMillis();
			int useMixedSample = 1;
			if (useMixedSample != 0)
			{
				distances.@add((object)global::java.lang.Double.valueOf((double)30000.0));
				productiveTimes.@add((object)global::java.lang.Long.valueOf((long)productiveTime));
				distances.@add((object)global::java.lang.Double.valueOf((double)1.0f));
				productiveTimes.@add((object)global::java.lang.Long.valueOf((long)productiveTime));
				distances.@add((object)global::java.lang.Double.valueOf((double)1.5));
				productiveTimes.@add((object)global::java.lang.Long.valueOf((long)productiveTime));
				distances.@add((object)global::java.lang.Double.valueOf((double)1.3));
				productiveTimes.@add((object)global::java.lang.Long.valueOf((long)productiveTime));
				distances.@add((object)global::java.lang.Double.valueOf((double)40000.0));
				productiveTimes.@add((object)global::java.lang.Long.valueOf((long)productiveTime));
				distances.@add((object)global::java.lang.Double.valueOf((double)1.4));
				productiveTimes.@add((object)global::java.lang.Long.valueOf((long)productiveTime));
				distances.@add((object)global::java.lang.Double.valueOf((double)RoutePatternDistanceHelper.UtilizationThreshold));
				productiveTimes.@add((object)global::java.lang.Long.valueOf((long)productiveTime));
				distances.@add((object)global::java.lang.Double.valueOf((double)0.9));
				productiveTimes.@add((object)global::java.lang.Long.valueOf((long)productiveTime));
				distances.@add((object)global::java.lang.Double.valueOf((double)24000.9));
				productiveTimes.@add((object)global::java.lang.Long.valueOf((long)productiveTime));
				// This tenth distance has no productive time; on a closed route it is only the
				// last segment's out-distance.
				distances.@add((object)global::java.lang.Double.valueOf((double)23000.9));
			}
			global::java.util.Optional segmentsOptional = RoutePatternDistanceHelper.BuildSegments((global::java.util.List)distances, (global::java.util.List)productiveTimes, true);
			global::java.util.List segments = (global::java.util.List)segmentsOptional.@get();
			for (int index = 0; index < ((global::java.util.Collection)segments).size(); index++)
			{
				global::java.lang.System.@out.println((object)new global::java.lang.StringBuilder().append("City[ii]: ").append((object)segments.@get(index)).toString());
			}
		}

		/// <summary>
		/// Reads the distances, productive times, max working hours and closed flag from the route
		/// and passes them to ComputePatternDistance.
		/// </summary>
		public virtual double ComputeRoutePatternDistance(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, RoutePatternDistanceHelper.CityPattern pattern)
		{
			global::java.util.List distances = ((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)route.getJoinedDetailController()).getDistances();
			global::java.util.List productiveTimes = route.getJoinedDetailController().getProductiveTimes();
			double maxWorkingHours = (double)route.getMaxWorkingHours();
			return this.ComputePatternDistance(distances, productiveTimes, (double)maxWorkingHours, route.isClosedRoute(), pattern);
		}

		/// <summary>
		/// Enum-style set of pattern kinds; in ComputePatternDistance only MULTI_PATTERN leads to a
		/// nonzero cost.
		/// </summary>
		[global::System.Serializable]
		public sealed class CityPattern : global::java.lang.Enum
		{
			internal static RoutePatternDistanceHelper.CityPattern MultiPatternInstance;

			internal static RoutePatternDistanceHelper.CityPattern SinglePatternInstance;

			internal static RoutePatternDistanceHelper.CityPattern NoPatternInstance;

			private static RoutePatternDistanceHelper.CityPattern[] allValues;

			private CityPattern(string name, int ordinal) : base((string)name, (int)ordinal)
			{
			}

			/// <summary>
			/// Returns a copy, so callers cannot reorder or replace entries in the shared array.
			/// </summary>
			public static RoutePatternDistanceHelper.CityPattern[] values()
			{
				return (RoutePatternDistanceHelper.CityPattern[])RoutePatternDistanceHelper.CityPattern.allValues.Clone();
			}

			/// <summary>
			/// Looks up a constant by its name, such as "MULTI_PATTERN"; unknown names throw, as
			/// Java's Enum.valueOf does.
			/// </summary>
			public static RoutePatternDistanceHelper.CityPattern valueOf(string str)
			{
				return (RoutePatternDistanceHelper.CityPattern)(object)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<RoutePatternDistanceHelper.CityPattern>.Value, str);
			}

			/// <summary>
			/// Ordinals 0–2 follow declaration order, and allValues keeps the same order.
			/// </summary>
			static CityPattern()
			{
				MultiPatternInstance = new RoutePatternDistanceHelper.CityPattern("MULTI_PATTERN", 0);
				SinglePatternInstance = new RoutePatternDistanceHelper.CityPattern("SINGLE_PATTERN", 1);
				NoPatternInstance = new RoutePatternDistanceHelper.CityPattern("NO_PATTERN", 2);
				allValues = new RoutePatternDistanceHelper.CityPattern[]{RoutePatternDistanceHelper.CityPattern.MultiPatternInstance, RoutePatternDistanceHelper.CityPattern.SinglePatternInstance, RoutePatternDistanceHelper.CityPattern.NoPatternInstance};
			}

			public static RoutePatternDistanceHelper.CityPattern MULTI_PATTERN
			{
				get
				{
					return RoutePatternDistanceHelper.CityPattern.MultiPatternInstance;
				}
			}

			public static RoutePatternDistanceHelper.CityPattern SINGLE_PATTERN
			{
				get
				{
					return RoutePatternDistanceHelper.CityPattern.SinglePatternInstance;
				}
			}

			public static RoutePatternDistanceHelper.CityPattern NO_PATTERN
			{
				get
				{
					return RoutePatternDistanceHelper.CityPattern.NoPatternInstance;
				}
			}
		}

		/// <summary>
		/// Segment between stops. Its distances and time are fixed at construction, while
		/// utilization starts at 0 and is set by IsLowUtilization.
		/// </summary>
		internal class RouteSegment : global::java.lang.Object
		{
			private double inDistance;

			private double outDistance;

			private double utilization;

			/// <summary>
			/// Number of original segments folded into this one; 1 when unmerged.
			/// </summary>
			private int segmentCount;

			/// <summary>
			/// Productive time in milliseconds, summed on merge.
			/// </summary>
			internal long ProductiveTime;

			public RouteSegment(double inDistance, double outDistance, long productiveTime, int segmentCount)
			{
				this.utilization = (double)0.0f;
				this.inDistance = (double)inDistance;
				this.outDistance = (double)outDistance;
				this.ProductiveTime = productiveTime;
				this.segmentCount = segmentCount;
			}

			public virtual double GetInDistance()
			{
				return this.inDistance;
			}

			public virtual void SetUtilization(double value)
			{
				this.utilization = (double)value;
			}

			/// <summary>
			/// Returns a new segment that runs from this one's in-distance to other's out-distance,
			/// with summed time and counts; 20 min plus 20 min gives 40 min and count 2. Neither
			/// input changes, and the result's utilization starts at 0 again.
			/// </summary>
			public virtual RoutePatternDistanceHelper.RouteSegment MergeWith(RoutePatternDistanceHelper.RouteSegment other)
			{
				return new RoutePatternDistanceHelper.RouteSegment(this.GetInDistance(), other.GetOutDistance(), this.GetProductiveTime() + other.GetProductiveTime(), this.GetSegmentCount() + other.GetSegmentCount());
			}

			public virtual double GetOutDistance()
			{
				return this.outDistance;
			}

			public virtual long GetProductiveTime()
			{
				return this.ProductiveTime;
			}

			public virtual double GetUtilization()
			{
				return this.utilization;
			}

			public virtual int GetSegmentCount()
			{
				return this.segmentCount;
			}

			/// <summary>
			/// Text printed by PrintSampleCities; the productive time appears as an ISO-8601
			/// duration such as PT1H20M.
			/// </summary>
			public override string toString()
			{
				global::java.time.Duration duration = global::java.time.Duration.ofMillis(this.GetProductiveTime());
				return new global::java.lang.StringBuilder().append((object)"In: ").append(this.GetInDistance()).append((object)" / Out: ").append(this.GetOutDistance()).append((object)" ProdTime: ").append((object)duration).append((object)" / Num: ").append(this.GetSegmentCount()).append((object)" / Util.: ").append(this.GetUtilization()).toString();
			}
		}

		/// <summary>
		/// Stream predicate around IsLowUtilization; test also writes the segment's utilization.
		/// </summary>
		private sealed class DistanceFilter : global::java.util.function.Predicate
		{
			private readonly double maxWorkingHours;

			internal DistanceFilter(double maxWorkingHours)
			{
				this.maxWorkingHours = maxWorkingHours;
			}

			public bool test(object item)
			{
				return RoutePatternDistanceHelper.IsLowUtilization(this.maxWorkingHours, (RoutePatternDistanceHelper.RouteSegment)item);
			}

			/// <summary>
			/// and, negate and or use the Predicate interface's default implementations.
			/// </summary>
			public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate @or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Maps a segment to its boxed cost for the summing step.
		/// </summary>
		private sealed class SegmentCostMapper : global::java.util.function.Function
		{
			private readonly int segmentCount;

			internal SegmentCostMapper(int segmentCount)
			{
				this.segmentCount = segmentCount;
			}

			public object apply(object item)
			{
				return (object)RoutePatternDistanceHelper.ToSegmentCost(this.segmentCount, (RoutePatternDistanceHelper.RouteSegment)item);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Unboxes each Double cost for mapToDouble before the sum.
		/// </summary>
		private sealed class DoubleValueExtractor : global::java.util.function.ToDoubleFunction
		{
			internal DoubleValueExtractor()
			{
			}

			public double applyAsDouble(object item)
			{
				return ((global::java.lang.Double)item).doubleValue();
			}
		}

		/// <summary>
		/// Maps a stream index to the segment that CreateSegment builds from the shared lists.
		/// </summary>
		private sealed class SegmentFactory : global::java.util.function.IntFunction
		{
			private readonly int count;

			private readonly global::java.util.List distances;
			private readonly global::java.util.List productiveTimes;
			internal SegmentFactory(int count, global::java.util.List distances, global::java.util.List productiveTimes)
			{
				this.count = count;
				this.distances = distances;
				this.productiveTimes = productiveTimes;
			}

			public object apply(int index)
			{
				return (object)RoutePatternDistanceHelper.CreateSegment(this.count, this.distances, this.productiveTimes, index);
			}
		}

		/// <summary>
		/// Maps a segment to its boxed in-distance for the statistics.
		/// </summary>
		private sealed class SegmentDistanceMapper : global::java.util.function.Function
		{
			internal SegmentDistanceMapper()
			{
			}

			public object apply(object item)
			{
				return (object)RoutePatternDistanceHelper.GetInDistanceValue((RoutePatternDistanceHelper.RouteSegment)item);
			}

			public global::java.util.function.Function compose(global::java.util.function.Function before)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, before);
			}

			public global::java.util.function.Function andThen(global::java.util.function.Function after)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
			}
		}

		private sealed class DoubleArrayFactory : global::java.util.function.IntFunction
		{
			internal DoubleArrayFactory()
			{
			}

			public object apply(int size)
			{
				return (object)RoutePatternDistanceHelper.CreateDoubleArray(size);
			}
		}
	}
}
