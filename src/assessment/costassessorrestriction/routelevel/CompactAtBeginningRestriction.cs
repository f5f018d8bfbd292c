/*
 * Adds a cost to each scheduled route equal to the visiting resource's working-hours index times
 * the compact-at-beginning weight from the property provider. With a positive weight, a higher
 * index costs more. The same amount goes into both the route's total cost and its time-compactness
 * cost on the route's controller. Unscheduled routes get no cost. The provider is set in the
 * constructor and can be replaced; null falls back to a default provider.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.violation;
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	[ImplementsAttribute(new string[] {
		"com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction"
	})]
	[SourceFileAttribute(null)]
	public class CompactAtBeginningRestriction : java.lang.Object, IEntityCostAssessorRouteRestriction
	{
		// Overwritten on every invokeRestriction call with the object that call returns.
		internal IEntityRestrictionResult RestrictionResult;

		internal CostAdjuster CostAdjuster;

		private IPropertyProvider propertyProvider;

		public virtual IPropertyProvider GetPropertyProvider()
		{
			return this.propertyProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetPropertyProvider(IPropertyProvider ipp)
		{
			// A null argument becomes DefaultPropertyProvider, so the weight lookup in
			// invokeRestriction has a provider.
			if (ipp == null)
			{
				propertyProvider = (IPropertyProvider)new DefaultPropertyProvider();
				return;
			}
			propertyProvider = ipp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CompactAtBeginningRestriction(IPropertyProvider ipp)
		{
			// The adjuster is created here, but invokeRestriction does not use it.
			this.CostAdjuster = new EntityCostAdjuster();
			SetPropertyProvider(ipp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			EntityRestrictionResult entityRestrictionResult =
				new EntityRestrictionResult();

			entityRestrictionResult.addViolation((IViolation)null);
			// Unscheduled routes skip the charge, and the same result object is still returned.
			if (iler.isScheduled())
			{
				// Example: index 2 and weight 5 give 10; an index of 0 or a weight of 0 gives no
				// cost.
				double num = iler.getCurrentVisitingResourceWorkingHoursIndex() *
                             this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightCompactAtBeginning();

                // The total and the time-compactness bucket both receive the same unadjusted
                // amount.
                iler.getRouteCostAndViolationController().addCost(num);
				iler.getRouteCostAndViolationController()
                    .setCostTimeCompactness(iler.getRouteCostAndViolationController()
                        .getCostTimeCompactness() +
                                            num);
			}

			this.RestrictionResult = entityRestrictionResult;
            return this.RestrictionResult;
		}
        
		public virtual void updateRoute(
          ILogicEntityRoute iler)
		{
		}
	}
}
