/*
 * Shuffles the order of optimizable elements in a random number of non-finalized routes. It works
 * directly on the entities given to invoke and returns the same list.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using java.util;
using java.lang;

namespace com.draravan.jopt.revision.@operator.c.b
{
	[System.Obsolete]
	public class RouteShuffleOperator : AlternateOperatorBase
	{
		private int maxAssignableProbabilityScore;

		internal bool isShuffleEnabled;

		private void shuffleRoutes(IEntity entity)
		{
			// The limit is a random draw bounded by the route count. Finalized routes are skipped
			// without being counted. A limit of 0 stops at the first non-finalized route, so
			// nothing is shuffled.
			int routeLimit = 0;

			if (entity.getRouteCount() > 0)
			{
				routeLimit = nextInt(entity.getRouteCount()).intValue();
			}

			int shuffledCount = 0;
			Iterator routeIterator = entity.getRoutes().iterator();

			while (routeIterator.hasNext())
			{
				ILogicEntityRoute route = (ILogicEntityRoute)routeIterator.next();

				if (route.isFinalized())
				{
					continue;
				}

				if (shuffledCount == routeLimit)
				{
					break;
				}

				// Each shuffled route gets a fresh Random seeded from the nanosecond clock, then
				// is flagged unassessed.
				long seed = java.lang.System.nanoTime();
				Collections.shuffle(route.getRouteOptimizableElements(), new java.util.Random(seed));
				route.setIsUnassessed(true);
				shuffledCount++;
			}
		}

		public RouteShuffleOperator(IEntityCostAssessor ieca) : base(ieca)
		{
			this.maxAssignableProbabilityScore = 10000;
			isShuffleEnabled = false;
		}

		public override List invoke(List list)
		{
			if (list == null || list.isEmpty())
			{
				throw new IllegalArgumentException("Entities can't be empty or null!");
			}

			// No copies are made; the same entities are changed and returned.
			Iterator entityIterator = list.iterator();

			while (entityIterator.hasNext())
			{
				IEntity entity = (IEntity)entityIterator.next();
				this.shuffleRoutes(entity);
			}

			return list;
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
	}
}
