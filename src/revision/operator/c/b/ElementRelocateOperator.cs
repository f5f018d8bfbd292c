/*
 * Applies a random or-opt move to each entity: it cuts a run of optimizable elements from one
 * non-finalized route and inserts it into another route, or it shifts one element within the same
 * route. The target route is found through RouteSelection filters built from the source route.
 * Some of these filters are switched on by coin flips, and one by the overlap setting read at
 * construction. All edits happen on a partial copy of the two routes, and the condition watchdog
 * decides whether the run may move.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
	public class ElementRelocateOperator : AlternateOperatorBase
	{
		private IConditionWatchdog conditionWatchdog;


		/// <summary>
		/// Read once at construction. When set, the target must overlap the merged duty hours of
		/// the run's first element, both during the route search and again on the copy.
		/// </summary>
		private readonly bool changeOnlyIfOverlap;
		private int maxAssignableProbabilityScore;
		/// <summary>
		/// Random tries handed to FindRandomMatchingRouteIndex for the source and the target
		/// search.
		/// </summary>
		private const int MAX_OR_OPT_RETRY = 10;


		public ElementRelocateOperator(IEntityCostAssessor ieca) : base(ieca)
		{
			maxAssignableProbabilityScore = 10000;
			conditionWatchdog = new ConditionWatchdog();
			changeOnlyIfOverlap = getAssessor().getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap();
		}


		/// <summary>
		/// Returns the input entity when no usable source or target route is found, or when either
		/// one is finalized. Otherwise it returns the partial copy, which stays unchanged and
		/// unflagged if the move is rejected.
		/// </summary>
		private IEntity orOpt(IEntity entity)
		{

			int nbEntityRoutes = entity.getRouteCount();

			if (nbEntityRoutes == 0)
			{
				return entity;
			}

			int y_routeIndex = RouteSelection.FindRandomMatchingRouteIndex(entity, Optional.of(RouteSelection.OptimizableElementsPredicate.@and(RouteSelection.NotFinalizedPredicate)), MAX_OR_OPT_RETRY);
			if (y_routeIndex < 0)
			{
				return entity;
			}

			ILogicEntityRoute y_route = entity.getRoute(y_routeIndex);

			if (y_route.isFinalized())
			{
				return entity;
			}

			int nbRouteOptimizableElementY = y_route.getRouteOptimizableElementCount();

			if (nbRouteOptimizableElementY == 0)
			{
				return entity;
			}

			int yRouteBound = nextInt(nbRouteOptimizableElementY).intValue();
			// The bound leaves room for yRouteBound + offset to reach the element count. For
			// example, with 4 elements and yRouteBound 1 the bound is 4, so a draw of 3 takes
			// elements 1 to 3, and a draw of 0 selects none.
			int yRouteOffset = nextInt(nbRouteOptimizableElementY - yRouteBound + 1).intValue(); //nbRouteOptimizableElementY - yRouteBound + 1

			//find other route for or_opt
			Predicate filter2 = (Predicate)RouteSelection.OtherRoutePredicateFactory.apply(y_route);


			if (changeOnlyIfOverlap)
			{
				filter2 = filter2.@and((Predicate)RouteSelection.OverlapPredicateFactory.apply(y_route, EntityRouteHelper.MergeTimeWindows(y_route.getRouteOptimizableElement(yRouteBound).getDutyHours())));
			}

			// When true, the target must share the source's resource. The search then runs near
			// the source index, within a span sized by the duty-hours count of the current
			// visiting resource.
			bool ORopt3 = java.lang.Math.random() < 0.5 ? true : false;

			if (ORopt3)
			{
				filter2 = filter2.@and((Predicate)RouteSelection.SameResourcePredicateFactory.apply(y_route));
			}

			bool ORopt2 = java.lang.Math.random() < 0.5 ? true : false;

			// Both inner branches add the same earlier-start filter, so it applies whenever ORopt2
			// holds and the working-hours index is above 0.
			if (ORopt2 && y_route.getCurrentVisitingResourceWorkingHoursIndex() > 0) //cvr should be at least 2nd work_hours (0 is first)
			{
				if (ORopt3 && y_route.getCurrentVisitingResourceWorkingHoursIndex() > 0)
				{
					filter2 = filter2.@and((Predicate)RouteSelection.EarlierStartPredicateFactory.apply(y_route));
				}
				else if (!ORopt3)
				{
					filter2 = filter2.@and((Predicate)RouteSelection.EarlierStartPredicateFactory.apply(y_route));
				}
			}

			int x_routeIndex;

			if (ORopt3)
			{
				x_routeIndex = RouteSelection.FindRandomMatchingRouteIndexNear(entity, filter2, y_routeIndex, ((IOptimizationElement)y_route.getCurrentVisitingResource()).getDutyHours().size());
			}
			else
			{
				x_routeIndex = RouteSelection.FindRandomMatchingRouteIndex(entity, Optional.of(filter2), MAX_OR_OPT_RETRY);
			}

			//entity not have enough orders (nodes) for operation!
			if (x_routeIndex < 0)
			{
				return entity;
			}

			ILogicEntityRoute x_route = entity.getRoute(x_routeIndex);

			if (x_route.isFinalized())
			{
				return entity;
			}

			int nbRouteOptimizableElementX = x_route.getRouteOptimizableElementCount();

			// The bound is count + 1 so that the slot after the last element can also be drawn.
			int xRouteBound = 0;

			if (nbRouteOptimizableElementX > 0)
			{
				xRouteBound = nextInt(nbRouteOptimizableElementX + 1).intValue();
			}

			//exactly same route must be move for Object index (range will be not overlapping!)
			if (y_route == x_route)
			{
				// A single-element route has no other position to move to.
				if (nbRouteOptimizableElementY == 1)
				{
					return entity;
				}

				//Some case is issue normally, we must be not going to overlap situation Normally ( yRouteBound == xRouteBound)
				if (yRouteBound == xRouteBound)
				{
					// Equal positions are shifted so the move is not a no-op. For example, both at
					// 3 gives 2, and both at 0 gives -1 and then 1.
					xRouteBound--;

					if (xRouteBound < 0)
					{
						xRouteBound += 2;
					}
				}
			}

			// Only the two involved routes are copied. The copy's routes are then fetched by the
			// same indexes used on the input entity.
			ArrayList partialRoutes = new ArrayList(2);
			partialRoutes.add(y_route);
			partialRoutes.add(x_route);
			IEntity partialCopy = entity.partialCopy(partialRoutes);
			ILogicEntityRoute y_route_copy = partialCopy.getRoute(y_routeIndex);
			ILogicEntityRoute x_route_copy = partialCopy.getRoute(x_routeIndex);

			if (!object.ReferenceEquals(y_route_copy,x_route_copy))
			{
				bool isValid;

				//add new temp list from YRoute
				ArrayList rangeSubList = new ArrayList(y_route_copy.getOptimizableElementsSubList(yRouteBound, yRouteBound + yRouteOffset));

				// Need to remove termination resource! sos! ( we can't move the terminating resource --its important--
				rangeSubList.remove(y_route_copy.getRouteTermination());

				if (y_route_copy.getRouteOptimizableElementCount() > 0)
				{
					IOptimizationElement currentRouteNode = y_route_copy.getRouteOptimizableElement(yRouteBound);

					List aOptimizationElement = currentRouteNode.getDutyHours();

					TimeWindow tw1 = EntityRouteHelper.MergeTimeWindows(aOptimizationElement);
					TimeWindow tw2 = x_route_copy.getRouteDutyHours().getTimeWindow();

					// The overlap is checked against the target route's whole duty window. If the
					// watchdog audit passes, the move counts as valid only when rangeSubList is
					// not empty afterwards.
					if (changeOnlyIfOverlap && !TimeWindow.hasOverlap(tw1, tw2))
					{
						isValid = false;
					}
					else
					{
						conditionWatchdog.auditRoute2Route(getAssessor(), y_route_copy, x_route_copy, rangeSubList);
						isValid = !rangeSubList.isEmpty();
					}
				}
				else
				{
					isValid = false;
				}

				if (isValid)
				{
					y_route_copy.removeAllFromOptimizableElements(rangeSubList);
					x_route_copy.addAllToOptimizableElements(xRouteBound, rangeSubList);
					partialCopy.setIsUnassessed(true);
					y_route_copy.setIsUnassessed(true);
					x_route_copy.setIsUnassessed(true);
				}
			}
			else
			{
				// This is the same-route case: one element is taken out and reinserted at
				// xRouteBound. A null removal leaves the copy as it was.
				IOptimizationElement remove = y_route_copy.removeOptimizableElement(yRouteBound);
				if (remove != null)
				{
					y_route_copy.addOptimizableElement(remove, xRouteBound);
					partialCopy.setIsUnassessed(true);
					y_route_copy.setIsUnassessed(true);
				}
			}

			return partialCopy;
		}

		public override List invoke(List list)
		{

			if (list == null || list.isEmpty())
			{
				throw new IllegalArgumentException("Entities can't be empty or null!");
			}

			// Each entity is mapped on its own, and results keep the input order.
			return (List)list.stream().map(new EntityMapper(this)
			).collect(Collectors.toList());

		}

		public override int getMaxAssignableProbabilityScore()
		{
			return this.maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			this.maxAssignableProbabilityScore = i;
		}

		public override int getNumRequiredEntites()
		{
			return 1;
		}

		private sealed class EntityMapper : java.util.function.Function
		{
			private readonly ElementRelocateOperator outer;

			public EntityMapper(ElementRelocateOperator outer)
			{
				this.outer = outer;
			}

			public object apply(object entity)
			{
				return outer.orOpt((IEntity)entity);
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
