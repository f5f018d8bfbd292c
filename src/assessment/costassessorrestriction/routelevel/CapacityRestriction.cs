/*
 * Charges a route for how far the visiting resource's load differs from its capacity, but only
 * when that resource must be empty at the end of its route. invokeRestriction adds up the absolute
 * gap between capacity and current load in each dimension. It weights that sum with the capacity
 * weight from the property provider, passes it through the cost adjuster and books it on the
 * route's cost and violation controller. The provider is set in the constructor and can be
 * replaced later; a null provider becomes a default one.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit.resource;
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
	public class CapacityRestriction : java.lang.Object, IEntityCostAssessorRouteRestriction
	{
		// Set only when the call gets past the early exit; the early return leaves the previous
		// value in place.
		internal IEntityRestrictionResult RestrictionResult;

		internal CostAdjuster CostAdjuster;

		private IPropertyProvider propertyProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CapacityRestriction(IPropertyProvider ipp)
		{
			// The adjuster must exist before invokeRestriction runs, and SetPropertyProvider
			// guarantees a non-null provider for the weight lookup.
			this.CostAdjuster = new EntityCostAdjuster();
			this.SetPropertyProvider(ipp);
		}

		public virtual IPropertyProvider GetPropertyProvider()
		{
			return this.propertyProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetPropertyProvider(IPropertyProvider ipp)
		{
			// A null argument falls back to DefaultPropertyProvider, so the weight lookups in
			// invokeRestriction have a provider to call.
			if (ipp == null)
			{
				this.propertyProvider = (IPropertyProvider)new DefaultPropertyProvider();
				return;
			}
			this.propertyProvider = ipp;
		}

		private CostAdjuster GetCostAdjuster()
		{
			return this.CostAdjuster;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
		public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			IResource currentVisitingResource = iler.getCurrentVisitingResource();
			double[] curVisitorLoad = ((IJoinedDetailController)iler.getJoinedDetailController()).getCurVisitorLoad();
			// No charge applies when the resource need not end empty or no load array exists; a
			// fresh, empty result is returned.
			if (!((IBasicResource)currentVisitingResource).isEmptyAtEndOfRoute() || curVisitorLoad == null)
			{
				return (IEntityRestrictionResult)new EntityRestrictionResult();
			}
			double num = 0.0;
			// Capacity is indexed by the load array's length, so it needs at least that many
			// entries. Example: capacity {10, 5} and load {7, 5} give a total gap of 3.
			for (int i = 0; i < curVisitorLoad.Length; i++)
			{
				num += java.lang.Math.abs(currentVisitingResource.getCapacity()[i] - curVisitorLoad[i]);
			}
			double num2 = 0.0;
			// A total gap of 0.1 or less is treated as no gap, so num2 stays 0.
			if (num > 0.1)
			{
				// Example: a gap of 3 with a capacity weight of 2 gives a raw cost of 6 before
				// adjustment.
				num2 = java.lang.Math.abs(num) *
                       (double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightCapacity();

                // The adjuster receives the route and category code 3. The adjusted value, not the
                // raw one, goes into the capacity bucket and later into the total.
                num2 = this.GetCostAdjuster().getAdjustedCost(iler, num2, 3);
				iler.getRouteCostAndViolationController()
                    .setCostCapacity(iler.getRouteCostAndViolationController().getCostCapacity() +
                                     num2);
			}
			// Runs on every path past the early exit, adding 0 when no gap was charged.
			iler.getRouteCostAndViolationController().addCost(num2);
			EntityRestrictionResult entityRestrictionResult =
				new EntityRestrictionResult();

			this.RestrictionResult = entityRestrictionResult;
            return this.RestrictionResult;
		}
        
		public virtual void updateRoute(
          ILogicEntityRoute iler)
		{
		}
	}
}
