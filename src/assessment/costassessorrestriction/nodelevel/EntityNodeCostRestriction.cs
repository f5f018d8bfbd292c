/*
 * Prices how one node visit on a route misses its time limits and books the resulting costs and
 * violation counts onto the route. Evaluate is the single path: it first has the route's cluster
 * controller evaluate the node, then asks the cost helpers for each kind of cost. Those helpers
 * cover early and late arrival, idle and flex time, compactness, service hours, work after the end
 * anchor, overtime and fixed node cost. It writes each amount into the route's cost-and-violation
 * controller, fills auto-filter counters on the node when that is switched on, and gathers
 * violation objects only when asked. Most helpers share a pattern: return zero below a minute
 * threshold, weight by property-provider factors and node importance, and pass the result through
 * the cost adjuster.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.@event;
using com.draravan.jopt.member.unit.violation;
using org.apache.commons.lang3.tuple;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
    /// <summary>
    /// Evaluates one node per call through invokeRestriction and keeps the outcome in
    /// LastRestrictionResult, so each call replaces the result of the previous one.
    /// </summary>
    public class EntityNodeCostRestriction : java.lang.Object, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
    {
        #region Fields

        /// <summary>
        /// Holds the result of the most recent Evaluate call; it is written both inside Evaluate
        /// and again by invokeRestriction.
        /// </summary>
        internal IEntityRestrictionResult LastRestrictionResult;
        /// <summary>
        /// Receives every time-window style cost just before it is returned, through
        /// getAdjustedCost(route, cost, 1); compactness, fixed node cost and the late-cost-free
        /// paths skip it.
        /// </summary>
        internal com.draravan.jopt.assessment.costadjustment.CostAdjuster CostAdjuster;
        /// <summary>
        /// Never null after construction, because SetPropertyProvider replaces null with a default
        /// provider.
        /// </summary>
        private IPropertyProvider propertyProvider;
        /// <summary>
        /// Upper bound for the early deviation fed to the exponential factor in EarlyCost;
        /// deviation above it is charged through HoursPenalty instead.
        /// </summary>
        private long maxEarlyDeviationMillis;
        /// <summary>
        /// Upper bound for late deviation in LateCost, for the delay in AfterEndAnchorCost and for
        /// FlexTimeCost.
        /// </summary>
        private long maxLateDeviationMillis;

        #endregion

        #region Constructors and Destructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EntityNodeCostRestriction(IPropertyProvider ipp)
        {
            // 43,200,000 ms is 12 hours, so early and late growth factors stop rising after twelve
            // hours of deviation.
            this.maxEarlyDeviationMillis = 43_200_000L;
            this.maxLateDeviationMillis = 43_200_000L;
            // Each instance gets its own adjuster; it is replaced only by assigning the internal
            // field.
            this.CostAdjuster = new com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster();
            // Routed through the setter so the null fallback also applies when constructing.
            this.SetPropertyProvider(ipp);
        }

        #endregion

        #region Methods - Instanced

        /// <summary>
        /// Read afresh on every use, so a provider swapped with SetPropertyProvider takes effect on
        /// the next evaluation.
        /// </summary>
        public virtual IPropertyProvider PropertyProvider() => this.propertyProvider;

        // Fast approximation of e^x.
        private static double FastExp(double value)
        {
            // Builds a long as a linear function of the input, which makes the result only an
            // approximation, so cost factors built on it are not exact exponentials.
            long bits = (long)(1.512775E+6 * value + 1.072632447E+9);
            // Shifting left by 32 puts the computed value into the sign, exponent and upper
            // mantissa bits of an IEEE 754 double, and the bits are then reinterpreted rather than
            // converted.
            return BitConverter.Int64BitsToDouble(bits << 32);
        }

        /// <summary>
        /// Charges a node whose departure falls after the route's end-anchor departure, growing
        /// with the delay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double AfterEndAnchorCost(long endAnchorDeparture, EvaluatedNodeDataHolder holder, ILogicEntityRoute route)
        {
            // Measured from the node's departure time, not its arrival; a departure at or before
            // the anchor costs nothing.
            long delay = holder.getDepartureTime() - endAnchorDeparture;
            if (delay <= 0L)
                return 0.0;
            // Delay is clamped rather than penalised beyond the cap, so 14 hours late costs the
            // same as 12 hours here.
            if (delay > this.maxLateDeviationMillis)
                delay = this.maxLateDeviationMillis;
            // The three weights are multiplied and truncated to int before use, so a product of
            // 0.9 becomes 0 and the cost vanishes. Example: 30 minutes late with a product of 3.0
            // gives a base cost of 90.
            double baseCost = (double)(delay / 1000.0 / 60.0 * (int)(this.PropertyProvider().getPropertyProviderHelper().getWeightLateArrival() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightTimeWindow() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightAfterEndAnchor()));
            // The argument is 9e-5 per second of delay, reaching 3.888 at the 12-hour cap.
            double factor = FastExp(9.0E-05 * delay / 1000.0);
            double cost = baseCost * factor;
            cost = (double)this.GetCostAdjuster().getAdjustedCost(route, cost, 1);
            return cost;
        }

        /// <summary>
        /// Prices a node visit that lies outside its service hours, given the number of
        /// milliseconds outside them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double ServiceHourCost(long deviationMillis, INode node, ILogicEntityRoute route)
        {
            double cost = 0.0;
            double minMinutes = 1.0;
            // Anything under one minute is free: 59,999 ms is about 0.9998 minutes and returns 0.
            if (deviationMillis / 1000.0 / 60.0 < minMinutes)
                return cost;
            // The time-window and service-hour weights are multiplied and truncated to int.
            // Example: 30 minutes with a product of 2.5 (truncated to 2) gives 30 × 10 × 2 = 600.
            double weighted = (double)(deviationMillis / 1000.0 / 60.0 * 10.0 * (int)(this.PropertyProvider().getPropertyProviderHelper().getjOptWeightTimeWindow() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightServiceHours()));
            weighted = (double)(weighted * node.getImportance() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance());
            // Offered nodes are scaled by the global offered-node multiplier and by the node's own
            // multiplier.
            if (node.isOfferedNode())
                weighted = (double)(this.PropertyProvider().getPropertyProviderHelper().getJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow() * weighted * node.getIndividualOfferedNodeMultiplier());
            cost = (double)this.GetCostAdjuster().getAdjustedCost(route, weighted, 1);
            return cost;
        }

        /// <summary>
        /// Turns one configured service-hour offset pair into the actual time before and after
        /// service hours for this visit, taking the visit's early or late deviation into account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Pair AdjustServiceHourOffsets(
          EvaluatedNodeDataHolder holder,
          long earlyDeviation,
          IOpeningHours openingHours,
          long lateDeviation,
          Pair offsets)
        {
            long before = ((java.lang.Long)offsets.getLeft()).longValue();
            long after = ((java.lang.Long)offsets.getRight()).longValue();
            long adjustedBefore = 0L;
            // A non-positive "before" offset leaves the adjusted value at zero, whatever the
            // holder's state.
            if (before > 0L)
            {
                // Example: before of 10 minutes on an early visit with 5 minutes early deviation
                // gives 15 minutes.
                if (holder.isInTime() || holder.isEarly())
                    adjustedBefore = before + earlyDeviation;
                // For a solo access hour the raw offset wins and the early deviation is dropped,
                // even when the previous branch added it.
                if (openingHours.isSoloAccessHour())
                    adjustedBefore = before;
            }
            long adjustedAfter = 0L;
            if (after > 0L)
            {
                // Only late or in-time visits add the late deviation; an early visit with a
                // positive after offset ends up with 0.
                if (holder.isInTime() || holder.isLate())
                    adjustedAfter = after + lateDeviation;
            }
            // Both results are clamped to be non-negative, so a negative sum such as before 5
            // minutes plus early deviation of minus 8 minutes becomes 0.
            if (adjustedBefore <= 0L)
                adjustedBefore = 0L;
            if (adjustedAfter <= 0L)
                adjustedAfter = 0L;
            // Values are boxed into a Pair of Long objects because the caller's stream and
            // comparator work on boxed Java objects.
            return Pair.of((object)java.lang.Long.valueOf(adjustedBefore), (object)java.lang.Long.valueOf(adjustedAfter));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetPropertyProvider(IPropertyProvider ipp)
        {
            // A null provider is replaced with a DefaultPropertyProvider, so later calls can
            // dereference the provider without checking it.
            if (ipp == null)
                this.propertyProvider = new DefaultPropertyProvider();
            else
                this.propertyProvider = ipp;
        }

        /// <summary>
        /// Computes every node-level cost, writes each into the route's cost-and-violation
        /// controller, and returns the violations collected along the way. The route controller is
        /// changed even when createViolations is false; that flag only controls whether violation
        /// objects are built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEntityRestrictionResult Evaluate(
          ILogicEntityRoute route,
          INode node,
          EvaluatedNodeDataHolder holder,
          bool createViolations)
        {
            double earlyCost = 0.0;
            double lateCost = 0.0;
            double extraEarlyCost = 0.0;
            java.util.ArrayList violations = new java.util.ArrayList();
            // Runs before any cost is computed, so route cluster state is updated for this node
            // first.
            route.getRouteClusterController().Evaluate(route, node, holder, this.PropertyProvider());
            bool isJointVisit = false;
            // A joint visit needs both the node flag and a transition distance within the
            // configured radius; joint visits skip the overtime cost further down.
            if (node.isUseJointVisitDuration() && holder.getTransitionDistance() <= this.PropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter())
                isJointVisit = true;
            // Idle-event nodes start their extra early cost from their own duration rather than
            // from the time window.
            if (node is InducedIdleEventNode)
                extraEarlyCost = this.InducedIdleCost((InducedIdleEventNode)node, holder, route);
            // Flex-time cost applies only to the first node of the route and only while its weight
            // is positive; it is added on top of any induced idle cost.
            if (this.PropertyProvider().getPropertyProviderHelper().getjOptWeightFlexTimePenalty() > 0.0 && holder.isFirstNode())
                extraEarlyCost += this.FlexTimeCost(node, holder, route);
            if (holder.isEarly())
            {
                earlyCost = this.EarlyCost(node, holder, route);
                if (createViolations)
                {
                    // The violation carries the early deviation if there is one, otherwise the
                    // idle time, otherwise no value at all.
                    IViolation violation = ViolationFactory.TimeWindowEarly.copy();
                    if (holder.getEarlyDeviation() != 0L)
                    {
                        double minutes = (double)(holder.getEarlyDeviation() / 1000.0 / 60.0);
                        violation.setValue(" Early time [min]: " + java.lang.String.valueOf(minutes), java.lang.String.valueOf(minutes));
                    }
                    else if (holder.getIdleTime() != 0L)
                    {
                        double minutes = (double)(holder.getIdleTime() / 1000.0 / 60.0);
                        violation.setValue(" Idle time [min]: " + java.lang.String.valueOf(minutes), java.lang.String.valueOf(minutes));
                    }
                    violations.add(violation);
                }
                // When the visit has idle time and the node is not marked as causing idle-time
                // cost, the early cost from EarlyCost is replaced, not added to. The new value is
                // idle hours divided by 8 times the early-arrival weight; 4 hours idle with weight
                // 2 gives 1.0.
                if (holder.getIdleTime() != 0L && !node.isCausingIdleTimeCost())
                    earlyCost = (double)(holder.getIdleTime() / 1000.0 / 60.0 / 60.0 / 8.0 * this.PropertyProvider().getPropertyProviderHelper().getWeightEarlyArrival());
            }
            if (holder.isLate())
            {
                // Uses the late deviation together with the chosen opening-hours index, so a less
                // preferred opening window also raises the late cost.
                lateCost = this.LateCost(node, holder.getLateDeviation(), holder.getChoosenOpeningHoursIndex(), route);
                if (createViolations)
                {
                    IViolation violation = ViolationFactory.TimeWindowLate.copy();
                    double minutes = (double)(holder.getLateDeviation() / 1000.0 / 60.0);
                    violation.setValue(" Late time [min]: " + java.lang.String.valueOf(minutes), java.lang.String.valueOf(minutes));
                    violations.add(violation);
                }
            }
            // Compactness cost has no threshold and is booked for every evaluated node, both into
            // the total and into its own compactness bucket.
            double compactnessCost = this.CompactnessCost(node, holder, route);
            route.getRouteCostAndViolationController().addCost(compactnessCost);
            route.getRouteCostAndViolationController().setCostTimeCompactness(route.getRouteCostAndViolationController().getCostTimeCompactness() + compactnessCost);
            // ServiceHourViolations books its own costs and counters on the route, so only its
            // violations are merged here.
            java.util.List serviceHourViolations = this.ServiceHourViolations(node, holder, route, createViolations);
            violations.addAll(serviceHourViolations);
            com.draravan.jopt.member.bucket.route.controller.detail.IJoinedRouteDetailController routeDetailController = route.getJoinedDetailController();
            java.util.Optional endAnchorDeparture = routeDetailController.getEndAnchorDepature();
            // All end-anchor accounting runs only when the route has an end-anchor departure.
            if (endAnchorDeparture.isPresent())
            {
                long departure = ((java.lang.Long)endAnchorDeparture.get()).longValue();
                // The violation text reports arrival minus anchor departure, while
                // AfterEndAnchorCost itself measures departure minus anchor departure.
                long arrivalDelay = holder.getArrivalTime() - departure;
                double afterEndAnchorCost = 0.0;
                // Pillar-extendable nodes are never charged for running past the end anchor, yet
                // the zero is still passed to addCost and the auto-filter counters.
                bool isPillarExtendable = node is IPillarExtendableNode;
                if (!isPillarExtendable)
                    afterEndAnchorCost = this.AfterEndAnchorCost(departure, holder, route);
                route.getRouteCostAndViolationController().addCost(afterEndAnchorCost);
                route.getRouteCostAndViolationController().setCostAfterEndAnchor(route.getRouteCostAndViolationController().getCostAfterEndAnchor() + afterEndAnchorCost);
                // These counters are raised only when the after end anchor cost is positive.
                if (afterEndAnchorCost > 0.0)
                {
                    route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                    route.getRouteCostAndViolationController().setNumViolationsAterEndAnchor(route.getRouteCostAndViolationController().getNumViolationsAfterEndAnchor() + 1);
                }
                // With auto filtering on, every node reaching this point adds either a violation
                // or a no-violation tally for the end anchor.
                if (this.PropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary())
                {
                    if (afterEndAnchorCost > 0.0)
                        node.getAutoFilterViolationCollector().increaseAfterEndAnchorViolations();
                    else
                        node.getAutoFilterViolationCollector().increaseAfterEndAnchorNoViolations();
                }
                if (createViolations && afterEndAnchorCost > 0.0)
                {
                    IViolation violation = ViolationFactory.TimeWindowArrivalAfterEndAnchor.copy();
                    double minutes = (double)(arrivalDelay / 1000.0 / 60.0);
                    violation.setValue(" Arrival after end anchor departure [min]: " + java.lang.String.valueOf(minutes), java.lang.String.valueOf(minutes));
                    violations.add(violation);
                }
            }
            // The result is built now but only holds violations; the remaining cost bookings below
            // go straight to the route.
            EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
            entityRestrictionResult.addViolations(violations);
            // Late, early and extra early costs are added to the total together; the per-category
            // buckets and counters below change only for positive amounts.
            route.getRouteCostAndViolationController().addCost(lateCost + earlyCost + extraEarlyCost);
            // Induced idle and flex-time cost are filed under the early bucket but do not raise
            // any violation count.
            if (extraEarlyCost > 0.0)
                route.getRouteCostAndViolationController().setCostEarly(route.getRouteCostAndViolationController().getCostEarly() + extraEarlyCost);
            if (earlyCost > 0.0)
            {
                route.getRouteCostAndViolationController().setCostEarly(route.getRouteCostAndViolationController().getCostEarly() + earlyCost);
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsNodeTimewindowEarly(route.getRouteCostAndViolationController().getNumViolationsNodeTimewindowEarly() + 1);
                if (this.PropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary())
                {
                    // The early deviation is converted to whole seconds before comparing with the
                    // margin; 300,000 ms is 300 s and, with a margin of 600, counts as no
                    // violation.
                    if (holder.getEarlyDeviation() / 1000L > this.PropertyProvider().getPropertyProviderHelper().getJoptAutoFilterEarlyMargin())
                        node.getAutoFilterViolationCollector().increaseEarlyViolation();
                    else
                        node.getAutoFilterViolationCollector().increaseEarlyNoViolation();
                }
            }
            else if (this.PropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary())
                node.getAutoFilterViolationCollector().increaseEarlyNoViolation();
            // Needs both the late flag and a positive cost, so a late visit under one minute falls
            // into the no-violation branch.
            if (holder.isLate() && lateCost > 0.0)
            {
                route.getRouteCostAndViolationController().setCostLate(route.getRouteCostAndViolationController().getCostLate() + lateCost);
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsNodeTimewindowLate(route.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate() + 1);
                if (this.PropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary())
                {
                    // Same seconds-based comparison as for early arrival, against the late margin.
                    if (holder.getLateDeviation() / 1000L > this.PropertyProvider().getPropertyProviderHelper().getJoptAutoFilterLateMargin())
                        node.getAutoFilterViolationCollector().increaseLateViolation();
                    else
                        node.getAutoFilterViolationCollector().increaseLateNoViolation();
                }
            }
            else if (this.PropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary())
                node.getAutoFilterViolationCollector().increaseLateNoViolation();
            // Assumes the route's current visiting resource is an IOptimizationElement with a
            // duty-hours list.
            int dutyHoursCount = ((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().size();
            // The double-booking check runs only when a later duty-hours entry exists. Example:
            // with 3 entries and current index 1, departure is compared with the start of entry 2.
            if (dutyHoursCount > 1 && this.PropertyProvider().getPropertyProviderHelper().isGlobalAutoFilterNecessary() && route.getCurrentVisitingResourceWorkingHoursIndex() < dutyHoursCount - 1)
            {
                if (holder.getDepartureTime() > ((IDutyHours)((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex() + 1)).getTimeWindow().getHoursBeginInMillis())
                    node.getAutoFilterViolationCollector().increaseDoubleBookingViolation();
                else
                    node.getAutoFilterViolationCollector().increaseDoubleBookingNoViolation();
            }
            if (!isJointVisit)
            {
                // Overtime reuses LateCost with departure minus the route stop time; a departure
                // before the stop time, or under a minute past it, falls under LateCost's
                // one-minute threshold and costs nothing.
                double overtimeCost = this.LateCost(node, holder.getDepartureTime() - route.getRouteStopTime(), holder.getChoosenOpeningHoursIndex(), route);
                if (overtimeCost > 0.0)
                {
                    // Overtime is added to the total and the late bucket but does not raise any
                    // violation count.
                    route.getRouteCostAndViolationController().addCost(overtimeCost);
                    route.getRouteCostAndViolationController().setCostLate(route.getRouteCostAndViolationController().getCostLate() + overtimeCost);
                }
            }
            // Fixed node cost is added unadjusted and only when positive.
            if (node.getFixCost() > 0.0)
            {
                route.getRouteCostAndViolationController().addCost((double)node.getFixCost());
                route.getRouteCostAndViolationController().setNodeFixCost(route.getRouteCostAndViolationController().getNodeFixCost() + (double)node.getFixCost());
            }
            // Storing the result here means invokeRestriction's own assignment writes the same
            // object again.
            this.LastRestrictionResult = entityRestrictionResult;
            return this.LastRestrictionResult;
        }

        /// <summary>
        /// Prices late arrival from a millisecond lateness plus a penalty for using a less
        /// preferred opening-hours entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double LateCost(INode node, long lateMillis, int openingHoursIndex, ILogicEntityRoute route)
        {
            double cost = 0.0;
            bool capped = false;
            double excessHours = 0.0;
            double minMinutes = 1.0;
            // Under one minute the whole cost, including the preferred-hours part, is zero.
            if (lateMillis / 1000.0 / 60.0 < minMinutes)
                return cost;
            int preferredDelta = ((IOptimizationElement)node).getPreferredHoursInteractionController().getDeltaPreferreIndex(openingHoursIndex);
            // Two parts are summed: compact weight × preferred-index delta × 10 × time-window
            // weight, plus minutes late × the truncated int of late weight × time-window weight.
            // Example: delta 0, 90 minutes, product 3.0 gives 270 before importance.
            double weighted = (double)(this.PropertyProvider().getPropertyProviderHelper().getjOptWeightNodeCompactAtBeginning() * preferredDelta * 10.0 * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightTimeWindow() + lateMillis / 1000.0 / 60.0 * (int)(this.PropertyProvider().getPropertyProviderHelper().getWeightLateArrival() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightTimeWindow()));
            weighted = (double)(weighted * node.getImportance() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance());
            long deviation = lateMillis;
            // Only the exponential factor is capped. Example: 14 hours late gives 2 excess hours,
            // the factor uses 12 hours, and HoursPenalty adds 0.2.
            if (deviation > this.maxLateDeviationMillis)
            {
                excessHours = (double)((deviation - this.maxLateDeviationMillis) / 1000.0 / 3600.0);
                capped = true;
                deviation = this.maxLateDeviationMillis;
            }
            if (node.isOfferedNode())
                weighted = (double)(this.PropertyProvider().getPropertyProviderHelper().getJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow() * weighted * node.getIndividualOfferedNodeMultiplier());
            double factor = FastExp(9.0E-05 * deviation / 1000.0);
            cost = weighted * factor;
            // The extra-hours penalty is added only to an already positive cost, so a zero weight
            // stays zero.
            if (capped && cost > 0.0)
                cost = cost + HoursPenalty(excessHours);
            cost = (double)this.GetCostAdjuster().getAdjustedCost(route, cost, 1);
            return cost;
        }

        /// <summary>
        /// Cost of choosing an opening-hours entry away from the preferred one; the compact weight
        /// is applied twice, so weight 2 with delta 3 gives 12 before importance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CompactnessCost(INode node, EvaluatedNodeDataHolder holder, ILogicEntityRoute route)
        {
            // Depends on the preferred-hours controller's delta; a delta of 0 yields zero cost.
            int preferredDelta = ((IOptimizationElement)node).getPreferredHoursInteractionController().getDeltaPreferreIndex(holder.getChoosenOpeningHoursIndex());
            double cost = (double)(this.PropertyProvider().getPropertyProviderHelper().getjOptWeightNodeCompactAtBeginning() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightNodeCompactAtBeginning() * preferredDelta);
            cost = (double)(cost * node.getImportance() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance());
            if (node.isOfferedNode())
                cost = (double)(this.PropertyProvider().getPropertyProviderHelper().getJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow() * cost * node.getIndividualOfferedNodeMultiplier());
            return cost;
        }

        /// <summary>
        /// Finds the service-hour offset pair that is cheapest for this visit, charges the time
        /// before and after service hours, and returns the matching violations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private java.util.List ServiceHourViolations(
          INode node,
          EvaluatedNodeDataHolder holder,
          ILogicEntityRoute route,
          bool createViolations)
        {
            // The chosen opening-hours index must be valid in the node's duty-hours list, and that
            // entry must be an IOpeningHours.
            IOpeningHours openingHours = (IOpeningHours)((IOptimizationElement)node).getDutyHours().get(holder.getChoosenOpeningHoursIndex());
            java.util.ArrayList violations = new java.util.ArrayList();
            java.util.List serviceHoursOffsets = openingHours.getServiceHoursOffsets();
            // Without service-hour offsets the node has no service-hour cost and no route counters
            // change.
            if (serviceHoursOffsets.isEmpty())
                return violations;
            long earlyDeviation = holder.getEarlyDeviation();
            long lateDeviation = holder.getLateDeviation();
            java.util.Comparator comparator = new DeviationComparer();
            // Each offset pair is mapped to this visit's adjusted pair, pairs with a negative sum
            // are dropped, and the smallest sum of before plus after is kept.
            java.util.Optional min = ((java.util.Collection)serviceHoursOffsets).stream().map(new DeviationMapper(holder, earlyDeviation, openingHours, lateDeviation)).filter(new ValidDeviationFilter()).min(comparator);
            if (!min.isPresent())
                return violations;

            Pair optimalPair = (Pair)min.get();
            long timeBeforeWindowMillis = ((java.lang.Long)optimalPair.getLeft()).longValue();
            long timeAfterWindowMillis = ((java.lang.Long)optimalPair.getRight()).longValue();
            double beforeCost = 0.0;
            double afterCost = 0.0;
            // The cost is added to the missed-service-hour bucket here, while the total cost is
            // increased only at the end of the method.
            if (timeBeforeWindowMillis > 0L)
            {
                beforeCost = this.ServiceHourCost(timeBeforeWindowMillis, node, route);
                route.getRouteCostAndViolationController().setCostMissedServiceHour(route.getRouteCostAndViolationController().getCostMissedServiceHour() + beforeCost);
            }
            // Counters rise only for a positive cost, so less than one minute before service hours
            // adds cost 0 and no count.
            if (beforeCost > 0.0)
            {
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsMissedServiceHours(route.getRouteCostAndViolationController().getNumViolationsMissedServiceHours() + 1);
                if (createViolations)
                {
                    IViolation violation = ViolationFactory.TimeWindowOutsideServiceHours.copy();
                    double minutes = (double)(timeBeforeWindowMillis / 1000.0 / 60.0);
                    violation.setValue(" Arrival before service hours start [min]: " + java.lang.String.valueOf(minutes), java.lang.String.valueOf(minutes));
                    violations.add(violation);
                }
            }
            // Time after service hours is priced and counted independently, so one visit can add
            // two violations.
            if (timeAfterWindowMillis > 0L)
            {
                afterCost = this.ServiceHourCost(timeAfterWindowMillis, node, route);
                route.getRouteCostAndViolationController().setCostMissedServiceHour(route.getRouteCostAndViolationController().getCostMissedServiceHour() + afterCost);
            }
            if (afterCost > 0.0)
            {
                route.getRouteCostAndViolationController().setNumConstraintViolations(route.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
                route.getRouteCostAndViolationController().setNumViolationsMissedServiceHours(route.getRouteCostAndViolationController().getNumViolationsMissedServiceHours() + 1);
                if (createViolations)
                {
                    IViolation violation = ViolationFactory.TimeWindowOutsideServiceHours.copy();
                    double minutes = (double)(timeAfterWindowMillis / 1000.0 / 60.0);
                    violation.setValue(" Departure after service hours end [min]: " + java.lang.String.valueOf(minutes), java.lang.String.valueOf(minutes));
                    violations.add(violation);
                }
            }
            // Both sides are added to the route total at once, after their buckets have been
            // updated.
            route.getRouteCostAndViolationController().addCost(afterCost + beforeCost);
            return violations;
        }

        /// <summary>
        /// Charges the duration of an induced idle event, read from the node for this route.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double InducedIdleCost(InducedIdleEventNode node, EvaluatedNodeDataHolder holder, ILogicEntityRoute route)
        {
            double cost = 0.0;
            double minMinutes = 1.0;
            double durationMinutes = (double)(node.getVisitDurationMillis(route) / 1000.0 / 60.0);
            // Events shorter than one minute are free.
            if (durationMinutes < minMinutes)
                return cost;
            // Example: a 40-minute event with route-time weight 1 gives 40 / 10 × 1 = 4 before
            // importance.
            double weighted = (double)(node.getVisitDurationMillis(route) / 1000.0 / 60.0 / 10.0 * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightRouteTime());
            weighted = (double)(weighted * node.getImportance() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance());
            cost = (double)this.GetCostAdjuster().getAdjustedCost(route, weighted, 1);
            return cost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsValidDeviation(Pair pair) => ((java.lang.Long)pair.getLeft()).longValue() + ((java.lang.Long)pair.getRight()).longValue() >= 0L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareDeviation(Pair first, Pair second) => java.lang.Long.compare(((java.lang.Long)first.getLeft()).longValue() + ((java.lang.Long)first.getRight()).longValue(), ((java.lang.Long)second.getLeft()).longValue() + ((java.lang.Long)second.getRight()).longValue());

        private com.draravan.jopt.assessment.costadjustment.CostAdjuster GetCostAdjuster() => this.CostAdjuster;

        /// <summary>
        /// Adds one unit of cost per 10 hours beyond the deviation cap; 2 excess hours adds 0.2.
        /// </summary>
        private static double HoursPenalty(double hours) => (double)hours / 10.0;

        /// <summary>
        /// Prices early arrival, treating early deviation and idle time as one combined deviation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double EarlyCost(INode node, EvaluatedNodeDataHolder holder, ILogicEntityRoute route)
        {
            double cost = 0.0;
            bool capped = false;
            double excessHours = 0.0;
            double minMinutes = 1.0;
            // Example: 20 minutes early plus 10 minutes idle gives 30 minutes, above the
            // one-minute threshold.
            double deviationMinutes = (double)((holder.getEarlyDeviation() + holder.getIdleTime()) / 1000.0 / 60.0);
            if (deviationMinutes < minMinutes)
                return cost;
            int preferredDelta = ((IOptimizationElement)node).getPreferredHoursInteractionController().getDeltaPreferreIndex(holder.getChoosenOpeningHoursIndex());
            // The preferred-hours part uses the compact weight once here, unlike CompactnessCost,
            // which applies it twice.
            double preferredCost = (double)(this.PropertyProvider().getPropertyProviderHelper().getjOptWeightNodeCompactAtBeginning() * preferredDelta);
            // The early weight product is truncated to int, so a product below 1 removes the
            // time-based part and leaves only the preferred-hours part.
            double weighted = (double)(preferredCost + (holder.getEarlyDeviation() + holder.getIdleTime()) / 1000.0 / 60.0 * (int)(this.PropertyProvider().getPropertyProviderHelper().getWeightEarlyArrival() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightTimeWindow()));
            weighted = (double)(weighted * node.getImportance() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance());
            long deviation = holder.getEarlyDeviation() + holder.getIdleTime();
            // As in LateCost, the exponential factor stops at 12 hours and excess hours are
            // charged through HoursPenalty.
            if (deviation > this.maxEarlyDeviationMillis)
            {
                excessHours = (double)((deviation - this.maxEarlyDeviationMillis) / 1000.0 / 3600.0);
                capped = true;
                deviation = this.maxEarlyDeviationMillis;
            }
            if (node.isOfferedNode())
                weighted = (double)(this.PropertyProvider().getPropertyProviderHelper().getJoptOfferedNodesCostMultiplierWhenViolatingTimeWindow() * weighted * node.getIndividualOfferedNodeMultiplier());
            double factor = FastExp(9.0E-05 * deviation / 1000.0);
            cost = weighted * factor;
            if (capped && cost > 0.0)
                cost = cost + HoursPenalty(excessHours);
            cost = (double)this.GetCostAdjuster().getAdjustedCost(route, cost, 1);
            return cost;
        }

        /// <summary>
        /// Charges the first node for starting late relative to the current duty hours of the
        /// visiting resource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double FlexTimeCost(INode node, EvaluatedNodeDataHolder holder, ILogicEntityRoute route)
        {
            // Measured from the start of the duty-hours entry selected by the route's current
            // working-hours index; an early arrival gives a negative delay and no cost.
            long delay = holder.getArrivalTime() - ((IDutyHours)((IOptimizationElement)route.getCurrentVisitingResource()).getDutyHours().get(route.getCurrentVisitingResourceWorkingHoursIndex())).getTimeWindow().getHoursBeginInMillis();
            // Clamped to the late cap without any extra-hours penalty.
            if (delay > this.maxLateDeviationMillis)
                delay = this.maxLateDeviationMillis;
            double cost = 0.0;
            double minMinutes = 10.0;
            // The threshold is ten minutes here, unlike the one minute used elsewhere.
            if (delay / 1000.0 / 60.0 < minMinutes)
                return cost;
            // The flex-time weight is truncated to int, so 0.5 becomes 0. Example: 30 minutes with
            // weight 2 gives 30 / 10 × 2 = 6 before importance.
            double weighted = (double)(delay / 1000.0 / 60.0 / 10.0 * (int)this.PropertyProvider().getPropertyProviderHelper().getjOptWeightFlexTimePenalty());
            weighted = (double)(weighted * node.getImportance() * this.PropertyProvider().getPropertyProviderHelper().getjOptWeightNodeImportance());
            cost = (double)this.GetCostAdjuster().getAdjustedCost(route, weighted, 1);
            return cost;
        }

        /// <summary>
        /// Entry point of the restriction interface; only the route, node, holder and boolean flag
        /// are passed on to Evaluate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IEntityRestrictionResult invokeRestriction(
          IEntity ie,
          ILogicEntityRoute iler,
          INode @in,
          IOptimizationElement ioe1,
          IOptimizationElement ioe2,
          EvaluatedNodeDataHolder endh,
          IEntityCostAssessor ieca,
          bool b)
        {
            this.LastRestrictionResult = this.Evaluate(iler, @in, endh, b);
            return this.LastRestrictionResult;
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Adapts CompareDeviation to the Java Comparator interface for the stream's min call; the
        /// remaining members forward to the interface's default implementations.
        /// </summary>
        private sealed class DeviationComparer : java.util.Comparator
        {
            internal DeviationComparer()
            {
            }

            public int compare(object first, object second) => EntityNodeCostRestriction.CompareDeviation((Pair)first, (Pair)second);

            public java.util.Comparator thenComparing(java.util.Comparator other) => java.util.Comparator.__DefaultMethods.thenComparing(this, other);

            public bool equals(object obj) => java.lang.Object.instancehelper_equals(this, obj);

            public java.util.Comparator reversed() => java.util.Comparator.__DefaultMethods.reversed(this);

            public java.util.Comparator thenComparing(java.util.function.Function keyExtractor, java.util.Comparator keyComparator) => java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);

            public java.util.Comparator thenComparing(java.util.function.Function keyExtractor) => java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);

            public java.util.Comparator thenComparingInt(java.util.function.ToIntFunction keyExtractor) => java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);

            public java.util.Comparator thenComparingLong(java.util.function.ToLongFunction keyExtractor) => java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);

            public java.util.Comparator thenComparingDouble(java.util.function.ToDoubleFunction keyExtractor) => java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
        }

        /// <summary>
        /// Carries the visit's holder, deviations and opening hours into the stream so that each
        /// offset pair can be adjusted by AdjustServiceHourOffsets.
        /// </summary>
        private sealed class DeviationMapper : java.util.function.Function
        {
            private readonly EvaluatedNodeDataHolder holder;
            private readonly long earlyDeviation;
            private readonly IOpeningHours openingHours;
            private readonly long lateDeviation;

            internal DeviationMapper(EvaluatedNodeDataHolder holder, long earlyDeviation, IOpeningHours openingHours, long lateDeviation)
            {
                this.holder = holder;
                this.earlyDeviation = earlyDeviation;
                this.openingHours = openingHours;
                this.lateDeviation = lateDeviation;
            }

            /// <summary>
            /// Expects each stream element to be a Pair of Long values.
            /// </summary>
            public object apply(object offsets) => EntityNodeCostRestriction.AdjustServiceHourOffsets(this.holder, this.earlyDeviation, this.openingHours, this.lateDeviation, (Pair)offsets);

            public java.util.function.Function compose(java.util.function.Function before) => java.util.function.Function.__DefaultMethods.compose(this, before);

            public java.util.function.Function andThen(java.util.function.Function after) => java.util.function.Function.__DefaultMethods.andThen(this, after);
        }

        /// <summary>
        /// Adapts IsValidDeviation to the Java Predicate interface for the stream filter; the
        /// combinators forward to default implementations.
        /// </summary>
        private sealed class ValidDeviationFilter : java.util.function.Predicate
        {
            internal ValidDeviationFilter()
            {
            }

            public bool test(object pair) => EntityNodeCostRestriction.IsValidDeviation((Pair)pair);

            public java.util.function.Predicate @and(java.util.function.Predicate other) => java.util.function.Predicate.__DefaultMethods.and(this, other);

            public java.util.function.Predicate negate() => java.util.function.Predicate.__DefaultMethods.negate(this);

            public java.util.function.Predicate @or(java.util.function.Predicate other) => java.util.function.Predicate.__DefaultMethods.or(this, other);
        }

        #endregion
    }
}
