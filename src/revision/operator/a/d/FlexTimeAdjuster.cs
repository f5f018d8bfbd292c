/*
 * Revises each entity by changing the extra start offset of one of its routes, bounded by that
 * route's flex time. invoke maps every input entity through ReviseEntity, which randomly picks one
 * of three edits: move a random element to the front and then offset the start, offset the start
 * using the current first element, or clear an existing offset. Each edit works on a partial copy
 * of the entity that holds a copy of the chosen route, and returns the input entity whenever a
 * check fails. A copy is returned only after it has been marked unassessed.
 */
using System;
using com.draravan.jopt.revision.@operator;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;
using Object = System.Object;

namespace com.draravan.jopt.revision.@operator.a.d
{
	/// <summary>
	/// Mutation operator that needs one entity per call. Its probability score starts at 10000 and
	/// changes only through the setter.
	/// </summary>
	public class FlexTimeAdjuster : OperatorBase
	{
		private int maxAssignableProbabilityScore;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FlexTimeAdjuster(IEntityCostAssessor ieca)
			: base(ieca)
		{
			maxAssignableProbabilityScore = 10000;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IEntity ReviseEntity(IEntity ie)
		{
			// Values 0 and 1 shift the start with and without moving an element first, and 2
			// clears the offset. Any other value leaves the entity as it is.
			int num = nextInt(3).intValue();
			if (num == 0)
			{
				return ShiftRouteStart(ie, true);
			}
			if (num == 1)
			{
				return ShiftRouteStart(ie, false);
			}
			if (num == 2)
			{
				return ResetRouteStartOffset(ie);
			}
			return ie;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int FindRouteWithElements(IEntity ie, int i1, int i2)
		{
			// Returns -1 at once for an entity without routes, because
			// ThreadLocalRandom.nextInt(0) would throw.
			int routeCount = ie.getRouteCount();
			if (routeCount <= 0)
			{
				return -1;
			}
			// Draws i2 random indices with replacement, so the same route can come up repeatedly
			// and a qualifying route can be missed. With i1 = 2 and i2 = 10 as used here, at most
			// ten draws are made before -1 is returned.
			for (int i = 0; i < i2; i++)
			{
				int num = java.util.concurrent.ThreadLocalRandom.current().nextInt(routeCount);
				ILogicEntityRoute route = ie.getRoute(num);
				if (route.getRouteOptimizableElementCount() >= i1)
				{
					return num;
				}
			}
			return -1;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IEntity ShiftRouteStart(IEntity ie, bool flag)
		{
			int num = (flag ? 1 : 0);
			int num2 = FindRouteWithElements(ie, 2, 10);
			if (num2 < 0)
			{
				return ie;
			}
			ILogicEntityRoute route = ie.getRoute(num2);
			if (route.isFinalized())
			{
				return ie;
			}
			Optional routeFlexTime = route.getFlexTimeMillis();
			if (!((java.util.Optional)routeFlexTime).isPresent())
			{
				return ie;
			}
			// With the flag set, num3 becomes a random index other than 0, naming the element to
			// move to the front. Example: a count of 5 draws 0..4, and a draw of 0 becomes 1.
			// Without the flag, num3 stays 0 and the current first element is used.
			int num3 = 0;
			if (num != 0)
			{
				num3 = nextInt(route.getRouteOptimizableElementCount()).intValue();
				if (num3 == 0)
				{
					num3 = 1;
				}
			}
			IOptimizationElement element = route.getRouteOptimizableElement(num3);
			// The chosen element must permit being moved for flex time, otherwise nothing is
			// changed.
			if (!((INode)(object)element).isAllowMoveToReduceFlexTime())
			{
				return ie;
			}
			// Only the chosen route goes into the copy list, so route2 is the copy's route at the
			// same index and all edits land there rather than on route.
			ArrayList arrayList = new ArrayList(2);
			((List)arrayList).add((object)route);
			IEntity entity = ie.partialCopy(arrayList);
			ILogicEntityRoute route2 = entity.getRoute(num2);
			IOptimizationElement optimizationElement = null;
			if (num != 0)
			{
				// If removal yields null, nothing is reinserted and the route is assessed in its
				// present order.
				optimizationElement = route2.removeOptimizableElement(element);
				if (optimizationElement != null)
				{
					route2.addOptimizableElement(optimizationElement, 0);
					route2.setIsUnassessed(true);
				}
			}
			// Assessment fills the detail items, so the arrival-sorted list must be read after
			// this call.
			getAssessor().assessRouteIgnoreEntity(route2, false, true);
			List asSortedListByArrival = route2.getRouteElementsDetailController().getAsSortedListByArrival();
			// If the moved element is not first by arrival after assessment, the reorder did not
			// take effect and the original entity is returned.
			if (num != 0 && (object)((ILogicRouteElementDetailItem)((List)asSortedListByArrival).get(0)).getElement() != (object)optimizationElement)
			{
				return ie;
			}
			// Reads the second item by arrival; this is safe because the route was picked with at
			// least two optimizable elements. Its idle time, capped at the flex time, is the
			// amount added to the start offset. Example: idle 900 ms with flex 600 ms and no prior
			// offset stores 600 ms.
			ILogicRouteElementDetailItem iLogicRouteElementDetailItem = (ILogicRouteElementDetailItem)((List)asSortedListByArrival).get(1);
			if (iLogicRouteElementDetailItem.getIdleTime() > 0)
			{
				long num4 = iLogicRouteElementDetailItem.getIdleTime();
				if (num4 > ((java.lang.Long)routeFlexTime.get()).longValue())
				{
					num4 = ((java.lang.Long)routeFlexTime.get()).longValue();
				}
				long num5 = 0L;
				Optional additionalRouteStartOffset = route2.getAdditionalRouteStartOffset();
				if (((java.util.Optional)additionalRouteStartOffset).isPresent())
				{
					num5 = ((java.lang.Long)additionalRouteStartOffset.get()).longValue();
				}
				// Adds to any offset already present, keeping the total within the flex time.
				// Example: an existing 200 ms plus a 600 ms shift stores 800 ms if the flex time allows it.
				long num6 = global::System.Math.Min(num4 + num5, ((java.lang.Long)routeFlexTime.get()).longValue());
				route2.setAdditionalRouteStartOffset(Optional.of((object)java.lang.Long.valueOf(num6)));
				entity.setIsUnassessed(true);
				route2.setIsUnassessed(true);
				// Routes with pillars are assessed again with the new offset. If any pillar item
				// now shows a late deviation above zero, the copy is dropped and the original
				// entity is returned.
				if (route2.hasRoutePillars())
				{
					getAssessor().assessRouteIgnoreEntity(route2, false, true);
					List asSortedListByArrival2 = route2.getRouteElementsDetailController().getAsSortedListByArrival();
					int num7 = (((java.util.Collection)asSortedListByArrival2).stream().filter((Predicate)(object)new PillarElementFilter()).anyMatch(
						(Predicate)(object)new LateDeviationFilter()) ? 1 : 0);
					if (num7 != 0)
					{
						return ie;
					}
					entity.setIsUnassessed(true);
					route2.setIsUnassessed(true);
				}
				return entity;
			}
			return ie;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool HasLateDeviation(ILogicRouteElementDetailItem iLogicRouteElementDetailItem)
		{
			return iLogicRouteElementDetailItem.getLateDeviation() > 0L;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IEntity ResetRouteStartOffset(IEntity ie)
		{
			// Uses the same route choice as ShiftRouteStart, and acts only on an open route that
			// has a flex time and a nonzero extra start offset.
			int num = FindRouteWithElements(ie, 2, 10);
			if (num < 0)
			{
				return ie;
			}
			ILogicEntityRoute route = ie.getRoute(num);
			if (route.isFinalized())
			{
				return ie;
			}
			Optional routeFlexTime = route.getFlexTimeMillis();
			if (!((java.util.Optional)routeFlexTime).isPresent())
			{
				return ie;
			}
			Optional additionalRouteStartOffset = route.getAdditionalRouteStartOffset();
			if (!((java.util.Optional)additionalRouteStartOffset).isPresent())
			{
				return ie;
			}
			long num2 = ((java.lang.Long)additionalRouteStartOffset.get()).longValue();
			if (num2 == 0L)
			{
				return ie;
			}
			ArrayList arrayList = new ArrayList(2);
			((List)arrayList).add((object)route);
			IEntity entity = ie.partialCopy(arrayList);
			ILogicEntityRoute route2 = entity.getRoute(num);
			// Stores an empty Optional rather than zero, so a later shift on this route starts
			// again from an offset of 0.
			route2.setAdditionalRouteStartOffset(Optional.empty());
			entity.setIsUnassessed(true);
			route2.setIsUnassessed(true);
			return entity;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool IsPillarElement(ILogicRouteElementDetailItem iLogicRouteElementDetailItem)
		{
			// Used by PillarElementFilter to keep only items whose element is a pillar node.
			return (object)iLogicRouteElementDetailItem.getElement() is IPillarNode;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override List invoke(List entities)
		{
			// Rejects a null or empty list instead of returning an empty result.
			if (entities == null || entities.isEmpty())
			{
				string text = "Entities can't be empty or null!";
				throw new IllegalArgumentException(text);
			}
			// The result has one entry per input, in order: either a revised copy or the input
			// entity itself.
			return (List)((java.util.Collection)entities).stream().map((Function)(object)new FlexEntityMapper(this))
				.collect(global::java.util.stream.Collectors.toList());
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int score)
		{
			maxAssignableProbabilityScore = score;
		}

		public override int getNumRequiredEntites()
		{
			return 1;
		}

		/// <summary>
		/// Stream predicate selecting pillar items in the pillar lateness check.
		/// </summary>
		private sealed class PillarElementFilter : global::java.util.function.Predicate
		{
			internal PillarElementFilter()
			{
			}

			public Predicate @and(Predicate A_0)
			{
				return Predicate.__DefaultMethods.@and(this, A_0);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate A_0)
			{
				return Predicate.__DefaultMethods.@or(this, A_0);
			}

			public bool test(Object obj0)
			{
				return IsPillarElement((ILogicRouteElementDetailItem)obj0);
			}
		}

		/// <summary>
		/// Stream predicate matching items whose late deviation is above zero.
		/// </summary>
		private sealed class LateDeviationFilter : global::java.util.function.Predicate
		{
			internal LateDeviationFilter()
			{
			}

			public Predicate @and(Predicate A_0)
			{
				return Predicate.__DefaultMethods.@and(this, A_0);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate @or(Predicate A_0)
			{
				return Predicate.__DefaultMethods.@or(this, A_0);
			}

			public bool test(Object obj0)
			{
				return HasLateDeviation((ILogicRouteElementDetailItem)obj0);
			}
		}

		/// <summary>
		/// Stream function that sends each entity through ReviseEntity of the owning operator.
		/// </summary>
		private sealed class FlexEntityMapper : global::java.util.function.Function
		{
			private readonly FlexTimeAdjuster adjuster;

			internal FlexEntityMapper(FlexTimeAdjuster f0)
			{
				adjuster = f0;
			}

			public Function compose(Function A_0)
			{
				return Function.__DefaultMethods.compose(this, A_0);
			}

			public Function andThen(Function A_0)
			{
				return Function.__DefaultMethods.andThen(this, A_0);
			}

			public Object apply(Object obj0)
			{
				return adjuster.ReviseEntity((IEntity)obj0);
			}
		}
	}
}
