/*
 * Charges the fixed cost of a route's current visiting resource to that route when the route is
 * scheduled. invokeRestriction reads the fix cost, builds a restriction result and adds the cost
 * through the route's cost controller. It then stores the result in restrictionResult before
 * returning it.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.resource;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	public class FixCostRouteRestriction : java.lang.Object, IEntityCostAssessorRouteRestriction, IEntityCostAssessorRestriction
	{
		internal IEntityRestrictionResult restrictionResult;

		internal CostAdjuster costAdjuster;

		private IPropertyProvider c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FixCostRouteRestriction(IPropertyProvider ipp)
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
			double num = (double) ((IBasicResource) iler.getCurrentVisitingResource()).getFixCost();
			EntityRestrictionResult result = new EntityRestrictionResult();
			result.addViolation(null);
			// Unscheduled routes are charged nothing, but they still get the result object.
			if (iler.isScheduled())
			{
				// The same amount goes into the route's total cost and into its resource fix-cost
				// figure. That figure is read and increased rather than overwritten, so charges
				// accumulate.
				iler.getRouteCostAndViolationController().addCost(num);
				iler.getRouteCostAndViolationController().setResourceFixCost(iler.getRouteCostAndViolationController().getResourceFixCost() + num);
			}
			// The field keeps only the latest result, so each call replaces the one before.
			restrictionResult = result;
			return restrictionResult;
		}

		public virtual void updateRoute(ILogicEntityRoute iler)
		{
		}
	}
}
