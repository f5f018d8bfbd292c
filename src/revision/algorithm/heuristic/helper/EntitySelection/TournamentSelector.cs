/*
 * Picks one entity by tournament, making random draws from the list and keeping the one with the
 * lowest joined cost.
 */
using System;
using System.Collections.Generic;

using com.draravan.jopt.member.bucket.entity;

namespace com.draravan.jopt.revision.algorithm.heuristic.helper.EntitySelection
{
	public class TournamentSelector : java.lang.Object, IEntitySelector
	{
		public TournamentSelector()
		{
		}

		public virtual IEntity Select(java.util.List entities, int sampleSize)
		{
			if (entities == null)
			{
				var message = "List can not be null";
				throw new java.lang.IllegalArgumentException(message);
			}

			int count;
			count = entities.size();
			double bestCost;
			bestCost = double.MaxValue;
			IEntity best;
			best = null;
			int rounds;
			rounds = sampleSize;
			// Draws are capped at the list size, so sampleSize 10 on 4 entities makes 4 draws.
			// Draws are with replacement, so an entity can be drawn more than once.
			if (sampleSize > count)
			{
				rounds = count;
			}

			int round;
			round = 0;
			while (true)
			{
				if (round >= rounds)
				{
					break;
				}

				int index;
				index = 0;
				if (count > 0)
				{
					index = java.util.concurrent.ThreadLocalRandom.current().nextInt(count);
				}

				IEntity candidate;
				candidate = (IEntity)entities.get(index);
				// Strict < keeps the earlier draw on ties. An empty list or a sampleSize of 0 or
				// less makes no draws and returns null.
				if (candidate.getJoinedCost() < bestCost)
				{
					bestCost = candidate.getJoinedCost();
					best = candidate;
				}
				round++;
			}

			return best;
		}
	}
}
