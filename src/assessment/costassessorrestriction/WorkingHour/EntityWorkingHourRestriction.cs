/*
 * Collects the working-hour multi-constraints of an entity's routes and reports the ones that are
 * violated. EvaluateRestrictions streams the entity's routes and pairs each route with every
 * multi-constraint of its duty hours. It keeps only restricting constraints, and only the first
 * pair for each constraint, then hands each pair to AssessPair. AssessPair lets the constraint
 * assess itself against its route, and every pair shares this instance's cost adjuster and
 * property provider. The nested classes are the stream's filters and mappers, each forwarding to
 * one helper, and only non-null results that carry violations are returned.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.condition.workinghour.multiconstraint;
using com.draravan.jopt.member.unit.hours;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;
using org.apache.commons.lang3.tuple;

namespace com.draravan.jopt.assessment.costassessorrestriction.WorkingHour
{
	public class EntityWorkingHourRestriction : java.lang.Object, IEntityWorkingHourRestriction, IEntityCostAssessorRestriction
	{
		/// <summary>
		/// Created once in the constructor and passed to every constraint assessment, so all pairs
		/// of all calls share one adjuster.
		/// </summary>
		private EntityCostAdjuster costAdjuster;

		/// <summary>
		/// Not null after construction, because SetPropertyProvider substitutes a default when none
		/// is given.
		/// </summary>
		private IPropertyProvider propertyProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityWorkingHourRestriction(IPropertyProvider ipp)
		{
			costAdjuster = new EntityCostAdjuster();
			this.SetPropertyProvider(ipp);
		}

		/// <summary>
		/// A result with an empty violation list counts as passing, and HasViolationsPredicate
		/// drops it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool HasViolations(IEntityRestrictionResult iern)
		{
			return !iern.getViolations().isEmpty();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPropertyProvider(IPropertyProvider ipp)
		{
			// A null argument falls back to a DefaultPropertyProvider, so the constraints never
			// receive a null provider.
			if (ipp == null)
			{
				propertyProvider = new DefaultPropertyProvider();
			}
			else
			{
				propertyProvider = ipp;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Synthetic)]
		private IEntityRestrictionResult AssessPair(IEntity ie, bool b, Pair pair)
		{
			int num = (b ? 1 : 0);
			// The pair's left is the route and its right is the constraint, in the order
			// CreatePair builds them. The constraint does the assessment, and the flag is
			// forwarded unchanged.
			return ((IWorkingHoursMultiConstraint)pair.getRight()).AssessRestriction(ie, (ILogicEntityRoute)pair.getLeft(), costAdjuster, propertyProvider, num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static List ToRouteConstraintPairs(ILogicEntityRoute iler)
		{
			// Yields one (route, constraint) pair per multi-constraint, in list order. A route
			// without multi-constraints would give an empty list, but EvaluateRestrictions filters
			// such routes out first.
			List multiConstraints = ((IWorkingHours)iler.getRouteDutyHours()).getMultiConstraints();
			return (List)((Collection)multiConstraints).stream().map(new RouteConstraintPairFactory(iler)).collect(Collectors.toList());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static Pair CreatePair(ILogicEntityRoute iler, IWorkingHoursMultiConstraint constraint)
		{
			return Pair.of(iler, constraint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool AddKey(Set set, Function function, Pair pair)
		{
			// Set.add returns true only when the key was absent, so the first pair with a given
			// key passes and later pairs with that key fail.
			return set.add(function.apply(pair));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/function/Function<Lorg/apache/commons/lang3/tuple/Pair<Lcom/draravan/jopt/member/" +
		           "bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/condition/workinghour/a" +
		           "/c;>;*>;)Ljava/util/function/Predicate<Lorg/apache/commons/lang3/tuple/Pair<Lcom/" +
		           "draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/condit" +
		           "ion/workinghour/a/c;>;>;")]
		private static Predicate DistinctByKey(Function function)
		{
			// A fresh concurrent key set is made per call, so keys seen in one evaluation do not
			// suppress pairs in the next.
			ConcurrentHashMap.KeySetView seen = ConcurrentHashMap.newKeySet();
			return new DistinctKeyPredicate(seen, function);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool IsRestricting(Pair pair)
		{
			return ((IWorkingHoursMultiConstraint)pair.getRight()).IsRestricting();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static bool HasMultiConstraints(ILogicEntityRoute iler)
		{
			// XOR with true negates, so this is true when the route has at least one
			// multi-constraint.
			return ((IWorkingHours)iler.getRouteDutyHours()).getMultiConstraints().isEmpty() ^ true;
		}

		/// <summary>
		/// Marked synchronized, so calls on one instance run one at a time.
		/// </summary>
		[Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Z)Ljava/util/List<Lcom/draravan/jopt/assessme" +
		           "nt/costassessorrestriction/restrictionresult/IEntityRestrictionResult;>;")]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual List EvaluateRestrictions(IEntity ie, bool b)
		{
			int num = (b ? 1 : 0);
			// Example: route R1 has constraints A and B, and route R2 shares A. If all of them
			// restrict, the pairs are (R1,A), (R1,B) and (R2,A), and the distinct-by-constraint
			// filter keeps only (R1,A) and (R1,B). A shared constraint is therefore assessed once,
			// against the first route that reaches it. Restricting is checked before distinctness,
			// so a non-restricting pair never claims a key.
			List pairs = (List)((Collection)ie.getRoutes()).stream()
				.filter(new HasConstraintsPredicate())
				.map(new RouteConstraintPairMapper())
				.flatMap(new ListToStreamFunction())
				.filter(new HasActiveConstraintPredicate())
				.filter(DistinctByKey(new PairRightSelector()))
				.collect(Collectors.toList());
			// With nothing to assess, a new empty list is returned without starting the second
			// stream.
			if (pairs.isEmpty())
			{
				return new ArrayList();
			}
			// Each surviving pair is assessed, and null results and results without violations are
			// dropped, so an empty list means no working-hour violation was found.
			return (List)((Collection)pairs).stream()
				.map(new RestrictionEvaluator(this, ie, num != 0))
				.filter(new NonNullResultPredicate())
				.filter(new HasViolationsPredicate())
				.collect(Collectors.toList());
		}

		public virtual void UpdateEntity(IEntity ie)
		{
		}

		/// <summary>
		/// Keeps only routes whose duty hours carry multi-constraints.
		/// </summary>
		private sealed class HasConstraintsPredicate : Predicate
		{
			public bool test(object t)
			{
				return HasMultiConstraints((ILogicEntityRoute) t);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class RouteConstraintPairMapper : Function
		{
			public object apply(object t)
			{
				return ToRouteConstraintPairs((ILogicEntityRoute) t);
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
		/// Turns each route's pair list into a stream, so flatMap merges them into one stream of
		/// pairs.
		/// </summary>
		private sealed class ListToStreamFunction : Function
		{
			public object apply(object t)
			{
				return ((Collection)(List) t).stream();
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

		private sealed class HasActiveConstraintPredicate : Predicate
		{
			public bool test(object t)
			{
				return IsRestricting((Pair) t);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Key extractor for the distinct filter, so pairs are compared by their constraint rather
		/// than their route.
		/// </summary>
		private sealed class PairRightSelector : Function
		{
			public object apply(object t)
			{
				return ((Pair) t).getRight();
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
		/// Captures the owner, entity and flag of one EvaluateRestrictions call, so each pair can
		/// be assessed through AssessPair.
		/// </summary>
		private sealed class RestrictionEvaluator : Function
		{
			private readonly EntityWorkingHourRestriction owner;

			private readonly IEntity entity;
			private readonly bool flag;

			internal RestrictionEvaluator(EntityWorkingHourRestriction owner, IEntity ie, bool b)
			{
				this.owner = owner;
				entity = ie;
				flag = b;
			}

			public object apply(object t)
			{
				return owner.AssessPair(entity, flag, (Pair) t);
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

		private sealed class NonNullResultPredicate : Predicate
		{
			public bool test(object t)
			{
				return Objects.nonNull((IEntityRestrictionResult) t);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		private sealed class HasViolationsPredicate : Predicate
		{
			public bool test(object t)
			{
				return HasViolations((IEntityRestrictionResult) t);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// A stateful filter whose key set grows with every passing pair, so it fits only the
		/// single stream it was created for.
		/// </summary>
		private sealed class DistinctKeyPredicate : Predicate
		{
			private readonly Set seenKeys;

			private readonly Function keyExtractor;

			internal DistinctKeyPredicate(Set set, Function function)
			{
				seenKeys = set;
				keyExtractor = function;
			}

			public bool test(object t)
			{
				return AddKey(seenKeys, keyExtractor, (Pair) t);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Binds one route, so each of its constraints maps to a (route, constraint) pair.
		/// </summary>
		private sealed class RouteConstraintPairFactory : Function
		{
			private readonly ILogicEntityRoute route;

			internal RouteConstraintPairFactory(ILogicEntityRoute iler)
			{
				route = iler;
			}

			public object apply(object t)
			{
				return CreatePair(route, (IWorkingHoursMultiConstraint)t);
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
	}
}
