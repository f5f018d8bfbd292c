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

		internal bool isStopped;

		private int maxAssignableProbabilityScore;
		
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
		/// Maps a route to its number of optimizable elements, for use in int-valued stream
		/// operations.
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
		/// Maps a boxed Integer route index to the entity's route at that index.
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
		/// Applies twoOpt to each entity, so the returned list holds one result per input entity.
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
