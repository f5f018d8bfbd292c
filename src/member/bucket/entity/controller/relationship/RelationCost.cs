/*
 * Immutable pair of a base and an additional relation cost whose total is their sum; FromCost(7.5)
 * gives base 7.5, additional 0 and total 7.5, and Zero gives zero for all three.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.bucket.entity.controller.relationship
{
	public sealed class RelationCost : java.lang.Object
	{
		private readonly double baseCost;

		private readonly double additionalCost;

		public double GetBaseCost()
		{
			return baseCost;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RelationCost FromCost(double d)
		{
			return new RelationCost(d, 0f);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RelationCost Zero()
		{
			return new RelationCost(0f, 0f);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RelationCost(double d1, double d2) : base()
		{
			baseCost = (double)d1;
			additionalCost = (double)d2;
		}

		public double GetTotalCost()
		{
			return baseCost + additionalCost;
		}
	}
}
