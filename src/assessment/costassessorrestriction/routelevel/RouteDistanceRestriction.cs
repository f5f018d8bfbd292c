/*
 * Prices the distance a route has driven. When that distance exceeds the route's kilometre limit,
 * it also adds an over-distance penalty and counts a violation. The base cost is the current
 * distance times the total-distance and route-distance weights, plus a CO2 term when that weight
 * is positive. The base and the penalty each go through the cost adjuster with category code 2.
 * The base is added to the distance cost, the penalty to the max-route-distance cost, and their
 * sum to the route total. When the boolean argument is true, the result carries a copy of the
 * over-distance violation showing the excess in kilometres.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit.violation;
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;


namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{
	[ImplementsAttribute(new string[] {
		"com.draravan.jopt.assessment.costassessorrestriction.routelevel.IEntityCostAssessorRouteRestriction"
	})]
	[SourceFileAttribute(null)]
	public class RouteDistanceRestriction : java.lang.Object, IEntityCostAssessorRouteRestriction
	{
		internal IEntityRestrictionResult RestrictionResult;

		internal CostAdjuster CostAdjuster;

		private IPropertyProvider propertyProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteDistanceRestriction(IPropertyProvider ipp)
		{
			this.CostAdjuster = new EntityCostAdjuster();
			this.SetPropertyProvider(ipp);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalculateCo2Emission(ILogicEntityRoute iler)
        {
            // The current distance is in metres, since invokeRestriction compares it with the
            // kilometre limit times 1000. Dividing by 1000 therefore multiplies kilometres by the
            // resource's average emission factor. Example: 12 000 m with factor 0.2 gives 2.4.
            return ((IJoinedDetailController)iler.getJoinedDetailController())
                    .getCurDistance() *
                    iler.getCurrentVisitingResource().getAverageCO2EmissionFactor() /
                    1000.0;
        }

        public virtual IPropertyProvider GetPropertyProvider()
        {
            return this.propertyProvider;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetPropertyProvider(IPropertyProvider ipp)
        {
            if (ipp == null)
            {
                propertyProvider = (IPropertyProvider)new DefaultPropertyProvider();
                return;
            }
            propertyProvider = ipp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateDistanceCost(ILogicEntityRoute l)
        {
            double num = 0.0;
            // Example: 12 000 m with both distance weights at 1 gives a base of 12 000.
            num += ((IJoinedDetailController)l.getJoinedDetailController()).getCurDistance() *
                    (double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightTotalDistance() *
                    (double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteDistance();

            // The CO2 term is added only for a positive weight. CalculateCo2Emission divides by
            // 1000 and this line multiplies by 1000, so the term equals weight × metres × factor.
            // Example: weight 1, 12 000 m and factor 0.2 give 2400.
            if ((double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightCO2() >
                0.0)
            {
                double num2 =
                    (double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightCO2() *
                    RouteDistanceRestriction.CalculateCo2Emission(l) *
                    1000.0;

                num += num2;
            }

            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateOverDistanceCost(ILogicEntityRoute l)
        {
            // d2i truncates toward zero to an int, so fractions are dropped, for example 500.9
            // becomes 500. This is called only when the distance exceeds the limit, so the excess
            // is positive. Example: 10 500 m against 10 km with all weights 1 gives 500.
            return ByteCodeHelper.d2i((((IJoinedDetailController)l.getJoinedDetailController())
                    .getCurDistance() -
                    l.getMaxDistanceKilometer() *
                    1000.0) *
                    (double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightMaxDistanceExceeded() *
                    (double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteDistance() *
                    (double)this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightTotalDistance());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SignatureAttribute("(Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Z)Lcom/draravan/jopt/assessment/costassessorrestriction/restrictionresult/IEntityRestrictionResult;")]
        public virtual IEntityRestrictionResult invokeRestriction(Optional o, ILogicEntityRoute iler, IEntityCostAssessor ieca, bool b)
        {
            // b only decides whether a violation object is built; costs and counters are the same
            // either way.
            int num = b ? 1 : 0;
            // Stays null unless the limit is exceeded and b is true, and is passed to addViolation
            // either way.
            IViolation violation = (IViolation)null;
            double num2 = 0.0;
            num2 += this.CalculateDistanceCost(iler);
            double num3 = 0.0;
            // The limit is in kilometres and is converted to metres here. A distance exactly at
            // the limit is not a violation.
            if (((IJoinedDetailController)iler.getJoinedDetailController()).getCurDistance() >
                iler.getMaxDistanceKilometer() *
                1000.0)
            {
                // Each call that finds an excess raises both the overall violation counter and the
                // distance-specific counter by one.
                iler.getRouteCostAndViolationController()
                    .setNumConstraintViolations(iler.getRouteCostAndViolationController()
                        .getNumConstraintViolations() +
                                                1);
                iler.getRouteCostAndViolationController()
                    .setNumViolationsRouteDistance(iler.getRouteCostAndViolationController()
                        .getNumViolationsRouteDistance() +
                                                   1);
                num3 += this.CalculateOverDistanceCost(iler);
                num3 = this.CostAdjuster.getAdjustedCost(iler, num3, 2);
                if (num != 0)
                {
                    // copy() leaves the shared template untouched. The value shows the excess in
                    // km; for example, 10 500 m against 10 km gives 0.5.
                    violation = ViolationFactory.RouteOverdistance.copy();
                    double num4 =
                        (((IJoinedDetailController)iler.getJoinedDetailController())
                            .getCurDistance() -
                         iler.getMaxDistanceKilometer() *
                         1000.0) /
                        1000.0;
                    violation.setValue(new StringBuilder().append(" Overdistance [km]: ").append(num4).toString(), java.lang.String.valueOf(num4));
                }
            }
            // The base cost is charged and adjusted whether or not the limit was exceeded.
            num2 = this.CostAdjuster.getAdjustedCost(iler, num2, 2);
            EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
            entityRestrictionResult.addViolation(violation);
            // The total receives both parts, while each bucket receives only its own part.
            iler.getRouteCostAndViolationController().addCost(num2 + num3);
            iler.getRouteCostAndViolationController()
                .setCostDistance(iler.getRouteCostAndViolationController()
                                     .getCostDistance() +
                                 num2);
            iler.getRouteCostAndViolationController()
                .setCostMaxRouteDistance(iler.getRouteCostAndViolationController()
                                             .getCostMaxRouteDistance() +
                                         num3);
            this.RestrictionResult = entityRestrictionResult;
            return (IEntityRestrictionResult)this.RestrictionResult;
        }

        public virtual void updateRoute(
          ILogicEntityRoute iler)
        {
        }
    }
}
