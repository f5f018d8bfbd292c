/*
 * Adds a late-arrival penalty for nodes whose id starts with "M" when they are reached after 11:00
 * on the arrival day. Lateness is measured in the machine's default time zone and priced linearly
 * in minutes. That amount is multiplied by a growth factor that rises with the delay and then
 * passed through the base class cost adjuster. The result is added to the route's late cost, its
 * counters and its total.
 */
using System;
using System.Runtime.CompilerServices;
using java.time;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.violation;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom
{
    [SourceFile(null)]
    public class MorningLateRestriction : AbstractCustomNodeLevelRestriction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MorningLateRestriction(IPropertyProvider ipp)
            : base(ipp)
        {
        }

        /// <summary>
        /// Builds a double directly from bits: the exponent is scaled and offset linearly,
        /// truncated to a long, moved into the upper 32 bits and reinterpreted. For the
        /// non-negative exponents used here, the result rises with the exponent.
        /// </summary>
        private static double FastExp(double exponent)
        {
            long bits = ByteCodeHelper.d2l(1512775.0 * exponent + 1072632447.0);
            return BitConverter.Int64BitsToDouble(bits << 32);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateLateCost(Duration lateDuration, ILogicEntityRoute route)
        {
            // The linear part is 10 times the late-arrival weight times the late minutes. For
            // example, 30 minutes late (1800 s) with weight 1 gives 300 before the growth factor.
            double baseCost = 10.0 * this.getPropertyProvider().getPropertyProviderHelper().getWeightLateArrival() * lateDuration.getSeconds() / 60.0;
            // The growth exponent is proportional to the late seconds, so the multiplier grows
            // with the delay; at 1800 s the exponent is 0.162.
            double growthFactor = FastExp(9E-05 * lateDuration.getSeconds());
            double cost = baseCost * growthFactor;
            cost = this.getCostAdjuster().getAdjustedCost(route, cost, 1);
            return cost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override
            global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult
            invokeRestriction(
                global::com.draravan.jopt.member.bucket.entity.IEntity ie,
                ILogicEntityRoute iler,
                global::com.draravan.jopt.member.unit.node.INode @in,
                global::com.draravan.jopt.member.unit.IOptimizationElement ioe1,
                global::com.draravan.jopt.member.unit.IOptimizationElement ioe2,
                global::com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh,
                global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca,
                bool b)
        {
            // The ordinal, case-sensitive prefix check gives every other node an empty result and
            // leaves the route unchanged.
            if (!((IOptimizationElement) @in).getId().StartsWith("M", StringComparison.Ordinal))
                return new EntityRestrictionResult();
            // The arrival time in epoch milliseconds is converted with ZoneId.systemDefault(), so
            // the 11:00 limit depends on the host's time zone.
            LocalDateTime arrivalTime = LocalDateTime.ofInstant(Instant.ofEpochMilli(endh.getArrivalTime()), ZoneId.systemDefault());
            LocalDateTime lateLimit = LocalDateTime.of(arrivalTime.getYear(), arrivalTime.getMonth(), arrivalTime.getDayOfMonth(), 11, 0, 0, 0);
            // Arrival before 11:00 gives a negative duration and no cost; arrival exactly at 11:00
            // gives zero seconds and no cost.
            Duration lateDuration = Duration.between(lateLimit, arrivalTime);
            double lateCost = 0.0;
            if (lateDuration.getSeconds() > 0L)
                lateCost = this.CalculateLateCost(lateDuration, iler);
            IViolation violation = null;
            if (lateCost > 0.0)
            {
                iler.getRouteCostAndViolationController().setCostLate(iler.getRouteCostAndViolationController().getCostLate() + lateCost);
                iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                iler.getRouteCostAndViolationController().setNumViolationsNodeTimewindowLate(iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate() + 1);
                if (b && lateCost > 0.0)
                {
                    violation = ViolationFactory.TimeWindowLate.copy();
                    // Minutes are reported as a decimal; for example, 90 s late is reported as
                    // 1.5.
                    double lateMinutes = lateDuration.getSeconds() / 60.0;
                    violation.setValue(" Late M Violation time [min]: " + java.lang.String.valueOf(lateMinutes), java.lang.String.valueOf(lateMinutes));
                }
            }
            EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
            entityRestrictionResult.addViolation(violation);
            // The late cost, zero when on time, is added to the route total after the late bucket
            // was updated above.
            iler.getRouteCostAndViolationController().addCost(lateCost);
            return entityRestrictionResult;
        }
    }
}
