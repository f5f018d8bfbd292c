/*
 * Moves a random contiguous segment of elements. Between two routes the segments are exchanged;
 * within one route the segment moves to the opposite end. ExchangeSegments finds a source route
 * that has optimizable elements and is not finalized, and a target route that is not finalized.
 * Each search gets routeCount as its last argument, and both may land on the same route. The edits
 * are made on a partial copy that holds only the affected routes, and each edited route is flagged
 * unassessed. invoke maps every entity through EntityMapper and MapEntity to this method.
 */
using System;
using System.Collections.Generic;
using java.lang;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.revision.@operator.helper.condition;

namespace com.draravan.jopt.revision.@operator.c.b
{
    public class SegmentExchange : com.draravan.jopt.revision.@operator.AlternateOperatorBase
	{
		private int maxAssignableProbabilityScore;
		private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog conditionWatchdog;

		public SegmentExchange(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
			: base(ieca)
		{
			this.maxAssignableProbabilityScore = 10000;
			this.conditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
		}
		private com.draravan.jopt.member.bucket.entity.IEntity ExchangeSegments(com.draravan.jopt.member.bucket.entity.IEntity m)
		{
			int routeCount = m.getRouteCount();
			if (routeCount == 0)
			{
				return m;
			}
			java.util.function.Predicate sourcePredicate = com.draravan.jopt.revision.@operator.e.RouteSelection.OptimizableElementsPredicate.and(com.draravan.jopt.revision.@operator.e.RouteSelection.NotFinalizedPredicate);
			// A negative index from either search means no matching route, and the input entity is
			// returned.
			int sourceIndex = com.draravan.jopt.revision.@operator.e.RouteSelection.FindRandomMatchingRouteIndex(m, java.util.Optional.of(sourcePredicate), routeCount);
			if (sourceIndex < 0)
			{
				return m;
			}
			java.util.function.Predicate targetPredicate = com.draravan.jopt.revision.@operator.e.RouteSelection.NotFinalizedPredicate;
			int targetIndex = com.draravan.jopt.revision.@operator.e.RouteSelection.FindRandomMatchingRouteIndex(m, java.util.Optional.of(targetPredicate), routeCount);
			if (targetIndex < 0)
			{
				return m;
			}
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute sourceRoute = m.getRoute(sourceIndex);
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute = m.getRoute(targetIndex);
			int routeOptimizableElementCount = sourceRoute.getRouteOptimizableElementCount();
			int targetElementCount = targetRoute.getRouteOptimizableElementCount();
			// segmentStart lies in [0, count-1] and segmentLength in [0, count-segmentStart], so
			// segmentStart+segmentLength never exceeds count. Example: count 4 and start 1 allow
			// lengths 0 to 3.
			int segmentStart = base.nextInt(routeOptimizableElementCount).intValue();
			int segmentLength = base.nextInt(routeOptimizableElementCount - segmentStart + 1).intValue();
			// A zero length becomes 1, and when segmentStart is above 1 the start also steps back
			// by one. Example: count 5, start 3, length 0 gives the segment [2, 3).
			if (segmentLength == 0)
			{
				if (segmentStart > 1)
				{
					segmentLength = 1;
					segmentStart--;
				}
				else
				{
					segmentLength = 1;
				}
			}

			if (sourceRoute != targetRoute)
			{
				java.util.List routes = new java.util.ArrayList(2);
				routes.add(sourceRoute);
				routes.add(targetRoute);
				com.draravan.jopt.member.bucket.entity.IEntity entity = m.partialCopy(routes);
				com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedSource = entity.getRoute(sourceIndex);
				com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedTarget = entity.getRoute(targetIndex);
				int targetStart = 0;
				int targetLength = 0;
				// The target segment uses the same ranges, but its length may stay 0. An empty
				// target always gives an empty segment at 0, so the exchange becomes a one-way
				// move of the source segment.
				if (targetElementCount > 0)
				{
					targetStart = base.nextInt(targetElementCount).intValue();
					targetLength = base.nextInt(targetElementCount - targetStart + 1).intValue();
				}
				// Both segments are copied into new lists before any removal, so the later edits
				// to the routes leave them as drawn.
				java.util.List sourceSegment = new java.util.ArrayList(copiedSource.getOptimizableElementsSubList(segmentStart, segmentStart + segmentLength));
				java.util.List targetSegment = new java.util.ArrayList(copiedTarget.getOptimizableElementsSubList(targetStart, targetStart + targetLength));
				this.conditionWatchdog.auditRoute2Route(base.getAssessor(), copiedSource, copiedTarget, sourceSegment);
				this.conditionWatchdog.auditRoute2Route(base.getAssessor(), copiedTarget, copiedSource, targetSegment);
				copiedSource.removeAllFromOptimizableElements(sourceSegment);
				// Each segment goes to the front or the end of the other route with equal odds,
				// decided separately for each route.
				int insertSourceFirst = (java.lang.Math.random() < 0.5) ? 1 : 0;
				if (insertSourceFirst != 0)
				{
					copiedSource.addAllToOptimizableElements(0, targetSegment);
				}
				else
				{
					copiedSource.addAllToOptimizableElements(targetSegment);
				}
				copiedSource.setIsUnassessed(true);
				copiedTarget.removeAllFromOptimizableElements(targetSegment);
				int insertTargetFirst = (java.lang.Math.random() < 0.5) ? 1 : 0;
				if (insertTargetFirst != 0)
				{
					copiedTarget.addAllToOptimizableElements(0, sourceSegment);
				}
				else
				{
					copiedTarget.addAllToOptimizableElements(sourceSegment);
				}
				copiedTarget.setIsUnassessed(true);
				return entity;
			}
			// Same-route case: only that route is copied, and its segment is removed and
			// reinserted as a block.
			java.util.List singleRoute = new java.util.ArrayList(2);
			singleRoute.add(sourceRoute);
			com.draravan.jopt.member.bucket.entity.IEntity copy = m.partialCopy(singleRoute);
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedRoute = copy.getRoute(sourceIndex);
			java.util.List segment = new java.util.ArrayList(copiedRoute.getOptimizableElementsSubList(segmentStart, segmentStart + segmentLength));
			copiedRoute.removeAllFromOptimizableElements(segment);
			// Integer halving picks the opposite end. Example: count 5 gives 2, so a start of 2 or
			// more moves the segment to the front, and a start of 0 or 1 moves it to the end.
			if (segmentStart >= routeOptimizableElementCount / 2)
			{
				copiedRoute.addAllToOptimizableElements(0, segment);
			}
			else
			{
				copiedRoute.addAllToOptimizableElements(segment);
			}
			copiedRoute.setIsUnassessed(true);
			return copy;
		}
		private com.draravan.jopt.member.bucket.entity.IEntity MapEntity(com.draravan.jopt.member.bucket.entity.IEntity m)
		{
			com.draravan.jopt.member.bucket.entity.IEntity entity = this.ExchangeSegments(m);
			return entity;
		}
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		public override java.util.List invoke(java.util.List l)
		{
			// A null or empty batch fails with IllegalArgumentException before any entity is
			// touched.
			if (l == null || l.isEmpty())
			{
				string message = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(message);
			}
			// Each entity is mapped on its own and kept in list order.
			return (java.util.List)l.stream()
				.map(new EntityMapper(this))
				.collect(java.util.stream.Collectors.toList());
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return this.maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			this.maxAssignableProbabilityScore = i;
		}
		/// <summary>
		/// Each entity is transformed independently, so a single entity is enough for a call.
		/// </summary>
		public override int getNumRequiredEntites()
		{
			return 1;
		}

		/// <summary>
		/// Adapts MapEntity to the Java Function interface that the stream needs; compose and
		/// andThen delegate to that interface's default methods.
		/// </summary>
		private sealed class EntityMapper : java.util.function.Function
		{
			private readonly SegmentExchange owner;

			internal EntityMapper(SegmentExchange owner)
			{
				this.owner = owner;
			}

			public object apply(object m)
			{
				return this.owner.MapEntity((com.draravan.jopt.member.bucket.entity.IEntity)m);
			}

			public java.util.function.Function compose(java.util.function.Function m)
			{
				return java.util.function.Function.__DefaultMethods.compose(this, m);
			}

			public java.util.function.Function andThen(java.util.function.Function m)
			{
				return java.util.function.Function.__DefaultMethods.andThen(this, m);
			}
		}
	}
}
