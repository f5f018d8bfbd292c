/*
 * Picks two random non-finalized routes that hold optimizable elements and passes them to
 * RouteMerger.MergeRoutePositions when both hold more than three such elements. invoke maps each
 * entity through MergeRandomRoutes and returns the same entity objects, with no cost assessment
 * here. Every early exit also returns the input entity as it was.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.revision.@operator.e;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a.b
{
	public class RelocationOperator : AlternateOperatorBase
	{
		/// <summary>
		/// Both lookups use the same two conditions, combined in opposite order, and pass
		/// routeCount as the last argument; a negative index from either lookup ends the attempt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEntity MergeRandomRoutes(IEntity entity)
		{
			int routeCount = (int)entity.getRouteCount();
			if (routeCount == 0)
			{
				return entity;
			}
			Predicate firstFilter = RouteSelection.OptimizableElementsPredicate.and(RouteSelection.NotFinalizedPredicate);
			int firstIndex = RouteSelection.FindRandomMatchingRouteIndex(entity, Optional.of((object)firstFilter), routeCount);
			if (firstIndex < 0)
			{
				return entity;
			}
			Predicate secondFilter = RouteSelection.NotFinalizedPredicate.and(RouteSelection.OptimizableElementsPredicate);
			int secondIndex = RouteSelection.FindRandomMatchingRouteIndex(entity, Optional.of((object)secondFilter), routeCount);
			if (secondIndex < 0)
			{
				return entity;
			}
			ILogicEntityRoute route = entity.getRoute(firstIndex);
			ILogicEntityRoute route2 = entity.getRoute(secondIndex);
			int routeOptimizableElementCount = (int)route.getRouteOptimizableElementCount();
			int routeOptimizableElementCount2 = (int)route2.getRouteOptimizableElementCount();
			// Routes with three or fewer optimizable elements are left alone: counts 4 and 5
			// merge, while 4 and 3 do not.
			if (routeOptimizableElementCount > 3 && routeOptimizableElementCount2 > 3)
			{
				RouteMerger.MergeRoutePositions(route, route2);
			}
			return entity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelocationOperator(IEntityCostAssessor assessor)
			: 
			base(assessor)
		{
			// The score ceiling starts at 10000; setMaxAssignableProbabilityScore can replace it.
			maxAssignableProbabilityScore = 10000;
		}

		/// <summary>
		/// Null or empty input throws IllegalArgumentException; otherwise the results keep the
		/// input order, one per entity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List invoke(List entities)
		{
			if (entities != null && !entities.isEmpty())
			{
				return (List)((Collection)entities).stream().map(new RelocationEntityMapper(this)).collect(Collectors.toList());
			}
			string text = "Entities can't be empty or null!";
			throw new IllegalArgumentException(text);
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int maxAssignableProbabilityScore)
		{
			this.maxAssignableProbabilityScore = maxAssignableProbabilityScore;
		}

		public override int getNumRequiredEntites()
		{
			return 1;
		}

		private int maxAssignableProbabilityScore;

		/// <summary>
		/// Function adapter through which the stream in invoke reaches the private
		/// MergeRandomRoutes.
		/// </summary>
		private sealed class RelocationEntityMapper : Function
		{
			private readonly RelocationOperator owner;

			internal RelocationEntityMapper(RelocationOperator owner)
			{
				this.owner = owner;
			}

			public object apply(object obj)
			{
				return this.owner.MergeRandomRoutes((IEntity)obj);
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
