/*
 * Records the operator last applied to an entity and the joined cost before and after it, and
 * keeps a separate record of the last invocation that lowered the cost. setCostAfterInvocation
 * reads the stored operator and pre-invocation cost, so setLastInvokedOperator and
 * setLastJoinedCost must be called before it. On a gain it copies the current operator and both
 * costs into the beneficial record. A counter grows with each setLastJoinedCost and drops to zero
 * on each gain, so it counts attempts since the last improvement.
 */
using System;
using java.util;
using com.draravan.jopt.revision.@operator;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.member.bucket.entity.controller.invokedoperator
{
	[Serializable]
	public class EntityInvokedOperatorController : java.lang.Object, IEntityInvokedOperatorController, java.io.Serializable.__Interface
	{
		private const long serialVersionUID = 237730227719328904L;

		/// <summary>
		/// Operators are excluded from serialization, so after deserialization both are null and
		/// their getters return an empty Optional.
		/// </summary>
		[NonSerialized]
		private IOperator lastInvokedOp;

		[NonSerialized]
		private IOperator lastBeneficialInvokedOp;

		private double lastJoinedCost;

		private double lastJoinedCostAfterInvocation;

		private double lastBeneficialJoinedCost;

		private double lastBeneficialJoinedCostAfterInvocation;

		private int noBenefitCounter;

		/// <summary>
		/// All costs start at double.MaxValue, so before any invocation both advantages are
		/// MaxValue minus MaxValue, which is zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityInvokedOperatorController() : base()
		{
			lastJoinedCost = (double)double.MaxValue;
			lastJoinedCostAfterInvocation = (double)double.MaxValue;
			lastBeneficialJoinedCost = (double)double.MaxValue;
			lastBeneficialJoinedCostAfterInvocation = (double)double.MaxValue;
			noBenefitCounter = 0;
		}

		public virtual double getCostAdvantage()
		{
			return lastJoinedCost - lastJoinedCostAfterInvocation;
		}

		/// <summary>
		/// Only a strictly positive gain counts: with a pre-invocation cost of 120 and 100
		/// afterwards the advantage is 20 and the beneficial record is updated, while 120 followed
		/// by 120 leaves both the record and the counter unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCostAfterInvocation(double d)
		{
			lastJoinedCostAfterInvocation = (double)d;
			if (getCostAdvantage() > 0f)
			{
				lastBeneficialInvokedOp = lastInvokedOp;
				lastBeneficialJoinedCost = (double)lastJoinedCost;
				lastBeneficialJoinedCostAfterInvocation = (double)lastJoinedCostAfterInvocation;
				noBenefitCounter = 0;
			}
		}

		public virtual void setLastBeneficialJoinedCost(double d)
		{
			lastBeneficialJoinedCost = (double)d;
		}

		public virtual void setLastBeneficialJoinedCostAfterInvocation(double d)
		{
			lastBeneficialJoinedCostAfterInvocation = (double)d;
		}

		public virtual void setLastInvokedOperator(IOperator io)
		{
			lastInvokedOp = io;
		}

		public virtual void setLastJoinedCost(double d)
		{
			lastJoinedCost = (double)d;
			noBenefitCounter++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getLastInvokedOperator()
		{
			return Optional.ofNullable(lastInvokedOp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Optional getLastBeneficialInvokedOperator()
		{
			return Optional.ofNullable(lastBeneficialInvokedOp);
		}

		public virtual int getBenefitCounter()
		{
			return noBenefitCounter;
		}

		public virtual double getLastBeneficialCostAdvantage()
		{
			return lastBeneficialJoinedCost - lastBeneficialJoinedCostAfterInvocation;
		}

		/// <summary>
		/// The beneficial costs are set after setCostAfterInvocation, so they overwrite whatever
		/// that call derived from the copied costs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityInvokedOperatorController copy()
		{
			EntityInvokedOperatorController entityInvokedOperatorController = new EntityInvokedOperatorController();
			entityInvokedOperatorController.setLastInvokedOperator(lastInvokedOp);
			entityInvokedOperatorController.setLastJoinedCost(lastJoinedCost);
			entityInvokedOperatorController.setCostAfterInvocation(lastJoinedCostAfterInvocation);
			entityInvokedOperatorController.setLastBeneficialJoinedCost(lastBeneficialJoinedCost);
			entityInvokedOperatorController.setLastBeneficialJoinedCostAfterInvocation(lastBeneficialJoinedCostAfterInvocation);
			return entityInvokedOperatorController;
		}
	}
}
