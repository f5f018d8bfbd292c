/*
 * Compares two optimization results route by route, or summarizes a single result on its own, and
 * returns the job-level advantage as a java.util.Optional. compare first checks that both results
 * pair the same visiting resource and working-hours index at every route position. It then sums
 * the violation summaries of all routes plus the entity summary for each side and subtracts the
 * compare total from the base total. Per-route advantages for every item in
 * CostComparisonAdvantageItems.AllItemsList are grouped into a map keyed by item name; each group
 * is joined into an all-routes result, and those results are joined into the job result.
 * BuildIsolatedJobAdvantage follows the same path with one route list and no difference summary.
 * The nested sealed classes are the function, predicate and consumer objects passed to the
 * streams, and most of them forward to a private static method here.
 */
using System;

#pragma warning disable 1591

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container
{
	/// <summary>
	/// Holds only static members; the private constructor further down stops instances from being
	/// created.
	/// </summary>
	public class JobAdvantagesController : java.lang.Object
	{
		/// <summary>
		/// Every item list used in this class comes from here, so changing the source list changes
		/// which items are evaluated and which keys the advantage maps hold.
		/// </summary>
		private static global::java.util.List getDefaultChosenCostComparisonAdvantageItemNames()
		{
			return ((global::java.util.List) (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItems.AllItemsList));
		}

		/// <summary>
		/// Maps each item to its name(); both result builders receive this list as the invoked
		/// restriction ids, in the order of the source list.
		/// </summary>
		private static global::java.util.List invokeChoosenCostComparisonAdvantageItemNames()
		{
			return ((global::java.util.List) ((global::java.util.Collection) getDefaultChosenCostComparisonAdvantageItemNames()).stream().map(new AdvantageItemNameMapper()).collect(global::java.util.stream.Collectors.toList()));
		}

		/// <summary>
		/// Builds a map from item name to the single-route advantage results gathered over all
		/// route pairs, pairing the base and compare routes that share a position. compareRoutes
		/// must be at least as long as baseRoutes; compare guarantees equal sizes by calling
		/// isRouteResultStructureMatching first.
		/// </summary>
		private static global::java.util.Map invokeSingelAdvantageMap(global::java.util.List baseRoutes, global::java.util.List compareRoutes)
		{
			var itemNames = ((global::java.util.List) ((global::java.util.Collection) getDefaultChosenCostComparisonAdvantageItemNames()).stream().map(new AdvantageItemNameMapper()).collect(global::java.util.stream.Collectors.toList()));
			// Collectors.toMap throws IllegalStateException on duplicate keys, so item names must
			// be distinct. Every key starts with its own empty ArrayList, and
			// collectRouteAdvantage relies on that list being present.
			var map = ((global::java.util.Map) ((global::java.util.Collection) itemNames).stream().collect(global::java.util.stream.Collectors.toMap(new ItemNameKeyMapper(), new EmptyAdvantageListFactory())));
			var containers = ((global::java.util.List) new global::java.util.ArrayList());
			int index = 0;
			while (true)
			{
				// With an empty baseRoutes the loop never runs, and the map is returned with every
				// key mapped to an empty list.
				if (index >= baseRoutes.size())
				{
					break;
				}
				// The container receives the item objects themselves, not their names, and
				// compares only the two routes at this index.
				var container = new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteAdvantagesContainer((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute) baseRoutes.get(index), (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute) compareRoutes.get(index), getDefaultChosenCostComparisonAdvantageItemNames());
				// A route pair whose container map is empty adds nothing to the grouped map.
				if (!container.getContainerMap().isEmpty())
				{
					containers.add((object) container);
					// Each value is a RouteSingleAdvantageContainer whose result is appended under
					// its own name. For example, if routes 0 and 2 both yield an advantage for one
					// item, that item's list ends with two entries in route order.
					container.getContainerMap().values().stream().forEach(new SingleRouteAdvantageCollector(map));
				}
				index++;
			}
			return map;
		}

		/// <summary>
		/// Isolated counterpart of invokeSingelAdvantageMap: it evaluates each route on its own,
		/// with no compare list and no position pairing.
		/// </summary>
		private static global::java.util.Map invokeSingleIsolatedAdvantageMap(global::java.util.List routes)
		{
			var restrictionIds = ((global::java.util.List) ((global::java.util.Collection) getDefaultChosenCostComparisonAdvantageItemNames()).stream().map(new AdvantageItemNameMapper()).collect(global::java.util.stream.Collectors.toList()));
			// The same distinct-name rule applies here, because toMap throws on duplicate keys;
			// each key gets its own fresh list.
			var isolatedSingleAdvantageMap = ((global::java.util.Map) ((global::java.util.Collection) restrictionIds).stream().collect(global::java.util.stream.Collectors.toMap(new IsolatedItemNameKeyMapper(), new IsolatedEmptyAdvantageListFactory())));
			var containers = ((global::java.util.List) new global::java.util.ArrayList());
			int index = 0;
			while (true)
			{
				if (index >= routes.size())
				{
					break;
				}
				var isolatedAdvantagesContainer = new global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute.IsolatedRouteAdvantagesContainer((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute) routes.get(index), getDefaultChosenCostComparisonAdvantageItemNames());
				// Routes whose isolated container map is empty contribute nothing to the grouped
				// map.
				if (!isolatedAdvantagesContainer.getContainerMap().isEmpty())
				{
					containers.add((object) isolatedAdvantagesContainer);
					// Appends each isolated single advantage result to the list under its name,
					// preserving route order within each list.
					isolatedAdvantagesContainer.getContainerMap().values().stream().forEach(new IsolatedRouteAdvantageCollector(isolatedSingleAdvantageMap));
				}
				index++;
			}
			return isolatedSingleAdvantageMap;
		}

		/// <summary>
		/// Validation only: it returns true when the structures match and otherwise throws
		/// ResultStructureNotMatchingException, so a false result never occurs.
		/// </summary>
		public static bool isRouteResultStructureMatching(global::java.util.List l1, global::java.util.List l2)
		{
			// A null or empty list on either side is rejected before any size or index check runs.
			if ((object) l1 == null || l1.isEmpty() || (object) l2 == null || l2.isEmpty())
			{
				string message = ("Result Routes are null or empty.");
				throw new global::com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException(message);
			}
			// A size mismatch is caught here so that the per-index check below never reads past
			// the shorter list.
			if (l1.size() != l2.size())
			{
				string message = ("Results have a different number of routes.");
				throw new global::com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException(message);
			}
			// rangeClosed(0, size - 1) visits every index, and findFirst on this sequential stream
			// returns the lowest mismatching one. For example, with three routes where indexes 1
			// and 2 both differ, the message reports 1.
			var mismatchIndex = global::java.util.stream.IntStream.rangeClosed(0, l1.size() - 1).filter(new RouteMismatchPredicate(l1, l2)).findFirst();
			if (mismatchIndex.isPresent())
			{
				string message = (new global::java.lang.StringBuilder()).append("Results shows at least one route with different visitors or workinghour indcies. Violating route index: ").append(
					mismatchIndex.getAsInt()).toString();
				throw new global::com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException(message);
			}
			return true;
		}

		/// <summary>
		/// Reads the violation summary from the route's cost and violation controller; the base,
		/// compare and isolated variants have identical bodies and are used by separate mappers.
		/// </summary>
		private static global::com.draravan.jopt.member.unit.violation.IViolationMetrics getBaseRouteSummary(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return route.getRouteCostAndViolationController().getViolationSummary();
		}

		private static global::com.draravan.jopt.member.unit.violation.IViolationMetrics getCompareRouteSummary(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			return route.getRouteCostAndViolationController().getViolationSummary();
		}

		/// <summary>
		/// Identity key: map keys are the item names unchanged, which is what collectRouteAdvantage
		/// looks up through advantageResult.name().
		/// </summary>
		private static string toItemNameKey(string name)
		{
			return name;
		}

		/// <summary>
		/// The name is ignored; the point is a new list per key so that no two items share a list.
		/// </summary>
		private static global::java.util.List createAdvantageList(string name)
		{
			return ((global::java.util.List) new global::java.util.ArrayList());
		}

		/// <summary>
		/// Looks up the list by the result's name and appends to it. A name that is not among the
		/// chosen items has no list and causes an IllegalStateException instead of a new entry, so
		/// only chosen items are ever collected.
		/// </summary>
		private static void collectRouteAdvantage(global::java.util.Map singleAdvantagesMap, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer container)
		{
			var advantageResult = container.getAdvantageResult();
			var list = ((global::java.util.List) singleAdvantagesMap.get((object) advantageResult.name()));
			if ((object) list == null)
			{
				string message = "";
				throw new global::java.lang.IllegalStateException(message);
			}
			list.add((object) advantageResult);
		}

		private static string toIsolatedItemNameKey(string name)
		{
			return name;
		}

		private static global::java.util.List createIsolatedAdvantageList(string name)
		{
			return ((global::java.util.List) new global::java.util.ArrayList());
		}

		/// <summary>
		/// Isolated twin of collectRouteAdvantage, with the same rule that unknown names throw
		/// instead of adding a key.
		/// </summary>
		private static void collectIsolatedRouteAdvantage(global::java.util.Map isolatedAdvantagesMap, global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute.IsolatedRouteSingleAdvantageContainer isolatedAdvantageContainer)
		{
			var advantageResult = isolatedAdvantageContainer.getAdvantageResult();
			var list = ((global::java.util.List) isolatedAdvantagesMap.get((object) advantageResult.name()));
			if ((object) list == null)
			{
				string message = "";
				throw new global::java.lang.IllegalStateException(message);
			}
			list.add((object) advantageResult);
		}

		/// <summary>
		/// Reports a mismatch when the two routes at this index have different visiting-resource
		/// ids (compared with Equals) or different working-hours indexes. For example, equal ids
		/// with working-hours indexes 0 and 1 return true.
		/// </summary>
		private static bool isRouteMismatching(global::java.util.List baseRoutes, global::java.util.List compareRoutes, int index)
		{
			var baseRoute = ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute) baseRoutes.get(index));
			var compare = ((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute) compareRoutes.get(index));
			if (!((global::com.draravan.jopt.member.unit.IOptimizationElement) baseRoute.getCurrentVisitingResource()).getId().Equals((object) ((global::com.draravan.jopt.member.unit.IOptimizationElement) compare.getCurrentVisitingResource()).getId()))
			{
				return true;
			}
			if (baseRoute.getCurrentVisitingResourceWorkingHoursIndex() != compare.getCurrentVisitingResourceWorkingHoursIndex())
			{
				return true;
			}
			return false;
		}

		private static global::com.draravan.jopt.member.unit.violation.IViolationMetrics getIsolatedRouteSummary(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute entity)
		{
			return entity.getRouteCostAndViolationController().getViolationSummary();
		}

		private JobAdvantagesController()
		{
		}

		/// <summary>
		/// Summarizes one result without a comparison. When no item produced any advantage, it
		/// returns a builder result that carries only the base cost taken from the entity summary.
		/// </summary>
		public static global::java.util.Optional BuildIsolatedJobAdvantage(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult ior)
		{
			var routes = ((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome) ior).getResultEntity().getRoutes();
			var entitySummary = ((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome) ior).getResultEntity().getEntityCostAndViolationController().getViolationSummary();
			// Route summaries are collected first and the entity summary is appended last. Two
			// routes therefore give a list of three metrics for Sum.
			var list1 = ((global::java.util.List) ((global::java.util.Collection) routes).stream().map(new IsolatedRouteViolationMapper()).collect(global::java.util.stream.Collectors.toList()));
			list1.add((object) entitySummary);
			var joinedRoutesSummary = global::com.draravan.jopt.member.unit.violation.ViolationMetrics.Sum(list1);
			var method = invokeSingleIsolatedAdvantageMap(routes);
			// Joins each item's list into an Optional all-routes result. Items whose join is empty
			// are dropped before unwrapping, so get() is only called on present values.
			var list = ((global::java.util.List) method.values().stream().map(new IsolatedRoutesResultJoiner()).filter(new OptionalIsPresentPredicate()).map(new IsolatedRoutesResultUnwrapper()).collect(global::java.util.stream.Collectors.toList()));
			var joinedisolatedSinglePresent = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.AbstractIsolatedJobAdvantageResult.join(list);
			// The fallback cost uses only the entity summary's TotalCost, not the joined route
			// summary computed above.
			if (!joinedisolatedSinglePresent.isPresent())
			{
				return global::java.util.Optional.of((object) global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.IsolatedJobAdvantageResult.builder().baseCost(global::com.draravan.jopt.member.unit.violation.ViolationMetrics.TotalCost(entitySummary)).unitIdent(5).build());
			}
			// Enriches the joined result with the per-item results, the grouped map, the item
			// names, the joined route summary and the result's optimization ident.
			var joinedIsolatedSingleAdvantageResult = ((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.IsolatedJobAdvantageResult) joinedisolatedSinglePresent.get()).withRoutesSingleAdvantagesResults(list).withRestrictionIdSingleAdvantagesMap(
					method).withInvokedRestrictionIds((global::java.lang.Iterable) invokeChoosenCostComparisonAdvantageItemNames()).withJoinedBaseRoutesSummary(joinedRoutesSummary).withBaseIdent(((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome) ior).getOptimizationIdent());
			return global::java.util.Optional.ofNullable((object) joinedIsolatedSingleAdvantageResult);
		}

		/// <summary>
		/// ior1 is treated as the base and ior2 as the compare side. The method throws
		/// ResultStructureNotMatchingException on a structural mismatch and returns an empty
		/// Optional when no item advantage exists and the difference summary is not flagged.
		/// </summary>
		public static global::java.util.Optional compare(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult ior1, global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult ior2)
		{
			var baseRoutes = ((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome) ior1).getResultEntity().getRoutes();
			var compareRoutes = ((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome) ior2).getResultEntity().getRoutes();
			// The return value is ignored because this call acts only by throwing. It must run
			// before invokeSingelAdvantageMap, which reads compareRoutes at every base index.
			isRouteResultStructureMatching(baseRoutes, compareRoutes);
			var baseEntitySummary = ((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome) ior1).getResultEntity().getEntityCostAndViolationController().getViolationSummary();
			// Base total is the sum of each base route's summary plus the base entity summary
			// appended last.
			var list = ((global::java.util.List) ((global::java.util.Collection) baseRoutes).stream().map(new BaseRouteViolationMapper()).collect(global::java.util.stream.Collectors.toList()));
			list.add((object) baseEntitySummary);
			var joinedBaseSummary = global::com.draravan.jopt.member.unit.violation.ViolationMetrics.Sum(list);
			var compareEntitySummary = ((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome) ior2).getResultEntity().getEntityCostAndViolationController().getViolationSummary();
			// Compare total is built the same way from ior2's routes and its entity summary.
			var list1 = ((global::java.util.List) ((global::java.util.Collection) compareRoutes).stream().map(new CompareRouteViolationMapper()).collect(global::java.util.stream.Collectors.toList()));
			list1.add((object) compareEntitySummary);
			var costAndViolationSummary = global::com.draravan.jopt.member.unit.violation.ViolationMetrics.Sum(list1);
			// The argument order is base first, then the compare total.
			var diffSummary = global::com.draravan.jopt.member.unit.violation.ViolationMetrics.Subtract(joinedBaseSummary, costAndViolationSummary);
			var sourceRouteAdvantagesMap = invokeSingelAdvantageMap(baseRoutes, compareRoutes);
			// Same join, filter and unwrap chain as in the isolated path: each item's list becomes
			// an all-routes result, and empty joins are dropped.
			var routesResults = ((global::java.util.List) sourceRouteAdvantagesMap.values().stream().map(new RoutesResultJoiner()).filter(new OptionalIsPresentPredicate()).map(new RoutesResultUnwrapper()).collect(global::java.util.stream.Collectors.toList()));
			var jobAdvantage = global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.AbstractJobAdvantageResult.join(routesResults);
			// If no per-item advantage exists but the difference summary is flagged, a fallback
			// result is built from the two entity summaries' total costs alone.
			if (!jobAdvantage.isPresent() && diffSummary.IsFlagged())
			{
				jobAdvantage = global::java.util.Optional.of((object) global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult.builder().baseCost(global::com.draravan.jopt.member.unit.violation.ViolationMetrics.TotalCost(baseEntitySummary)).compareCost(global::com.draravan.jopt.member.unit.violation.ViolationMetrics.TotalCost(compareEntitySummary)).unitIdent(5).build());
			}
			// This covers both the joined result and the fallback, so the fallback is enriched
			// with the same summaries and idents.
			if (jobAdvantage.isPresent())
			{
				var joinedSingleAdvantageResult = ((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.job.JobAdvantageResult) jobAdvantage.get()).withRoutesSingleAdvantagesResults(routesResults).withRestrictionIdSingleAdvantagesMap(
					sourceRouteAdvantagesMap).withInvokedRestrictionIds((global::java.lang.Iterable) invokeChoosenCostComparisonAdvantageItemNames()).withJoinedBaseRoutesSummary(joinedBaseSummary).withJoinedCompareRoutesSummary(costAndViolationSummary).withJoinedDiffRoutesSummary(diffSummary).withBaseIdent(((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome) ior1).getOptimizationIdent()).withCompareIdent(((global::com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome) ior2).getOptimizationIdent());
				return global::java.util.Optional.ofNullable((object) joinedSingleAdvantageResult);
			}
			// Reached only when there is no per-item advantage and the difference summary is not
			// flagged.
			return global::java.util.Optional.empty();
		}

		/// <summary>
		/// Stream function that maps a route to its violation summary for
		/// BuildIsolatedJobAdvantage; its compose and andThen forward to the interface default
		/// implementations, as in every nested function here.
		/// </summary>
		private sealed class IsolatedRouteViolationMapper : global::java.lang.Object, global::java.util.function.Function
		{
			internal IsolatedRouteViolationMapper()
			{
			}

			public object apply(object c)
			{
				return getIsolatedRouteSummary((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute) c);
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
		/// Joins one item's list of isolated single advantages into an Optional. The result can be
		/// empty, which is why OptionalIsPresentPredicate follows it in the stream.
		/// </summary>
		private sealed class IsolatedRoutesResultJoiner : global::java.lang.Object, global::java.util.function.Function
		{
			internal IsolatedRoutesResultJoiner()
			{
			}

			public object apply(object c)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.AbstractIsolatedRoutesSingleAdvantageResult.join((global::java.util.List) c);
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
		/// Keeps only present Optionals, so the unwrappers that run after it can call get() without
		/// meeting an empty value.
		/// </summary>
		private sealed class OptionalIsPresentPredicate : global::java.lang.Object, global::java.util.function.Predicate
		{
			internal OptionalIsPresentPredicate()
			{
			}

			public bool test(object c)
			{
				return ((global::java.util.Optional) c).isPresent();
			}

			public global::java.util.function.Predicate and(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Unwraps a present Optional into an IsolatedRoutesSingleAdvantageResult; it relies on
		/// OptionalIsPresentPredicate having filtered the stream first.
		/// </summary>
		private sealed class IsolatedRoutesResultUnwrapper : global::java.lang.Object, global::java.util.function.Function
		{
			internal IsolatedRoutesResultUnwrapper()
			{
			}

			public object apply(object c)
			{
				return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.IsolatedRoutesSingleAdvantageResult) ((global::java.util.Optional) c).get();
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
		/// Maps each base route to its summary for the base total in compare.
		/// </summary>
		private sealed class BaseRouteViolationMapper : global::java.lang.Object, global::java.util.function.Function
		{
			internal BaseRouteViolationMapper()
			{
			}

			public object apply(object c)
			{
				return getBaseRouteSummary((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute) c);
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
		/// Maps each compare route to its summary for the compare total in compare.
		/// </summary>
		private sealed class CompareRouteViolationMapper : global::java.lang.Object, global::java.util.function.Function
		{
			internal CompareRouteViolationMapper()
			{
			}

			public object apply(object c)
			{
				return getCompareRouteSummary((global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute) c);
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
		/// Joins one item's list of route single advantages into an Optional all-routes result,
		/// which may be empty.
		/// </summary>
		private sealed class RoutesResultJoiner : global::java.lang.Object, global::java.util.function.Function
		{
			internal RoutesResultJoiner()
			{
			}

			public object apply(object c)
			{
				return global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.AbstractRoutesSingleAdvantageResult.join((global::java.util.List) c);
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
		/// Unwraps a present Optional into a RoutesSingleAdvantageResult, relying on the preceding
		/// present-filter.
		/// </summary>
		private sealed class RoutesResultUnwrapper : global::java.lang.Object, global::java.util.function.Function
		{
			internal RoutesResultUnwrapper()
			{
			}

			public object apply(object c)
			{
				return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.allroutes.RoutesSingleAdvantageResult) ((global::java.util.Optional) c).get();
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
		/// Maps a CostComparisonAdvantageItem to its name(); used wherever item names or map keys
		/// are built.
		/// </summary>
		private sealed class AdvantageItemNameMapper : global::java.lang.Object, global::java.util.function.Function
		{
			internal AdvantageItemNameMapper()
			{
			}

			public object apply(object c)
			{
				return ((global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem) c).name();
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
		/// Key function for the toMap call in invokeSingelAdvantageMap; it passes the name through
		/// toItemNameKey unchanged.
		/// </summary>
		private sealed class ItemNameKeyMapper : global::java.lang.Object, global::java.util.function.Function
		{
			internal ItemNameKeyMapper()
			{
			}

			public object apply(object c)
			{
				return toItemNameKey((string) c);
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
		/// Value function for that toMap call, giving each key its own empty list.
		/// </summary>
		private sealed class EmptyAdvantageListFactory : global::java.lang.Object, global::java.util.function.Function
		{
			internal EmptyAdvantageListFactory()
			{
			}

			public object apply(object c)
			{
				return createAdvantageList((string) c);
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
		/// Consumer that captures the grouped map and appends every RouteSingleAdvantageContainer
		/// it receives into it.
		/// </summary>
		private sealed class SingleRouteAdvantageCollector : global::java.lang.Object, global::java.util.function.Consumer
		{
			/// <summary>
			/// The map is shared with invokeSingelAdvantageMap, which returns it after all routes
			/// have been processed.
			/// </summary>
			private readonly global::java.util.Map targetMap;

			internal SingleRouteAdvantageCollector(global::java.util.Map targetMap)
			{
				this.targetMap = targetMap;
			}

			public void accept(object c)
			{
				collectRouteAdvantage(targetMap, (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer) c);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Key function for the isolated toMap call; it passes names through unchanged.
		/// </summary>
		private sealed class IsolatedItemNameKeyMapper : global::java.lang.Object, global::java.util.function.Function
		{
			internal IsolatedItemNameKeyMapper()
			{
			}

			public object apply(object c)
			{
				return toIsolatedItemNameKey((string) c);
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
		/// Value function for the isolated toMap call, giving each key a fresh empty list.
		/// </summary>
		private sealed class IsolatedEmptyAdvantageListFactory : global::java.lang.Object, global::java.util.function.Function
		{
			internal IsolatedEmptyAdvantageListFactory()
			{
			}

			public object apply(object c)
			{
				return createIsolatedAdvantageList((string) c);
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
		/// Consumer that appends every isolated single advantage result into the captured map.
		/// </summary>
		private sealed class IsolatedRouteAdvantageCollector : global::java.lang.Object, global::java.util.function.Consumer
		{
			private readonly global::java.util.Map targetMap;

			internal IsolatedRouteAdvantageCollector(global::java.util.Map targetMap)
			{
				this.targetMap = targetMap;
			}

			public void accept(object c)
			{
				collectIsolatedRouteAdvantage(targetMap, (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.isolatedroute.IsolatedRouteSingleAdvantageContainer) c);
			}

			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Index predicate for isRouteResultStructureMatching; it captures both route lists so each
		/// index can be checked with isRouteMismatching.
		/// </summary>
		private sealed class RouteMismatchPredicate : global::java.lang.Object, global::java.util.function.IntPredicate
		{
			private readonly global::java.util.List baseRoutes;

			private readonly global::java.util.List compareRoutes;

			internal RouteMismatchPredicate(global::java.util.List baseRoutes, global::java.util.List compareRoutes)
			{
				this.baseRoutes = baseRoutes;
				this.compareRoutes = compareRoutes;
			}

			/// <summary>
			/// Returns true for an index whose routes differ, so findFirst stops at the first
			/// mismatch.
			/// </summary>
			public bool test(int index)
			{
				return isRouteMismatching(baseRoutes, compareRoutes, index);
			}

			public global::java.util.function.IntPredicate and(global::java.util.function.IntPredicate other)
			{
				return global::java.util.function.IntPredicate.__DefaultMethods.and(this, other);
			}

			public global::java.util.function.IntPredicate negate()
			{
				return global::java.util.function.IntPredicate.__DefaultMethods.negate(this);
			}

			public global::java.util.function.IntPredicate or(global::java.util.function.IntPredicate other)
			{
				return global::java.util.function.IntPredicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
