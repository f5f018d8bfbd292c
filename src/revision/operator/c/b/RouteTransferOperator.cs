/*
 * Moves every element that qualifies out of one non-finalized route that has optimizable elements.
 * They go into a non-finalized route chosen by NoOptimizableElementsPredicate and the
 * earlier-start filter built from the source. threeOptSwap picks both routes through
 * RouteSelection and filters the source's elements with TransferPredicate, which calls
 * condition_applicability. It then applies the move to a partial copy of the two routes. invoke
 * maps each entity through threeOptSwap using EntityMapper.
 */
using System;
using System.Collections.Generic;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.revision.@operator.e;
using com.draravan.jopt.revision.@operator.helper.condition;
using com.draravan.jopt.util.EntityRouting2;
using java.util;
using java.lang;
using java.util.concurrent;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.c.b
{
	public class RouteTransferOperator : AlternateOperatorBase
	{
		/// <summary>
		/// Starts at 10000 and is changed through the setter.
		/// </summary>
		private int maxAssignableProbabilityScore;

		private IConditionWatchdog conditionWatchdog;

		/// <summary>
		/// Random tries for each of the two route searches. A negative index means no route
		/// matched.
		/// </summary>
		private const int maxRandomMatingTries = 5;

		public RouteTransferOperator(IEntityCostAssessor ieca) : base(ieca)
		{
			maxAssignableProbabilityScore = 10000;
			conditionWatchdog = new ConditionWatchdog();
		}

		private IEntity threeOptSwap(IEntity entity)
		{

			int fromRouteIndex;
			ILogicEntityRoute from_route;

			{
				Predicate filter = RouteSelection.OptimizableElementsPredicate.@and(RouteSelection.NotFinalizedPredicate);

				fromRouteIndex = RouteSelection.FindRandomMatchingRouteIndex(entity, Optional.of(filter), maxRandomMatingTries);

				//entity not have enough orders (nodes) for operation!
				if (fromRouteIndex < 0)
				{
					return entity;
				}

				from_route = entity.getRoute(fromRouteIndex);
			}

			int toRouteIndex;
			ILogicEntityRoute to_route;
			{
				// The target filter is built from the chosen source route, so the source must be
				// fixed first.
				Predicate filter = RouteSelection.NoOptimizableElementsPredicate.@and(RouteSelection.NotFinalizedPredicate).@and((Predicate)RouteSelection.EarlierStartPredicateFactory.apply(from_route));

				toRouteIndex = RouteSelection.FindRandomMatchingRouteIndex(entity, Optional.of(filter), maxRandomMatingTries);

				if (toRouteIndex < 0)
				{
					return entity;
				}

				to_route = entity.getRoute(toRouteIndex);
			}

			//collect orders can be moved
			List compatibleList = (List)from_route.getRouteOptimizableElements().stream().filter(new TransferPredicate(this, to_route, from_route)).collect(Collectors.toList());

			//entity not have enough orders (nodes) for operation!
			if (compatibleList.isEmpty())
			{
				// Returning here means no copy is made when nothing qualifies.
				return entity;
			}

			ArrayList partialRoutes = new ArrayList(2);
			partialRoutes.add(from_route);
			partialRoutes.add(to_route);
			IEntity partialCopy = entity.partialCopy(partialRoutes);
			ILogicEntityRoute from_route_copy = partialCopy.getRoute(fromRouteIndex);
			ILogicEntityRoute to_route_copy = partialCopy.getRoute(toRouteIndex);

			// The elements were picked from the original source route. They are added to the
			// target copy first and then removed from the source copy, in compatibleList order.
			to_route_copy.addAllToOptimizableElements(compatibleList);
			from_route_copy.removeAllFromOptimizableElements(compatibleList);

			to_route_copy.setIsUnassessed(true);
			from_route_copy.setIsUnassessed(true);

			return partialCopy;
		}

		/// <summary>
		/// TransferPredicate passes the target route as fromRoute and the source route as toRoute.
		/// As a result, the element's merged duty hours are compared with the target route's
		/// window, and the watchdog receives the source route first. The overlap setting is read on
		/// every call.
		/// </summary>
		private bool condition_applicability(ILogicEntityRoute fromRoute, ILogicEntityRoute toRoute, IOptimizationElement element)
		{
			TimeWindow fromElement = EntityRouteHelper.MergeTimeWindows(element.getDutyHours());
			TimeWindow toRouteTW = fromRoute.getRouteDutyHours().getTimeWindow();

			if (getAssessor().getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap() && !TimeWindow.hasOverlap(fromElement, toRouteTW))
			{
				return false;
			}

			return conditionWatchdog.auditRoute2Route(getAssessor(), toRoute, fromRoute, element);
		}

		/// <summary>
		/// Each entity maps to its partial copy, or to itself when no move is possible.
		/// </summary>
		public override List invoke(List list)
		{

			if (list == null || list.isEmpty())
			{
				throw new IllegalArgumentException("Entities can't be empty or null!");
			}

			return (List)list.stream().map(new EntityMapper(this)
			).collect(Collectors.toList());

		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			maxAssignableProbabilityScore = i;
		}

		public override int getNumRequiredEntites()
		{
			return 1;
		}

		/// <summary>
		/// Stream adapter that runs threeOptSwap on each entity.
		/// </summary>
		private sealed class EntityMapper : java.util.function.Function
		{
			private readonly RouteTransferOperator outer;

			public EntityMapper(RouteTransferOperator outer)
			{
				this.outer = outer;
			}

			public object apply(object entity)
			{
				return outer.threeOptSwap((IEntity)entity);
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
		/// Holds the two routes chosen by threeOptSwap so each source element can be tested inside
		/// the stream filter.
		/// </summary>
		private sealed class TransferPredicate : java.util.function.Predicate
		{
			private readonly RouteTransferOperator outer;

			private readonly ILogicEntityRoute targetRoute;

			private readonly ILogicEntityRoute sourceRoute;

			public TransferPredicate(RouteTransferOperator outer, ILogicEntityRoute targetRoute, ILogicEntityRoute sourceRoute)
			{
				this.outer = outer;
				this.targetRoute = targetRoute;
				this.sourceRoute = sourceRoute;
			}

			public bool test(object element)
			{
				return outer.condition_applicability(targetRoute, sourceRoute, (IOptimizationElement)element);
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
	}
}
