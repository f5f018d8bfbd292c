/*
 * Wraps one route with its cost divided by its element count. The value is computed once at
 * construction and kept until ComputeAverageCost runs again. The class also supplies the last part
 * of the route's optimizable elements as a tail for removal.
 */
using System;

namespace com.draravan.jopt.revision.algorithm.greedy.util
{
	public class RouteMetrics : java.lang.Object
	{
		private com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

		private double averageCost;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void ComputeAverageCost()
		{
			double cost = (double)this.GetRoute().getRouteCostAndViolationController().getCost();
			// The divisor counts all elements, while the tail uses only optimizable ones. An empty
			// route averages 0; a cost of 120 over 8 elements gives 15.
			int elementCount = this.GetRoute().getAllElements().size();
			double average = 0f;
			if (elementCount > 0)
			{
				average = cost / elementCount;
			}
			averageCost = average;
		}

		public virtual com.draravan.jopt.member.bucket.route.ILogicEntityRoute GetRoute()
		{
			return route;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private java.util.List CollectTailElements()
		{
			java.util.List elements = this.GetRoute().getRouteOptimizableElements();
			// Half of the optimizable elements, rounded down and capped at 4; fewer than 2 gives
			// an empty list. Example: 3 elements give 1, so nothing; 7 give 3; 12 give 6, which is
			// cut to 4.
			int tailSize = elements.size() * 5 / 10;
			if (tailSize > 4)
			{
				tailSize = 4;
			}
			if (tailSize < 2)
			{
				return new java.util.ArrayList();
			}
			return elements.subList(elements.size() - tailSize, elements.size());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RouteMetrics(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			this.route = route;
			this.ComputeAverageCost();
		}

		public virtual double GetAverageCost()
		{
			return averageCost;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		public virtual java.util.List GetTailElements()
		{
			return CollectTailElements();
		}
	}
}
