/*
 * Tries to lower an entity's joined cost by reversing stretches of one route, each stretch
 * spanning consecutive substitution groups from AutoFilterSupport. IsAllowed picks a window of
 * groups and, for every pair of bounds in it, reverses the covered elements and reassesses. It
 * keeps a reversal only if the cost does not rise, and it rebuilds the groups before each try
 * because earlier reversals reorder the route. invoke works on a one-route partial copy per
 * entity. TryReverseOnCopy puts the copied route back into the entity only when the cost dropped.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.filter.auto;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a.c
{
	public class SegmentReversalOperator : OperatorBase, IOperatorValidator
	{
		/// <summary>
		/// Scales the draw that chooses between the whole group list and a window: with 20 groups
		/// the draw is nextInt(20000), and only results under 10 keep the full range.
		/// </summary>
		private const int ProbabilityScale = 1000;

		/// <summary>
		/// Routes with fewer non-optimizable elements than this are not worked on.
		/// </summary>
		private const int MinNoneOptimizableElements = 15;

		/// <summary>
		/// Largest number of groups a window may span once the group list is longer than this; 10
		/// unless the second constructor sets it.
		/// </summary>
		private int maxSegmentLength;

		private int maxAssignableProbabilityScore;

		public SegmentReversalOperator(IEntityCostAssessor ieca) : base(ieca)
		{
			this.maxAssignableProbabilityScore = 10000;
			this.maxSegmentLength = 10;
		}

		private IEntity ReverseOnRandomRoute(IEntity ie)
		{
			int routeCount = ie.getRouteCount();
			int routeIndex;
			if (routeCount > 0)
			{
				routeIndex = this.nextInt(routeCount).intValue();
			}
			else
			{
				return ie;
			}
			ArrayList routes = new ArrayList(1);
			routes.add(ie.getRoute(routeIndex));
			IEntity entity = ie.partialCopy(routes);
			// IsAllowed changes the copy in place, so the copy is returned whether or not its cost
			// went down.
			this.IsAllowed(entity, routeIndex, this.maxSegmentLength);
			return entity;
		}

		private double TryReverseSegment(IEntity ie, ILogicEntityRoute ir, List l, double d, int i1, int i2)
		{
			// Bounds past the end are clamped to the last group; a span under two groups leaves
			// the route alone and returns d unchanged.
			if (i1 >= l.size())
			{
				i1 = l.size() - 1;
			}
			if (i2 >= l.size())
			{
				i2 = l.size() - 1;
			}
			int span = i2 - i1;
			if (span < 2)
			{
				return d;
			}
			RouteStatistics firstGroup = (RouteStatistics)l.get(i1);
			RouteStatistics lastGroup = (RouteStatistics)l.get(i2 - 1);
			IOptimizationElement element = ((ILogicRouteElementDetailItem)firstGroup.Items().get(0)).getElement();
			IOptimizationElement element2 = ((ILogicRouteElementDetailItem)lastGroup.Items().get(lastGroup.Items().size() - 1)).getElement();
			// The reversed range runs from the first element of group i1 up to, but not including,
			// the last element of group i2 - 1, since subList excludes its end index.
			int startIndex = ir.getRouteOptimizableElements().indexOf(element);
			int endIndex = ir.getRouteOptimizableElements().indexOf(element2);
			List list = ir.getRouteOptimizableElements().subList(startIndex, endIndex);
			Collections.reverse(list);
			ir.setIsUnassessed(true);
			ie.setIsUnassessed(true);
			base.getAssessor().assess(ie, false);
			double newCost = (double)ie.getJoinedCost();
			// A higher cost undoes the reversal over the same range and marks both unassessed
			// again; an equal cost is kept.
			if (newCost > d)
			{
				Collections.reverse(ir.getRouteOptimizableElements().subList(startIndex, endIndex));
				ie.setIsUnassessed(true);
				ir.setIsUnassessed(true);
				return d;
			}
			return newCost;
		}

		public virtual bool IsAllowed(IEntity ie, int i1, int i2)
		{
			int routeCount = ie.getRouteCount();
			if (routeCount == 0)
			{
				return false;
			}
			ILogicEntityRoute route = ie.getRoute(i1);
			if (route.isFinalized())
			{
				return false;
			}
			if (route.getRouteNoneOptimizableElements().size() < MinNoneOptimizableElements)
			{
				return false;
			}
			ie.setIsUnassessed(true);
			route.setIsUnassessed(true);
			route.setRequestElementDetails(true);
			base.getAssessor().assess(ie, false);
			double value = (double)ie.getJoinedCost();
			double initialCost = value;
			// The assessment just above with element details has to come first, because the groups
			// are built from the route's assessed details.
			Optional groupsResult = AutoFilterSupport.FindSubstitutionGroups(route, base.getAssessor().getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter(), true);
			if (!groupsResult.isPresent())
			{
				return false;
			}
			List list = (List)groupsResult.get();
			if (list.isEmpty())
			{
				return false;
			}
			int count = list.size();
			if (count <= 1)
			{
				return false;
			}
			int start = 0;
			int end = count;
			int useFullRange = 1;
			if (count > i2 && count > 0)
			{
				if (this.nextInt(ProbabilityScale * count).intValue() < 10)
				{
					useFullRange = 1;
				}
				else
				{
					useFullRange = 0;
				}
			}
			if (count > i2 && useFullRange == 0)
			{
				// Example: count 20, start 3, length 15 gives end 18; with i2 at 10, end minus i2
				// is 8, so start moves up to 8 and the window holds 10 groups.
				start = this.nextInt(count + 1).intValue();
				int length = this.nextInt(count - start + 1).intValue();
				if (length == 0)
				{
					return false;
				}
				end = start + length;
				if (end - i2 > start)
				{
					start = end - i2;
				}
			}
			// Every pair from < to inside the window is tried, so a window of g groups means about
			// g*g/2 assessments.
			int from = start;
			while (from < end)
			{
				int to = from + 1;
				while (to <= end)
				{
					ie.setIsUnassessed(true);
					route.setIsUnassessed(true);
					route.setRequestElementDetails(true);
					base.getAssessor().assess(ie, false);
					Optional currentGroups = AutoFilterSupport.FindSubstitutionGroups(route, base.getAssessor().getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter(), true);
					if (currentGroups.isPresent())
					{
						list = (List)currentGroups.get();
					}
					value = (double)this.TryReverseSegment(ie, route, list, value, from, to);
					to++;
				}
				from++;
			}
			// True only when the final cost is strictly below the cost measured before any
			// reversal.
			return initialCost > value;
		}

		public SegmentReversalOperator(IEntityCostAssessor ieca, int i) : base(ieca)
		{
			this.maxAssignableProbabilityScore = 10000;
			this.maxSegmentLength = i;
		}

		public override List invoke(List ial)
		{
			if (ial == null || ial.isEmpty())
			{
				throw new IllegalArgumentException("Entities can't be empty or null!");
			}
			return (List)ial.stream().map(new SegmentReversalMapper(this)).collect(Collectors.toList());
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
		/// Runs IsAllowed on a partial copy of route i1; ie's route i1 is replaced by the copied
		/// route only when that returns true.
		/// </summary>
		public virtual bool TryReverseOnCopy(IEntity ie, int i1, int i2)
		{
			ArrayList routes = new ArrayList(1);
			routes.add(ie.getRoute(i1));
			IEntity entity = ie.partialCopy(routes);
			bool flag = this.IsAllowed(entity, i1, i2);
			if (flag)
			{
				ie.exchangeExistingRouteWithExistingRoute(ie.getRoute(i1), entity.getRoute(i1));
			}
			return flag;
		}

		private sealed class SegmentReversalMapper : Function
		{
			private readonly SegmentReversalOperator owner;

			internal SegmentReversalMapper(SegmentReversalOperator owner)
			{
				this.owner = owner;
			}

			public object apply(object e)
			{
				return this.owner.ReverseOnRandomRoute((IEntity)e);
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
