/*
 * Charges capacity penalties for one node on a route and, when asked, reports them as violations.
 * The public entry point passes the route, node and evaluated node data to the private assessor.
 * The assessor reads precomputed flags and per-load deltas from the data holder and prices each
 * case through the cost helpers. It then adds the amounts and counters to the route's cost and
 * violation controller. All three cost helpers scale by node importance and pass their amount
 * through the shared cost adjuster, so a change to a provider weight moves every capacity cost
 * together.
 */
using System.Runtime.CompilerServices;
using java.util;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using IKVM.Attributes;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
    [SourceFile(null)]
    [Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction" })]
    public class CapacityRestriction : java.lang.Object, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
    {
        // Holds the result of the latest assessment; invokeRestriction overwrites it on every
        // call, including calls that return early with an empty result.
        internal IEntityRestrictionResult restrictionResult;
        internal CostAdjuster costAdjuster;
        // Not null after construction, because the setter puts a default provider in place of
        // null.
        private IPropertyProvider propertyProvider;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CapacityRestriction(IPropertyProvider ipp)
        {
            this.costAdjuster = new EntityCostAdjuster();
            this.SetPropertyProvider(ipp);
        }

        public virtual IPropertyProvider GetPropertyProvider() => this.propertyProvider;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetPropertyProvider(IPropertyProvider ipp)
        {
            // A null provider is replaced by DefaultPropertyProvider, so the cost helpers can
            // dereference it without checks.
            if (ipp == null)
                this.propertyProvider = new DefaultPropertyProvider();
            else
                this.propertyProvider = ipp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEntityRestrictionResult AssessCapacity(
            ILogicEntityRoute route,
            INode node,
            EvaluatedNodeDataHolder dataHolder,
            bool collectViolations)
        {
            // A node whose data holder reports no capacity meaning gets an empty result and leaves
            // the route controller untouched.
            if (!dataHolder.getHasCapacityMeaning())
                return new EntityRestrictionResult();
            ArrayList violations = new ArrayList();
            // The three partial sums are kept apart so each lands in its own controller bucket,
            // and their total is added to the route cost once at the end.
            double uselessUnloadCost = 0.0;
            double overloadCost = 0.0;
            double underloadCost = 0.0;
            // An unload-all visit that the data holder marks as not useful costs one flat penalty
            // and counts as one violation, whatever the load deltas are; no violation object is
            // collected for it.
            if (dataHolder.getIsUnloadAll() && !dataHolder.getCapacityVisitationUseful())
            {
                uselessUnloadCost = this.CalculateUselessUnloadAllCost(node, route);
                route.getRouteCostAndViolationController().setCostCapacity(route.getRouteCostAndViolationController().getCostCapacity() + uselessUnloadCost);
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsUselessUnloadAll(route.getRouteCostAndViolationController().getNumViolationsUselessUnloadAll() + 1);
            }
            bool hasOverload = false;
            if (dataHolder.getHasCapacityOverloadOrUnderload())
            {
                route.getCurrentVisitingResource();
                double[] curVisitorLoad = ((IJoinedDetailController) route.getJoinedDetailController()).getCurVisitorLoad();
                double[] curDeltaUnderOverLoad = dataHolder.getCurDeltaUnderOverLoad();
                // The loop runs over the visitor load length and uses the same index into the
                // delta array, so the delta array must be at least as long. Each index is judged
                // alone: a negative delta is underload, a positive one overload, and zero is
                // skipped. For example, deltas {-2, 0, 3} give one underload, one overload and two
                // counted violations.
                for (int loadIndex = 0; loadIndex < curVisitorLoad.Length; loadIndex++)
                {
                    if (curDeltaUnderOverLoad[loadIndex] < 0.0)
                    {
                        double cost = this.CalculateUnderloadCost(node, route, curDeltaUnderOverLoad[loadIndex]);
                        route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                        route.getRouteCostAndViolationController().setNumViolationsRouteCapacity(route.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
                        // Underload cost goes into the general capacity cost bucket, while
                        // overload has its own bucket below.
                        route.getRouteCostAndViolationController().setCostCapacity(route.getRouteCostAndViolationController().getCostCapacity() + cost);
                        underloadCost += cost;
                        if (collectViolations)
                        {
                            IViolation violation = ViolationFactory.CapacityUnderload.copy();
                            // The first argument is the readable message and the second is the
                            // bare delta as text.
                            violation.setValue(" Underload of " + java.lang.String.valueOf(curDeltaUnderOverLoad[loadIndex]) + " for load index: " + loadIndex, java.lang.String.valueOf(curDeltaUnderOverLoad[loadIndex]));
                            violations.add(violation);
                        }
                    }
                    else if (curDeltaUnderOverLoad[loadIndex] > 0.0)
                    {
                        hasOverload = true;
                        double cost = this.CalculateOverloadCost(node, route, curDeltaUnderOverLoad[loadIndex]);
                        route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                        route.getRouteCostAndViolationController().setNumViolationsRouteCapacity(route.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
                        if (collectViolations)
                        {
                            IViolation violation = ViolationFactory.CapacityOverload.copy();
                            violation.setValue(" Overload of " + java.lang.String.valueOf(curDeltaUnderOverLoad[loadIndex]) + " for load index: " + loadIndex, java.lang.String.valueOf(curDeltaUnderOverLoad[loadIndex]));
                            violations.add(violation);
                        }
                        route.getRouteCostAndViolationController().setCostCapacityOverload(route.getRouteCostAndViolationController().getCostCapacityOverload() + cost);
                        overloadCost += cost;
                        // With the global auto-filter active, the node's collector is bumped once
                        // per overloaded load index, so one call can add several overload entries.
                        if (this.GetPropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary())
                            node.getAutoFilterViolationCollector().increaseCapacityOverloadViolation();
                    }
                }
            }
            // The no-overload counter is bumped once per call, also when the data holder reports
            // no overload or underload at all.
            if (!hasOverload && this.GetPropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary())
                node.getAutoFilterViolationCollector().increaseCapacityOverloadNoViolation();
            // The route total receives all three parts at once; the per-bucket sums were already
            // added inside the branches above.
            route.getRouteCostAndViolationController().addCost(uselessUnloadCost + overloadCost + underloadCost);
            EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
            entityRestrictionResult.addViolations(violations);
            return this.restrictionResult = entityRestrictionResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateUselessUnloadAllCost(INode node, ILogicEntityRoute route)
        {
            // The flat unload-all weight is scaled like the other capacity costs. For example,
            // weight 5, importance 2 and importance weight 1 give 10 before the cost adjuster.
            double cost = this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightUselessUnloadAll();
            cost = cost * node.getImportance() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance();
            cost = this.GetCostAdjuster().getAdjustedCost(route, cost, 3);
            return cost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateOverloadCost(INode node, ILogicEntityRoute route, double delta)
        {
            // Taking the delta's absolute value lets overload and underload share one positive
            // formula. For example, delta 3, capacity weight 2, importance 4 and importance weight
            // 1 give 3*2*4*1 = 24 before adjustment.
            double cost = java.lang.Math.abs(delta) * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightCapacity();
            cost = cost * node.getImportance() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance();
            // All three capacity helpers pass the code 3 to the adjuster.
            cost = this.GetCostAdjuster().getAdjustedCost(route, cost, 3);
            return cost;
        }

        private CostAdjuster GetCostAdjuster() => this.costAdjuster;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalculateUnderloadCost(INode node, ILogicEntityRoute route, double delta)
        {
            // Same computation as the overload helper, so a delta of -3 is priced exactly like +3.
            double cost = java.lang.Math.abs(delta) * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightCapacity();
            cost = cost * node.getImportance() * this.GetPropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance();
            cost = this.GetCostAdjuster().getAdjustedCost(route, cost, 3);
            return cost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IEntityRestrictionResult invokeRestriction(
            IEntity ie,
            ILogicEntityRoute iler,
            INode @in,
            global::com.draravan.jopt.member.unit.IOptimizationElement ioe1,
            global::com.draravan.jopt.member.unit.IOptimizationElement ioe2,
            EvaluatedNodeDataHolder endh,
            IEntityCostAssessor ieca,
            bool b)
        {
            // Stores the result in the field as well as returning it; only the route, node, data
            // holder and violation flag are used.
            this.restrictionResult = this.AssessCapacity(iler, @in, endh, b);
            return this.restrictionResult;
        }
    }
}
