/*
 * Charges a route for its resource's productive time at the resource's hourly production rate.
 * invokeRestriction checks that the route is scheduled and the rate is positive.
 * ComputeProductionCost then converts the productive time to hours and multiplies it by the rate,
 * and the amount is added through the route's cost controller. The result is kept in
 * restrictionResult and returned.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit.resource;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	public class ProductionCostRouteRestriction : java.lang.Object, IEntityCostAssessorRouteRestriction, IEntityCostAssessorRestriction
	{
		internal IEntityRestrictionResult restrictionResult;

		internal CostAdjuster costAdjuster;

		private IPropertyProvider c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProductionCostRouteRestriction(IPropertyProvider ipp)
		{
			costAdjuster = new EntityCostAdjuster();
			this.SetPropertyProvider(ipp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetPropertyProvider(IPropertyProvider ipp)
		{
			// A null provider is replaced by a DefaultPropertyProvider, so GetPropertyProvider
			// never returns null.
			if (ipp == null)
			{
				c = new DefaultPropertyProvider();
			}
			else
			{
				c = ipp;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double ComputeProductionCost(ILogicEntityRoute iler)
		{
			long curProductiveTime = ((IJoinedDetailController) iler.getJoinedDetailController()).getCurProductiveTime();
			// Dividing by 1000.0 makes the division floating-point, so no fraction is lost.
			// Treating the time as milliseconds, 5,400,000 gives 1.5 hours, and at a rate of 20
			// per hour the cost is 30.
			double num = (double) (curProductiveTime / 1000.0 / 3600.0);
			return ((IBasicResource) iler.getCurrentVisitingResource()).getPerHourProductionCost() * num;
		}

		public virtual IPropertyProvider GetPropertyProvider()
		{
			return c;
		}

		[Signature("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/" +
		           "member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEn" +
		           "tityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restricti" +
		           "onresult/IEntityRestrictionResult;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
		{
			EntityRestrictionResult result = new EntityRestrictionResult();
			result.addViolation(null);
			// A zero or negative hourly rate, or an unscheduled route, leaves the route's cost
			// untouched.
			if (iler.isScheduled() && ((IBasicResource) iler.getCurrentVisitingResource()).getPerHourProductionCost() > 0f)
			{
				double num = (double) this.ComputeProductionCost(iler);
				iler.getRouteCostAndViolationController().addCost(num);
				// The production cost is added to the route's total cost and also to its resource
				// fix-cost figure, which is read and increased.
				iler.getRouteCostAndViolationController().setResourceFixCost(iler.getRouteCostAndViolationController().getResourceFixCost() + num);
			}
			restrictionResult = result;
			return restrictionResult;
		}

		public virtual void updateRoute(ILogicEntityRoute iler)
		{
		}
	}
}
