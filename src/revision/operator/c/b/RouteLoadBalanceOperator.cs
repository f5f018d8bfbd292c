/*
 * Evens out route loads in each entity by moving one node from the route with the most optimizable
 * elements to the route with the fewest. invoke maps every entity through twoOpt using
 * EntityMapper. twoOpt builds the route list with RouteSelector and ranks it with
 * RouteElementCounter. The condition watchdog then approves the move on a partial copy of the two
 * routes.
 */
using System.Collections.Generic;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.revision.@operator.helper.condition;
using java.util;
using java.io;
using java.lang;
using java.util.concurrent;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.c.b
{
	
	
	public partial class RouteLoadBalanceOperator : AlternateOperatorBase
	{
		private IConditionWatchdog conditionWatchdog;

		/// <summary>
		/// When true, twoOpt returns each entity untouched.
		/// </summary>
		internal bool isStopped;

		/// <summary>
		/// Starts at 10000 and is changed through the setter.
		/// </summary>
		private int maxAssignableProbabilityScore;
		
		/// <summary>
		/// Number of random node draws twoOpt makes before giving up.
		/// </summary>
		private const int MAX_OR_OPT_RETRY = 5;
		
		private const int MAX_TWO_OPT_RETRY = 5;

		private const int defaultMaxAssignableProbabilityScore = 5;
		public RouteLoadBalanceOperator(IEntityCostAssessor ieca) : base(ieca)
		{
			conditionWatchdog = new ConditionWatchdog();
			isStopped = false;
			this.maxAssignableProbabilityScore = 10000;
		}

		public override List invoke(List list)
		{

			if (list == null || list.isEmpty())
			{
				throw new IllegalArgumentException("Entities can't be empty or null!");
			}

			return (List)list.stream().map(new EntityMapper(this)
			).collect(Collectors.toList());

		}

		/// <summary>
		/// Moves load from the fullest to the emptiest route (by optimizable element count) when
		/// they differ by two or more and neither is finalized: on a partial copy of the two, up to
		/// MAX_OR_OPT_RETRY randomly drawn nodes of the fuller route are offered to the emptier one,
		/// and the first the watchdog admits is moved. Returns the copy after a move, otherwise the
		/// entity unchanged.
		/// </summary>
		public virtual IEntity twoOpt(IEntity entity)
		{
			int routeCount = entity.getRouteCount();
			if (isStopped || routeCount < 2)
			{
				return entity;
			}
			// A route's load is its optimizable element count.
			Comparator byLoad = Comparator.comparingInt(new RouteElementCounter());
			List routes = (List)IntStream.range(0, routeCount).boxed().map(new RouteSelector(entity)).collect(Collectors.toList());
			ILogicEntityRoute fullest = (ILogicEntityRoute)((Collection)routes).stream().max(byLoad).get();
			ILogicEntityRoute emptiest = (ILogicEntityRoute)((Collection)routes).stream().min(byLoad).get();
			// A gap below 2 is left alone, because moving one node would only swap which route is
			// fuller. Counts of 5 and 3 become 4 and 4, but 4 and 3 would become 3 and 4. The gap
			// also guarantees the fullest route holds at least 2 elements.
			if (fullest.isFinalized() || emptiest.isFinalized() || fullest.getRouteOptimizableElementCount() - emptiest.getRouteOptimizableElementCount() < 2)
			{
				return entity;
			}
			// Indexes come from the original route list so the matching routes can be fetched from
			// the copy.
			int sourceIndex = routes.indexOf(fullest);
			int targetIndex = routes.indexOf(emptiest);
			ArrayList pair = new ArrayList(2);
			pair.add(fullest);
			pair.add(emptiest);
			IEntity copy = entity.partialCopy(pair);
			ILogicEntityRoute source = copy.getRoute(sourceIndex);
			ILogicEntityRoute target = copy.getRoute(targetIndex);
			List elements = source.getRouteOptimizableElements();
			// Draws are independent, so the same element can come up again. Elements that are not
			// INode are skipped.
			for (int retry = 0; retry < MAX_OR_OPT_RETRY; retry++)
			{
				object element = elements.get(nextInt(elements.size()).intValue());
				// The first node the watchdog admits is moved between the copies, and both routes
				// are flagged unassessed.
				if (element is com.draravan.jopt.member.unit.node.INode node && conditionWatchdog.auditRoute2Route(getAssessor(), source, target, node))
				{
					source.removeOptimizableElement(node);
					target.addOptimizableElement(node);
					source.setIsUnassessed(true);
					target.setIsUnassessed(true);
					return copy;
				}
			}
			// If no draw is admitted, the copy is discarded.
			return entity;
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

		/// <summary>
		/// Key extractor for the load comparator.
		/// </summary>
		private sealed class RouteElementCounter : java.util.function.ToIntFunction
		{
			public RouteElementCounter()
			{
			}

			public int applyAsInt(object route)
			{
				return ((ILogicEntityRoute)route).getRouteOptimizableElementCount();
			}
		}

		/// <summary>
		/// Maps a boxed route index to the entity's route, so the list follows index order.
		/// </summary>
		private sealed class RouteSelector : java.util.function.Function
		{
			private readonly IEntity entity;

			public RouteSelector(IEntity entity)
			{
				this.entity = entity;
			}

			public object apply(object routeIndex)
			{
				return entity.getRoute(((Integer)routeIndex).intValue());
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
		/// Stream adapter that runs twoOpt on each entity.
		/// </summary>
		private sealed class EntityMapper : java.util.function.Function
		{
			private readonly RouteLoadBalanceOperator outer;

			public EntityMapper(RouteLoadBalanceOperator outer)
			{
				this.outer = outer;
			}

			public object apply(object entity)
			{
				return outer.twoOpt((IEntity)entity);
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
