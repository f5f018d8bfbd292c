/*
 * Charges arrival after the start of the node's chosen duty-hours window, in proportion to node
 * importance and late minutes. The chosen window comes from the data holder's opening hours index,
 * and the cost passes through the base class adjuster. The amount goes into the route's late
 * bucket, its violation counters and its total; no violation objects are collected.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using IKVM.Attributes;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel.custom
{
    [SourceFile(null)]
    public class TimeWindowLateRestriction : AbstractCustomNodeLevelRestriction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateLateCost(long lateMillis, int importance, ILogicEntityRoute route)
        {
            // For example, importance 2, both weights 1 and 15 minutes late (900000 ms) give
            // 2*1*1*900000/1000/60 = 30 before adjustment.
            double cost = importance * this.getPropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance() * this.getPropertyProvider().getPropertyProviderHelper().getWeightLateArrival() * lateMillis / 1000.0 / 60.0;
            cost = this.getCostAdjuster().getAdjustedCost(route, cost, 1);
            return cost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeWindowLateRestriction(IPropertyProvider ipp)
            : base(ipp)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IEntityRestrictionResult invokeRestriction(
            IEntity ie,
            ILogicEntityRoute iler,
            INode @in,
            global::com.draravan.jopt.member.unit.IOptimizationElement ioe1,
            global::com.draravan.jopt.member.unit.IOptimizationElement ioe2,
            EvaluatedNodeDataHolder endh,
            IEntityCostAssessor ieca,
            bool b)
        {
            int importance = @in.getImportance();
            // The opening hours index from the data holder must be a valid index into the node's
            // duty hours list.
            IDutyHours dutyHours = (IDutyHours) ((global::com.draravan.jopt.member.unit.IOptimizationElement) @in).getDutyHours().get(endh.getChoosenOpeningHoursIndex());
            long hoursBegin = dutyHours.getTimeWindow().getHoursBeginInMillis();
            // Lateness is measured from the window's begin, not its end, so any arrival after the
            // window opens is charged.
            long lateMillis = endh.getArrivalTime() - hoursBegin;
            double lateCost = 0.0;
            if (lateMillis > 0L)
                lateCost = this.CalculateLateCost(lateMillis, importance, iler);
            // Counters move only for a positive cost, so a zero importance or weight leaves a late
            // arrival uncounted.
            if (lateCost > 0.0)
            {
                iler.getRouteCostAndViolationController().setCostLate(iler.getRouteCostAndViolationController().getCostLate() + lateCost);
                iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                iler.getRouteCostAndViolationController().setNumViolationsNodeTimewindowLate(iler.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate() + 1);
            }
            // The returned result carries no violations, even when b is true.
            EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
            iler.getRouteCostAndViolationController().addCost(lateCost);
            return entityRestrictionResult;
        }
    }
}
