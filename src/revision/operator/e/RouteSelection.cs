/*
 * Static helpers for picking routes of an entity by index, either by sampling route indices at
 * random with a fixed number of attempts or by searching outward from a start index within a
 * range. The candidate tests are whether a route has optimizable elements, whether it is driven by
 * a given resource, and whether its duty-hours window overlaps an element's window. Each index
 * search returns -1 when nothing matches. The Predicate and Function objects created in the static
 * constructor are shared singletons. Callers can pass them, or predicates built by the factories,
 * into FindRandomMatchingRouteIndex, FindRandomMatchingRouteIndexNear,
 * PickDistinctRandomRouteIndices and CollectMatchingRoutesNear. Random draws come from
 * ThreadLocalRandom, so concurrent callers do not share a generator.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;


namespace com.draravan.jopt.revision.@operator.e
{
	/// <summary>
	/// Holds only static members; the private constructor prevents instances.
	/// </summary>
	public sealed class RouteSelection : java.lang.Object
	{
		/// <summary>
		/// Shared predicate that accepts a route with at least one optimizable element; exposed
		/// through OptimizableElements.
		/// </summary>
		[Signature("Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		internal static Predicate OptimizableElementsPredicate;

		/// <summary>
		/// Shared predicate that accepts a route whose optimizable element count is exactly zero.
		/// </summary>
		[Signature("Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		internal static Predicate NoOptimizableElementsPredicate;

		/// <summary>
		/// Shared predicate that accepts a route for which isFinalized() is false.
		/// </summary>
		[Signature("Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		internal static Predicate NotFinalizedPredicate;

		/// <summary>
		/// Shared predicate that accepts a route whose visiting-resource working-hours index is
		/// above zero, so index 0 is rejected.
		/// </summary>
		[Signature("Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		internal static Predicate WorkingHoursIndexPredicate;

		/// <summary>
		/// Factory that takes a route and a TimeWindow and returns a predicate testing overlap with
		/// that window; the route argument is not used when the predicate is built.
		/// </summary>
		[Signature("Ljava/util/function/BiFunction<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/hours/TimeWindow;Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;>;")]
		internal static BiFunction OverlapPredicateFactory;

		/// <summary>
		/// Factory that turns a reference route into a predicate accepting routes whose window
		/// begins strictly before the reference's.
		/// </summary>
		[Signature("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;>;")]
		internal static Function EarlierStartPredicateFactory;

		/// <summary>
		/// Factory that turns a reference route into a predicate accepting every route except that
		/// same instance.
		/// </summary>
		[Signature("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;>;")]
		internal static Function OtherRoutePredicateFactory;

		/// <summary>
		/// Factory that turns a reference route into a predicate accepting routes with the same
		/// current visiting resource, compared by reference.
		/// </summary>
		[Signature("Ljava/util/function/Function<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;>;")]
		internal static Function SameResourcePredicateFactory;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NoOperation()
		{
		}

		/// <summary>
		/// Draws up to attempts random indices, which may repeat, and returns the first whose route
		/// has optimizable elements, or -1. With attempts &lt;= 0 no draw happens and the result is
		/// -1. With zero routes, nextInt(0) throws IllegalArgumentException on the first draw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int PickRandomOptimizableRouteIndex(com.draravan.jopt.member.bucket.entity.IEntity entity, int attempts)
		{
			int attempt = 0;
			while (true)
			{
				if (attempt >= attempts)
				{
					break;
				}
				// nextInt(bound) yields 0..bound-1, so the index is always valid for getRoute.
				int index = ThreadLocalRandom.current().nextInt(entity.getRouteCount());
				com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(index);
				if (route.getRouteOptimizableElementCount() > 0)
				{
					return index;
				}
				// checked arithmetic turns an int overflow into an OverflowException instead of
				// wrapping.
				attempt = checked(attempt + 1);
			}
			return -1;
		}

		/// <summary>
		/// Scans outward from centerIndex for a route that has the given resource as its visiting
		/// resource and whose window overlaps the element's chosen duty hours. For each offset the
		/// lower side is tested before the upper side, so a lower index wins a tie. Example:
		/// centerIndex 5 with range 3 tests 5, 5, 4, 6, 3, 7. Indices outside 0..routeCount-1 are
		/// skipped, and -1 is returned if no route matches within the range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FindNearbySameResourceOverlappingRouteIndex(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem detailItem, com.draravan.jopt.member.unit.resource.IResource resource, int range, int centerIndex)
		{
			// Uses only the opening-hours entry that the detail item currently has chosen, not the
			// element's merged hours.
			com.draravan.jopt.member.unit.hours.IDutyHours chosenHours = (com.draravan.jopt.member.unit.hours.IDutyHours)detailItem.getElement().getDutyHours().get(detailItem.getChosenOpeningHoursIndex());
			com.draravan.jopt.member.unit.hours.TimeWindow elementWindow = chosenHours.getTimeWindow();
			int offset = 0;
			while (true)
			{
				if (offset >= range)
				{
					break;
				}
				// At offset 0 this branch and the upper one both test centerIndex itself.
				if (checked(centerIndex - offset) >= 0)
				{
					com.draravan.jopt.member.bucket.route.ILogicEntityRoute lowerRoute = entity.getRoute(checked(centerIndex - offset));
					// Resources are compared with ==, so only the identical object matches, not an
					// equal copy.
					if (lowerRoute.getCurrentVisitingResource() == resource)
					{
						com.draravan.jopt.member.unit.hours.TimeWindow lowerWindow = lowerRoute.getRouteDutyHours().getTimeWindow();
						if (com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(elementWindow, lowerWindow))
						{
							return checked(centerIndex - offset);
						}
					}
				}
				// The bound check uses unchecked addition, while the index passed to getRoute is
				// computed checked.
				if (centerIndex + offset < entity.getRouteCount())
				{
					com.draravan.jopt.member.bucket.route.ILogicEntityRoute upperRoute = entity.getRoute(checked(centerIndex + offset));
					if (upperRoute.getCurrentVisitingResource() == resource)
					{
						com.draravan.jopt.member.unit.hours.TimeWindow upperWindow = upperRoute.getRouteDutyHours().getTimeWindow();
						if (com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(elementWindow, upperWindow))
						{
							return centerIndex + offset;
						}
					}
				}
				offset = checked(offset + 1);
			}
			return -1;
		}

		/// <summary>
		/// Random sampling counterpart of the nearby search. It wants a route whose visiting
		/// resource is not the given one and whose window overlaps the element's merged duty hours.
		/// Draws may repeat, and after attempts misses the result is -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FindRandomOtherResourceOverlappingRouteIndex(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.resource.IResource resource, int attempts)
		{
			List dutyHours = element.getDutyHours();
			// MergeTimeWindows folds all of the element's duty-hours windows into one window, and
			// that single window is compared against each route.
			com.draravan.jopt.member.unit.hours.TimeWindow elementWindow = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(dutyHours);
			int attempt = 0;
			while (true)
			{
				if (attempt >= attempts)
				{
					break;
				}
				int index = ThreadLocalRandom.current().nextInt(entity.getRouteCount());
				com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(index);
				// The resource test uses reference inequality, so a different instance of an equal
				// resource still counts as another resource.
				if (resource != route.getCurrentVisitingResource())
				{
					com.draravan.jopt.member.unit.hours.TimeWindow routeWindow = route.getRouteDutyHours().getTimeWindow();
					if (com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(elementWindow, routeWindow))
					{
						return index;
					}
				}
				attempt = checked(attempt + 1);
			}
			return -1;
		}

		/// <summary>
		/// Same outward scan as FindNearbySameResourceOverlappingRouteIndex, with two differences.
		/// Indices listed in excludedIndices are skipped before their route is fetched. The
		/// element's window is the merge of all its duty hours rather than one chosen entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/IOptimizationElement;Lcom/draravan/jopt/member/unit/resource/IResource;IILjava/util/List<Ljava/lang/Integer;>;)I")]
		public static int FindNearbyUnexcludedRouteIndex(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.unit.IOptimizationElement element, com.draravan.jopt.member.unit.resource.IResource resource, int range, int centerIndex, List excludedIndices)
		{
			com.draravan.jopt.member.unit.hours.TimeWindow elementWindow = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(element.getDutyHours());
			int offset = 0;
			while (true)
			{
				if (offset >= range)
				{
					break;
				}
				if (checked(centerIndex - offset) >= 0)
				{
					int lowerIndex = checked(centerIndex - offset);
					// The int is boxed before calling contains, so the list is searched for an
					// Integer value rather than treated as a position.
					if (!excludedIndices.contains(java.lang.Integer.valueOf(lowerIndex)))
					{
						com.draravan.jopt.member.bucket.route.ILogicEntityRoute lowerRoute = entity.getRoute(lowerIndex);
						if (lowerRoute.getCurrentVisitingResource() == resource)
						{
							com.draravan.jopt.member.unit.hours.TimeWindow lowerWindow = lowerRoute.getRouteDutyHours().getTimeWindow();
							if (com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(elementWindow, lowerWindow))
							{
								return lowerIndex;
							}
						}
					}
				}
				if (centerIndex + offset < entity.getRouteCount())
				{
					int upperIndex = centerIndex + offset;
					if (!excludedIndices.contains(java.lang.Integer.valueOf(upperIndex)))
					{
						com.draravan.jopt.member.bucket.route.ILogicEntityRoute upperRoute = entity.getRoute(upperIndex);
						if (upperRoute.getCurrentVisitingResource() == resource)
						{
							com.draravan.jopt.member.unit.hours.TimeWindow upperWindow = upperRoute.getRouteDutyHours().getTimeWindow();
							if (com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(elementWindow, upperWindow))
							{
								return upperIndex;
							}
						}
					}
				}
				offset = checked(offset + 1);
			}
			return -1;
		}

		/// <summary>
		/// Without a filter, returns one uniformly random index. With a filter, draws up to
		/// attempts random indices and returns the first whose route passes, or -1. An empty entity
		/// always yields -1, even when no filter is given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/Optional<Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;>;I)I")]
		public static int FindRandomMatchingRouteIndex(com.draravan.jopt.member.bucket.entity.IEntity entity, Optional filter, int attempts)
		{
			int routeCount = entity.getRouteCount();
			// This early return is what keeps nextInt from being called with a zero bound on
			// either path.
			if (routeCount == 0)
			{
				return -1;
			}
			// An absent Optional means every route is acceptable, so no retries are needed.
			if (filter.isPresent())
			{
				Predicate predicate = (Predicate)filter.get();
				int attempt = 0;
				while (true)
				{
					if (attempt >= attempts)
					{
						break;
					}
					int index = ThreadLocalRandom.current().nextInt(routeCount);
					com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(index);
					if (predicate.test(route))
					{
						return index;
					}
					attempt = checked(attempt + 1);
				}
			}
			else
			{
				// Reads the route count again instead of reusing routeCount; both give the same
				// bound as long as the entity does not change in between.
				int randomIndex = ThreadLocalRandom.current().nextInt(entity.getRouteCount());
				return randomIndex;
			}
			return -1;
		}

		/// <summary>
		/// Samples up to attempts random indices and returns the first whose route window overlaps
		/// the element's merged duty hours, regardless of resource, or -1. With zero routes, the
		/// first nextInt(0) throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FindRandomOverlappingRouteIndex(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.unit.IOptimizationElement element, int attempts)
		{
			List dutyHours = element.getDutyHours();
			com.draravan.jopt.member.unit.hours.TimeWindow elementWindow = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(dutyHours);
			int attempt = 0;
			while (true)
			{
				if (attempt >= attempts)
				{
					break;
				}
				int index = ThreadLocalRandom.current().nextInt(entity.getRouteCount());
				com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(index);
				com.draravan.jopt.member.unit.hours.TimeWindow routeWindow = route.getRouteDutyHours().getTimeWindow();
				if (com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(elementWindow, routeWindow))
				{
					return index;
				}
				attempt = checked(attempt + 1);
			}
			return -1;
		}

		/// <summary>
		/// Boxes a fresh random index in 0..routeCount-1 so it can be produced by a Supplier.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static java.lang.Integer NextBoxedRandomRouteIndex(com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			return java.lang.Integer.valueOf(ThreadLocalRandom.current().nextInt(entity.getRouteCount()));
		}

		/// <summary>
		/// Wraps the reference route in a SameResourcePredicate; backs
		/// SameResourcePredicateFactory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Predicate CreateSameResourcePredicate(com.draravan.jopt.member.bucket.route.ILogicEntityRoute reference)
		{
			return new RouteSelection.SameResourcePredicate(reference);
		}

		/// <summary>
		/// True when both routes report the identical visiting-resource object; two null resources
		/// also compare equal here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool IsSameResource(com.draravan.jopt.member.bucket.route.ILogicEntityRoute reference, com.draravan.jopt.member.bucket.route.ILogicEntityRoute candidate)
		{
			return candidate.getCurrentVisitingResource() == reference.getCurrentVisitingResource();
		}

		/// <summary>
		/// Builds an overlap predicate from the window alone; the reference route is accepted so
		/// the signature fits a BiFunction, but it is not read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Predicate CreateOverlapPredicate(com.draravan.jopt.member.bucket.route.ILogicEntityRoute reference, com.draravan.jopt.member.unit.hours.TimeWindow timeWindow)
		{
			return new RouteSelection.OverlapPredicate(timeWindow);
		}

		/// <summary>
		/// Fetches the candidate's duty-hours window on each test, so a route whose hours change
		/// between calls is judged by its current window.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool OverlapsRoute(com.draravan.jopt.member.unit.hours.TimeWindow timeWindow, com.draravan.jopt.member.bucket.route.ILogicEntityRoute candidate)
		{
			com.draravan.jopt.member.unit.hours.TimeWindow routeWindow = candidate.getRouteDutyHours().getTimeWindow();
			return com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(timeWindow, routeWindow);
		}

		/// <summary>
		/// Supplies boxed random indices for the unfiltered path of PickDistinctRandomRouteIndices.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static java.lang.Integer NextRandomRouteIndex(com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			return java.lang.Integer.valueOf(ThreadLocalRandom.current().nextInt(entity.getRouteCount()));
		}

		/// <summary>
		/// Wraps the reference route in an OtherRoutePredicate; backs OtherRoutePredicateFactory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Predicate CreateOtherRoutePredicate(com.draravan.jopt.member.bucket.route.ILogicEntityRoute reference)
		{
			return new RouteSelection.OtherRoutePredicate(reference);
		}

		/// <summary>
		/// Compares by reference, so only the very same route object is rejected.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool IsOtherRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute reference, com.draravan.jopt.member.bucket.route.ILogicEntityRoute candidate)
		{
			return (candidate == reference) != true;
		}

		/// <summary>
		/// Wraps the reference route in an EarlierStartPredicate; backs
		/// EarlierStartPredicateFactory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Predicate CreateEarlierStartPredicate(com.draravan.jopt.member.bucket.route.ILogicEntityRoute reference)
		{
			return new RouteSelection.EarlierStartPredicate(reference);
		}

		/// <summary>
		/// Strict less-than on the window begin in milliseconds: a candidate that begins at the
		/// same instant as the reference is rejected, and so is the reference itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool StartsEarlier(com.draravan.jopt.member.bucket.route.ILogicEntityRoute reference, com.draravan.jopt.member.bucket.route.ILogicEntityRoute candidate)
		{
			return candidate.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis() < reference.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis();
		}

		/// <summary>
		/// Index 0 fails this test; only strictly positive indices pass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool HasPositiveWorkingHoursIndex(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return route.getCurrentVisitingResourceWorkingHoursIndex() > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool IsNotFinalized(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return route.isFinalized() != true;
		}

		/// <summary>
		/// Exact complement of HasOptimizableElements only when counts are never negative.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool HasNoOptimizableElements(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return route.getRouteOptimizableElementCount() == 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool HasOptimizableElements(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return route.getRouteOptimizableElementCount() > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private RouteSelection()
		{
		}

		/// <summary>
		/// Returns startIndex if its route passes the filter. Otherwise it tries offsets 1..range
		/// in random order, testing the lower neighbour before the upper one at each offset, and
		/// returns the first match, or -1. The result is therefore near the start but not
		/// necessarily the nearest match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;II)I")]
		public static int FindRandomMatchingRouteIndexNear(com.draravan.jopt.member.bucket.entity.IEntity entity, Predicate filter, int startIndex, int range)
		{
			int routeCount = entity.getRouteCount();
			if (routeCount == 0)
			{
				return -1;
			}
			// startIndex must be a valid route index, because it is fetched before any bound
			// check.
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute startRoute = entity.getRoute(startIndex);
			if (filter.test(startRoute))
			{
				return startIndex;
			}
			// IntStream.range has an exclusive end, so range + 1 gives offsets 1..range; with
			// range <= 0 the list is empty and the loop never runs.
			List offsets = (List)IntStream.range(1, checked(range + 1)).boxed().collect(Collectors.toList());
			// The shuffle randomises which distance is tried first, so repeated calls can return
			// different neighbours. Example: range 3 could try offsets 2, 3, 1.
			Collections.shuffle(offsets);
			int position = 0;
			while (true)
			{
				if (position >= range)
				{
					break;
				}
				checked
				{
					int offset = ((java.lang.Integer)offsets.get(position)).intValue();
					// An offset that falls off one end of the route list skips that side only; the
					// other side is still tested.
					if (startIndex - offset >= 0)
					{
						com.draravan.jopt.member.bucket.route.ILogicEntityRoute lowerRoute = entity.getRoute(startIndex - offset);
						if (filter.test(lowerRoute))
						{
							return startIndex - offset;
						}
					}
					if (startIndex + offset < routeCount)
					{
						com.draravan.jopt.member.bucket.route.ILogicEntityRoute upperRoute = entity.getRoute(startIndex + offset);
						if (filter.test(upperRoute))
						{
							return startIndex + offset;
						}
					}
					position++;
				}
			}
			return -1;
		}

		/// <summary>
		/// Returns up to count distinct route indices. The result is empty if the entity has no
		/// routes or count exceeds the route count. With a filter, random draws stop after attempts
		/// tries or once count matches are held, so fewer than count can come back. Without a
		/// filter, random indices are drawn until count distinct ones are found.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/Optional<Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;>;II)Ljava/util/List<Ljava/lang/Integer;>;")]
		public static List PickDistinctRandomRouteIndices(com.draravan.jopt.member.bucket.entity.IEntity entity, Optional filter, int count, int attempts)
		{
			int routeCount = entity.getRouteCount();
			if (routeCount == 0)
			{
				return new ArrayList();
			}
			// This guard is what lets the unfiltered stream below finish, since it can never need
			// more distinct indices than there are routes.
			if (count > routeCount)
			{
				return new ArrayList();
			}
			HashSet chosenIndices = new HashSet();
			if (filter.isPresent())
			{
				Predicate predicate = (Predicate)filter.get();
				int attempt = 0;
				while (true)
				{
					if (attempt >= attempts)
					{
						break;
					}
					int index = ThreadLocalRandom.current().nextInt(entity.getRouteCount());
					com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = entity.getRoute(index);
					// The HashSet drops repeated indices, so a route drawn twice counts once
					// toward count.
					if (((Set)chosenIndices).size() < count && predicate.test(route))
					{
						((Set)chosenIndices).add(java.lang.Integer.valueOf(index));
					}
					// Stops as soon as enough indices are held, including at once when count is 0.
					if (((Set)chosenIndices).size() >= count)
					{
						break;
					}
					attempt = checked(attempt + 1);
				}
				// Copies the set into a list; its order follows HashSet iteration, not the order
				// of the draws.
				return new ArrayList((Collection)chosenIndices);
			}
			// distinct() drops repeats and limit(count) ends the otherwise endless generated
			// stream once count unique indices have appeared.
			List randomIndices = (List)Stream.generate(new RouteSelection.RandomRouteIndexSupplier(entity)).distinct().limit((long)count).collect(Collectors.toList());
			return randomIndices;
		}

		/// <summary>
		/// Gathers routes that pass the filter, starting with the route at startIndex and then
		/// visiting offsets 1..range in shuffled order on both sides. It stops once the collected
		/// set reaches maxCount. The routes are returned as a list, not their indices, and
		/// duplicates collapse in the set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/function/Predicate<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;III)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		public static List CollectMatchingRoutesNear(com.draravan.jopt.member.bucket.entity.IEntity entity, Predicate filter, int maxCount, int startIndex, int range)
		{
			// A non-positive limit returns an empty list before any route is fetched or tested.
			if (maxCount <= 0)
			{
				return new ArrayList();
			}
			int routeCount = entity.getRouteCount();
			if (routeCount == 0)
			{
				return new ArrayList();
			}
			HashSet matchingRoutes = new HashSet();
			// As in FindRandomMatchingRouteIndexNear, startIndex must be a valid index.
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute startRoute = entity.getRoute(startIndex);
			if (filter.test(startRoute))
			{
				((Set)matchingRoutes).add(startRoute);
			}
			// Same shuffled offset list as the single-result search, so which neighbours are
			// collected varies between calls.
			List offsets = (List)IntStream.range(1, checked(range + 1)).boxed().collect(Collectors.toList());
			Collections.shuffle(offsets);
			int position = 0;
			while (true)
			{
				if (position >= range)
				{
					break;
				}
				checked
				{
					int offset = ((java.lang.Integer)offsets.get(position)).intValue();
					if (startIndex - offset >= 0)
					{
						com.draravan.jopt.member.bucket.route.ILogicEntityRoute lowerRoute = entity.getRoute(startIndex - offset);
						if (filter.test(lowerRoute))
						{
							((Set)matchingRoutes).add(lowerRoute);
						}
					}
					if (startIndex + offset < routeCount)
					{
						com.draravan.jopt.member.bucket.route.ILogicEntityRoute upperRoute = entity.getRoute(startIndex + offset);
						if (filter.test(upperRoute))
						{
							((Set)matchingRoutes).add(upperRoute);
						}
					}
					// The limit is checked once per offset, after both sides at that offset have
					// been tested.
					if (((Set)matchingRoutes).size() >= maxCount)
					{
						break;
					}
					position++;
				}
			}
			// List order follows HashSet iteration of the route objects.
			return new ArrayList((Collection)matchingRoutes);
		}

		/// <summary>
		/// Makes a single random pick among the routes the entity lists for the resource. If that
		/// route's window overlaps the element's merged duty hours, returns the route's position in
		/// the full route list; otherwise returns -1, with no retry. An empty per-resource list
		/// makes nextInt(0) throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FindRouteIndexOverlappingResourceRoutes(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.unit.resource.IResource resource, com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			List resourceRoutes = entity.getRoutesByResource(resource);
			List dutyHours = element.getDutyHours();
			com.draravan.jopt.member.unit.hours.TimeWindow elementWindow = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(dutyHours);
			// The index is into the per-resource list, not the entity's full route list, hence the
			// indexOf translation below.
			int randomIndex = ThreadLocalRandom.current().nextInt(resourceRoutes.size());
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)resourceRoutes.get(randomIndex);
			com.draravan.jopt.member.unit.hours.TimeWindow routeWindow = route.getRouteDutyHours().getTimeWindow();
			if (com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(elementWindow, routeWindow))
			{
				// indexOf returns the first position whose element equals the route, and -1 if the
				// full route list does not contain it.
				return entity.getRoutes().indexOf(route);
			}
			return -1;
		}

		/// <summary>
		/// Runs once before first use of the class and fills every shared predicate and factory
		/// field, so the public properties never return null after type initialisation.
		/// </summary>
		static RouteSelection()
		{
			OptimizableElementsPredicate = new RouteSelection.HasOptimizableElementsPredicate();
			NoOptimizableElementsPredicate = new RouteSelection.NoOptimizableElementsPredicate2();
			NotFinalizedPredicate = new RouteSelection.NotFinalizedPredicate2();
			WorkingHoursIndexPredicate = new RouteSelection.WorkingHoursIndexPredicate2();
			OverlapPredicateFactory = new RouteSelection.OverlapBiFunction();
			EarlierStartPredicateFactory = new RouteSelection.EarlierStartFunction();
			OtherRoutePredicateFactory = new RouteSelection.OtherRouteFunction();
			SameResourcePredicateFactory = new RouteSelection.SameResourceFunction();
		}

		/// <summary>
		/// Predicate bound to one reference route; test casts the candidate to ILogicEntityRoute
		/// and delegates to IsSameResource. and, negate and or forward to the Predicate default
		/// implementations.
		/// </summary>
		private sealed class SameResourcePredicate : Predicate
		{
			internal SameResourcePredicate(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
			{
				this.route = route;
			}

			public bool test(object candidate)
			{
				return RouteSelection.IsSameResource(route, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)candidate);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}

			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
		}

		/// <summary>
		/// Predicate bound to one reference route that accepts every other route instance,
		/// delegating to IsOtherRoute.
		/// </summary>
		private sealed class OtherRoutePredicate : Predicate
		{
			internal OtherRoutePredicate(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
			{
				this.route = route;
			}

			public bool test(object candidate)
			{
				return RouteSelection.IsOtherRoute(route, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)candidate);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}

			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
		}

		/// <summary>
		/// Predicate bound to a reference route that accepts routes starting strictly earlier,
		/// delegating to StartsEarlier.
		/// </summary>
		private sealed class EarlierStartPredicate : Predicate
		{
			internal EarlierStartPredicate(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
			{
				this.route = route;
			}

			public bool test(object candidate)
			{
				return RouteSelection.StartsEarlier(route, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)candidate);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}

			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
		}

		/// <summary>
		/// Predicate holding only a time window; each test compares the candidate route's current
		/// window with it through OverlapsRoute.
		/// </summary>
		private sealed class OverlapPredicate : Predicate
		{
			internal OverlapPredicate(com.draravan.jopt.member.unit.hours.TimeWindow timeWindow)
			{
				this.timeWindow = timeWindow;
			}

			public bool test(object candidate)
			{
				return RouteSelection.OverlapsRoute(timeWindow, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)candidate);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}

			private readonly com.draravan.jopt.member.unit.hours.TimeWindow timeWindow;
		}

		/// <summary>
		/// Stateless predicate behind OptimizableElementsPredicate; a non-route argument fails the
		/// cast in test.
		/// </summary>
		private sealed class HasOptimizableElementsPredicate : Predicate
		{
			internal HasOptimizableElementsPredicate()
			{
			}

			public bool test(object candidate)
			{
				return RouteSelection.HasOptimizableElements((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)candidate);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Stateless predicate behind NoOptimizableElementsPredicate.
		/// </summary>
		private sealed class NoOptimizableElementsPredicate2 : Predicate
		{
			internal NoOptimizableElementsPredicate2()
			{
			}

			public bool test(object candidate)
			{
				return RouteSelection.HasNoOptimizableElements((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)candidate);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Stateless predicate behind NotFinalizedPredicate.
		/// </summary>
		private sealed class NotFinalizedPredicate2 : Predicate
		{
			internal NotFinalizedPredicate2()
			{
			}

			public bool test(object candidate)
			{
				return RouteSelection.IsNotFinalized((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)candidate);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Stateless predicate behind WorkingHoursIndexPredicate.
		/// </summary>
		private sealed class WorkingHoursIndexPredicate2 : Predicate
		{
			internal WorkingHoursIndexPredicate2()
			{
			}

			public bool test(object candidate)
			{
				return RouteSelection.HasPositiveWorkingHoursIndex((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)candidate);
			}

			public Predicate @and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// BiFunction behind OverlapPredicateFactory; apply casts its two arguments to a route and
		/// a TimeWindow, in that order.
		/// </summary>
		private sealed class OverlapBiFunction : BiFunction
		{
			internal OverlapBiFunction()
			{
			}

			/// <summary>
			/// Each call returns a new predicate instance, so predicates built for different
			/// windows are independent.
			/// </summary>
			public object apply(object route, object timeWindow)
			{
				return RouteSelection.CreateOverlapPredicate((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route, (com.draravan.jopt.member.unit.hours.TimeWindow)timeWindow);
			}

			public BiFunction andThen(Function after)
			{
				return BiFunction.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Function behind EarlierStartPredicateFactory; each apply creates a predicate bound to
		/// the given route.
		/// </summary>
		private sealed class EarlierStartFunction : Function
		{
			internal EarlierStartFunction()
			{
			}

			public object apply(object route)
			{
				return RouteSelection.CreateEarlierStartPredicate((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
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
		/// Supplier feeding Stream.generate in PickDistinctRandomRouteIndices; each get draws a new
		/// random index for the captured entity.
		/// </summary>
		private sealed class RandomRouteIndexSupplier : Supplier
		{
			internal RandomRouteIndexSupplier(com.draravan.jopt.member.bucket.entity.IEntity entity)
			{
				this.entity = entity;
			}

			public object get()
			{
				return RouteSelection.NextRandomRouteIndex(entity);
			}

			private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
		}

		/// <summary>
		/// Supplier that yields a boxed random route index for the captured entity on each get.
		/// </summary>
		private sealed class BoxedRandomIndexSupplier : Supplier
		{
			internal BoxedRandomIndexSupplier(com.draravan.jopt.member.bucket.entity.IEntity entity)
			{
				this.entity = entity;
			}

			public object get()
			{
				return RouteSelection.NextBoxedRandomRouteIndex(entity);
			}

			private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
		}

		/// <summary>
		/// Function that maps a boxed route index to the entity's route at that index; a null or
		/// non-Integer argument fails the cast.
		/// </summary>
		private sealed class RouteByIndexFunction : Function
		{
			internal RouteByIndexFunction(com.draravan.jopt.member.bucket.entity.IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object index)
			{
				return entity.getRoute(((java.lang.Integer)index).intValue());
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}

			private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;
		}

		/// <summary>
		/// Function behind OtherRoutePredicateFactory.
		/// </summary>
		private sealed class OtherRouteFunction : Function
		{
			internal OtherRouteFunction()
			{
			}

			public object apply(object route)
			{
				return RouteSelection.CreateOtherRoutePredicate((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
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
		/// Function behind SameResourcePredicateFactory.
		/// </summary>
		private sealed class SameResourceFunction : Function
		{
			internal SameResourceFunction()
			{
			}

			public object apply(object route)
			{
				return RouteSelection.CreateSameResourcePredicate((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)route);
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
		/// Read-only access to the shared predicate objects and factories; every getter returns the
		/// same instance on each call.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Predicate OptimizableElements
		{
			[HideFromJava]
			get
			{
				return OptimizableElementsPredicate;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Predicate NoOptimizableElements
		{
			[HideFromJava]
			get
			{
				return NoOptimizableElementsPredicate;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Predicate NotFinalized
		{
			[HideFromJava]
			get
			{
				return NotFinalizedPredicate;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Predicate WorkingHoursIndexAboveZero
		{
			[HideFromJava]
			get
			{
				return WorkingHoursIndexPredicate;
			}
		}

		/// <summary>
		/// Returns the shared factory; call apply(route, window) to obtain a predicate for a
		/// specific window.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static BiFunction Overlap
		{
			[HideFromJava]
			get
			{
				return OverlapPredicateFactory;
			}
		}

		/// <summary>
		/// Returns the shared factory; call apply(route) to obtain a predicate tied to that route.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Function EarlierStart
		{
			[HideFromJava]
			get
			{
				return EarlierStartPredicateFactory;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Function OtherRoute
		{
			[HideFromJava]
			get
			{
				return OtherRoutePredicateFactory;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Function SameResource
		{
			[HideFromJava]
			get
			{
				return SameResourcePredicateFactory;
			}
		}
	}
}
