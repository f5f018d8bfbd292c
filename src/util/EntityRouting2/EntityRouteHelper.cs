/*
 * Copies entities, resources and nodes by converting them to their configuration form and back. It
 * also builds changed copies of an entity with routes added or removed. TryAddRoutes and
 * TryRemoveRoutes first check the requested routes against the entity, then copy it with
 * CopyEntity and change the copy through AddRoute or RemoveRoute. The changed copy is validated
 * with the input plausibility validator and handed to the cost assessor. AddRoute and RemoveRoute
 * change the entity's route list and the visiting resource's duty hours together, so each route's
 * working-hours index keeps pointing at its own duty hours entry. The nested classes wrap the
 * private helpers as java.util.function objects for the stream calls, and failed checks, copies
 * and conversions give an empty Optional, usually with a log line.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.convert.transformation;
using com.draravan.jopt.config.types.ext;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.lang3.tuple;
using org.apache.logging.log4j;


namespace com.draravan.jopt.util.EntityRouting2
{
	public partial class EntityRouteHelper : java.lang.Object
	{
		/// <summary>
		/// Set once by the static constructor below and shared by every helper for its debug and
		/// error lines.
		/// </summary>
		private static Logger logger;

		/// <summary>
		/// Has no body; calling it only makes sure the static constructor, which sets logger, has
		/// run.
		/// </summary>
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Converts the node to its configuration form and back, using the map m; empty is returned
		/// with a log line when the first conversion fails, and an empty second conversion passes
		/// through without one.
		/// </summary>
		public static Optional CopyNode(INode @in, Map m)
		{
			Optional toOption = ConvertOptimization.toNode(@in).toOption();
			Optional result;
			if (toOption.isPresent())
			{
				result = ConvertConfig.toINode((com.draravan.jopt.config.types.Node)toOption.get(), m).toOption();
			}
			else
			{
				logger.debug("Json copy resource failed.");
				result = Optional.empty();
			}
			return result;
		}

		/// <summary>
		/// Spans from the first entry's begin to the last entry's end, in the first entry's zone,
		/// so any gap between entries is covered: windows 8:00–12:00 and 13:00–17:00 merge to
		/// 8:00–17:00. A single entry's window is returned as it is, and an empty list fails at
		/// l.get(0).
		/// </summary>
		public static TimeWindow MergeTimeWindows(List l)
		{
			TimeWindow result = (l.size() != 1) ? new TimeWindow(((IDutyHours)l.get(0)).getTimeWindow().getHoursBeginInMillis(), ((IDutyHours)l.get(l.size() - 1)).getTimeWindow().getHoursEndInMillis(), ((IDutyHours)l.get(0)).getTimeWindow().getZoneId()) : ((IDutyHours)l.get(0)).getTimeWindow();
			return result;
		}

		/// <summary>
		/// Exports ie to an optimization config and configures a new Optimization from it; the copy
		/// is that optimization's work entity. A ConvertException is logged as an error and gives
		/// empty.
		/// </summary>
		public static Optional CopyEntity(com.draravan.jopt.member.bucket.entity.IEntity ie)
		{
			Optional result;
			try
			{
				com.draravan.jopt.config.types.OptimizationConfig optimizationConfig = OptimizationConfiguration.exportConfig(ExportTarget.of(ie), (IConfigExtensionManifest)new CoreExtensionManifest());
				com.draravan.jopt.framework.body.Optimization optimization = new com.draravan.jopt.framework.body.Optimization();
				OptimizationConfiguration.configureOptimization(optimization, optimizationConfig, new CoreExtensionManifest());
				result = Optional.of(optimization.getWorkEntity());
			}
			catch (ConvertException ex)
			{
				logger.error("Copy operation failed.", (System.Exception)ex);
				return Optional.empty();
			}
			return result;
		}

		/// <summary>
		/// Reads the route's resource and working-hours slot before removing the route, then
		/// removes that slot from the resource's duty hours list, which moves every later entry of
		/// that list down by one.
		/// </summary>
		private static void RemoveRoute(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			IResource currentVisitingResource = route.getCurrentVisitingResource();
			int currentVisitingResourceWorkingHoursIndex = route.getCurrentVisitingResourceWorkingHoursIndex();
			entity.removeRoute(route);
			currentVisitingResource.getDutyHours().remove(currentVisitingResourceWorkingHoursIndex);
		}

		/// <summary>
		/// Passes the provider's value to the validator, or null when it is empty; the validator's
		/// Optional is what the Try methods return.
		/// </summary>
		private static Optional ValidateCopy(com.draravan.jopt.member.bucket.entity.IEntity entity, Optional provider)
		{
			return provider.isPresent() ? com.draravan.jopt.framework.inputplausibility.InputPlausibilityValidator.ValidateEntityRoutes(entity, (com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider)provider.get()) : com.draravan.jopt.framework.inputplausibility.InputPlausibilityValidator.ValidateEntityRoutes(entity, null);
		}

		/// <summary>
		/// True when both routes visit resources with equal ids (two null ids count as equal) and
		/// use the same working-hours index.
		/// </summary>
		private static bool IsSameResourceSlot(com.draravan.jopt.member.bucket.route.ILogicEntityRoute first, com.draravan.jopt.member.bucket.route.ILogicEntityRoute second)
		{
			return string.Equals(second.getCurrentVisitingResource().getId(), first.getCurrentVisitingResource().getId()) && second.getCurrentVisitingResourceWorkingHoursIndex() == first.getCurrentVisitingResourceWorkingHoursIndex();
		}

		/// <summary>
		/// Same round trip as CopyNode, for a resource and without a map.
		/// </summary>
		public static Optional CopyResource(IResource ir)
		{
			Optional toOption = ConvertOptimization.toResource(ir).toOption();
			Optional result;
			if (toOption.isPresent())
			{
				result = ConvertConfig.toIResource((com.draravan.jopt.config.types.Resource)toOption.get()).toOption();
			}
			else
			{
				logger.debug("Json copy resource failed.");
				result = Optional.empty();
			}
			return result;
		}

		/// <summary>
		/// An index qualifies when the route there begins at or after the new route's end and, past
		/// index 0, the route before it ends at or before the new route's begin; touching ends are
		/// allowed. With routes 8–10 and 12–14 and a new route 10–12, index 0 fails (8 &lt; 12) and
		/// index 1 passes (12 ≥ 12, 10 ≤ 10).
		/// </summary>
		private static bool FitsBeforeIndex(List routes, long routeEnd, long routeBegin, int index)
		{
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(index);
			long begin = route.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis();
			bool result;
			if (begin >= routeEnd)
			{
				if (index > 0)
				{
					com.draravan.jopt.member.bucket.route.ILogicEntityRoute previousRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routes.get(index - 1);
					long previousEnd = previousRoute.getRouteDutyHours().getTimeWindow().getHoursEndInMillis();
					result = (previousEnd <= routeBegin);
				}
				else
				{
					result = true;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Uses the list's contains, so matching is by equals, not by resource slot.
		/// </summary>
		private static bool IsNotContained(List routes, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return !routes.contains(route);
		}

		/// <summary>
		/// Builds a copy of ie with the routes in l added, validated and assessed. Empty is
		/// returned for a null entity, a null or empty l, a route of l already in ie, a failed
		/// copy, a rejected add or a failed validation.
		/// </summary>
		public static Optional TryAddRoutes(IEntityCostAssessor ieca, Optional o, com.draravan.jopt.member.bucket.entity.IEntity ie, List l)
		{
			Optional result;
			if (ie == null || l == null || l.isEmpty())
			{
				logger.debug("Entity or add routes is null or empty.");
				result = Optional.empty();
			}
			else
			{
				List routes = ie.getRoutes();
				// Keeps the entity's routes that are not in l; if any were dropped, some route of
				// l is already in the entity.
				List list = (List)((Stream)routes.stream()).filter((Predicate)new RouteNotContainedPredicate(l)).collect(Collectors.toList());
				if (list.size() != routes.size())
				{
					logger.debug("Add routes contains routes, which are already present in entity.");
					result = Optional.empty();
				}
				else
				{
					Optional optional = CopyEntity(ie);
					if (optional.isPresent())
					{
						com.draravan.jopt.member.bucket.entity.IEntity ie2 = (com.draravan.jopt.member.bucket.entity.IEntity)optional.get();
						bool added = true;
						// Stops at the first route AddRoute rejects: with three routes and the
						// second failing, the third is never tried and empty is returned. Routes
						// go in l's order, so each later one is placed against the ones already
						// added.
						for (int i = 0; i < l.size() && added; i++)
						{
							added = AddRoute(ie2, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)l.get(i));
						}
						Optional optional2 = added ? ValidateCopy(ie2, o) : Optional.empty();
						if (optional2.isPresent())
						{
							com.draravan.jopt.member.bucket.entity.IEntity ie3 = (com.draravan.jopt.member.bucket.entity.IEntity)optional2.get();
							// Only a validated copy is flagged unassessed and assessed, and the
							// returned Optional holds that same object.
							ie3.setIsUnassessed(true);
							ieca.assess(ie3, true);
						}
						result = optional2;
					}
					else
					{
						logger.debug("Copying existing entity failed.");
						result = Optional.empty();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Counterpart of TryAddRoutes: removes the routes in l from a copy of ie, together with
		/// their duty hours, then validates and assesses the copy; ie itself is never changed.
		/// Empty is returned for a null entity, a null or empty list, routes missing from ie, or
		/// a failed copy.
		/// </summary>
		public static Optional TryRemoveRoutes(IEntityCostAssessor ieca, Optional o, com.draravan.jopt.member.bucket.entity.IEntity ie, List l)
		{
			if (ie == null || l == null || l.isEmpty())
			{
				logger.debug("Entity or remove routes is null or empty.");
				return Optional.empty();
			}
			List present = (List)((Stream)ie.getRoutes().stream()).filter((Predicate)new RouteInListPredicate(l)).collect(Collectors.toList());
			// Each entity route is counted once, so a route missing from the entity, or a route
			// listed twice in l, makes the counts differ.
			if (present.size() != l.size())
			{
				logger.debug("Remove routes contains routes, which are not present in entity.");
				return Optional.empty();
			}
			Optional optional = CopyEntity(ie);
			if (!optional.isPresent())
			{
				logger.debug("Copying existing entity failed.");
				return Optional.empty();
			}
			com.draravan.jopt.member.bucket.entity.IEntity ie2 = (com.draravan.jopt.member.bucket.entity.IEntity)optional.get();
			// The copy holds new route objects, so they are found by resource id and working-hours
			// slot, and removed from the highest slot down so no slot still to remove shifts.
			List removed = (List)((Stream)ie2.getRoutes().stream()).filter((Predicate)new RouteAnyMatchPredicate(l)).sorted(new RouteIndexComparer()).collect(Collectors.toList());
			((Stream)removed.stream()).forEach((Consumer)new RemoveRouteConsumer(ie2));
			// Validation runs whatever the removals did, since RemoveRoute reports no failure.
			Optional optional2 = ValidateCopy(ie2, o);
			if (optional2.isPresent())
			{
				com.draravan.jopt.member.bucket.entity.IEntity ie3 = (com.draravan.jopt.member.bucket.entity.IEntity)optional2.get();
				ie3.setIsUnassessed(true);
				ieca.assess(ie3, true);
			}
			return optional2;
		}

		/// <summary>
		/// Places route into entity and keeps the visiting resource's duty hours in step with the
		/// entity's routes. Returns false when the resource copy fails or when the new window
		/// overlaps that resource's last route with no gap to fit into.
		/// </summary>
		private static bool AddRoute(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			string id = route.getCurrentVisitingResource().getId();
			long hoursBeginInMillis = route.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis();
			long hoursEndInMillis = route.getRouteDutyHours().getTimeWindow().getHoursEndInMillis();
			// The branches below use this list's first element for the shared resource and its
			// position in the entity, and its last element for the latest end.
			List list = com.draravan.jopt.util.EntityRouting.EntityRouteUtil.RoutesWithResourceId(entity, id);
			bool result;
			// First route for this resource: the route itself is added, then pointed at a copy of
			// its resource whose duty hours are cut down to the one entry at its old working-hours
			// index, which becomes index 0.
			if (list.isEmpty())
			{
				entity.addRoute(route);
				Optional optional = CopyResource(route.getCurrentVisitingResource());
				if (optional.isPresent())
				{
					IResource ir = (IResource)optional.get();
					IDutyHours iDutyHours = (IDutyHours)ir.getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex());
					java.util.ArrayList list2 = new java.util.ArrayList();
					list2.add(iDutyHours);
					ir.setDutyHours(list2);
					route.setCurrentVisitingResource(ir, 0);
					result = true;
				}
				else
				{
					logger.debug("Copying res failed.");
					result = false;
				}
			}
			else
			{
				// Finds the first index where the new window fits before the route at that index;
				// the predicate takes the end before the begin.
				OptionalInt optionalInt = IntStream.range(0, list.size()).filter((IntPredicate)new HoursWindowIndexPredicate(list, hoursEndInMillis, hoursBeginInMillis)).findFirst();
				if (!optionalInt.isPresent())
				{
					long lastEnd = ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)list.get(list.size() - 1)).getRouteDutyHours().getTimeWindow().getHoursEndInMillis();
					// No gap fits, so the route can only go after the last one; any begin before
					// that end means an overlap, and the add fails.
					if (hoursBeginInMillis >= lastEnd)
					{
						int hoursIndex = list.size();
						// The position counts from the resource's first route: with that route at
						// position 4 and two routes for the resource, the copy goes to position 6
						// with working-hours index 2.
						int routeIndex = entity.getRoutes().indexOf(list.get(0)) + hoursIndex;
						com.draravan.jopt.member.bucket.route.ILogicEntityRoute ile = route.copy();
						ile.setRouteId(routeIndex);
						entity.addRoute(routeIndex, ile);
						// The copy shares the resource object of the existing routes, and its own
						// copy of the duty hours is appended to that resource.
						IResource currentVisitingResource = ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)list.get(0)).getCurrentVisitingResource();
						IDutyHours iDutyHours2 = route.getRouteDutyHours().Copy();
						currentVisitingResource.getDutyHours().add(iDutyHours2);
						ile.setCurrentVisitingResource(currentVisitingResource, hoursIndex);
						result = true;
					}
					else
					{
						logger.debug("Extracting new index for add route failed.");
						result = false;
					}
				}
				else
				{
					int asInt = optionalInt.getAsInt();
					int routeIndex2 = entity.getRoutes().indexOf(list.get(0)) + asInt;
					com.draravan.jopt.member.bucket.route.ILogicEntityRoute ile2 = route.copy();
					ile2.setRouteId(routeIndex2);
					entity.addRoute(routeIndex2, ile2);
					IResource currentVisitingResource2 = ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)list.get(0)).getCurrentVisitingResource();
					IDutyHours iDutyHours3 = route.getRouteDutyHours().Copy();
					// Inserting at asInt shifts every later duty hours entry up, so the routes
					// from asInt on get their index raised by one: with three routes and asInt 1,
					// indices 1 and 2 become 2 and 3, and the copy takes 1.
					currentVisitingResource2.getDutyHours().add(asInt, iDutyHours3);
					for (int i = asInt; i < list.size(); i++)
					{
						com.draravan.jopt.member.bucket.route.ILogicEntityRoute later = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)list.get(i);
						later.setCurrentVisitingResourceWorkingHoursIndex(later.getCurrentVisitingResourceWorkingHoursIndex() + 1);
					}
					ile2.setCurrentVisitingResource(currentVisitingResource2, asInt);
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Orders by working-hours index from high to low, so indices 0, 2, 1 sort as 2, 1, 0.
		/// </summary>
		private static int CompareWorkingHoursIndexDescending(com.draravan.jopt.member.bucket.route.ILogicEntityRoute first, com.draravan.jopt.member.bucket.route.ILogicEntityRoute second)
		{
			return java.lang.Double.compare((double)second.getCurrentVisitingResourceWorkingHoursIndex(), (double)first.getCurrentVisitingResourceWorkingHoursIndex());
		}

		/// <summary>
		/// True when any route in routes has the same resource id and working-hours index as route;
		/// this matches the copy's routes to the routes in l.
		/// </summary>
		private static bool ContainsSameSlot(List routes, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return ((Stream)routes.stream()).anyMatch((Predicate)new RouteDifferentSlotPredicate(route));
		}

		private static void ApplyAddRoute(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			// AddRoute's result is dropped here.
			AddRoute(entity, route);
		}

		private static void ApplyRemoveRoute(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			RemoveRoute(entity, route);
		}

		/// <summary>
		/// Private, so no instance of this class can be created outside it.
		/// </summary>
		private EntityRouteHelper()
		{
		}

		public static Pair TryAddRoutesToPair(IEntityCostAssessor ieca, Optional o, com.draravan.jopt.member.bucket.entity.IEntity ie1, com.draravan.jopt.member.bucket.entity.IEntity ie2, List l)
		{
			// ie1 goes through TryRemoveRoutes while ie2 goes through TryAddRoutes with the same inputs; the
			// results are paired in that order.
			Optional optional = TryRemoveRoutes(ieca, o, ie1, l);
			Optional optional2 = TryAddRoutes(ieca, o, ie2, l);
			return Pair.of(optional, optional2);
		}

		static EntityRouteHelper()
		{
			logger = LogManager.getLogger(ikvm.@internal.ClassLiteral<EntityRouteHelper>.Value);
		}

		/// <summary>
		/// Keeps entity routes that are in the held list by equals; TryRemoveRoutes counts them to
		/// check that every route to remove is present.
		/// </summary>
		private sealed class RouteInListPredicate : Predicate
		{
			private readonly List routes;

			internal RouteInListPredicate(List routes)
			{
				this.routes = routes;
			}

			public bool test(object obj)
			{
				return routes.contains((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)obj);
			}

			public Predicate and(Predicate e)
			{
				// The and, negate and or members here and in the other predicates, and the
				// comparator's thenComparing and reversed members, delegate to the interfaces'
				// default implementations.
				return Predicate.__DefaultMethods.and(this, e);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate e)
			{
				return Predicate.__DefaultMethods.or(this, e);
			}
		}

		/// <summary>
		/// Sorts routes by descending working-hours index for the removals in TryRemoveRoutes.
		/// </summary>
		private sealed class RouteIndexComparer : Comparator
		{
			internal RouteIndexComparer()
			{
			}

			public int compare(object obj, object obj2)
			{
				return EntityRouteHelper.CompareWorkingHoursIndexDescending((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)obj, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)obj2);
			}

			public Comparator thenComparing(Comparator e)
			{
				return Comparator.__DefaultMethods.thenComparing(this, e);
			}

			public bool equals(object obj)
			{
				return java.lang.Object.instancehelper_equals(this, obj);
			}

			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			public Comparator thenComparing(Function e, Comparator f)
			{
				return Comparator.__DefaultMethods.thenComparing(this, e, f);
			}

			public Comparator thenComparing(Function e)
			{
				return Comparator.__DefaultMethods.thenComparing(this, e);
			}

			public Comparator thenComparingInt(ToIntFunction e)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, e);
			}

			public Comparator thenComparingLong(ToLongFunction e)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, e);
			}

			public Comparator thenComparingDouble(ToDoubleFunction e)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, e);
			}
		}

		/// <summary>
		/// Keeps routes of the copy whose resource slot matches some route in the held list.
		/// </summary>
		private sealed class RouteAnyMatchPredicate : Predicate
		{
			private readonly List routes;

			internal RouteAnyMatchPredicate(List routes)
			{
				this.routes = routes;
			}

			public bool test(object obj)
			{
				return EntityRouteHelper.ContainsSameSlot(routes, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)obj);
			}

			public Predicate and(Predicate e)
			{
				return Predicate.__DefaultMethods.and(this, e);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate e)
			{
				return Predicate.__DefaultMethods.or(this, e);
			}
		}

		/// <summary>
		/// Removes each streamed route, with its duty hours slot, from the held entity in stream
		/// order.
		/// </summary>
		private sealed class RemoveRouteConsumer : Consumer
		{
			private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

			internal RemoveRouteConsumer(com.draravan.jopt.member.bucket.entity.IEntity entity)
			{
				this.entity = entity;
			}

			public void accept(object obj)
			{
				EntityRouteHelper.ApplyRemoveRoute(entity, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)obj);
			}

			public Consumer andThen(Consumer e)
			{
				return Consumer.__DefaultMethods.andThen(this, e);
			}
		}

		/// <summary>
		/// Holds the resource's routes and the new window so FitsBeforeIndex can be tested for each
		/// index of the IntStream in AddRoute.
		/// </summary>
		private sealed class HoursWindowIndexPredicate : IntPredicate
		{
			private readonly List routes;

			private readonly long routeEnd;

			private readonly long routeBegin;

			internal HoursWindowIndexPredicate(List routes, long routeEnd, long routeBegin)
			{
				this.routes = routes;
				this.routeEnd = routeEnd;
				this.routeBegin = routeBegin;
			}

			public bool test(int index)
			{
				return EntityRouteHelper.FitsBeforeIndex(routes, routeEnd, routeBegin, index);
			}

			public IntPredicate and(IntPredicate e)
			{
				return IntPredicate.__DefaultMethods.and(this, e);
			}

			public IntPredicate negate()
			{
				return IntPredicate.__DefaultMethods.negate(this);
			}

			public IntPredicate or(IntPredicate e)
			{
				return IntPredicate.__DefaultMethods.or(this, e);
			}
		}

		/// <summary>
		/// Keeps entity routes that are not in the held list, which TryAddRoutes uses to detect
		/// routes already present.
		/// </summary>
		private sealed class RouteNotContainedPredicate : Predicate
		{
			private readonly List routes;

			internal RouteNotContainedPredicate(List routes)
			{
				this.routes = routes;
			}

			public bool test(object obj)
			{
				return EntityRouteHelper.IsNotContained(routes, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)obj);
			}

			public Predicate and(Predicate e)
			{
				return Predicate.__DefaultMethods.and(this, e);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate e)
			{
				return Predicate.__DefaultMethods.or(this, e);
			}
		}

		/// <summary>
		/// Runs ApplyAddRoute on the held entity for each streamed route, whether or not each add
		/// succeeds.
		/// </summary>
		private sealed class AddRouteConsumer : Consumer
		{
			private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

			internal AddRouteConsumer(com.draravan.jopt.member.bucket.entity.IEntity entity)
			{
				this.entity = entity;
			}

			public void accept(object obj)
			{
				EntityRouteHelper.ApplyAddRoute(entity, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)obj);
			}

			public Consumer andThen(Consumer e)
			{
				return Consumer.__DefaultMethods.andThen(this, e);
			}
		}

		private sealed class RouteDifferentSlotPredicate : Predicate
		{
			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

			internal RouteDifferentSlotPredicate(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
			{
				this.route = route;
			}

			/// <summary>
			/// True when obj has the same resource id and working-hours index as the held route.
			/// </summary>
			public bool test(object obj)
			{
				return EntityRouteHelper.IsSameResourceSlot(route, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)obj);
			}

			public Predicate and(Predicate e)
			{
				return Predicate.__DefaultMethods.and(this, e);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate e)
			{
				return Predicate.__DefaultMethods.or(this, e);
			}
		}
	}
}
