/*
 * Route-level restriction that charges a route for under-used stretches, as measured by
 * RoutePatternDistanceHelper in its multi-pattern mode. The raw value is multiplied by the
 * total-distance and route-distance weights and passed through the cost adjuster. The result is
 * then added both to the route's total cost and to its distance-pattern cost.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance
{
	public class RoutePatternRestriction : global::java.lang.Object, global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction, global::com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction
	{
		/// <summary>
		/// Result of the most recent invokeRestriction call that got past the zero-weight check.
		/// </summary>
		internal global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult LastResult;

		internal global::com.draravan.jopt.assessment.costadjustment.CostAdjuster costAdjuster;

		/// <summary>
		/// Not null after construction or SetPropertyProvider, because a null argument is replaced
		/// by a DefaultPropertyProvider.
		/// </summary>
		private global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider;

		private global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.RoutePatternDistanceHelper patternDistanceHelper;

		public RoutePatternRestriction(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider)
		{
			costAdjuster = new global::com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster();
			this.SetPropertyProvider(provider);
			this.patternDistanceHelper = new global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.RoutePatternDistanceHelper();
		}

		public virtual global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider GetPropertyProvider()
		{
			return this.propertyProvider;
		}

		public virtual void SetPropertyProvider(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider)
		{
			if (provider == null)
			{
				this.propertyProvider = new global::com.draravan.jopt.framework.inputplausibility.properties.DefaultPropertyProvider();
			}
			else
			{
				this.propertyProvider = provider;
			}
		}

		/// <summary>
		///This method calculates the cost of an assigned route to a certain driver.
		///</summary>
		public virtual global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult invokeRestriction(global::java.util.Optional optionalRoute, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, bool flag)
		{
			// A distance-variation-pattern weight of exactly zero disables the restriction: an
			// empty result is returned and neither route cost is changed.
			if (((global::com.draravan.jopt.framework.inputplausibility.properties.PropertyProviderHelper)this.GetPropertyProvider().getPropertyProviderHelper()).getjOptWeightDistanceVariationPattern() == 0.0f)
			{
				return new global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			}
			// Example: a helper value of 3000 with both weights at 1.5 gives 6750 before
			// adjustment.
			double cost = (double)(this.patternDistanceHelper.ComputeRoutePatternDistance(route, costAssessor, global::com.draravan.jopt.assessment.costassessorrestriction.routelevel.variance.RoutePatternDistanceHelper.CityPattern.MultiPatternInstance) * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightTotalDistance() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteDistance());
			cost = (double)costAdjuster.getAdjustedCost(route, cost, 2);
			global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult result = new global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			result.addViolation(null);
			// The same cost goes into the route's total and onto its running distance-pattern
			// cost, so repeated calls accumulate in both.
			route.getRouteCostAndViolationController().addCost(cost);
			route.getRouteCostAndViolationController().setCostRouteDistancePattern(((global::com.draravan.jopt.member.bucket.route.controller.costandviolation.ILogicRouteCostAndViolationController)route.getRouteCostAndViolationController()).getCostRouteDistancePattern() + cost);
			LastResult = result;
			return LastResult;
		}

		public virtual void updateRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
		}
	}
}
