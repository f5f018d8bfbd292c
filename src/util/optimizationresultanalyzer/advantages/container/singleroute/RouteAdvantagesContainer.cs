/*
 * Compares two routes, a base and a compare route, cost item by cost item. The constructor first
 * checks that both routes share the same current visiting resource id and working-hours index, and
 * throws if they do not. It then reads a violation summary from each route's cost-and-violation
 * controller and derives a difference summary from the two. Each item in the supplied list becomes
 * a RouteSingleAdvantageContainer built from both routes and all three summaries. Only containers
 * whose diff cost is non-zero are kept, keyed by their name. The small nested classes wrap the
 * static helpers so they can be passed to java.util.stream operations.
 */
using System;
using System.Runtime.CompilerServices;


#pragma warning disable 1591

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute
{
	/// <summary>
	/// Holds the per-item advantage containers for one base/compare route pair, together with the
	/// three violation summaries they were built from.
	/// </summary>
	public class RouteAdvantagesContainer : global::java.lang.Object
	{
		/// <summary>
		/// Violation summary of the base route, read once in the constructor.
		/// </summary>
		private com.draravan.jopt.member.unit.violation.IViolationMetrics curBaseSummary;
		/// <summary>
		/// Violation summary of the compare route, read once in the constructor.
		/// </summary>
		private com.draravan.jopt.member.unit.violation.IViolationMetrics curCompareSummary;
		/// <summary>
		/// Result of ViolationMetrics.Subtract with the base summary first and the compare summary
		/// second.
		/// </summary>
		private com.draravan.jopt.member.unit.violation.IViolationMetrics curDiffSummary;
		/// <summary>
		/// Maps a container's name() to the container; it holds only items whose diff cost is
		/// non-zero.
		/// </summary>
		internal global::java.util.Map containerMap;
		private com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute;
		private com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute;
		/// <summary>
		/// Shared message for the null or empty input checks in both isRouteResultStructureMatching
		/// overloads.
		/// </summary>
		private const string DEFAULT_ERROR_DESC = "Result Routes are null or empty.";
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static global::java.util.Map extractAdvantages(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, com.draravan.jopt.member.unit.violation.IViolationMetrics baseSummary, com.draravan.jopt.member.unit.violation.IViolationMetrics compareSummary, com.draravan.jopt.member.unit.violation.IViolationMetrics diffSummary, global::java.util.List items)
		{
			// The stream maps each item to a container, drops those with a zero diff cost, and
			// collects by name with the container itself as the value. An empty list gives an
			// empty map. With Collectors.toMap, two kept containers with the same name throw
			// IllegalStateException.
			return (global::java.util.Map) ((global::java.util.Collection) items).stream().map((global::java.util.function.Function) (object)new RouteAdvantagesContainer.ContainerCreator(iler1, iler2, baseSummary, compareSummary, diffSummary)).filter((global::java.util.function.Predicate) (object)new RouteAdvantagesContainer.NonZeroDiffFilter()).collect(global::java.util.stream.Collectors.toMap((global::java.util.function.Function) (object)new RouteAdvantagesContainer.ContainerNameMapper(), (global::java.util.function.Function) (object)new RouteAdvantagesContainer.ContainerIdentityMapper()));
		}
		
		/// <summary>
		/// Stream adapter that captures both routes and the three summaries, so that every item is
		/// paired with the same comparison context.
		/// </summary>
		private sealed class ContainerCreator : global::java.util.function.Function
		{
			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute;
			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute;
			private readonly com.draravan.jopt.member.unit.violation.IViolationMetrics baseSummary;
			private readonly com.draravan.jopt.member.unit.violation.IViolationMetrics compareSummary;
			private readonly com.draravan.jopt.member.unit.violation.IViolationMetrics diffSummary;
			
			internal ContainerCreator(com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute, com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute, com.draravan.jopt.member.unit.violation.IViolationMetrics baseSummary, com.draravan.jopt.member.unit.violation.IViolationMetrics compareSummary, com.draravan.jopt.member.unit.violation.IViolationMetrics diffSummary)
			{
				this.baseRoute = baseRoute;
				this.compareRoute = compareRoute;
				this.baseSummary = baseSummary;
				this.compareSummary = compareSummary;
				this.diffSummary = diffSummary;
			}
			
			public object apply(object item)
			{
				// The item is cast to CostComparisonAdvantageItem, so the list passed to the
				// constructor must hold only that type or the cast fails mid-stream.
				return RouteAdvantagesContainer.CreateContainer(baseRoute, compareRoute, baseSummary, compareSummary, diffSummary, (com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem) item);
			}

            /// <summary>
            /// compose and andThen here and in the sibling adapters just forward to the interface's
            /// default implementations.
            /// </summary>
            public global::java.util.function.Function compose(global::java.util.function.Function function)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function) this, function);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function function)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function) this, function);
            }
		}

		/// <summary>
		/// Stream filter that keeps a container only when HasCostDifference reports a non-zero diff
		/// cost.
		/// </summary>
		private sealed class NonZeroDiffFilter : global::java.util.function.Predicate
		{
			
			internal NonZeroDiffFilter()
			{
			}

            public bool test(object container)
            {
                return RouteAdvantagesContainer.HasCostDifference((RouteSingleAdvantageContainer) container);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate function)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and((global::java.util.function.Predicate) this, function);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate((global::java.util.function.Predicate) this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate function)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or((global::java.util.function.Predicate) this, function);
            }
		}
		
		/// <summary>
		/// Key extractor for Collectors.toMap; the container's name() becomes the map key used
		/// later by getContainerHelper.
		/// </summary>
		private sealed class ContainerNameMapper : global::java.util.function.Function
		{
			internal ContainerNameMapper()
			{
			}

            public object apply(object container)
            {
                return ((RouteSingleAdvantageContainer) container).name();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function function)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function) this, function);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function function)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function) this, function);
            }
        }
		
		/// <summary>
		/// Value extractor for Collectors.toMap, which stores each container unchanged.
		/// </summary>
		private sealed class ContainerIdentityMapper : global::java.util.function.Function
		{
			internal ContainerIdentityMapper()
			{
			}

            public object apply(object container)
            {
                return RouteAdvantagesContainer.Identity((RouteSingleAdvantageContainer) container);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function function)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function) this, function);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function function)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function) this, function);
            }
        }

		/// <summary>
		/// Returns the field itself, so callers see and can change the same map this object uses in
		/// toString and getContainerHelper.
		/// </summary>
		public virtual global::java.util.Map getContainerMap()
		{
			return containerMap;
		}
		
		/// <summary>
		/// Used by toString to pull each container's advantage result before it is turned into
		/// text.
		/// </summary>
		private sealed class AdvantageResultMapper : global::java.util.function.Function
		{
			internal AdvantageResultMapper()
			{
			}

            public global::java.util.function.Function compose(global::java.util.function.Function function)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function) this, function);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function function)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function) this, function);
            }

            public object apply(object container)
            {
                return ((RouteSingleAdvantageContainer) container).getAdvantageResult();
            }
		}
		
		/// <summary>
		/// Second step in toString, which casts to RouteSingleAdvantageResult and takes its
		/// toString.
		/// </summary>
		private sealed class AdvantageResultStringMapper : global::java.util.function.Function
		{
			internal AdvantageResultStringMapper()
			{
			}

            public global::java.util.function.Function compose(global::java.util.function.Function function)
            {
                return global::java.util.function.Function.__DefaultMethods.compose((global::java.util.function.Function) this, function);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function function)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen((global::java.util.function.Function) this, function);
            }

            public object apply(object result)
            {
                return global::java.lang.Object.instancehelper_toString((object) (RouteSingleAdvantageResult) result);
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static com.draravan.jopt.member.unit.violation.IViolationMetrics extractDiffSummary(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2)
		{
			// Fetches both controllers again and subtracts in the order base, then compare.
			// Swapping the arguments changes which route the difference is measured from.
			var baseController = iler1.getRouteCostAndViolationController();
			com.draravan.jopt.member.unit.violation.IViolationMetrics baseSummary = baseController.getViolationSummary();
			var compareController = iler2.getRouteCostAndViolationController();
			return com.draravan.jopt.member.unit.violation.ViolationMetrics.Subtract(baseSummary, compareController.getViolationSummary());
		}

        /// <summary>
        /// Always returns true or throws, never false. Both inputs must be non-null, because the
        /// constructor dereferences them right after this check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isRouteResultStructureMatching(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2)
        {
            if (iler1 == null || iler2 == null)
            {
                var DEFAULT_ERROR_DESC1 = DEFAULT_ERROR_DESC;
                throw new com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException(DEFAULT_ERROR_DESC1);
            }

            var arrayList = new global::java.util.ArrayList();
            // Each route is wrapped in a one-element list so the list overload can do the actual
            // comparison at index 0.
            arrayList.@add(iler1) ;
            var arrayList2 = new global::java.util.ArrayList();
            arrayList2.@add(iler2);
            return isRouteResultStructureMatching(arrayList, arrayList2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isRouteResultStructureMatching(global::java.util.List l1, global::java.util.List l2)
        {
            // A null or empty list on either side throws, so the index range below is never built
            // from a size of zero.
            if (l1 == null || ((global::java.util.Collection) l1).isEmpty() || l2 == null || ((global::java.util.Collection) l2).isEmpty())
            {
                var DEFAULT_ERROR_DESC1 = DEFAULT_ERROR_DESC;
                throw new com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException(DEFAULT_ERROR_DESC1);
            }

            // Lists are compared by position, so a size difference is reported before any element
            // is read.
            if (l1.size() != l2.size())
            {
                var text = "Results have a different number of routes.";
                throw new com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException(text);
            }

            {
                // rangeClosed(0, size - 1) visits every index. For size 3 it tests 0, 1 and 2, and
                // findFirst yields the lowest index that mismatches.
                var operationResult = global::java.util.stream.IntStream.rangeClosed(0, l1.size() - 1)
                .filter((global::java.util.function.IntPredicate) (object) new MismatchedRoutePredicate(l1, l2))
                .findFirst();
                if (operationResult.isPresent())
                {
                    // The reported index is the first mismatching position; later mismatches are
                    // not listed.
                    var text = new global::java.lang.StringBuilder().append("Results shows at least one route with different visitors or workinghour indcies. Violating route index: ").append(operationResult.getAsInt()).toString();
                    throw new com.draravan.jopt.util.optimizationresultanalyzer.exceptions.ResultStructureNotMatchingException(text);
                }
                else
                {
                    // Reached only when every index passed, so there is no false outcome.
                    return true;
                }
            }
        }

        /// <summary>
        /// Binds both route lists so that an int index alone can be tested by IsRouteMismatch in
        /// the IntStream filter.
        /// </summary>
        private sealed class MismatchedRoutePredicate : global::java.util.function.IntPredicate
		{
			private readonly global::java.util.List baseRoutes;
			private readonly global::java.util.List compareRoutes;
			
			internal MismatchedRoutePredicate(global::java.util.List baseRoutes, global::java.util.List compareRoutes)
			{
				this.baseRoutes = baseRoutes;
				this.compareRoutes = compareRoutes;
			}
			
			public bool test(int index)
			{
				// Both lists are read at the same index, which relies on the earlier size check in
				// the caller.
				return RouteAdvantagesContainer.IsRouteMismatch(baseRoutes, compareRoutes, index);
			}

			public global::java.util.function.IntPredicate @and(global::java.util.function.IntPredicate function)
			{
				return global::java.util.function.IntPredicate.__DefaultMethods.and((global::java.util.function.IntPredicate) this, function);
			}

            public global::java.util.function.IntPredicate negate()
            {
                return global::java.util.function.IntPredicate.__DefaultMethods.negate((global::java.util.function.IntPredicate) this);
            }

            public global::java.util.function.IntPredicate @or(global::java.util.function.IntPredicate function)
            {
                return global::java.util.function.IntPredicate.__DefaultMethods.or((global::java.util.function.IntPredicate) this, function);
            }
		}

		/// <summary>
		/// Builds one container per cost item, passing both routes and all three summaries in the
		/// constructor's argument order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static RouteSingleAdvantageContainer CreateContainer(com.draravan.jopt.member.bucket.route.ILogicEntityRoute baseRoute, com.draravan.jopt.member.bucket.route.ILogicEntityRoute compareRoute, com.draravan.jopt.member.unit.violation.IViolationMetrics baseSummary, com.draravan.jopt.member.unit.violation.IViolationMetrics compareSummary, com.draravan.jopt.member.unit.violation.IViolationMetrics diffSummary, com.draravan.jopt.util.optimizationresultanalyzer.advantages.item.CostComparisonAdvantageItem item)
		{
			return new RouteSingleAdvantageContainer(item, baseRoute, compareRoute, baseSummary, compareSummary, diffSummary);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasCostDifference(RouteSingleAdvantageContainer container)
        {
            // Exact comparison against 0.0f, so any tiny non-zero difference keeps the container.
            // A NaN diff also passes, because NaN == 0.0f is false.
            return !(container.getDiffCost() == 0.0f);
        }


		/// <summary>
		/// Returns its argument unchanged, serving as the map value for toMap.
		/// </summary>
		private static RouteSingleAdvantageContainer Identity(RouteSingleAdvantageContainer container)
		{
			return container;
		}

		public RouteAdvantagesContainer(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler1, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler2, global::java.util.List l)
		{
			// The map starts empty and is replaced at the end by the result of extractAdvantages.
			containerMap = new global::java.util.HashMap();
			baseRoute = null;
			compareRoute = null;
			baseRoute = iler1;
			compareRoute = iler2;
			// Runs before any route is dereferenced, so a null route throws
			// ResultStructureNotMatchingException instead of failing at
			// getRouteCostAndViolationController. A structural mismatch stops construction before
			// any summaries are read.
			isRouteResultStructureMatching(iler1, iler2);
			var route = iler1.getRouteCostAndViolationController();

			// The controller variable is reused; this line must run before it is reassigned to the
			// compare route's controller below.
			curBaseSummary = route.getViolationSummary();
			route = iler2.getRouteCostAndViolationController();

			curCompareSummary = route.getViolationSummary();
			// Computed from the routes again rather than from the two fields just set. Both sides
			// still come from each route's controller.
			curDiffSummary = extractDiffSummary(iler1, iler2);
			// All three summaries must be set by this point, because every container captures
			// them.
			containerMap = extractAdvantages(iler1, iler2, curBaseSummary, curCompareSummary, curDiffSummary, l);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsRouteMismatch(global::java.util.List baseRoutes, global::java.util.List compareRoutes, int index)
        {
            // The local name notwithstanding, this is the base route at the given index.
            var operationResult = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) baseRoutes.get(index);
            var compared = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) compareRoutes.get(index);
            // Compares the ids of the current visiting resources by string equality. A different
            // id counts as a mismatch before the working-hours index is checked.
            if (!global::java.lang.String.instancehelper_equals(((com.draravan.jopt.member.unit.IOptimizationElement)operationResult.getCurrentVisitingResource()).getId(), ((com.draravan.jopt.member.unit.IOptimizationElement)compared.getCurrentVisitingResource()).getId())) return true;
            // The same resource with a different working-hours index is still a mismatch.
            if (operationResult.getCurrentVisitingResourceWorkingHoursIndex() != compared.getCurrentVisitingResourceWorkingHoursIndex()) return true;
            return false;
        }

		/// <summary>
		/// Summary captured at construction; later changes to the route are not reflected unless
		/// the controller returns a shared object.
		/// </summary>
		public virtual com.draravan.jopt.member.unit.violation.IViolationMetrics getBaseViolationSummary()
		{
			return curBaseSummary;
		}

		public virtual com.draravan.jopt.member.unit.violation.IViolationMetrics getCompareViolationSummary()
		{
			return curCompareSummary;
		}

		/// <summary>
		/// Difference summary in base-minus-compare order, as produced by extractDiffSummary.
		/// </summary>
		public virtual com.draravan.jopt.member.unit.violation.IViolationMetrics getDiffViolationSummary()
		{
			return curDiffSummary;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			// Collects the text of each stored container's advantage result, in the iteration
			// order of the map's values().
			var list = (global::java.util.List) getContainerMap().values().stream().map((global::java.util.function.Function) (object)new RouteAdvantagesContainer.AdvantageResultMapper()).map((global::java.util.function.Function) (object)new RouteAdvantagesContainer.AdvantageResultStringMapper()).collect(global::java.util.stream.Collectors.toList());
			// With no container left after filtering, the result is an empty string rather than
			// "[]".
			if (((global::java.util.Collection) list).isEmpty()) return "";
			// Otherwise the list's own toString is used, giving a bracketed, comma-separated form
			// such as "[a, b]".
			return global::java.lang.Object.instancehelper_toString((object)list);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer getContainerHelper(string str)
		{
			// Looks up by the name used as key in extractAdvantages. An item filtered out for zero
			// diff cost, or an unknown name, gives null.
			return (global::com.draravan.jopt.util.optimizationresultanalyzer.advantages.container.singleroute.RouteSingleAdvantageContainer) containerMap.get((object) str);
		}
		
		/// <summary>
		/// The same route instance that was passed as the first constructor argument.
		/// </summary>
		public virtual com.draravan.jopt.member.bucket.route.ILogicEntityRoute getBaseRoute()
		{
			return baseRoute;
		}

		/// <summary>
		/// The same route instance that was passed as the second constructor argument.
		/// </summary>
		public virtual com.draravan.jopt.member.bucket.route.ILogicEntityRoute getCompareRoute()
		{
			return compareRoute;
		}
	}
}
