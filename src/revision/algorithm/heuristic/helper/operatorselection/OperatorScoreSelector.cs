/*
 * Chooses operators by roulette over their integer probability scores, whose total update
 * computes. Initialize must run before select.
 */
using System;
using System.Collections.Generic;

using com.draravan.jopt.revision.@operator;

namespace com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection
{
	public class OperatorScoreSelector : java.lang.Object, IOperatorSelector
	{
		private int totalOperatorScore;
		private java.util.List selectionList;

		public OperatorScoreSelector()
		{
			totalOperatorScore = 0;
		}

		public virtual void update()
		{
			var selectionStream = selectionList.stream();
			var widgetStream = selectionStream.mapToInt(new ProbabilityScoreFunction());
			var sum = widgetStream.sum();
			totalOperatorScore = sum;
		}

		public virtual void Initialize(java.util.List operators)
		{
			// Keeps the given list itself, not a copy, so score changes reach select's total only
			// after update is called again.
			selectionList = operators;
			update();
		}

		public virtual java.util.List getCopiedOperatorList()
		{
			// Shallow copy: the caller can resize it without touching the selection list, but the
			// operators themselves are shared.
			return new java.util.ArrayList((java.util.Collection)selectionList);
		}

		public virtual IOperator select()
		{
			var threshold = 0;
			if (totalOperatorScore > 0)
			{
				var tli = java.util.concurrent.ThreadLocalRandom.current();
				// The threshold is uniform over 0..total inclusive. With scores 2, 3, 5 (total
				// 10), thresholds 0-2 pick the first, 3-5 the second and 6-10 the third. With a
				// total of 0 the threshold stays 0.
				threshold = tli.nextInt(totalOperatorScore + 1);
			}

			var cumulative = 0;

			java.util.Iterator iterator = selectionList.iterator();
			while (iterator.hasNext())
			{
				IOperator candidate = (IOperator)iterator.next();
				cumulative += candidate.getProbabilityScore();
				if (threshold <= cumulative)
				{
					return candidate;
				}
			}

			// Reached when no running sum reaches the threshold, for example on an empty list.
			return null;
		}

		private sealed class ProbabilityScoreFunction : java.util.function.ToIntFunction
		{
			internal ProbabilityScoreFunction()
			{
			}

			public int applyAsInt(object op)
			{
				return ((IOperator)op).getProbabilityScore();
			}
		}
	}
}
