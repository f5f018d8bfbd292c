/*
 * Local-search operator that tries to lower an entity's cost by exchanging elements among the
 * routes whose duty hours overlap a randomly chosen route. invoke maps every input entity through
 * ApplyToEntity, which picks a route, makes a partial copy and hands it to IsAllowed. IsAllowed
 * gathers the partner routes, assesses the copy for a baseline cost, picks an index window over
 * the slots of a RouteExchangeOperator and calls TryExchangeWindow for every index pair in that
 * window. Each neighbour whose cost does not exceed the best so far becomes the new best, so the
 * search is greedy and cumulative. A strict improvement is written back by exchanging routes at
 * matching indices, and routeOverlapFunction, assigned by the static constructor, decides which
 * routes are partners.
 */
namespace com.draravan.jopt.revision.@operator.a.e
{
	using System.Runtime.CompilerServices;
	using ArrayList = java.util.ArrayList;
	using Collections = java.util.Collections;
	using IList = java.util.List;
	using Optional = java.util.Optional;
	using BiFunction = java.util.function.BiFunction;
	using Function = java.util.function.Function;
	using Predicate = java.util.function.Predicate;
	using Collectors = java.util.stream.Collectors;
	using Duration = java.time.Duration;
	using Month = java.time.Month;
	using ZoneId = java.time.ZoneId;
	using ZonedDateTime = java.time.ZonedDateTime;
	using Quantity = javax.measure.Quantity;
	using Logger = org.apache.logging.log4j.Logger;
	using LogManager = org.apache.logging.log4j.LogManager;

	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
	using EntityCostAssessor = com.draravan.jopt.assessment.costassessor.EntityCostAssessor;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using Entity = com.draravan.jopt.member.bucket.entity.Entity;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using LogicEntityRoute = com.draravan.jopt.member.bucket.route.LogicEntityRoute;
	using OpeningHours = com.draravan.jopt.member.unit.hours.OpeningHours;
	using TimeWindow = com.draravan.jopt.member.unit.hours.TimeWindow;
	using WorkingHours = com.draravan.jopt.member.unit.hours.WorkingHours;
	using TimeWindowGeoNode = com.draravan.jopt.member.unit.node.geo.TimeWindowGeoNode;
	using IResource = com.draravan.jopt.member.unit.resource.IResource;
	using CapacityResource = com.draravan.jopt.member.unit.resource.CapacityResource;
	using NodeEdgeConnector = com.draravan.jopt.member.unit.nodeedge.NodeEdgeConnector;
	using NodeUnassigner = com.draravan.jopt.member.unit.unassign.NodeUnassigner;
	using DefaultPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.DefaultPropertyProvider;

	public class RouteExchangeOperator2 : OperatorBase, IOperatorValidator
	{
		internal static Logger log = LogManager.getLogger(ikvm.@internal.ClassLiteral<RouteExchangeOperator2>.Value);
		/// <summary>
		/// Maximum slot-window width that ApplyToEntity passes to IsAllowed; 10 from the
		/// one-argument constructor, caller-chosen with the two-argument one.
		/// </summary>
		internal int exchangeWindowSize;
		internal const int ProbabilityScale = 1000;
		/// <summary>
		/// Value behind the probability-score getter and setter overrides; both constructors start
		/// it at 10000.
		/// </summary>
		internal int maxAssignableProbabilityScore;
		/// <summary>
		/// Selects partner routes for IsAllowed from an entity and a route; the static constructor
		/// sets it to an OverlappingRoutesFunction.
		/// </summary>
		internal static BiFunction routeOverlapFunction;

		public RouteExchangeOperator2(IEntityCostAssessor ieca) : base(ieca)
		{
			this.maxAssignableProbabilityScore = 10000;
			this.exchangeWindowSize = 10;
		}

		/// <summary>
		/// Builds a four-route sample entity for Main: routes 0 and 1 use the first sample resource
		/// with visiting indices 0 and 1, routes 2 and 3 use the second, and only routes 0 and 2
		/// receive nodes. Each route starts and ends at its own resource, and route ids follow the
		/// order the routes are added. Because routes 1 and 3 stay empty, IsOverlappingRoute never
		/// accepts them as partners.
		/// </summary>
		internal static IEntity CreateDemoEntity()
		{
			LogicEntityRoute logicEntityRoute = new LogicEntityRoute();

			LogicEntityRoute logicEntityRoute2 = new LogicEntityRoute();
			LogicEntityRoute logicEntityRoute3 = new LogicEntityRoute();
			LogicEntityRoute logicEntityRoute4 = new LogicEntityRoute();

			IList resourcesList = CreateDemoResources();
			IResource iResource = (IResource) resourcesList.get(0);
			IResource iResource2 = (IResource) resourcesList.get(1);


			logicEntityRoute.setCurrentVisitingResource(iResource, 0);
			logicEntityRoute.setRouteStart(iResource);
			logicEntityRoute.setRouteTermination(iResource);
			logicEntityRoute.addAllToOptimizableElements(CreateFirstDemoNodes());

			logicEntityRoute.setRouteId(0);

			logicEntityRoute2.setCurrentVisitingResource(iResource, 1);
			logicEntityRoute2.setRouteStart(iResource);
			logicEntityRoute2.setRouteTermination(iResource);

			logicEntityRoute2.setRouteId(1);

			logicEntityRoute3.setCurrentVisitingResource(iResource2, 0);
			logicEntityRoute3.setRouteStart(iResource2);
			logicEntityRoute3.setRouteTermination(iResource2);
			logicEntityRoute3.addAllToOptimizableElements(CreateSecondDemoNodes());

			logicEntityRoute3.setRouteId(2);

			logicEntityRoute4.setCurrentVisitingResource(iResource2, 1);
			logicEntityRoute4.setRouteStart(iResource2);
			logicEntityRoute4.setRouteTermination(iResource2);

			logicEntityRoute4.setRouteId(3);

			Entity ie = new Entity();
			ie.addRoute(logicEntityRoute);
			ie.addRoute(logicEntityRoute2);
			ie.addRoute(logicEntityRoute3);
			ie.addRoute(logicEntityRoute4);

			return ie;
		}

		/// <summary>
		/// Handles one entity for invoke: picks a route index with nextInt bounded by the route
		/// count, builds a partial copy naming that route and runs IsAllowed on the copy with
		/// exchangeWindowSize. The copy is returned whether or not IsAllowed reports an
		/// improvement.
		/// </summary>
		private IEntity ApplyToEntity(IEntity ie)
		{
			int count = ie.getRouteCount();
			int indexOfQRoute;
			// With no routes there is nothing to pick, and nextInt is never called with a zero
			// bound.
			if (count > 0)
			{
				indexOfQRoute = nextInt(count).intValue();
			}
			else
			{
				return ie;
			}
			IList routeSelectionList = new ArrayList(1);
			routeSelectionList.add(ie.getRoute(indexOfQRoute));
			IEntity entityCopy = ie.partialCopy(routeSelectionList);


			IsAllowed(entityCopy, indexOfQRoute, exchangeWindowSize);

			return entityCopy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IList GetOverlappingRoutes(IEntity ie, ILogicEntityRoute qPartnerRoute)
		{
			TimeWindow tw = qPartnerRoute.getRouteDutyHours().getTimeWindow();
			return (IList) ie.getRoutes().stream().filter(new OverlapPredicate(qPartnerRoute, tw)).collect(Collectors.toList());
		}

		/// <summary>
		/// Tries one slot window, with an exclusive start and an inclusive end. It fetches the
		/// route elements between the two indices, lets ReverseRoutePairs build a neighbour from
		/// ieBest, assesses it, and keeps it only if its joined cost is not above
		/// baseLineEntityCost. Otherwise ieBest comes back unchanged, which matters because
		/// IsAllowed reads the returned entity's cost as its next baseline.
		/// </summary>
		private IEntity TryExchangeWindow(IEntity ieBest, RouteExchangeOperator capablePartnerRoutes, double baseLineEntityCost, int startQPartnerIndexExcl, int endQPartnerIndexIncl)
		{
			int qPartnersToExchangeCount = endQPartnerIndexIncl - startQPartnerIndexExcl;

			// Spans under two are skipped without assessment: a start of 3 with an end of 4 gives
			// 1 and returns at once, while an end of 5 gives 2 and is tried.
			if (qPartnersToExchangeCount < 2)
			{
				return ieBest;
			}

			Optional qExchangeCandidates = capablePartnerRoutes.GetRouteElementsBetween(startQPartnerIndexExcl, endQPartnerIndexIncl);
			// An empty Optional from GetRouteElementsBetween also leaves ieBest as it was.
			if (!qExchangeCandidates.isPresent())
			{
				return ieBest;
			}
			IList routesToBeInsertedList = (IList) qExchangeCandidates.get();

			EntityPartition nodeModification = capablePartnerRoutes.ReverseRoutePairs(getAssessor(), ieBest, routesToBeInsertedList);

			IEntity ieNeighbour = nodeModification.Entity();
			// The neighbour is flagged unassessed before assess, the same sequence IsAllowed
			// follows for its baseline, and its joined cost is then read as a double.
			ieNeighbour.setIsUnassessed(true);
			getAssessor().assess(ieNeighbour, false);
			double neighbourCost = (double) ieNeighbour.getJoinedCost();


			// Ties are accepted: only a strictly higher cost keeps ieBest, so a neighbour of equal
			// cost replaces it.
			if (neighbourCost > baseLineEntityCost)
			{
				return ieBest;
			}

			// RebuildSlots is reached only for an accepted neighbour, with the indexes
			// ReverseRoutePairs returned alongside it; the same capablePartnerRoutes object serves
			// every later pair in IsAllowed's loop.
			capablePartnerRoutes.RebuildSlots(ieNeighbour, nodeModification.RouteIndexes());

			return ieNeighbour;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsOverlappingRoute(ILogicEntityRoute currentQRoute, TimeWindow tw, ILogicEntityRoute nextRouteForSelection)
		{
			// The emptiness test comes first, so it excludes even currentQRoute when that route
			// has no elements.
			if (nextRouteForSelection.getRouteOptimizableElements().isEmpty())
			{
				return false;
			}

			if (nextRouteForSelection == currentQRoute)
			{
				return true;
			}

			TimeWindow qRouteTimeWindow = nextRouteForSelection.getRouteDutyHours().getTimeWindow();
			return TimeWindow.hasOverlap(tw, qRouteTimeWindow);
		}

		/// <summary>
		/// Builds two capacity resources for CreateDemoEntity with identical coordinates, a 13-hour
		/// duration, the same capacity quantity and the same setCost arguments. Both share one list
		/// holding two working-hours windows on consecutive days, so a change to that list affects
		/// both resources.
		/// </summary>
		internal static IList CreateDemoResources()
		{

			ArrayList resourceOpeningHours = new ArrayList();



			resourceOpeningHours.add(new WorkingHours(ZonedDateTime.of(2020, Month.MAY.getValue(), 6, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, Month.MAY.getValue(), 6, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));
			resourceOpeningHours.add(new WorkingHours(ZonedDateTime.of(2020, Month.MAY.getValue(), 7, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, Month.MAY.getValue(), 7, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));

			Duration duration = Duration.ofHours(13);

			// The quantity is 1200 in kilometre units, built with the tec.units
			// reference-implementation classes.
			Quantity weight = tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(1200d), tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE));


			CapacityResource resource1 = new CapacityResource("Jack", 50.775346, 6.083887, duration, weight, resourceOpeningHours);

			resource1.setCost(0, 1, 1);


			CapacityResource resource2 = new CapacityResource("John", 50.775346, 6.083887, duration, weight, resourceOpeningHours);

			resource2.setCost(0, 1, 1);

			ArrayList resourcesList = new ArrayList();
			resourcesList.add(resource1);
			resourcesList.add(resource2);
			return resourcesList;
		}

		/// <summary>
		/// Runs the exchange search on ie around the route at routeIndex and reports whether ie's
		/// joined cost strictly fell. It returns false before assessing when there are no partners,
		/// and after assessing when the random window width is zero; on success the winning routes
		/// are exchanged back into ie.
		/// </summary>
		public virtual bool IsAllowed(IEntity ie, int routeIndex, int maxWindowSize)
		{
			var partnerSelector = routeOverlapFunction;

			int routeCount = ie.getRouteCount();
			ILogicEntityRoute currentVisitingQRoute = ie.getRoute(routeIndex);
			IList prefilteredQPartnerRoutes = new ArrayList();

			// With several routes the overlap function chooses the partners; a lone route is its
			// own only partner, and only if it has optimizable elements.
			if (routeCount > 1)
			{
				prefilteredQPartnerRoutes = (IList) partnerSelector.apply(ie, currentVisitingQRoute);
			}
			else if (!currentVisitingQRoute.getRouteOptimizableElements().isEmpty())
			{
				prefilteredQPartnerRoutes.add(currentVisitingQRoute);
			}

			// No partners means nothing to exchange, so ie is neither flagged nor assessed here.
			if (prefilteredQPartnerRoutes.isEmpty())
			{
				return false;
			}

			ie.setIsUnassessed(true);
			getAssessor().assess(ie, false);

			double baseLineEntityCost = (double)ie.getJoinedCost();
			// baseLineEntityCost falls as TryExchangeWindow accepts neighbours, while
			// baseLineEntityCostOrg keeps the starting cost for the final comparison.
			double baseLineEntityCostOrg = baseLineEntityCost;
			RouteExchangeOperator capablePartnerRoutes = new RouteExchangeOperator(ie, prefilteredQPartnerRoutes);
			int startQPartnerIndexExcl = 0;
			// By default the window spans every slot: exclusive start 0, inclusive end equal to
			// the slot count.
			int endQPartnerIndexIncl = capablePartnerRoutes.GetSlotCount();

			int qPartnersToExchangeCount = endQPartnerIndexIncl;
			int percentageToMaskEntireTableAtOnce = 1;

			// When the slots outnumber maxWindowSize, the whole table is still used if nextInt
			// with a bound of 1000 times the slot count returns below 10. With 20 slots the bound
			// is 20000, and only draws 0 to 9 keep the whole table.
			if (qPartnersToExchangeCount > maxWindowSize && endQPartnerIndexIncl > 0)
			{
				percentageToMaskEntireTableAtOnce = nextInt(1000 * qPartnersToExchangeCount).intValue() < 10 ? 1 : 0;
			}

			// For a sub-window, nextInt draws the start with bound count+1 and the width with
			// bound count-start+1; a width of 0 ends the call with false.
			if (qPartnersToExchangeCount > maxWindowSize && percentageToMaskEntireTableAtOnce == 0)
			{
				startQPartnerIndexExcl = nextInt(qPartnersToExchangeCount + 1).intValue();
				int windowThreshholdToImproveSize = nextInt(qPartnersToExchangeCount - startQPartnerIndexExcl + 1).intValue();

				if (windowThreshholdToImproveSize == 0)
				{
					return false;
				}

				endQPartnerIndexIncl = startQPartnerIndexExcl + windowThreshholdToImproveSize;

				// A width above maxWindowSize moves the start up rather than pulling the end down:
				// with 25 slots, a maximum of 10, a start of 5 and a width of 17, the end is 22
				// and the start becomes 12.
				if (endQPartnerIndexIncl - maxWindowSize > startQPartnerIndexExcl)
				{
					startQPartnerIndexExcl = endQPartnerIndexIncl - maxWindowSize;
				}
			}

			// ieBestNew starts as ie itself, so if no neighbour is accepted the final cost equals
			// the original. The loops visit each pair k<j between start and end, so a window of
			// width 10 makes 55 calls, 45 of which span at least two slots and pass the size
			// check.
			IEntity ieBestNew = ie;

			for (int k = startQPartnerIndexExcl; k < endQPartnerIndexIncl; k++)
			{
				for (int j = k + 1; j <= endQPartnerIndexIncl; j++)
				{
					ieBestNew = TryExchangeWindow(ieBestNew, capablePartnerRoutes, baseLineEntityCost, k , j);
					baseLineEntityCost = (double) ieBestNew.getJoinedCost();
				}
			}

			// The comparison is strict: a search that found only equal-cost neighbours reports no
			// improvement and writes nothing back.
			bool improvedEntity = baseLineEntityCostOrg > baseLineEntityCost;

			if (improvedEntity)
			{
				// Each partner route is located by its position in ie and exchanged with the route
				// at the same position in ieBestNew, which relies on both entities holding their
				// routes at matching indices.
				for (int i = 0; i < prefilteredQPartnerRoutes.size(); i++)
				{
					ILogicEntityRoute copiedRoute = (ILogicEntityRoute) prefilteredQPartnerRoutes.get(i);

					int index = ie.getRoutes().indexOf(copiedRoute);

					ie.exchangeExistingRouteWithExistingRoute(ie.getRoute(index), ieBestNew.getRoute(index));
				}
			}


			log.debug("baseLineEntityCostOrg: " + baseLineEntityCostOrg + " baseLineEntityCost: " + baseLineEntityCost + " improved: " + improvedEntity);

			return improvedEntity;
		}

		/// <summary>
		/// Returns three time-window nodes for route 0, sharing one opening-hours window and a
		/// 20-minute linear setup duration. They are added in a different order from their
		/// construction, and that list order is the order addAllToOptimizableElements receives.
		/// </summary>
		internal static IList CreateFirstDemoNodes()
		{


			ArrayList optimizableElements = new ArrayList();
			ArrayList nodeOpeningHours = new ArrayList();


			nodeOpeningHours.add(new OpeningHours(ZonedDateTime.of(2020, Month.MAY.getValue(), 6, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, Month.MAY.getValue(), 6, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));

			Duration linearSetUpDuration = Duration.ofMinutes(20);

			TimeWindowGeoNode koelnNode = new TimeWindowGeoNode("Koeln", 50.9333, 6.95, nodeOpeningHours, linearSetUpDuration, 1);
			_ = new TimeWindowGeoNode("Heilbronn", 49.1403, 9.22, nodeOpeningHours, linearSetUpDuration, 1);
			TimeWindowGeoNode essenNode = new TimeWindowGeoNode("Essen", 51.45, 7.01667, nodeOpeningHours, linearSetUpDuration, 1);
			TimeWindowGeoNode duerenNode = new TimeWindowGeoNode("Dueren", 50.8, 6.48333, nodeOpeningHours, linearSetUpDuration, 1);

			optimizableElements.add(koelnNode);
			optimizableElements.add(duerenNode);
			optimizableElements.add(essenNode);
			return optimizableElements;
		}

		/// <summary>
		/// Returns three nodes for route 2, each using a two-window opening-hours list covering
		/// consecutive days, with the same 20-minute setup as the first set.
		/// </summary>
		internal static IList CreateSecondDemoNodes()
		{


			ArrayList optimizableElements = new ArrayList();
			ArrayList nodeOpeningHours = new ArrayList();

			nodeOpeningHours.add(new OpeningHours(ZonedDateTime.of(2020, Month.MAY.getValue(), 6, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, Month.MAY.getValue(), 6, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));

			nodeOpeningHours.add(new OpeningHours(ZonedDateTime.of(2020, Month.MAY.getValue(), 7, 8, 0, 0, 0, ZoneId.of("Europe/Berlin")), ZonedDateTime.of(2020, Month.MAY.getValue(), 7, 17, 0, 0, 0, ZoneId.of("Europe/Berlin"))));

			Duration linearSetUpDuration = Duration.ofMinutes(20);

			TimeWindowGeoNode stuttgartNode = new TimeWindowGeoNode("Stuttgart", 48.7667, 9.18333, nodeOpeningHours, linearSetUpDuration, 1);
			TimeWindowGeoNode nuernbergNode = new TimeWindowGeoNode("Nuernberg", 49.4478, 11.0683, nodeOpeningHours, linearSetUpDuration, 1);
			_ = new TimeWindowGeoNode("Essen", 51.45, 7.01667, nodeOpeningHours, linearSetUpDuration, 1);
			_ = new TimeWindowGeoNode("Dueren", 50.8, 6.48333, nodeOpeningHours, linearSetUpDuration, 1);
			TimeWindowGeoNode heilbronnNode = new TimeWindowGeoNode("Heilbronn", 49.1403, 9.22, nodeOpeningHours, linearSetUpDuration, 1);

			optimizableElements.add(stuttgartNode);
			optimizableElements.add(nuernbergNode);
			optimizableElements.add(heilbronnNode);
			return optimizableElements;
		}

		/// <summary>
		/// Runs the operator once on the sample entity. It builds an EntityCostAssessor, passes a
		/// one-element list to request from the base class, takes the first result, assesses both
		/// the result and the original with true, and prints the result.
		/// </summary>
		public static void Main(string[] args)
		{
			IEntity ie = CreateDemoEntity();

			IEntityCostAssessor assessor = new EntityCostAssessor(new DefaultPropertyProvider(), new NodeEdgeConnector(), new NodeUnassigner());
			RouteExchangeOperator2 localSearch = new RouteExchangeOperator2(assessor);

			IList modifiedEntities = localSearch.request(Collections.singletonList(ie));

			IEntity newIe = (IEntity) modifiedEntities.get(0);


			assessor.assess(newIe, true);

			assessor.assess(ie, true);

			java.lang.System.@out.println(newIe);
		}

		/// <summary>
		/// Same as the one-argument constructor, but the exchange window size is chosen by the
		/// caller instead of being 10.
		/// </summary>
		public RouteExchangeOperator2(IEntityCostAssessor ieca, int windowSize) : base(ieca)
		{
			this.maxAssignableProbabilityScore = 10000;
			this.exchangeWindowSize = windowSize;
		}

		/// <summary>
		/// Maps every entity in l through EntityMapper, and so through ApplyToEntity, and collects
		/// the results in input order; a null or empty list throws IllegalArgumentException
		/// instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IList invoke(IList l)
		{
			if (l == null || l.isEmpty())
			{
				string text = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(text);
			}

			return (IList) l.stream().map(new EntityMapper(this)).collect(Collectors.toList());
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int value)
		{
			maxAssignableProbabilityScore = value;
		}

		/// <summary>
		/// The operator works on one entity at a time.
		/// </summary>
		public override int getNumRequiredEntites() => 1;

		/// <summary>
		/// Entry point for a chosen route: runs IsAllowed on a partial copy that names that route.
		/// If the cost improved, each route of the copy that differs by reference from ie's route
		/// at the same index is exchanged into ie. Positions where both entities hold the same
		/// route object are skipped.
		/// </summary>
		public virtual bool TryExchangeRoute(IEntity ie, int routeIndex, int maxWindowSize)
		{
			IList logicEntityRoutesForSelection = new ArrayList(1);
			logicEntityRoutesForSelection.add(ie.getRoute(routeIndex));

			IEntity neighbourEntity = ie.partialCopy(logicEntityRoutesForSelection);

			bool improvedEntity = IsAllowed(neighbourEntity, routeIndex, maxWindowSize);

			if (improvedEntity)
			{
				for (int i = 0; i < ie.getRouteCount(); i++)
				{
					if (ie.getRoute(i) != neighbourEntity.getRoute(i))
					{
						ie.exchangeExistingRouteWithExistingRoute(ie.getRoute(i), neighbourEntity.getRoute(i));
					}
				}
			}

			return improvedEntity;
		}

		/// <summary>
		/// Adapts ApplyToEntity to java.util.function.Function for the stream in invoke; compose
		/// and andThen delegate to the interface's default implementations.
		/// </summary>
		internal sealed class EntityMapper : Function
		{
			private readonly RouteExchangeOperator2 owner;

			internal EntityMapper(RouteExchangeOperator2 owner)
			{
				this.owner = owner;
			}

			public object apply(object value)
			{
				return owner.ApplyToEntity((IEntity)value);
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
		/// Predicate over routes that binds the current route and its time window and defers to
		/// IsOverlappingRoute; the combinators use the interface defaults.
		/// </summary>
		internal sealed class OverlapPredicate : Predicate
		{
			private readonly ILogicEntityRoute currentRoute;
			private readonly TimeWindow timeWindow;

			internal OverlapPredicate(ILogicEntityRoute currentRoute, TimeWindow timeWindow)
			{
				this.currentRoute = currentRoute;
				this.timeWindow = timeWindow;
			}

			public bool test(object value)
			{
				return RouteExchangeOperator2.IsOverlappingRoute(currentRoute, timeWindow, (ILogicEntityRoute)value);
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
		/// Stateless BiFunction wrapping GetOverlappingRoutes, used as the partner selector that
		/// routeOverlapFunction holds.
		/// </summary>
		internal sealed class OverlappingRoutesFunction : BiFunction
		{
			internal OverlappingRoutesFunction()
			{
			}

			public object apply(object entity, object route)
			{
				return RouteExchangeOperator2.GetOverlappingRoutes((IEntity)entity, (ILogicEntityRoute)route);
			}

			public BiFunction andThen(Function after)
			{
				return BiFunction.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Assigns routeOverlapFunction once, when the type initializes.
		/// </summary>
		static RouteExchangeOperator2()
		{
			routeOverlapFunction = new OverlappingRoutesFunction();
		}

		/// <summary>
		/// Read-only access to the current partner selector.
		/// </summary>
		public static BiFunction RouteOverlapFunction
		{
			get => routeOverlapFunction;
		}

		/// <summary>
		/// Has no body. Because the class has an explicit static constructor, a call to this static
		/// method makes the runtime run that constructor first if it has not yet run, so
		/// routeOverlapFunction is assigned afterwards.
		/// </summary>
		public static void EnsureStaticInitialized()
		{
		}
	}
}
