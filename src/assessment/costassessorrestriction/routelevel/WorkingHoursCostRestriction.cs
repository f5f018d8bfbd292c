/*
 * Prices a route's working time against the resource's maximum working hours. invokeRestriction
 * always books a time cost from getCostOvertimeHoursDoMT. Beyond that it books either an overtime
 * penalty from getCostOvertimeHoursDoDT, which climbs steeply through funcExp once the accepted
 * margin is passed and also bumps violation counters, or a cost for the hours left below the
 * maximum. A further unused-hours cost is added when the route has pillars or non-optimizable
 * elements, or is under the limit with optimizable elements. Every part passes through the cost
 * adjuster before being added to the route's cost totals.
 */
using IKVM.Attributes;
using IKVM.Runtime;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.violation;
using java.util;
using java.lang;
using java.time;

namespace com.draravan.jopt.assessment.costassessorrestriction.routelevel
{

    public class WorkingHoursCostRestriction
        : Object, IEntityCostAssessorRouteRestriction
    {
        internal IEntityRestrictionResult LastResult;
        internal CostAdjuster CostAdjuster;
        private IPropertyProvider propertyProvider;
        /// <summary>
        /// Cap in hours applied to both overtime figures in getCostOvertimeHoursDoDT, so the
        /// penalty cannot grow without limit.
        /// </summary>
        double MAX_HOURS_BOUNDED = 1000;
        /// <summary>
        /// Threshold in seconds: invokeRestriction treats a route as overtime only when it exceeds
        /// the maximum by more than this.
        /// </summary>
        double exceededHoursTreshold = 1f;

        public WorkingHoursCostRestriction(
            com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
        {
            CostAdjuster = new EntityCostAdjuster();
            SetPropertyProvider(ipp);
        }

        #region properties interface

        public virtual void SetPropertyProvider(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
        {
            if (ipp == null) { propertyProvider = new DefaultPropertyProvider(); } else { propertyProvider = ipp; }
        }

        public virtual IPropertyProvider GetPropertyProvider()
        {
            return this.propertyProvider;
        }

        #endregion

        #region Logic

        /// <summary>
        /// Builds a double straight from bits. The linear value of val is truncated to a long and
        /// shifted into the upper 32 bits, which hold the sign, exponent and top mantissa bits.
        /// Because of this the result rises roughly exponentially as val grows.
        /// </summary>
        private static double funcExp(double val)
        {
            long bits = ByteCodeHelper.d2l(1.512775E6 * val + 1.072632447E9);
            DoubleConverter converter = default(DoubleConverter);
            return DoubleConverter.ToDouble(bits << 32, ref converter);
        }

        private double getCostOvertimeHoursDoDT(
            ILogicEntityRoute entityToInsert,
            double routeHours,
            double maxWorkingHours)
        {

            // The margin starts as the configured default, in seconds. A resource value of zero or
            // more replaces it, so an explicit 0 removes the margin entirely.
            double joptAutoFilterWorkingHoursExceedMargin = GetPropertyProvider().getPropertyProviderHelper().getJoptAutoFilterWorkingHoursExceedMargin();

            if (entityToInsert.getCurrentVisitingResource().getAcceptableOvertimeSeconds() >= 0)
            {
                joptAutoFilterWorkingHoursExceedMargin = entityToInsert.getCurrentVisitingResource().getAcceptableOvertimeSeconds();
            }

            // Example: a route of 10 h against a maximum of 8 h with a 1800 s margin gives
            // exceedHours 2, acceptableOvertimeHours 0.5 and realExceededHours 1.5.
            double exceedHours = routeHours - maxWorkingHours;
            double acceptableOvertimeHours = (joptAutoFilterWorkingHoursExceedMargin / 3600);
            double realExceededHours = (exceedHours - acceptableOvertimeHours);

            // Not overtime
            if (exceedHours <= 0)
            {
                return 0;
            }

            // Set a bounderied overtime to avoid excessive costs
            if (exceedHours > MAX_HOURS_BOUNDED)
            {
                exceedHours = MAX_HOURS_BOUNDED;
            }

            // Set a bounderied overtime to avoid excessive costs
            if (realExceededHours > MAX_HOURS_BOUNDED)
            {
                realExceededHours = MAX_HOURS_BOUNDED;
            }

            // The base penalty is the capped exceeded hours times three weights; the two
            // multipliers below then scale it.
            double reducedCostSofth = (exceedHours * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightMaxTimeExceeded()
                * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteTime() * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightWorkingTime());

            double reducedCostMultiplifierMarginLimit
                = 0;
            // Overtime inside the margin is charged at a tenth of the overtime; beyond the margin
            // the charge stops at a tenth of the margin. With no margin this part stays 0. In the
            // example, 2 h exceeds 0.5 h, giving 0.05.
            if ((acceptableOvertimeHours > 0) && (exceedHours <= acceptableOvertimeHours))
            {
                reducedCostMultiplifierMarginLimit = (exceedHours / 10);
            }
            if ((acceptableOvertimeHours > 0) && (exceedHours > acceptableOvertimeHours))
            {
                reducedCostMultiplifierMarginLimit = (acceptableOvertimeHours / 10);
            }
            double reducedCostMultiplifierExceedingMargin =
                0;
            // Only the part past the margin gets the steep funcExp multiplier, taken on that
            // excess in seconds; in the example that is funcExp(9E-05 * 5400).
            if (realExceededHours > 0)
            {
                reducedCostMultiplifierExceedingMargin = funcExp(9E-05 * realExceededHours * 3600);
            }

            // So the example returns base * (0.05 + funcExp(0.486)), where base is 2 times the
            // weights.
            reducedCostSofth = reducedCostSofth * reducedCostMultiplifierMarginLimit
                + reducedCostSofth * reducedCostMultiplifierExceedingMargin;
            return reducedCostSofth;

        }

        /// <summary>
        /// Costs the whole route time in minutes. When the route ends somewhere other than the
        /// visiting resource, the time is first raised to at least the maximum working hours. It is
        /// then multiplied by the whole days between the end of this duty window and the end of the
        /// next, when that count is above 1.
        /// </summary>
        private double getCostOvertimeHoursDoMT(
            ILogicEntityRoute entityToInsert,
            bool isDestTerminationRoute,
            double maxWorkingHours)
        {
            int dest = 0;
            if (isDestTerminationRoute)
            {
                dest = 1;
            }
            long routeTime = entityToInsert.getRouteTimeMillis();
            if (dest == 1)
            {
                List routeHours = ((IOptimizationElement)entityToInsert.getCurrentVisitingResource()).getDutyHours();
                int hoursSize = routeHours.size();
                int factor = 1;
                // Needs a following duty window. Example: route 5 h, max 8 h, next window ending 3
                // days later gives 28,800,000 ms times 3 = 86,400,000 ms, which is 1440 minutes.
                if (hoursSize > 1 && entityToInsert.getCurrentVisitingResourceWorkingHoursIndex() < hoursSize - 1)
                {
                    IDutyHours nextRouteHours = (IDutyHours)routeHours.get(entityToInsert.getCurrentVisitingResourceWorkingHoursIndex() + 1);
                    // Integer division drops partial days, so a gap under two full days leaves
                    // factor at 1.
                    int factorTemp = (int)(Duration.between(entityToInsert.getRouteDutyHours().getTimeWindow().getEnd(), nextRouteHours.getTimeWindow().getEnd()).getSeconds() / 3600 / 24);
                    if (factorTemp > 1) { factor = factorTemp; }
                }
                long maxHoursMillisec = (long)(maxWorkingHours * 3600 * 1000);
                if (maxHoursMillisec > routeTime)
                {
                    routeTime = maxHoursMillisec;
                }
                routeTime = routeTime * factor;
            }

            double minutes = (double)routeTime / 1000 / 60;
            double reducedCostSoftMinTime
                = minutes * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightTotalTime() * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightWorkingTime();
            return reducedCostSoftMinTime;
        }

        private double getCostOvertimeSofttHoursDoDT(
            ILogicEntityRoute entityToInsert,
            double routeHours,
            double maxWorkingHours)
        {
            // Positive while the route is under its maximum and proportional to the unused hours;
            // d2i truncates it to an integer. A route over its maximum gives a negative value.
            double result = ByteCodeHelper.d2i((maxWorkingHours - routeHours) * 10
                * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteTime()
                * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightWorkingTime()
                * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightResourceActive());
            return result;
        }

        private double getCurrentWorkingTimeLowerThanMaxWorkingTimeCost(
            ILogicEntityRoute entityToInsert,
            double routeHours,
            double maxWorkingHours)
        {

            double result = ByteCodeHelper.d2i((maxWorkingHours - routeHours) * 10
                * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightRouteTime()
                * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightWorkingTime()
                * GetPropertyProvider().getPropertyProviderHelper().getjOptWeightResourceActive());
            return result;
        }

        #endregion

        public virtual IEntityRestrictionResult invokeRestriction(
            Optional currentlyBuiltRouteOptionalIJavaObject,
            ILogicEntityRoute entityToInsert,
            IEntityCostAssessor entityCostAssessor,
            bool overrideProvider
            )
        {

            var destinationTermination = false;
            var violation = (IViolation)null;
            var maxWorkingHours = (double)entityToInsert.getMaxWorkingHours();
            // 1 when the route termination is not the visiting resource object itself, which
            // switches getCostOvertimeHoursDoMT into its stretched mode.
            int isDestTermination = !(entityToInsert.getRouteTermination() == entityToInsert.getCurrentVisitingResource()) ? 1 : 0;

            double costsh = getCostOvertimeHoursDoMT(entityToInsert, isDestTermination != 0, maxWorkingHours);
            var routeHours = entityToInsert.getRouteTimeMillis() / 1000d / 3600d;
            // The excess is in seconds, so a route up to 1 second over the maximum still takes the
            // non-overtime branch.
            var exceededHours = (routeHours - maxWorkingHours) * 3600; //TO SECONDS
            double decost = 0;
            var isDepotAndRouteOk = 0;
            // Overtime counts one constraint violation and one route-time violation and prices the
            // excess as getCostOvertimeHoursDoDT times 60. A violation object is built only when
            // overrideProvider is set; otherwise violation stays null.
            if (exceededHours > exceededHoursTreshold)
            {
                entityToInsert.getRouteCostAndViolationController().setNumConstraintViolations(
                    entityToInsert.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                entityToInsert.getRouteCostAndViolationController().setNumViolationsRouteTime(entityToInsert.getRouteCostAndViolationController().getNumViolationsRouteTime() + 1);
                decost = getCostOvertimeHoursDoDT(entityToInsert, routeHours, maxWorkingHours) * 60;
                decost = CostAdjuster.getAdjustedCost(entityToInsert, decost, 1);
                if (overrideProvider)
                {
                    violation = ViolationFactory.RouteOvertime.copy();
                    var value = routeHours - maxWorkingHours;
                    violation.setValue(" Overtime [h]: " + String.valueOf(value), String.valueOf(value));
                }
                isDepotAndRouteOk = 0;
            }
            else
            {
                // Within the limit, the unused-hours cost replaces the overtime penalty. For a
                // route just under 1 second over, the hour difference is slightly negative.
                decost = getCurrentWorkingTimeLowerThanMaxWorkingTimeCost(entityToInsert, routeHours, maxWorkingHours) * 60;
                decost = CostAdjuster.getAdjustedCost(entityToInsert, decost, 1);
                isDepotAndRouteOk = 1;
            }

            double costsDoDT = 0;

            // Entered for an under-limit route with optimizable elements, or for any route with
            // pillars or non-optimizable elements. An over-limit route here gives a negative
            // value, which is clamped to 0.
            if ((routeHours < maxWorkingHours && !entityToInsert.getRouteOptimizableElements().isEmpty())
                || (!entityToInsert.getRoutePillars().isEmpty() || !entityToInsert.getRouteNoneOptimizableElements().isEmpty()))
            {
                costsDoDT = getCostOvertimeSofttHoursDoDT(entityToInsert, routeHours, maxWorkingHours) * 60;
                costsDoDT = CostAdjuster.getAdjustedCost(entityToInsert, costsDoDT, 1);
                if (costsDoDT < 0)
                {
                    costsDoDT = 0;
                }
                // Setting the flag here means an over-limit route that enters this block adds
                // nothing to the max-route-time cost below.
                isDepotAndRouteOk = 1;

            }
            costsh = CostAdjuster.getAdjustedCost(entityToInsert, costsh, 1);

            var entityRestrictionResult = new EntityRestrictionResult();
            entityRestrictionResult.addViolation(violation);
            // All three parts go into the total cost and the route-time cost, while the DoMT part
            // never reaches the max-route-time cost.
            entityToInsert.getRouteCostAndViolationController().addCost(costsh + decost + costsDoDT);
            entityToInsert.getRouteCostAndViolationController().setCostRouteTime(entityToInsert.getRouteCostAndViolationController().getCostRouteTime()
                + costsh + decost + costsDoDT);
            if (isDepotAndRouteOk == 0)
            {
                entityToInsert.getRouteCostAndViolationController().setCostMaxRouteTime(entityToInsert.getRouteCostAndViolationController().getCostMaxRouteTime() + decost + costsDoDT);
            }

            LastResult = entityRestrictionResult;
            return LastResult;
        }

        public virtual void updateRoute(ILogicEntityRoute currentRoute) { }
    }
}
