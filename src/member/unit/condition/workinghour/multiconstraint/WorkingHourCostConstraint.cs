/*
 * Keeps two views of one constraint: pairs of owner id and working hours, and pairs of owner id
 * and route index. Each view is re-derived from the other against an entity's current routes.
 * GetValueFor takes whichever view exists as the source, rebuilds the other from it, then rebuilds
 * the source from that result, so both views describe the same routes; if no pair matches a route,
 * both views are cleared. AssessRestriction uses the index view to collect routes and calls the
 * subclass's AssessRestrictionWithRoutes only when one of them is unassessed. AssessRouteCosts
 * then replaces this constraint's earlier cost on the entity with the new sum and, when asked,
 * attaches the route list to each violation. The small nested classes wrap the static helpers so
 * they can be passed into Java streams.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.violation;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.commons.lang3.tuple;

namespace com.draravan.jopt.member.unit.condition.workinghour.multiconstraint
{
	[SourceFile(null)]
	public abstract partial class WorkingHourCostConstraint : Object, IWorkingHoursMultiConstraint
	{
		/// <summary>
		/// Hours view: pairs of owner id and working hours, built with hoursMatcher. It stays null
		/// until MatchesWorkingHours adds a pair or a sync rebuilds it, and it is reset to null
		/// when a sync finds no matching route.
		/// </summary>
		[Signature("Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;")]
		private UniquePairList masterItem;

		/// <summary>
		/// Index view: pairs of owner id and position in the entity's route list, built with
		/// indexMatcher. The list constructor sets it and each sync rebuilds it; when it is built
		/// from the hours view, its pairs are in ascending index order.
		/// </summary>
		[Signature("Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Ljava/lang/Integer;>;")]
		private UniquePairList mirrorMaster;

		/// <summary>
		/// Supplied at construction. It reads the route value that GetWeight returns, that
		/// SetThreshold adds to, and that AssessRouteCosts checks for a negative value.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/function/ToDoubleFunction<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private ToDoubleFunction weightGetter;

		/// <summary>
		/// Writes the route value back; SetThreshold pairs it with weightGetter to read, add and
		/// write.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/function/ObjDoubleConsumer<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private ObjDoubleConsumer weightSetter;

		/// <summary>
		/// Shared by every instance. Two hours match when they are the same object, have the same
		/// start and end, or overlap by more than zero according to the correlator. It is used both
		/// to find routes and as the matcher of rebuilt hours views.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/function/BiPredicate<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;")]
		private static BiPredicate hoursMatcher;

		/// <summary>
		/// Shared by every instance. It compares the boxed indices with Objects.equals, so equal
		/// values held in different Integer objects still match.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[Signature("Ljava/util/function/BiPredicate<Ljava/lang/Integer;Ljava/lang/Integer;>;")]
		private static BiPredicate indexMatcher;

		/// <summary>
		/// Subclass hook. AssessRestriction calls it with the routes at the index view's positions,
		/// in the view's order, and only when at least one of those routes is unassessed.
		/// </summary>
		[HideFromJava(HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace | HideFromJavaFlags.Code)]
		public abstract IEntityRestrictionResult AssessRestrictionWithRoutes(IEntity ie, ILogicEntityRoute iler, List
			 l, CostAdjuster costAdjuster, IPropertyProvider ipp, bool withViolations);

		/// <summary>
		/// Maps an (owner id, index) pair to the entity's route at that index; the owner id is not
		/// checked on this path.
		/// </summary>
		private sealed class RouteFromPairFunction : Function
		{
			private readonly IEntity entity;

			internal RouteFromPairFunction(IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object value)
			{
				return GetRouteAt(entity, (Pair)value);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// True for an unassessed route; AssessRestriction uses it to decide whether any assessment
		/// is needed.
		/// </summary>
		private sealed class UnassessedRoutePredicate : Predicate
		{
			internal UnassessedRoutePredicate()
			{
			}

			public bool test(object value)
			{
				return ((ILogicEntityRoute)value).isUnassessed();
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

		/// <summary>
		/// Reads the left side of a cost pair as a double; AssessRouteCosts sums these to get the
		/// cost.
		/// </summary>
		private sealed class PairLeftToDouble : ToDoubleFunction
		{
			internal PairLeftToDouble()
			{
			}

			public double applyAsDouble(object value)
			{
				return ((Number)((Pair)value).getLeft()).doubleValue();
			}
		}

		/// <summary>
		/// Takes the optional violation from the right side of a cost pair.
		/// </summary>
		private sealed class PairRightOptional : Function
		{
			internal PairRightOptional()
			{
			}

			public object apply(object value)
			{
				return (Optional)((Pair)value).getRight();
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Keeps only the cost pairs that carry a violation.
		/// </summary>
		private sealed class OptionalPresentPredicate : Predicate
		{
			internal OptionalPresentPredicate()
			{
			}

			public bool test(object value)
			{
				return ((Optional)value).isPresent();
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

		/// <summary>
		/// Unwraps a violation. It runs only after OptionalPresentPredicate, so get() finds a
		/// value.
		/// </summary>
		private sealed class OptionalViolationGetter : Function
		{
			internal OptionalViolationGetter()
			{
			}

			public object apply(object value)
			{
				return (IViolation)((Optional)value).get();
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Sets the same route list on each violation and passes the violation on.
		/// </summary>
		private sealed class ViolationRoutesAssigner : Function
		{
			private readonly List routes;

			internal ViolationRoutesAssigner(List routes)
			{
				this.routes = routes;
			}

			public object apply(object value)
			{
				return AssignViolationRoutes(routes, (IViolation)value);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Turns an (owner id, index) pair into (owner id, optional route) through MatchRoute.
		/// </summary>
		private sealed class PairRouteMatcher : Function
		{
			private readonly IEntity entity;

			internal PairRouteMatcher(IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object value)
			{
				return MatchRoute(entity, (Pair)value);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Drops pairs whose index no longer points at a route of the same owner.
		/// </summary>
		private sealed class PairOptionalPresentPredicate : Predicate
		{
			internal PairOptionalPresentPredicate()
			{
			}

			public bool test(object value)
			{
				return IsRoutePresent((Pair)value);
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

		/// <summary>
		/// Replaces the found route with its duty hours, to rebuild the hours view.
		/// </summary>
		private sealed class PairRouteHoursMapper : Function
		{
			internal PairRouteHoursMapper()
			{
			}

			public object apply(object value)
			{
				return ToRouteHours((Pair)value);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Adds each pair to the given list through TryAdd and discards its return value; the
		/// list's own matcher applies to the added pairs.
		/// </summary>
		private sealed class MirrorSyncConsumer : Consumer
		{
			private readonly UniquePairList list;

			internal MirrorSyncConsumer(UniquePairList list)
			{
				this.list = list;
			}

			public void accept(object value)
			{
				list.TryAdd((Pair)value);
			}

			[SpecialName]
			public Consumer andThen(Consumer other)
			{
				return Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Orders (owner id, index) pairs by ascending index.
		/// </summary>
		private sealed class PairIndexComparer : Comparator
		{
			internal PairIndexComparer()
			{
			}

			public int compare(object first, object second)
			{
				return CompareIndex((Pair)first, (Pair)second);
			}

			[SpecialName]
			public Comparator thenComparing(Comparator other)
			{
				return Comparator.__DefaultMethods.thenComparing(this, other);
			}

			[SpecialName]
			public bool equals(object other)
			{
				return Object.instancehelper_equals(this, other);
			}

			[SpecialName]
			public Comparator reversed()
			{
				return Comparator.__DefaultMethods.reversed(this);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
			}

			[SpecialName]
			public Comparator thenComparing(Function keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingInt(ToIntFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingLong(ToLongFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
			}

			[SpecialName]
			public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
			{
				return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
			}
		}

		/// <summary>
		/// Turns an (owner id, hours) pair into (owner id, optional route index) through
		/// FindRouteIndex.
		/// </summary>
		private sealed class PairOverlapMapper : Function
		{
			private readonly IEntity entity;

			internal PairOverlapMapper(IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object value)
			{
				return ToRouteIndexPair(entity, (Pair)value);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Keeps the pairs for which a route index was found.
		/// </summary>
		private sealed class PairIsPresentPredicate : Predicate
		{
			internal PairIsPresentPredicate()
			{
			}

			public bool test(object value)
			{
				return IsIndexPresent((Pair)value);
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

		/// <summary>
		/// Unwraps the found index into a boxed Integer. It runs only after PairIsPresentPredicate.
		/// </summary>
		private sealed class PairToIndexPairMapper : Function
		{
			internal PairToIndexPairMapper()
			{
			}

			public object apply(object value)
			{
				return ToIndexPair((Pair)value);
			}

			[SpecialName]
			public Function compose(Function other)
			{
				return Function.__DefaultMethods.compose(this, other);
			}

			[SpecialName]
			public Function andThen(Function other)
			{
				return Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Index test for FindRouteIndex, bound to one entity and one (owner id, hours) pair.
		/// </summary>
		private sealed class RouteMatchPredicate : IntPredicate
		{
			private readonly IEntity entity;

			private readonly Pair pair;

			internal RouteMatchPredicate(IEntity entity, Pair pair)
			{
				this.entity = entity;
				this.pair = pair;
			}

			public bool test(int index)
			{
				return MatchesRouteAt(entity, pair, index);
			}

			[SpecialName]
			public IntPredicate and(IntPredicate other)
			{
				return IntPredicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public IntPredicate negate()
			{
				return IntPredicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public IntPredicate or(IntPredicate other)
			{
				return IntPredicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Backs hoursMatcher.
		/// </summary>
		private sealed class HoursOverlapPredicate : BiPredicate
		{
			internal HoursOverlapPredicate()
			{
			}

			public bool test(object first, object second)
			{
				return HoursOverlap((IWorkingHours)first, (IWorkingHours)second);
			}

			[SpecialName]
			public BiPredicate and(BiPredicate other)
			{
				return BiPredicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public BiPredicate or(BiPredicate other)
			{
				return BiPredicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Backs indexMatcher.
		/// </summary>
		private sealed class IntegerEqualityPredicate : BiPredicate
		{
			internal IntegerEqualityPredicate()
			{
			}

			public bool test(object first, object second)
			{
				return Objects.equals((Integer)first, (Integer)second);
			}

			[SpecialName]
			public BiPredicate and(BiPredicate other)
			{
				return BiPredicate.__DefaultMethods.and(this, other);
			}

			[SpecialName]
			public BiPredicate negate()
			{
				return BiPredicate.__DefaultMethods.negate(this);
			}

			[SpecialName]
			public BiPredicate or(BiPredicate other)
			{
				return BiPredicate.__DefaultMethods.or(this, other);
			}
		}

		[HideFromJava(HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace | HideFromJavaFlags.Code)]
		public abstract bool IsEnabled();

		[HideFromJava(HideFromJavaFlags.StackWalk | HideFromJavaFlags.StackTrace | HideFromJavaFlags.Code)]
		public abstract string GetName();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		protected internal static void ClearStaticHooks()
		{
		}

		/// <summary>
		/// Runs before the type is first used, so both matchers exist before any constructor or
		/// sync builds a list with them.
		/// </summary>
		static WorkingHourCostConstraint()
		{
			hoursMatcher = new HoursOverlapPredicate();
			indexMatcher = new IntegerEqualityPredicate();
		}

		/// <summary>
		/// Brings both views in line with the entity's current routes and returns the hours view.
		/// If no pair still matches a route, it returns empty, both views are cleared and
		/// IsRestricting becomes false. The hours view is the source whenever it is present, so
		/// hours added through MatchesWorkingHours take priority over an older index view. If
		/// neither view exists, for example after the two-argument constructor with no
		/// MatchesWorkingHours call, it throws IllegalStateException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;>;")]
		public virtual Optional GetValueFor(IEntity ie)
		{
			if (masterItem == null && mirrorMaster == null)
			{
				string message = "Unexpected error. The masterItem and the mirror master does not exist.";
				throw new IllegalStateException(message);
			}
			if (masterItem == null)
			{
				return SyncFromMirror(ie);
			}
			return SyncFromMaster(ie);
		}

		/// <summary>
		/// Scans route indices from zero and returns the first route whose visiting resource id
		/// equals the pair's owner and whose duty hours match by hoursMatcher. Example: routes [B
		/// 8-16, A 8-16, A 8-16] and pair (A, 8-16). Index 0 fails on the owner and index 1 matches
		/// by same start and end, so the result is 1. Index 2 is never examined.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;)Ljava/util/OptionalInt;")]
		private static OptionalInt FindRouteIndex(IEntity entity, Pair pair)
		{
			return IntStream.range(0, entity.getRoutes().size()).filter(new RouteMatchPredicate(entity, pair)).findFirst();
		}

		/// <summary>
		/// The owner check runs first, so the hours comparison, which may build a correlator,
		/// happens only for routes of the right owner.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool MatchesRouteAt(IEntity entity, Pair pair, int index)
		{
			ILogicEntityRoute route = (ILogicEntityRoute)entity.getRoutes().get(index);
			return ((IOptimizationElement)route.getCurrentVisitingResource()).getId().Equals(pair.getLeft()) && hoursMatcher.test(pair.getRight(), (IWorkingHours)route.getRouteDutyHours());
		}

		/// <summary>
		/// Boxes the value that weightGetter reads from the route.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Double GetWeight(ILogicEntityRoute iler)
		{
			return Double.valueOf(weightGetter.applyAsDouble(iler));
		}

		/// <summary>
		/// The value is unboxed here, so it must not be null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetWeight(ILogicEntityRoute iler, Double value)
		{
			weightSetter.accept(iler, value.doubleValue());
		}

		/// <summary>
		/// Checks the cheapest case first: the same reference, then identical start and end of the
		/// time windows. Only after both fail does it use a DutyHoursCorrelator, whose overlap must
		/// be strictly positive. Both arguments must be IDutyHours, or the casts fail.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HoursOverlap(IWorkingHours first, IWorkingHours second)
		{
			if (first == second)
			{
				return true;
			}
			if (((IDutyHours)first).getTimeWindow().hasSameStartAndEnd(((IDutyHours)second).getTimeWindow()))
			{
				return true;
			}
			DutyHoursCorrelator correlator = new DutyHoursCorrelator();
			((IDutyHourCorrelator)correlator).setCorrelationInput((IDutyHours)first, (IDutyHours)second);
			return ((IDutyHourCorrelator)correlator).getOverlap() > 0L;
		}

		/// <summary>
		/// Changes the violation in place and returns it, so it fits a stream map step. Every
		/// violation receives the same list object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static IViolation AssignViolationRoutes(List routes, IViolation violation)
		{
			violation.setViolationActorRoutes(routes);
			return violation;
		}

		/// <summary>
		/// Precondition: the right side holds a present OptionalInt, or getAsInt throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Pair ToIndexPair(Pair pair)
		{
			return Pair.of(pair.getLeft(), (object)Integer.valueOf(((OptionalInt)pair.getRight()).getAsInt()));
		}

		/// <summary>
		/// Sorts by ascending index. For example, indices 4, 1, 3 become 1, 3, 4, which is the
		/// order in which AssessRestriction later receives the routes.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int CompareIndex(Pair first, Pair second)
		{
			return Double.compare(((Integer)first.getRight()).intValue(), ((Integer)second.getRight()).intValue());
		}

		/// <summary>
		/// Returns the index view as stored, without syncing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Ljava/lang/Integer;>;>;")]
		public virtual Optional GetIntegerValue()
		{
			return Optional.ofNullable(mirrorMaster);
		}

		/// <summary>
		/// Rebuilds the index view from the hours view, then rebuilds the hours view from the new
		/// index view. The round trip replaces the stored hours with the duty hours of the matched
		/// routes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;>;")]
		private Optional SyncFromMaster(IEntity entity)
		{
			if (masterItem == null)
			{
				string missingMessage = "Unexpected error. The masterItem does not exist.";
				throw new IllegalStateException(missingMessage);
			}
			Optional mirror = MirrorFromMaster(entity, masterItem);
			if (!mirror.isPresent())
			{
				// No stored hours match any route, so both views are dropped together.
				// IsRestricting becomes false, and a later GetValueFor throws until new hours are
				// added.
				masterItem = null;
				mirrorMaster = null;
				return Optional.empty();
			}
			mirrorMaster = (UniquePairList)mirror.get();
			Optional master = MasterFromMirror(entity, mirrorMaster);
			// Each index just found pointed at a route whose resource id matched the owner, so an
			// empty result here breaks that rule and is reported as an error.
			if (!master.isPresent())
			{
				string syncMessage = "Unexpected error. The masterItem and the mirrorMaster cannot be synched.";
				throw new IllegalStateException(syncMessage);
			}
			masterItem = (UniquePairList)master.get();
			return Optional.of(masterItem);
		}

		// The index view of the given hours view: for each shift, the index of the route driven by
		// its owner in those hours, ordered by route index. Empty when no shift is found.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Ljava/lang/Integer;>;>;")]
		private static Optional MirrorFromMaster(IEntity entity, UniquePairList master)
		{
			// Pairs with no matching route are dropped, and the rest are sorted by index before
			// insertion, so insertion order follows route order.
			List indexPairs = (List)((Collection)master.GetPairs()).stream().map(new PairOverlapMapper(entity)).filter(new PairIsPresentPredicate()).map(new PairToIndexPairMapper()).sorted(new PairIndexComparer()).collect(Collectors.toList());
			if (indexPairs.isEmpty())
			{
				return Optional.empty();
			}
			UniquePairList mirror = new UniquePairList(indexMatcher);
			((Collection)indexPairs).stream().forEach(new MirrorSyncConsumer(mirror));
			return Optional.of(mirror);
		}

		// The hours view of the given index view: for each index still holding a route of the same
		// owner, that route's working hours. Empty when no index is valid any more.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Ljava/lang/Integer;>;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;>;")]
		private static Optional MasterFromMirror(IEntity entity, UniquePairList mirror)
		{
			// Pairs whose index is out of range, or now points at another owner's route, are
			// dropped; the rest keep the view's order.
			List hourPairs = (List)((Collection)mirror.GetPairs()).stream().map(new PairRouteMatcher(entity)).filter(new PairOptionalPresentPredicate()).map(new PairRouteHoursMapper()).collect(Collectors.toList());
			if (hourPairs.isEmpty())
			{
				return Optional.empty();
			}
			UniquePairList master = new UniquePairList(hoursMatcher);
			((Collection)hourPairs).stream().forEach(new MirrorSyncConsumer(master));
			return Optional.of(master);
		}

		// The index view built from (owner id, route index) pairs; duplicates are dropped.
		[Signature("(Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;Ljava/lang/Integer;>;>;)Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Ljava/lang/Integer;>;")]
		private static UniquePairList ToMirrorMaster(List l)
		{
			// An empty input still gives a non-null view, so IsRestricting is true until a sync
			// clears it.
			UniquePairList mirror = new UniquePairList(indexMatcher);
			((Collection)l).stream().forEach(new MirrorSyncConsumer(mirror));
			return mirror;
		}

		/// <summary>
		/// Keeps the owner id next to the search result, so later stream steps still know the
		/// owner.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Pair ToRouteIndexPair(IEntity entity, Pair pair)
		{
			return Pair.of(pair.getLeft(), (object)FindRouteIndex(entity, pair));
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsIndexPresent(Pair pair)
		{
			return ((OptionalInt)pair.getRight()).isPresent();
		}

		/// <summary>
		/// Returns the hours view as stored, without syncing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;>;")]
		public virtual Optional GetMasterItem()
		{
			return Optional.ofNullable(masterItem);
		}

		/// <summary>
		/// Same round trip as SyncFromMaster, with the index view as the source. Stored indices are
		/// resolved to routes first, and their duty hours become the hours view. The index view is
		/// then rebuilt from those hours and sorted. Example: with routes [A 8-16, A 8-16] and a
		/// stored index 1, the hours 8-16 are found first at index 0, so the rebuilt view holds 0.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Ljava/util/Optional<Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/UniquePairList<Lcom/draravan/jopt/member/unit/hours/IWorkingHours;>;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Optional SyncFromMirror(IEntity entity)
		{
			if (mirrorMaster == null)
			{
				string missingMessage = "Unexpected error. The mirrorItem does not exist.";
				throw new IllegalStateException(missingMessage);
			}
			Optional master = MasterFromMirror(entity, mirrorMaster);
			if (!master.isPresent())
			{
				// Same clearing rule as in SyncFromMaster.
				masterItem = null;
				mirrorMaster = null;
				return Optional.empty();
			}
			masterItem = (UniquePairList)master.get();
			Optional mirror = MirrorFromMaster(entity, masterItem);
			// Each hours pair came from a route of its owner, and FindRouteIndex finds at least
			// that route because the hours are the same object. An empty result here is therefore
			// treated as an error.
			if (!mirror.isPresent())
			{
				string syncMessage = "Unexpected error. The masterItem and the mirrorMaster cannot be synched.";
				throw new IllegalStateException(syncMessage);
			}
			mirrorMaster = (UniquePairList)mirror.get();
			return Optional.of(masterItem);
		}

		/// <summary>
		/// Only an index below the route count is looked up, so an index left over from a longer
		/// route list gives an empty optional instead of an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Pair MatchRoute(IEntity entity, Pair pair)
		{
			Optional match = Optional.empty();
			if (entity.getRoutes().size() > ((Integer)pair.getRight()).intValue())
			{
				ILogicEntityRoute route = (ILogicEntityRoute)entity.getRoutes().get(((Integer)pair.getRight()).intValue());
				if (((IOptimizationElement)route.getCurrentVisitingResource()).getId().Equals(pair.getLeft()))
				{
					match = Optional.of(route);
				}
			}
			return Pair.of(pair.getLeft(), (object)match);
		}

		/// <summary>
		/// Precondition: the optional route is present, which PairOptionalPresentPredicate ensures
		/// before this runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Pair ToRouteHours(Pair pair)
		{
			return Pair.of(pair.getLeft(), (object)(IWorkingHours)((ILogicEntityRoute)((Optional)pair.getRight()).get()).getRouteDutyHours());
		}

		/// <summary>
		/// Uses entity.getRoute directly, with no bounds or owner check, unlike MatchRoute.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static ILogicEntityRoute GetRouteAt(IEntity entity, Pair pair)
		{
			return entity.getRoute(((Integer)pair.getRight()).intValue());
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsRoutePresent(Pair pair)
		{
			return ((Optional)pair.getRight()).isPresent();
		}

		/// <summary>
		/// Starts with an index view only; the first GetValueFor fills the hours view from the
		/// entity's routes at those indices.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/String;Ljava/lang/Integer;>;>;Ljava/util/function/ToDoubleFunction<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Ljava/util/function/ObjDoubleConsumer<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)V")]
		protected internal WorkingHourCostConstraint(List l, ToDoubleFunction tdf, ObjDoubleConsumer odc)
		{
			weightSetter = odc;
			weightGetter = tdf;
			mirrorMaster = ToMirrorMaster(l);
		}

		/// <summary>
		/// Starts with neither view, so IsRestricting is false and GetValueFor throws until
		/// MatchesWorkingHours adds hours.
		/// </summary>
		[Signature("(Ljava/util/function/ToDoubleFunction<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Ljava/util/function/ObjDoubleConsumer<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal WorkingHourCostConstraint(ToDoubleFunction tdf, ObjDoubleConsumer odc)
		{
			weightSetter = odc;
			weightGetter = tdf;
		}

		/// <summary>
		/// Syncs only when one of the two views is absent; when both are present, it uses the index
		/// view as stored. It returns null when the sync leaves no index view, and an empty result
		/// when all mapped routes are already assessed. It can throw through GetValueFor when
		/// neither view exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult AssessRestriction(IEntity ie, ILogicEntityRoute iler, CostAdjuster costAdjuster, IPropertyProvider ipp, bool withViolations)
		{
			Optional mirror = GetIntegerValue();
			if (!mirror.isPresent() || !GetMasterItem().isPresent())
			{
				// The return value is discarded; the call is made for its effect on the two
				// fields, which are read again below.
				GetValueFor(ie);
				mirror = GetIntegerValue();
			}
			if (!mirror.isPresent())
			{
				return null;
			}
			// The routes keep the index view's order.
			List routes = (List)((Collection)((UniquePairList)mirror.get()).GetPairs()).stream().map(new RouteFromPairFunction(ie)).collect(Collectors.toList());
			if (((Collection)routes).stream().anyMatch(new UnassessedRoutePredicate()))
			{
				return AssessRestrictionWithRoutes(ie, iler, routes, costAdjuster, ipp, withViolations);
			}
			return new EntityRestrictionResult();
		}

		/// <summary>
		/// Swaps this constraint's stored cost on the entity for a new one, so repeated assessments
		/// do not add up. Example: stored 5, cost pairs with left values 3 and -1. The total goes
		/// down by 5 and up by 2, and 2 is stored. With values 1 and -4 the sum is -3: the total
		/// goes down by 5, 0 is stored and nothing is added. l1 is the route list set on
		/// violations; l2 holds (cost, optional violation) pairs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/member/unit/condition/workinghour/multiconstraint/IWorkingHoursMultiConstraint;Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Ljava/util/List<Lorg/apache/commons/lang3/tuple/Pair<Ljava/lang/Double;Ljava/util/Optional<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;>;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public static IEntityRestrictionResult AssessRouteCosts(IWorkingHoursMultiConstraint constraint, IEntity ie, ILogicEntityRoute iler, List l1, List l2, bool withViolations)
		{
			// A constraint with no stored item counts as 0, so the first pass subtracts nothing.
			double previousCost = ((Double)ie.getMultiWorkingHoursConstraintController().getConstraint2CostItemMap().getOrDefault(constraint, Double.valueOf(0.0))).doubleValue();
			ie.getMultiWorkingHoursConstraintController().addWorkingHourConstraintCost(-previousCost);
			// A negative weight on an unassessed route stops the assessment with an
			// IllegalStateException.
			if (constraint.GetWeight(iler).doubleValue() < 0.0 && iler.isUnassessed())
			{
				throw new IllegalStateException();
			}
			double cost = ((Collection)l2).stream().mapToDouble(new PairLeftToDouble()).sum();
			ie.getMultiWorkingHoursConstraintController().putConstraint2CostItem(constraint, (cost > 0.0) ? cost : 0.0);
			// Only positive costs are added to the entity total, and the stored item holds the
			// same amount, so the next pass subtracts exactly what was added.
			if (cost > 0.0)
			{
				ie.getMultiWorkingHoursConstraintController().addWorkingHourConstraintCost(cost);
			}
			// Only for an unassessed route when violations are wanted. The full sum, even a
			// negative one, is added to the route's cost and to its weight through SetThreshold.
			if (iler.isUnassessed() && withViolations)
			{
				iler.getRouteCostAndViolationController().addCost(cost);
				constraint.SetThreshold(iler, Double.valueOf(cost));
			}
			EntityRestrictionResult result = new EntityRestrictionResult();
			if (withViolations)
			{
				// Cost pairs without a violation are skipped; each remaining violation gets l1 as
				// its actor routes.
				List violations = (List)((Collection)l2).stream().map(new PairRightOptional()).filter(new OptionalPresentPredicate()).map(new OptionalViolationGetter()).map(new ViolationRoutesAssigner(l1))
					.collect(Collectors.toList());
				result.addViolations(violations);
			}
			return result;
		}

		/// <summary>
		/// Adds value to the route's current weight through the getter and setter. Example: a
		/// weight of 2.5 plus 1.5 writes 4.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetThreshold(ILogicEntityRoute iler, Double value)
		{
			Double current = GetWeight(iler);
			Double sum = Double.valueOf(current.doubleValue() + value.doubleValue());
			SetWeight(iler, sum);
		}

		/// <summary>
		/// True while either view exists; a sync that finds no match clears both and makes this
		/// false.
		/// </summary>
		public virtual bool IsRestricting()
		{
			return masterItem != null || mirrorMaster != null;
		}

		/// <summary>
		/// Adds an (owner id, hours) pair to the hours view, creating the view with hoursMatcher on
		/// first use, and returns TryAdd's result. The index view is left unchanged. If an index
		/// view already exists, the next AssessRestriction finds both views present and does not
		/// resync.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool MatchesWorkingHours(string str, IWorkingHours iwh)
		{
			// A null owner or null hours throws IllegalStateException before any state changes.
			if (iwh == null || str == null)
			{
				string message = "Hours and owner can not be null!";
				throw new IllegalStateException(message);
			}
			if (masterItem == null)
			{
				masterItem = new UniquePairList(hoursMatcher);
				return masterItem.TryAdd(str, (object)iwh);
			}
			return masterItem.TryAdd(str, (object)iwh);
		}
	}
}
