/*
 * Tries to move optimizable elements between two routes of one entity whose working-hours slots
 * differ by a random amount, and keeps the move only if it lowers the entity's joined cost. invoke
 * sends each entity through ExchangeWithOtherShift. That method picks a source route, works out
 * the partner route's index from the source's current working-hours index and a random target
 * index, and passes a partial copy to EvaluateTransfer. EvaluateTransfer moves only the source
 * elements whose merged duty hours overlap the target route's duty window, then reassesses the
 * copy. A negative cost change returns the copy; any other result returns the input entity.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.revision.@operator.e;
using com.draravan.jopt.revision.@operator.helper.condition;
using com.draravan.jopt.util.EntityRouting2;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a
{
	public class ExchangeOperator : OperatorBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExchangeOperator(IEntityCostAssessor assessor)
			: 
			base(assessor)
		{
			// The score ceiling starts at 10000 and can be replaced through
			// setMaxAssignableProbabilityScore.
			maxAssignableProbabilityScore = 10000;
			// Each operator owns one watchdog, which EvaluateTransfer uses to audit every
			// route-to-route transfer before it filters the elements.
			this.conditionWatchdog = new ConditionWatchdog();
		}

		/// <summary>
		/// Changes the given entity in place and returns its new joined cost minus originalCost, so
		/// its one caller passes the result of partialCopy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double EvaluateTransfer(int sourceIndex, int targetIndex, IEntity entity, double originalCost, IEntityCostAssessor assessor, IConditionWatchdog watchdog)
		{
			ILogicEntityRoute sourceRoute = entity.getRoute(sourceIndex);
			ILogicEntityRoute targetRoute = entity.getRoute(targetIndex);
			ArrayList arrayList = new ArrayList((Collection)sourceRoute.getRouteOptimizableElements());
			watchdog.auditRoute2Route(assessor, sourceRoute, targetRoute, (List)arrayList);
			// Keeps only the elements whose merged duty hours overlap the target route's duty
			// window; an element available 08:00–12:00 fails against a target window of
			// 14:00–22:00.
			List list = (List)((Collection)arrayList).stream().filter(new RouteElementPredicate(targetRoute)).collect(Collectors.toList());
			if (list.isEmpty())
			{
				// Zero is not below zero, so the caller rejects a transfer that moves nothing.
				return 0.0;
			}
			targetRoute.addAllToOptimizableElements(list);
			// Both routes and the entity are flagged unassessed so that assess treats them as
			// changed.
			targetRoute.setIsUnassessed(true);
			sourceRoute.removeAllFromOptimizableElements(list);
			sourceRoute.setIsUnassessed(true);
			entity.setIsUnassessed(true);
			assessor.assess(entity, false);
			// For example, an original cost of 120.0 and a new cost of 112.5 give -7.5, which the
			// caller accepts.
			double cost = (double)entity.getJoinedCost();
			return cost - originalCost;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEntity ExchangeWithOtherShift(IEntity entity)
		{
			int routeCount = (int)entity.getRouteCount();
			if (routeCount == 0)
			{
				return entity;
			}
			// A source route must have optimizable elements, pass the working-hours-index check
			// and not be finalized.
			Predicate filter = RouteSelection.OptimizableElementsPredicate.and(RouteSelection.WorkingHoursIndexPredicate).and(RouteSelection.NotFinalizedPredicate);
			// A negative index means no matching route was found.
			int routeIndex = RouteSelection.FindRandomMatchingRouteIndex(entity, Optional.of((object)filter), 5);
			if (routeIndex < 0)
			{
				return entity;
			}
			ILogicEntityRoute route = entity.getRoute(routeIndex);
			int currentHoursIndex = (int)route.getCurrentVisitingResourceWorkingHoursIndex();
			IOptimizationElement currentVisitingResource = (IOptimizationElement)route.getCurrentVisitingResource();
			int hoursCount = currentVisitingResource.getDutyHours().size();
			int targetHoursIndex = 0;
			if (hoursCount > 0)
			{
				// A draw equal to the current slot is stepped down by one; with current slot 2 and
				// a draw of 2, the target becomes 1.
				targetHoursIndex = nextInt(hoursCount).intValue();
				if (currentHoursIndex == targetHoursIndex && targetHoursIndex > 0)
				{
					targetHoursIndex--;
				}
			}
			// The partner index shifts the source index by the slot difference: route 7, current
			// slot 2 and target slot 0 give 7 - (2 - 0) = 5.
			int otherRouteIndex = routeIndex - (currentHoursIndex - targetHoursIndex);
			if (otherRouteIndex < 0 || otherRouteIndex >= entity.getRouteCount())
			{
				return entity;
			}
			ILogicEntityRoute otherRoute = entity.getRoute(otherRouteIndex);
			// A finalized partner route must not receive elements, so the attempt is abandoned.
			if (otherRoute.isFinalized())
			{
				return entity;
			}
			ArrayList arrayList = new ArrayList(4);
			((List)arrayList).add((object)otherRoute);
			((List)arrayList).add((object)route);
			IEntity copy = entity.partialCopy(arrayList);
			// The baseline is the input entity's joined cost, so a negative result means the copy
			// is cheaper.
			double costChange = (double)EvaluateTransfer(routeIndex, otherRouteIndex, copy, (double)entity.getJoinedCost(), getAssessor(), this.conditionWatchdog);
			if (costChange < 0.0)
			{
				return copy;
			}
			return entity;
		}

		/// <summary>
		/// Merges all of the element's duty-hour windows into one window and tests that window
		/// against the route's duty window.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool HasDutyHoursOverlap(ILogicEntityRoute route, IOptimizationElement element)
		{
			List dutyHours = element.getDutyHours();
			TimeWindow timeWindow = EntityRouteHelper.MergeTimeWindows(dutyHours);
			return TimeWindow.hasOverlap(timeWindow, route.getRouteDutyHours().getTimeWindow());
		}

		/// <summary>
		/// Returns one result per entity, in input order; a null or empty list throws
		/// IllegalArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List invoke(List entities)
		{
			if (entities != null && !entities.isEmpty())
			{
				return (List)((Collection)entities).stream().map(new ExchangeEntityMapper(this)).collect(Collectors.toList());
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

		private IConditionWatchdog conditionWatchdog;

		/// <summary>
		/// Binds HasDutyHoursOverlap to the target route as a Predicate; the combinators use the
		/// interface defaults.
		/// </summary>
		private sealed class RouteElementPredicate : Predicate
		{
			private readonly ILogicEntityRoute route;

			internal RouteElementPredicate(ILogicEntityRoute route)
			{
				this.route = route;
			}

			public bool test(object obj)
			{
				return HasDutyHoursOverlap(this.route, (IOptimizationElement)obj);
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
		/// Lets the stream in invoke call the private ExchangeWithOtherShift for each entity.
		/// </summary>
		private sealed class ExchangeEntityMapper : Function
		{
			private readonly ExchangeOperator owner;

			internal ExchangeEntityMapper(ExchangeOperator owner)
			{
				this.owner = owner;
			}

			public object apply(object obj)
			{
				return this.owner.ExchangeWithOtherShift((IEntity)obj);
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
