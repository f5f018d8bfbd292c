/*
 * Charges each scheduled route by its size. The resource's working-hours index times the
 * compact-at-beginning weight is multiplied by the number of pillars, optimizable elements and
 * non-optimizable elements on the route. The product goes, without adjustment, into both the total
 * cost and the time-compactness cost on the route's controller. Unscheduled routes get no cost.
 * The property provider comes from the constructor and can be replaced; null becomes a default
 * provider.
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
	public class ElementCountCompactnessRestriction : java.lang.Object, IEntityCostAssessorRouteRestriction
	{
		// Overwritten on every call with the object that call returns.
		internal IEntityRestrictionResult RestrictionResult;

		internal CostAdjuster CostAdjuster;

		private IPropertyProvider propertyProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ElementCountCompactnessRestriction(IPropertyProvider ipp)
		{
			// Created for every instance, though invokeRestriction books its cost without calling
			// it.
			this.CostAdjuster = new com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster();
			this.SetPropertyProvider(ipp);
		}

		public virtual IPropertyProvider GetPropertyProvider()
		{
			return this.propertyProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetPropertyProvider(IPropertyProvider ipp)
		{
			// Falls back to DefaultPropertyProvider so the weight lookup in invokeRestriction has
			// a provider.
			if (ipp == null)
			{
				this.propertyProvider = (IPropertyProvider)new DefaultPropertyProvider();
				return;
			}
			this.propertyProvider = ipp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			EntityRestrictionResult entityRestrictionResult =
				new EntityRestrictionResult();

			entityRestrictionResult.addViolation((IViolation)null);
			if (iler.isScheduled())
			{
				// The three group sizes are added as ints and all count equally in the multiplier.
				int num = iler.getRoutePillars().size();
				int num2 = iler.getRouteOptimizableElements().size();
				int num3 = iler.getRouteNoneOptimizableElements().size();
				// Example: index 1 and weight 2 on a route with 3 pillars, 4 optimizable and 1
				// non-optimizable element give 1 × 2 × 8 = 16. An empty route or an index of 0
				// gives no cost.
				double num4 = iler.getCurrentVisitingResourceWorkingHoursIndex() *
                              this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightCompactAtBeginning() *
                              (num + num2 + num3);

				// The same amount goes to the total and to the time-compactness bucket.
				iler.getRouteCostAndViolationController().addCost(num4);
				iler.getRouteCostAndViolationController()
                    .setCostTimeCompactness(iler.getRouteCostAndViolationController()
                        .getCostTimeCompactness() +
                                            num4);
			}
			// Set on both the scheduled and the unscheduled path.
			this.RestrictionResult = (IEntityRestrictionResult)entityRestrictionResult;
			return this.RestrictionResult;
		}

		public virtual void updateRoute(
          ILogicEntityRoute iler)
		{
		}
	}
}
