/*
 * Places pillar nodes into the routes of an entity and works out what each placement costs and
 * breaks. For one pillar, dropSinglePillarInRoutes keeps the routes that IsMatchingRoute and the
 * condition watchdog accept. dropSinglePillarInMultiRoute then tries every insertion index of
 * every remaining route on a route copy inside a partial entity copy, assesses it, and turns each
 * try into a DropCandidate with error codes and cost. The cheapest try that the
 * ErrorCodeValidationSetting accepts is written back to its original route. A separate path turns
 * forced stay pillars into boundaries between consecutive routes, and nested classes adapt the
 * private helpers to Java functional interfaces.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using java.io;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.function;
using java.util.stream;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.@event;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.nodeedge.externalprovider;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.@operator.helper.condition;
using org.apache.commons.math3.util;
using com.draravan.jopt.framework.codedefinition;
using IKVM.Attributes;

namespace com.draravan.jopt.framework.firstentitycreation
{
    [System.Serializable]
    [SourceFile(null)]
    [Implements(new string[] {
    "com.draravan.jopt.framework.firstentitycreation.IPillarDropper"})]
    public partial class PillarDroper : global::java.lang.Object, IPillarDropper, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
    {

        // Stream version id for Java serialization. Objects written under one value can only be
        // read back while the same value is declared, so changing it rejects objects stored
        // earlier.
        private const long serialVersionUID = 1366407238714147776L;

        // Orders DropCandidate objects by ascending GetCost, so after sorting the first element is
        // the cheapest try. Stream sorting of an ordered stream is stable, so tries of equal cost
        // keep their production order, route by route and index by index.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        [Signature("Ljava/util/Comparator<Lcom/draravan/jopt/framework/firstentitycreation/PillarDroper$b;>;")]
        static private global::java.util.Comparator HELPER_ITEM_COST;

        // Duty-hours correlator shared by getMatchingRoutes and exposed through
        // DUTY_HOURS_CORRELATOR. IsMatchingRoute first stores inputs with setCorrelationInput and
        // then reads getOverlap, so route matches running at the same time through this one
        // instance must not interleave between those two calls.
        internal static com.draravan.jopt.member.unit.hours.IDutyHourCorrelator SharedDutyHoursCorrelator;

        // Condition watchdog used by PassesRouteAudit. A route passes only when auditNode2Route
        // returns null for the pillar, and the same instance serves every call.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        static private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog watchDog;

        static PillarDroper()
        {
            // Builds the cost comparator from OutcomeCostSelector and creates the shared
            // correlator and watchdog once for the type, before any static member is read.
            HELPER_ITEM_COST = java.util.Comparator.comparingDouble(new PillarDroper.OutcomeCostSelector());
            SharedDutyHoursCorrelator = new com.draravan.jopt.member.unit.hours.DutyHoursCorrelator();
            watchDog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PillarDroper()
        {
        }

        // Returns only the latest-arrival map of calcEffectivePillarArrivalsMaps, keyed by pillar
        // id. Lateness is not allowed and unlocated idle time is not used here. A route without
        // pillars gives an empty Optional, and so does a single pillar that arrives after its
        // computed latest begin.
        [Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Ljava/util/Optional<Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public global::java.util.Optional calcEffectiveLatestsPillarArrivalsMap(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
        {
            global::java.util.Optional maps = calcEffectivePillarArrivalsMaps(iler, ieca, false, false);
            if (maps.isPresent())
            {
                // The cast relies on a present result of calcEffectivePillarArrivalsMaps always
                // holding a PillarArrivalMaps.
                return java.util.Optional.of(((PillarDroper.PillarArrivalMaps) maps.get()).EffectiveLatestArrivals);
            }
            return java.util.Optional.empty();
        }

        // Works out, for each pillar of the route, the actual arrival and the latest arrival that
        // still lets every later pillar begin in time. If b1 is true, pillars arriving after that
        // latest time are accepted instead of failing. If b2 is true, pillars with unlocated idle
        // time report their arrival moved back by that idle time. Returns empty when the route has
        // no pillars, or when any pillar is late and b1 is false.
        [Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;ZZ)Ljava/util/Optional<Lcom/draravan/jopt/framework/firstentitycreation/PillarDroper$a;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public global::java.util.Optional calcEffectivePillarArrivalsMaps(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, bool b1, bool b2)
        {
            int allowLate = b1 ? 1 : 0;
            int useUnlocatedIdle = b2 ? 1 : 0;
            PillarDroper.PillarArrivalMaps item = new PillarDroper.PillarArrivalMaps();
            java.util.HashMap latestArrivals = new java.util.HashMap();
            java.util.HashMap arrivals = new java.util.HashMap();
            // Nothing is computed without pillars, and callers get an empty Optional rather than
            // empty maps.
            if (!iler.hasRoutePillars())
            {
                return java.util.Optional.empty();
            }
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute workRoute = iler;
            // When optimizable elements are present, the work runs on a copy with those elements
            // removed. The times below then reflect only pillars and fixed elements, and the
            // caller's route is not changed. The copy is marked unassessed so that the assessment
            // below runs.
            if (workRoute.getRouteOptimizableElementCount() > 0)
            {
                workRoute = iler.copy();
                workRoute.clearOptimizableElements();
                workRoute.setIsUnassessed(true);
            }
            bool wasInactive;
            // Only an unassessed route is assessed here. An already assessed route without
            // optimizable elements is read as it stands, so its element details must be current.
            if (workRoute.isUnassessed())
            {
                // An inactive route is switched to active for the assessment and switched back
                // afterwards, so the flag looks unchanged to the caller. When no copy was made,
                // this toggling and the assessment happen on the caller's own route.
                wasInactive = workRoute.isInactive();
                if (wasInactive)
                {
                    workRoute.setIsInactive(false);
                }
                workRoute.setIsUnassessed(true);
                // Element details are requested before assessing because the detail controller
                // read below supplies the arrival, idle and transition times.
                workRoute.setRequestElementDetails(true);
                ieca.assessRouteIgnoreEntity(workRoute, true, true);
                if (wasInactive)
                {
                    workRoute.setIsInactive(true);
                }
            }
            // The walk runs from the last pillar back to the first, so the seeds mean that nothing
            // later constrains the last pillar: an unbounded latest begin and no transition time.
            long lastEarlyestNeededBegin = long.MaxValue;
            long lastTransistionTime = 0L;
            // Keeps only the detail items whose element is a pillar, in arrival order. Other
            // elements affect the result only through the arrival and transition times that the
            // assessment already computed.
            global::java.util.List sortedPillarElements = (global::java.util.List) ((global::java.util.Collection) workRoute.getRouteElementsDetailController().getAsSortedListByArrival()).stream().filter(new PillarDroper.PillarElementFilter()).collect(java.util.stream.Collectors.toList());
            for (int i = sortedPillarElements.size() - 1; i >= 0; i += -1)
            {
                com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem pillarDetailItem = (com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem) sortedPillarElements.get(i);
                com.draravan.jopt.member.unit.node.IPillarNode ipn = (com.draravan.jopt.member.unit.node.IPillarNode) pillarDetailItem.getElement();
                // The chosen opening-hours index picks which duty-hours entry of the pillar bounds
                // it. Other entries are ignored here.
                com.draravan.jopt.member.unit.hours.IDutyHours workingHours = (com.draravan.jopt.member.unit.hours.IDutyHours) pillarDetailItem.getElement().getDutyHours().get(pillarDetailItem.getChosenOpeningHoursIndex());
                // Latest begin of this pillar is the latest begin of the next pillar, minus the
                // transition time into that next pillar, minus this pillar's visit duration.
                // Example: next pillar latest 12:00, transition 20 min and own visit 30 min give
                // 11:10. For the last pillar this is long.MaxValue minus the visit duration, so
                // the working-hours cap below decides its value.
                long newEarliestNeededBegin = lastEarlyestNeededBegin - lastTransistionTime - ((com.draravan.jopt.member.unit.node.INode) ipn).getVisitDurationMillis(workRoute);
                // The cap comes from the chosen opening hours: the window end, moved earlier by
                // the visit duration when the duty hours include the visit. Example: a window
                // ending 17:00 with a 30 min visit inside the hours gives 16:30; with the visit
                // outside the hours it stays 17:00.
                long earilestBeginByWorkingHoursEnd = workingHours.getTimeWindow().getHoursEndInMillis() - (!((com.draravan.jopt.member.unit.node.INode) ipn).isDutyHoursIncludesVisitDuration() ? 0L : ((com.draravan.jopt.member.unit.node.INode) ipn).getVisitDurationMillis(workRoute));
                if (newEarliestNeededBegin > earilestBeginByWorkingHoursEnd)
                {
                    newEarliestNeededBegin = earilestBeginByWorkingHoursEnd;
                }
                lastEarlyestNeededBegin = newEarliestNeededBegin;
                // Keeps the transition time into this pillar, which the next and earlier pillar of
                // the backward walk subtracts from this pillar's latest begin.
                lastTransistionTime = pillarDetailItem.getTransitionTime();
                // Without b1, one pillar arriving after its latest begin aborts the whole
                // computation, and the maps filled so far are discarded.
                if (pillarDetailItem.getArrivalTime() > newEarliestNeededBegin && allowLate == 0)
                {
                    return java.util.Optional.empty();
                }
                // With b2, unlocated idle time is taken off the reported arrival. Example: an
                // arrival of 10:40 with 20 min of such idle time is stored as 10:20.
                if (useUnlocatedIdle != 0 && pillarDetailItem.isUnlocatedIdleTime())
                {
                    arrivals.put(((com.draravan.jopt.member.unit.IOptimizationElement) ipn).getId(), global::java.lang.Long.valueOf(pillarDetailItem.getArrivalTime() - pillarDetailItem.getIdleTime()));
                }
                else
                {
                    arrivals.put(((com.draravan.jopt.member.unit.IOptimizationElement) ipn).getId(), global::java.lang.Long.valueOf(pillarDetailItem.getArrivalTime()));
                }
                // Both maps are keyed by element id. If two pillars share an id, the backward walk
                // writes the earlier pillar last, so only its values remain.
                latestArrivals.put(((com.draravan.jopt.member.unit.IOptimizationElement) ipn).getId(), global::java.lang.Long.valueOf(newEarliestNeededBegin));
            }
            item.ArrivalTimes = arrivals;
            item.EffectiveLatestArrivals = latestArrivals;
            return java.util.Optional.of(item);
        }

        [Signature("(Ljava/util/function/ToIntFunction<Lorg/apache/commons/math3/util/Pair<Lcom/draravan/jopt/member/unit/node/geo/IPillarTimeWindowGeoNode;Ljava/lang/Integer;>;>;)Ljava/util/function/Predicate<Lorg/apache/commons/math3/util/Pair<Lcom/draravan/jopt/member/unit/node/geo/IPillarTimeWindowGeoNode;Ljava/lang/Integer;>;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private global::java.util.function.Predicate distinctByKey(global::java.util.function.ToIntFunction keyExtractor)
        {
            java.util.concurrent.ConcurrentHashMap.KeySetView seen = java.util.concurrent.ConcurrentHashMap.newKeySet();
            return new PillarDroper.DistinctKeyFilter(seen, keyExtractor);
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Ljava/util/List<Ljava/lang/Long;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;)Z")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual public bool dropPillars(com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l1, global::java.util.List l2, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting ecvs)
        {
            // flatMap joins the per-pillar error lists from the map's values. Duplicates stay, so
            // a code raised by several pillars appears several times in the pool.
            global::java.util.ArrayList errorCodePool = new java.util.ArrayList((global::java.util.Collection) dropPillarsWithCodes(ie, l1, l2, ieca, ecvs).values().stream().flatMap(new PillarDroper.ListToStreamMapper()).collect(java.util.stream.Collectors.toList()));
            // Success is judged on the pooled codes of all pillars together, not per pillar.
            return ecvs.validate(errorCodePool);
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;)Z")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual public bool dropPillars(com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting ecvs)
        {
            // Collections.nCopies returns an immutable list with one entry per pillar, so it is
            // copied into an ArrayList before being passed on.
            global::java.util.ArrayList lockdownTimes = new java.util.ArrayList((global::java.util.Collection) java.util.Collections.nCopies(l.size(), global::java.lang.Long.valueOf(0L)));
            return dropPillars(ie, l, lockdownTimes, ieca, ecvs);
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/unit/node/IPillarNode;JLcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::java.util.List dropSinglePillarInMultiRoute(com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.util.List routes, com.draravan.jopt.member.unit.node.IPillarNode pillar, long lockdownTime, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting validationSetting)
        {
            // Each route yields one DropCandidate per insertion index. DropCandidate keeps
            // reference equality, so distinct only removes repeated references to the same
            // candidate.
            global::java.util.List isPossibleWith = (global::java.util.List) ((global::java.util.Collection) routes).stream().map(new PillarDroper.PillarInsertionMapper(this, entity, pillar, costAssessor, lockdownTime, validationSetting)).flatMap(new PillarDroper.ListToStreamMapper()).distinct().collect(java.util.stream.Collectors.toList());
            // Sorting by cost first means that index 0 of every list derived below is the cheapest
            // candidate of its kind.
            global::java.util.List comparablePossibility = (global::java.util.List) ((global::java.util.Collection) isPossibleWith).stream().sorted(HELPER_ITEM_COST).collect(java.util.stream.Collectors.toList());
            // Only candidates accepted by the validation setting carry a route copy. Rejected
            // candidates have a null Route.
            global::java.util.List goodOptions = (global::java.util.List) ((global::java.util.Collection) comparablePossibility).stream().filter(new PillarDroper.ValidOutcomeFilter()).collect(java.util.stream.Collectors.toList());
            global::java.util.List matchingRoutesPositive = (global::java.util.List) ((global::java.util.Collection) goodOptions).stream().map(new PillarDroper.OutcomeRouteMapper()).collect(java.util.stream.Collectors.toList());
            // Maps each accepted copy to the route it was built from, for the write-back below.
            // Collectors.toMap throws on a duplicate key, and each accepted candidate carries its
            // own freshly made copy.
            global::java.util.Map resultPerRouteMap = (global::java.util.Map) ((global::java.util.Collection) goodOptions).stream().collect(java.util.stream.Collectors.toMap(new PillarDroper.OutcomeRouteKeyMapper(), new PillarDroper.OutcomeOriginalRouteMapper()));
            // Fallback for a single route that accepts the pillar at no index.
            if (routes.size() == 1)
            {
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute fromSingleAvailableMatching = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) routes.get(0);
                // The fallback applies only when the route has no non-optimizable elements and the
                // pillar is a time-window geo pillar. That pillar must overwrite neither the route
                // start nor the termination, yet be allowed to become a start anchor.
                if (matchingRoutesPositive.isEmpty() && fromSingleAvailableMatching.getRouteNoneOptimizableElements().isEmpty() && (object) pillar is com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode && !((com.draravan.jopt.member.unit.node.IPillarNode) (com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) pillar).isOverwritingRouteStartOrTermination() && ((com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) pillar).isAutoTransformable2StartAnchor())
                {
                    // The route is copied inside a partial entity copy and its optimizable
                    // elements are removed. The pillar becomes pillar 0 and the route start, and
                    // the lockdown stop time is cleared before the whole entity copy is assessed
                    // with details.
                    com.draravan.jopt.member.bucket.route.ILogicEntityRoute routeCopy = fromSingleAvailableMatching.copy();
                    com.draravan.jopt.member.bucket.entity.IEntity entityCopy = entity.partialCopyExchangeExistingRoute(fromSingleAvailableMatching, routeCopy);
                    routeCopy.clearOptimizableElements();
                    routeCopy.addRoutePillar(pillar, 0);
                    routeCopy.setRouteStart(pillar);
                    routeCopy.setIsUnassessed(true);
                    routeCopy.setLastLockdownStopTime(java.util.Optional.empty());
                    routeCopy.setRequestElementDetails(true);
                    costAssessor.assess(entityCopy, true, false);
                    global::java.util.List validateSingle = validateDroppedRoute(fromSingleAvailableMatching, routeCopy, pillar, lockdownTime, costAssessor);
                    // The fallback copy is validated against the original route with the same
                    // lockdown time, and the validation setting decides on the resulting codes.
                    int closestOk = validationSetting.validate(validateSingle) ? 1 : 0;
                    // On acceptance, the pillar itself is switched to overwrite the route start.
                    // The start handling further down reads this flag and sets the start on the
                    // original route too.
                    if (closestOk != 0)
                    {
                        ((com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) pillar).setIsOverwritingRouteStart(true, false);
                        matchingRoutesPositive.add(routeCopy);
                    }
                }
            }
            // If no try is accepted and no fallback succeeded, the caller gets the error codes of
            // the cheapest try. PillarDropNoRoutesCode is returned only when the routes produced
            // no try at all.
            if (matchingRoutesPositive.isEmpty())
            {
                if (comparablePossibility.isEmpty())
                {
                    global::java.util.ArrayList error = new java.util.ArrayList();
                    ((global::java.util.List) error).add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropNoRoutesCode);
                    return error;
                }
                return ((PillarDroper.DropCandidate) comparablePossibility.get(0)).Errors;
            }
            // The cheapest accepted copy, or the start-anchor copy from the fallback.
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute closest = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) matchingRoutesPositive.get(0);
            // A fallback copy has no map entry, so getOrDefault returns routes.get(0), which is
            // the only route in that case.
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute closestOrg = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) resultPerRouteMap.getOrDefault(closest, routes.get(0));
            // Inserts the pillar into the original at the index it holds in the chosen copy.
            // Example: a copy with pillars A, new pillar, B puts the pillar at index 1 of the
            // original.
            closestOrg.addRoutePillar(pillar, closest.getRoutePillars().indexOf(pillar));
            // The start and termination overrides that were applied to the copy are applied to the
            // original in the same way.
            if ((object) pillar is com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode && ((com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) pillar).isOverwritingRouteStart())
            {
                closestOrg.setRouteStart(pillar);
            }
            if (pillar.isOverwritingRouteTermination())
            {
                closestOrg.setRouteTermination(pillar);
            }
            // The latest-arrival map is computed from the assessed copy, which already holds the
            // pillar. If any pillar there is late, the map on the original is left as it was.
            global::java.util.Optional pillarMaxArrivals = calcEffectiveLatestsPillarArrivalsMap(closest, costAssessor);
            if (pillarMaxArrivals.isPresent())
            {
                closestOrg.setEffectivePillarLatestArrivalMap((global::java.util.Map) pillarMaxArrivals.get());
            }
            // The original is marked unassessed and its lockdown stop time is cleared, so the next
            // assessment recomputes it with the new pillar.
            closestOrg.setIsUnassessed(true);
            closestOrg.setLastLockdownStopTime(java.util.Optional.empty());
            // On success, the result is a copy of the accepted try's errors, which passed
            // validation but may still hold codes. After a fallback success goodOptions is empty,
            // so the cheapest rejected try's codes are returned even though the pillar was placed.
            if (!goodOptions.isEmpty())
            {
                return new java.util.ArrayList((global::java.util.Collection) ((PillarDroper.DropCandidate) goodOptions.get(0)).Errors);
            }
            if (!comparablePossibility.isEmpty())
            {
                return new java.util.ArrayList((global::java.util.Collection) ((PillarDroper.DropCandidate) comparablePossibility.get(0)).Errors);
            }
            return new java.util.ArrayList();
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;JLcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual public global::java.util.List dropSinglePillarInRoutes(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.unit.node.IPillarNode ipn, long l, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting ecvs)
        {
            return dropSinglePillarInRoutes(ie, ipn, l, ieca, new java.util.ArrayList(), ecvs);
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;JLcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/framework/codedefinition/ErrorCodeValidationSetting;)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual public global::java.util.List dropSinglePillarInRoutes(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.unit.node.IPillarNode ipn, long l1, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, global::java.util.List l2, com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting ecvs)
        {
            global::java.util.List allMatching = getMatchingRoutes(ie, ipn);
            // Routes listed in l2 are removed before any other check, so they are treated like
            // routes that do not match.
            allMatching.removeAll(l2);
            global::java.util.Optional provider = ieca.getNodeConnector().getExternalConnectionProvider();
            // When an external connection provider exists and the node connector has no connection
            // to or from the pillar id, the pillar is linked to the candidate routes before any
            // try is assessed.
            if (provider.isPresent() && !ieca.getNodeConnector().hasConnectionToOrFrom(((com.draravan.jopt.member.unit.IOptimizationElement) ipn).getId()))
            {
                com.draravan.jopt.member.unit.nodeedge.externalprovider.ExternalConnectionLinker.ConnectElement((com.draravan.jopt.member.unit.IOptimizationElement) ipn, ieca.getNodeConnector(), allMatching, (com.draravan.jopt.member.unit.nodeedge.externalprovider.IConnectionProviderCaller) com.draravan.jopt.member.unit.nodeedge.externalprovider.ConnectionProviderCaller.imm);
            }
            global::java.util.ArrayList result = new java.util.ArrayList();
            // No candidate route remains after matching and exclusion.
            if (allMatching.isEmpty())
            {
                ((global::java.util.List) result).add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropNoMatchingRoutesCode);
                return result;
            }
            // A pillar already held by any matching route counts as dropped. The empty result
            // means no errors and no change.
            int pillarInMatches = ((global::java.util.Collection) allMatching).stream().anyMatch(new PillarDroper.RouteContainsPillarFilter(ipn)) ? 1 : 0;
            if (pillarInMatches != 0)
            {
                return result;
            }
            // Keeps only the routes for which the watchdog audit of the pillar returns no finding.
            global::java.util.List equipedRoutes = (global::java.util.List) ((global::java.util.Collection) allMatching).stream().filter(new PillarDroper.RouteAuditFilter(ieca, ipn)).collect(java.util.stream.Collectors.toList());
            if (equipedRoutes.isEmpty())
            {
                ((global::java.util.List) result).add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropNoRoutesWithoutHcvCode);
                return result;
            }
            return dropSinglePillarInMultiRoute(ie, equipedRoutes, ipn, l1, ieca, ecvs);
        }

        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/member/unit/node/geo/IPillarTimeWindowGeoNode;)Ljava/util/Optional<Ljava/lang/Integer;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private global::java.util.Optional getMatchingRouteForedPillarRouteIndex(global::java.util.List routes, com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode pillar)
        {
            // Uses a local correlator, so this lookup leaves the stored inputs of the shared
            // correlator alone.
            com.draravan.jopt.member.unit.hours.DutyHoursCorrelator dhc = new com.draravan.jopt.member.unit.hours.DutyHoursCorrelator();
            // The loop stops before the last route because ApplyRouteBoundary also reads route
            // i+1. With 3 routes only indexes 0 and 1 are checked, and one route alone never gives
            // a result.
            for (int i = 0; i < routes.size() - 1; i++)
            {
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) routes.get(i);
                // Routes are compared with the pillar by resource id string, so routes of other
                // resources are skipped.
                if (!(global::java.lang.String.instancehelper_equals(((com.draravan.jopt.member.unit.node.IPillarNode) pillar).getAttachedResourceId(), ((com.draravan.jopt.member.unit.IOptimizationElement) route.getCurrentVisitingResource()).getId())))
                {
                    continue;
                }
                global::java.util.List pillarDutyHours = ((com.draravan.jopt.member.unit.IOptimizationElement) pillar).getDutyHours();
                // Routes whose duty hours are not IWorkingHours are skipped without a check.
                if ((object) route.getRouteDutyHours() is com.draravan.jopt.member.unit.hours.IWorkingHours)
                {
                    com.draravan.jopt.member.unit.hours.IWorkingHours workingHours = (com.draravan.jopt.member.unit.hours.IWorkingHours) route.getRouteDutyHours();
                    int pillarInWorkingTime = ((global::java.util.Collection) pillarDutyHours).stream().anyMatch(new PillarDroper.OverlapPredicate(dhc, workingHours)) ? 1 : 0;
                    // Overlap alone is not enough: the route's working hours must also be marked
                    // as available for a stay.
                    if (pillarInWorkingTime != 0 && workingHours.getIsAvailableForStay())
                    {
                        return java.util.Optional.of((global::System.Object) global::java.lang.Integer.valueOf(i));
                    }
                }
            }
            return java.util.Optional.empty();
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual public global::java.util.List getMatchingRoutes(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.unit.node.IPillarNode ipn)
        {
            return getMatchingRoutesForPillars(ie, ipn, SharedDutyHoursCorrelator);
        }

        [Obsolete]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;Lcom/draravan/jopt/member/unit/hours/IDutyHourCorrelator;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public global::java.util.List getMatchingRoutes(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.unit.node.IPillarNode ipn, com.draravan.jopt.member.unit.hours.IDutyHourCorrelator idhc)
        {
            return getMatchingRoutesForPillars(ie, ipn, idhc);
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/unit/node/IPillarNode;Lcom/draravan/jopt/member/unit/hours/IDutyHourCorrelator;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public global::java.util.List getMatchingRoutesForPillars(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.unit.node.IPillarNode ipn, com.draravan.jopt.member.unit.hours.IDutyHourCorrelator idhc)
        {
            return (global::java.util.List) ((global::java.util.Collection) ie.getRoutes()).stream().filter(new PillarDroper.PillarRouteMatchFilter(ipn, idhc)).collect(java.util.stream.Collectors.toList());
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public global::java.util.List getNonDroppedPillars(com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l)
        {
            return getNonDroppedPillars(ie, l, false);
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public global::java.util.List getNonDroppedPillars(com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.util.List l, bool b)
        {
            int skipTermination = b ? 1 : 0;
            if (l == null || l.isEmpty() || ie == null || ie.getRoutes().isEmpty())
            {
                return new java.util.ArrayList();
            }
            // Works on a copy, so l is not changed, and the result keeps l's order.
            global::java.util.ArrayList finalNotDroppedList = new global::java.util.ArrayList((global::java.util.Collection) l);
            global::java.util.List droppedPillars = (global::java.util.List) ((global::java.util.Collection) ie.getRoutes()).stream().map(new PillarDroper.RoutePillarFilterMapper(skipTermination != 0, l)).flatMap(new PillarDroper.ListToStreamMapper()).collect(java.util.stream.Collectors.toList());
            // removeAll drops every occurrence of a held pillar. Example: with l = A, B, C and a
            // route holding A that terminates at C, the result is B; with b true it is B, C.
            finalNotDroppedList.removeAll(droppedPillars);
            return finalNotDroppedList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static private double getOvertimeDistanceMeter(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            return ((com.draravan.jopt.member.bucket.shared.IJoinedDetailController) route.getJoinedDetailController()).getCurDistance() - route.getMaxDistanceKilometer() * 1000d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static private double getOvertimeSeconds(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            long curRouteTimeMillis = route.getRouteTimeMillis();
            double curRouteTimeHours = (double) (curRouteTimeMillis / 1000d / 3600d);
            double routeWorkingOvertimeHours = (double) ((curRouteTimeHours - route.getMaxWorkingHours()) * 3600d);
            return routeWorkingOvertimeHours;
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/geo/IPillarTimeWindowGeoNode;>;)Z")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool invokeForcedStayPillar(com.draravan.jopt.member.bucket.entity.IEntity entity, global::java.util.List pillars)
        {
            // The pairs keep each pillar with its route index. distinctByKey on that index drops
            // later pillars that ask for an index already taken.
            global::java.util.List hasMatchingRoute = (global::java.util.List) ((global::java.util.Collection) pillars).stream().map(new PillarDroper.PillarRouteIndexMapper(entity)).filter(new PillarDroper.PresentIndexFilter()).map(new PillarDroper.PresentIndexUnwrapper()).filter(distinctByKey(new PillarDroper.PairSecondIntMapper())).collect(java.util.stream.Collectors.toList());
            ((global::java.util.Collection) hasMatchingRoute).stream().forEach(new PillarDroper.RouteBoundaryConsumer(entity));
            // Compares counts only. Example: three pillars of which two share boundary 0 give 2
            // applied boundaries and false.
            return pillars.size() == hasMatchingRoute.size();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsPillarElement(com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item)
        {
            return (object) item.getElement() is com.draravan.jopt.member.unit.node.IPillarNode;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool AddDistinctKey(global::java.util.Set seen, global::java.util.function.ToIntFunction keyExtractor, global::org.apache.commons.math3.util.Pair pair)
        {
            return seen.add(global::java.lang.Integer.valueOf(keyExtractor.applyAsInt(pair)));
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private global::java.lang.Long MapArrivalOffset(long offset, global::java.lang.Integer index)
        {
            return global::java.lang.Long.valueOf(offset);
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool HasNoRealGeoLocation(com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            return !((com.draravan.jopt.member.unit.IOptimizationElement) pillar).hasRealGeoLocation();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private int CompareRealGeoLocation(com.draravan.jopt.member.unit.node.IPillarNode first, com.draravan.jopt.member.unit.node.IPillarNode second)
        {
            return global::java.lang.Boolean.compare(((com.draravan.jopt.member.unit.IOptimizationElement) second).hasRealGeoLocation(), ((com.draravan.jopt.member.unit.IOptimizationElement) first).hasRealGeoLocation());
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private int CompareTimeWindowDuration(com.draravan.jopt.member.unit.node.IPillarNode first, com.draravan.jopt.member.unit.node.IPillarNode second)
        {
            global::com.draravan.jopt.member.unit.hours.TimeWindow tw1 = ((com.draravan.jopt.member.unit.hours.IDutyHours) ((com.draravan.jopt.member.unit.IOptimizationElement) first).getDutyHours().get(0)).getTimeWindow();
            global::com.draravan.jopt.member.unit.hours.TimeWindow tw2 = ((com.draravan.jopt.member.unit.hours.IDutyHours) ((com.draravan.jopt.member.unit.IOptimizationElement) second).getDutyHours().get(0)).getTimeWindow();
            long durationNeeded1 = tw1.getStart2EndDurationMillis() - ((com.draravan.jopt.member.unit.node.INode) first).getBaseJointVisitDurationMillis();
            long durationNeeded2 = tw2.getStart2EndDurationMillis() - ((com.draravan.jopt.member.unit.node.INode) second).getBaseJointVisitDurationMillis();
            return global::java.lang.Long.compare(durationNeeded1, durationNeeded2);
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private int CompareResourceAttached(com.draravan.jopt.member.unit.node.IPillarNode first, com.draravan.jopt.member.unit.node.IPillarNode second)
        {
            return global::java.lang.Boolean.compare(second.isResourceAttached(), first.isResourceAttached());
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsUnattachedForcedStay(com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode pillar)
        {
            return !((com.draravan.jopt.member.unit.node.IPillarNode) pillar).isResourceAttached() && pillar.isForcedStayNode();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsAttachedForcedStay(com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode pillar)
        {
            return ((com.draravan.jopt.member.unit.node.IPillarNode) pillar).isResourceAttached() && pillar.isForcedStayNode();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsAttachedNonWork(com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode pillar)
        {
            return ((com.draravan.jopt.member.unit.node.IPillarNode) pillar).isResourceAttached() && !((com.draravan.jopt.member.unit.node.INode) pillar).isWorkNode();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsOverwritingRouteStart(com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            return ((com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) pillar).isOverwritingRouteStart();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsOverwritingRouteTermination(com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            return pillar.isOverwritingRouteTermination();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsNotExcluded(global::java.util.List excluded, com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            return !excluded.contains(pillar);
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool HasRealGeoLocation(com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            return ((com.draravan.jopt.member.unit.IOptimizationElement) pillar).hasRealGeoLocation();
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::java.util.List FindInsertionOutcomes(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.unit.node.IPillarNode pillar, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, long lockdownTime, com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting validationSetting, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            // Computed once per route, so every try knows whether the route holds a pillar without
            // a real geo location.
            int hasUnlocatedPillar = ((global::java.util.Collection) route.getRoutePillars()).stream().anyMatch(new PillarDroper.UnlocatedPillarFilter()) ? 1 : 0;
            return (global::java.util.List) java.util.stream.IntStream.rangeClosed(0, route.getRoutePillars().size()).mapToObj(new PillarDroper.InsertionOutcomeFactory(this, route, entity, hasUnlocatedPillar != 0, pillar, costAssessor, lockdownTime, validationSetting)).filter(new PillarDroper.NonNullOutcomeFilter()).collect(java.util.stream.Collectors.toList());
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        static private bool IsOutcomeValid(PillarDroper.DropCandidate candidate)
        {
            return candidate.IsValid;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        static private com.draravan.jopt.member.bucket.route.ILogicEntityRoute GetOutcomeRoute(PillarDroper.DropCandidate candidate)
        {
            return candidate.Route;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        static private com.draravan.jopt.member.bucket.route.ILogicEntityRoute GetOutcomeRouteKey(PillarDroper.DropCandidate candidate)
        {
            return candidate.Route;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        static private com.draravan.jopt.member.bucket.route.ILogicEntityRoute GetOutcomeOriginalRoute(PillarDroper.DropCandidate candidate)
        {
            return candidate.OriginalRoute;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool RouteContainsPillar(com.draravan.jopt.member.unit.node.IPillarNode pillar, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            return route.getRoutePillars().contains(pillar);
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool PassesRouteAudit(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.unit.node.IPillarNode pillar, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            return watchDog.auditNode2Route(costAssessor, route, (com.draravan.jopt.member.unit.node.INode) pillar, true) == null;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool OverlapsWorkingHours(com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator, com.draravan.jopt.member.unit.hours.IWorkingHours workingHours, com.draravan.jopt.member.unit.hours.IDutyHours dutyHours)
        {
            correlator.setCorrelationInput(dutyHours, (com.draravan.jopt.member.unit.hours.IDutyHours) workingHours);
            return correlator.getOverlap() > 0L;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsMatchingRoute(com.draravan.jopt.member.unit.node.IPillarNode pillar, com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            // A route that already holds the pillar matches without any time check, so
            // getMatchingRoutes also returns the routes it was dropped into.
            if (route.getRoutePillars().contains(pillar))
            {
                return true;
            }
            bool resourceAttachmentOk;
            // Only an attached pillar is bound to a resource, and an unattached pillar fits any
            // route's resource.
            if (pillar.isResourceAttached())
            {
                resourceAttachmentOk = global::java.lang.String.instancehelper_equals(((com.draravan.jopt.member.unit.IOptimizationElement) route.getCurrentVisitingResource()).getId(), pillar.getAttachedResourceId());
            }
            else
            {
                resourceAttachmentOk = true;
            }
            if (!resourceAttachmentOk)
            {
                return false;
            }
            // Allowed time after working hours for pillars; an absent value means 0.
            long maxPillarAfterHours = 0L;
            if (route.getMaxPillarAfterHoursTime().isPresent())
            {
                maxPillarAfterHours = ((global::java.lang.Long) route.getMaxPillarAfterHoursTime().get()).longValue();
            }
            // Allowed reduction of the route start: the pillar-specific value wins, then the
            // general one, otherwise 0.
            long maxWorkingHoursMaximum = 0L;
            if (route.getMaxRouteStartReductionTimeMillisPillar().isPresent())
            {
                maxWorkingHoursMaximum = ((global::java.lang.Long) route.getMaxRouteStartReductionTimeMillisPillar().get()).longValue();
            }
            else if (route.getMaxRouteStartReductionTimeMillis().isPresent())
            {
                maxWorkingHoursMaximum = ((global::java.lang.Long) route.getMaxRouteStartReductionTimeMillis().get()).longValue();
            }
            com.draravan.jopt.member.unit.hours.IWorkingHours workingHours = (com.draravan.jopt.member.unit.hours.IWorkingHours) route.getRouteDutyHours();
            global::java.util.Optional routeStartPillarShiftHook = workingHours.getRouteStartShiftMillisHook();
            // A start shift hook is subtracted from the allowed reduction. Example: a 60 min
            // reduction with a 15 min hook leaves 45 min.
            if (routeStartPillarShiftHook.isPresent())
            {
                maxWorkingHoursMaximum -= ((global::java.lang.Long) routeStartPillarShiftHook.get()).longValue();
            }
            // Without scheduling before working hours, the pillar window must end after the route
            // begins. Example: a pillar window from 6:00 to 7:30 fails against a route starting at
            // 8:00.
            if (!pillar.isSchedulableBeforeWorkingHours())
            {
                bool atMax = ((com.draravan.jopt.member.unit.hours.IDutyHours) ((com.draravan.jopt.member.unit.IOptimizationElement) pillar).getDutyHours().get(0)).getTimeWindow().getHoursEndInMillis() > route.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis();
                if (!atMax)
                {
                    return false;
                }
            }
            // Without scheduling after working hours, the pillar window must begin before the
            // route ends.
            if (!pillar.isSchedulableAfterWorkingHours())
            {
                bool atMin = ((com.draravan.jopt.member.unit.hours.IDutyHours) ((com.draravan.jopt.member.unit.IOptimizationElement) pillar).getDutyHours().get(0)).getTimeWindow().getHoursBeginInMillis() < route.getRouteDutyHours().getTimeWindow().getHoursEndInMillis();
                if (!atMin)
                {
                    return false;
                }
            }
            // Passes the start reduction and the after-hours allowance to the correlator together
            // with both duty-hours entries, then reads the resulting overlap.
            correlator.setCorrelationInput(route.getRouteDutyHours(), (com.draravan.jopt.member.unit.hours.IDutyHours) ((com.draravan.jopt.member.unit.IOptimizationElement) pillar).getDutyHours().get(0), maxWorkingHoursMaximum, maxPillarAfterHours);
            long atMinMax = correlator.getOverlap();
            bool intersects;
            // When the duty hours include the visit, the overlap must be at least the visit
            // duration on this route, so a 20 min overlap with a 30 min visit fails. Otherwise any
            // overlap of 0 or more is enough.
            if (((com.draravan.jopt.member.unit.node.INode) pillar).isDutyHoursIncludesVisitDuration())
            {
                intersects = atMinMax >= ((com.draravan.jopt.member.unit.node.INode) pillar).getVisitDurationMillis(route);
            }
            else
            {
                intersects = atMinMax >= 0L;
            }
            return resourceAttachmentOk && intersects;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private global::java.util.List GetDroppedPillarsOfRoute(bool skipTermination, global::java.util.List pillars, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
        {
            int skip = skipTermination ? 1 : 0;
            global::java.util.ArrayList involvedPillars = new java.util.ArrayList((global::java.util.Collection) route.getRoutePillars());
            if ((object) route.getRouteTermination() is com.draravan.jopt.member.unit.node.IPillarNode && skip == 0)
            {
                ((global::java.util.List) involvedPillars).add((com.draravan.jopt.member.unit.node.IPillarNode) route.getRouteTermination());
            }
            involvedPillars.retainAll(pillars);
            return involvedPillars;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private global::org.apache.commons.math3.util.Pair PairWithMatchingRouteIndex(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode pillar)
        {
            return org.apache.commons.math3.util.Pair.create(pillar, getMatchingRouteForedPillarRouteIndex(entity.getRoutes(), pillar));
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool HasPresentIndex(global::org.apache.commons.math3.util.Pair pair)
        {
            return ((global::java.util.Optional) pair.getSecond()).isPresent();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private global::org.apache.commons.math3.util.Pair UnwrapPresentIndex(global::org.apache.commons.math3.util.Pair pair)
        {
            return org.apache.commons.math3.util.Pair.create(pair.getFirst(), ((global::java.util.Optional) pair.getSecond()).get());
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private void ApplyRouteBoundary(com.draravan.jopt.member.bucket.entity.IEntity entity, global::org.apache.commons.math3.util.Pair pair)
        {
            com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode pillar = (com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) pair.getFirst();
            global::java.lang.Integer index = (global::java.lang.Integer) pair.getSecond();
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute startRoute = entity.getRoute(index.intValue());
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute endRoute = entity.getRoute(index.intValue() + 1);
            if ((object) endRoute.getCurrentVisitingResource() == (object) startRoute.getCurrentVisitingResource())
            {
                startRoute.setRouteTermination(pillar);
                endRoute.setRouteStart(pillar);
                startRoute.setIsUnassessed(true);
                endRoute.setIsUnassessed(true);
                entity.setIsUnassessed(true);
            }
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsUnlocatedPillar(com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            return !((com.draravan.jopt.member.unit.IOptimizationElement) pillar).hasRealGeoLocation();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsUnlocatedPillarAt(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, int index)
        {
            return !((com.draravan.jopt.member.unit.IOptimizationElement) (com.draravan.jopt.member.unit.node.IPillarNode) route.getRoutePillars().get(index)).hasRealGeoLocation();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsNonOptimizablePillar(com.draravan.jopt.member.unit.node.IPillarNode pillar)
        {
            return !((com.draravan.jopt.member.unit.node.INode) pillar).isOptimizable();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsNodeElement(com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item)
        {
            return (object) item.getElement() is com.draravan.jopt.member.unit.node.INode;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool IsNonOptimizableElement(com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item)
        {
            return !((com.draravan.jopt.member.unit.node.INode) item.getElement()).isOptimizable();
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool HasArrivalChanged(com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController controller, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem item)
        {
            com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem other = controller.getElementDetails(item.getElement());
            if (other == null)
            {
                return false;
            }
            return item.getArrivalTime() != other.getArrivalTime();
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PillarDroper.DropCandidate TryInsertPillar(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.bucket.entity.IEntity entity, bool hasUnlocatedPillar, com.draravan.jopt.member.unit.node.IPillarNode pillar, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, long lockdownTime, com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting validationSetting, int index)
        {
            int isRouteContainsPillar = hasUnlocatedPillar ? 1 : 0;
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute routeCopy = route.copy();
            // partialCopyExchangeExistingRoute gives an entity copy holding routeCopy in place of
            // route. Assessing that copy therefore works on the copy instead of the original
            // route.
            com.draravan.jopt.member.bucket.entity.IEntity entityCopy = entity.partialCopyExchangeExistingRoute(route, routeCopy);
            int containsNext = 0;
            // When the route has unlocated pillars, optimizable elements are kept if any pillar of
            // the copy at or before the insertion index lacks a real geo location.
            if (isRouteContainsPillar != 0)
            {
                containsNext = java.util.stream.IntStream.rangeClosed(0, index).anyMatch(new PillarDroper.RoutePillarGeoFilter(routeCopy)) ? 1 : 0;
            }
            // In every other case the copy's optimizable elements are removed before the pillar is
            // inserted.
            if (containsNext == 0)
            {
                routeCopy.clearOptimizableElements();
            }
            // The copy is read before insertion for the unlocated check above, and only then
            // receives the pillar at index.
            routeCopy.addRoutePillar(pillar, index);
            // Start and termination overrides of the pillar apply to the copy, matching what
            // dropSinglePillarInMultiRoute later applies to the original on success.
            if ((object) pillar is com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode && ((com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) pillar).isOverwritingRouteStart())
            {
                routeCopy.setRouteStart(pillar);
            }
            if (pillar.isOverwritingRouteTermination())
            {
                routeCopy.setRouteTermination(pillar);
            }
            // The unassessed flags and the detail request are set before assessing, so that the
            // copy's element details and cost are filled.
            routeCopy.setIsUnassessed(true);
            routeCopy.setRequestElementDetails(true);
            entityCopy.setIsUnassessed(true);
            costAssessor.assess(entityCopy, true, false);
            // Checks whether the original route has fixed content, meaning a non-optimizable
            // pillar or non-optimizable elements.
            int routePillarsAssessed = 0;
            if (!route.getRoutePillars().isEmpty())
            {
                routePillarsAssessed = ((global::java.util.Collection) route.getRoutePillars()).stream().anyMatch(new PillarDroper.NonOptimizableNodeFilter()) ? 1 : 0;
            }
            // With fixed content, the original entity is reassessed to get its arrival order. Then
            // the first non-optimizable node whose arrival differs in the copy shows that the try
            // moves a fixed element.
            if (!route.getRouteNoneOptimizableElements().isEmpty() || routePillarsAssessed != 0)
            {
                route.setIsUnassessed(true);
                route.setRequestElementDetails(true);
                entity.setIsUnassessed(true);
                costAssessor.assess(entity, true, false);
                global::java.util.List orgElementsSorted = route.getRouteElementsDetailController().getAsSortedListByArrival();
                com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController altControll = routeCopy.getRouteElementsDetailController();
                // Takes only node elements that are not optimizable, in the original's arrival
                // order, and keeps the first whose arrival changed in the copy.
                global::java.util.Optional extendableInMessage = ((global::java.util.Collection) orgElementsSorted).stream().filter(new PillarDroper.NodeElementFilter()).filter(new PillarDroper.NonOptimizableElementFilter()).filter(new PillarDroper.ArrivalChangedFilter(altControll)).findFirst();
                if (extendableInMessage.isPresent())
                {
                    com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem inMessageDetails = (com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem) extendableInMessage.get();
                    // A moved element that is not an IPillarExtendableNode adds
                    // PillarDropLockdownMovingLockedCode, and an extendable one adds
                    // PillarDropLockdownMovingBlockingCode.
                    int isExtendableEvent = (object) inMessageDetails.getElement() is com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode ? 1 : 0;
                    global::java.util.ArrayList addedErrors = new java.util.ArrayList();
                    if (isExtendableEvent == 0)
                    {
                        addedErrors.add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropLockdownMovingLockedCode);
                    }
                    else
                    {
                        addedErrors.add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropLockdownMovingBlockingCode);
                    }
                    global::java.util.List errorPool = validateDroppedRoute(route, routeCopy, pillar, lockdownTime, costAssessor);
                    errorPool.addAll(addedErrors);
                    // Such a try is rejected without consulting validationSetting. The moving code
                    // is appended after the validation errors of the copy.
                    return new PillarDroper.DropCandidate(this, null, route, false, errorPool, routeCopy.getRouteCostAndViolationController().getCost());
                }
            }
            // When no fixed element moved, validationSetting decides validity from these errors
            // alone.
            global::java.util.List errors = validateDroppedRoute(route, routeCopy, pillar, lockdownTime, costAssessor);
            int valid = validationSetting.validate(errors) ? 1 : 0;
            if (valid != 0)
            {
                return new PillarDroper.DropCandidate(this, routeCopy, route, true, errors, routeCopy.getRouteCostAndViolationController().getCost());
            }
            // Rejected tries keep a null Route, so they never reach the write-back map in
            // dropSinglePillarInMultiRoute.
            return new PillarDroper.DropCandidate(this, null, route, false, errors, routeCopy.getRouteCostAndViolationController().getCost());
        }

        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::java.util.List ValidatePillarInRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute originalRoute, com.draravan.jopt.member.bucket.route.ILogicEntityRoute droppedRoute, com.draravan.jopt.member.unit.node.IPillarNode droppedPillar, long lockdownTime, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.unit.node.IPillarNode routePillar)
        {
            global::java.util.List errosPool = validateSinglePillarInSingleRoute(originalRoute, droppedRoute, routePillar, droppedPillar, lockdownTime, costAssessor);
            return errosPool;
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/node/IPillarNode;JLcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::java.util.List validateDroppedRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute originalRoute, com.draravan.jopt.member.bucket.route.ILogicEntityRoute droppedRoute, com.draravan.jopt.member.unit.node.IPillarNode pillar, long lockdownTime, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
        {
            global::java.util.List errorPool = (global::java.util.List) ((global::java.util.Collection) droppedRoute.getRoutePillars()).stream().map(new PillarDroper.PillarValidationMapper(this, originalRoute, droppedRoute, pillar, lockdownTime, costAssessor)).flatMap(new PillarDroper.ListToStreamMapper()).distinct().collect(java.util.stream.Collectors.toList());
            return errorPool;
        }

        [Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/node/IPillarNode;Lcom/draravan/jopt/member/unit/node/IPillarNode;JLcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;)Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::java.util.List validateSinglePillarInSingleRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute originalRoute, com.draravan.jopt.member.bucket.route.ILogicEntityRoute droppedRoute, com.draravan.jopt.member.unit.node.IPillarNode routePillar, com.draravan.jopt.member.unit.node.IPillarNode droppedPillar, long lockdownTime, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
        {
            global::java.util.ArrayList errors = new java.util.ArrayList();
            // Needs details for routePillar in the dropped route, so that route must have been
            // assessed with details requested.
            com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem pillarElementDetail = droppedRoute.getRouteElementsDetailController().getElementDetails(routePillar);
            int locked = droppedRoute.isLockedDown() ? 1 : 0;
            int inactive = droppedRoute.isInactive() ? 1 : 0;
            // Holds 1 when the schedule status equals InTimeInstance. PillarDropLateCode is added
            // further down for any other status.
            int notScheduled = pillarElementDetail.getScheduleStatus().equals(com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.InTimeInstance) ? 1 : 0;
            int notFitsWithoutDelayInPillarWindow = 0;
            int notFitsWithoutIdleInPillarWindow = 0;
            if ((object) routePillar == (object) droppedPillar)
            {
                // A negative late deviation is treated as 0, so only real lateness shifts the
                // times below.
                long lateDeviation = pillarElementDetail.getLateDeviation();
                if (lateDeviation < 0L)
                {
                    lateDeviation = 0L;
                }
                // Start of the pillar work: arrival plus idle time minus lateness, with unlocated
                // idle time taken back out. Example: arrival 9:00 with 15 min idle and no lateness
                // gives 9:15; with unlocated idle it stays 9:00.
                long arrival = pillarElementDetail.getArrivalTime() + pillarElementDetail.getIdleTime() - lateDeviation;
                if (pillarElementDetail.isUnlocatedIdleTime())
                {
                    arrival -= pillarElementDetail.getIdleTime();
                }
                // End of the pillar work, shifted back by the same lateness.
                long departure = pillarElementDetail.getDepartureTime() - lateDeviation;
                // The lockdown time falling strictly inside the work gives
                // PillarDropPartialLockdownCode, and work ending at or before it gives
                // PillarDropWithinLockdownCode. Example: with lockdown 10:00, work from 9:30 to
                // 10:15 is partial, work from 8:00 to 9:00 is within, and work from 10:30 raises
                // neither. The lockdown time 0 from the four-argument dropPillars raises neither
                // for positive times.
                notFitsWithoutDelayInPillarWindow = (arrival >= lockdownTime || departure <= lockdownTime) ? 0 : 1;
                if (notFitsWithoutDelayInPillarWindow == 0)
                {
                    notFitsWithoutIdleInPillarWindow = departure <= lockdownTime ? 1 : 0;
                }
            }
            global::java.util.List routeOriginalPillars = droppedRoute.getRoutePillars();
            int firstStaysPillarIndex = -1;
            int pillarIndexInRoute = -1;
            // The scan runs only for routes with at least two pillars. It stops at the first
            // non-optimizable pillar and records routePillar's index only if routePillar came
            // earlier.
            if (routeOriginalPillars.size() > 1)
            {
                for (int i = 0; i < routeOriginalPillars.size(); i++)
                {
                    com.draravan.jopt.member.unit.node.IPillarNode pillarInRoute = (com.draravan.jopt.member.unit.node.IPillarNode) routeOriginalPillars.get(i);
                    if (!((com.draravan.jopt.member.unit.node.INode) pillarInRoute).isOptimizable())
                    {
                        firstStaysPillarIndex = i;
                        break;
                    }
                    if ((object) pillarInRoute == (object) routePillar)
                    {
                        pillarIndexInRoute = i;
                    }
                }
            }
            // A pillar placed before the first non-optimizable pillar raises
            // PillarDropBeforeFirstNonOptimizableCode. Example: with pillars A, B, Fixed, checking
            // B finds index 1 before Fixed at 2. A non-optimizable routePillar stops the scan at
            // itself, so it never raises this code.
            if (firstStaysPillarIndex >= 0 && pillarIndexInRoute >= 0)
            {
                ((global::java.util.List) errors).add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropBeforeFirstNonOptimizableCode);
            }
            if (notFitsWithoutDelayInPillarWindow != 0)
            {
                ((global::java.util.List) errors).add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropPartialLockdownCode);
            }
            if (notFitsWithoutIdleInPillarWindow != 0)
            {
                ((global::java.util.List) errors).add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropWithinLockdownCode);
            }
            // The finalized and inactive codes come from the dropped route's flags, so every
            // pillar of a locked or inactive route reports them. validateDroppedRoute keeps only
            // one of each.
            if (locked != 0)
            {
                ((global::java.util.List) errors).add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropFinalizedCode);
            }
            if (inactive != 0)
            {
                ((global::java.util.List) errors).add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropInactiveCode);
            }
            if (notScheduled == 0)
            {
                ((global::java.util.List) errors).add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropLateCode);
            }
            // Soft overtime code: the copy's overtime must exceed 1 s, exceed the original's
            // overtime, and still exceed the resource's acceptable overtime after 1 s is taken
            // off. Example: with 3600 s acceptable and the original at 0, a copy at 3601 s
            // compares 3600 > 3600 and raises nothing, while 3700 s raises the code.
            double alternativeRouteOvertimeSecondsAlt = (double) getOvertimeSeconds(droppedRoute);
            double alternativeRouteOvertimeSeconds = (double) getOvertimeSeconds(originalRoute);
            if (alternativeRouteOvertimeSecondsAlt - 1f > 0f && alternativeRouteOvertimeSecondsAlt > alternativeRouteOvertimeSeconds && alternativeRouteOvertimeSecondsAlt - 1f > ((com.draravan.jopt.member.unit.resource.IBasicResource) droppedRoute.getCurrentVisitingResource()).getAcceptableOvertimeSeconds())
            {
                ((global::java.util.List) errors).add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropSoftRouteOvertimeCode);
            }
            // Soft overdistance code: the copy's excess meters must be positive, above the
            // original's excess and above the resource's acceptable overdistance, with no 1-unit
            // margin. Example: with 5000 m acceptable and the original at 0, a copy at 5001 m
            // raises the code.
            double alternativeRouteOverdistanceSecondsAlt = (double) getOvertimeDistanceMeter(droppedRoute);
            double alternativeRouteOverdistanceSeconds = (double) getOvertimeDistanceMeter(originalRoute);
            if (alternativeRouteOverdistanceSecondsAlt > 0f && alternativeRouteOverdistanceSecondsAlt > alternativeRouteOverdistanceSeconds && alternativeRouteOverdistanceSecondsAlt > ((com.draravan.jopt.member.unit.resource.IBasicResource) droppedRoute.getCurrentVisitingResource()).getAcceptableOverdistanceMeter())
            {
                ((global::java.util.List) errors).add(com.draravan.jopt.framework.codedefinition.ErrorCode.PillarDropSoftRouteOverdistanceCode);
            }
            return errors;
        }

        [HideFromJava]
        [System.Security.SecurityCritical]
        protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ikvm.@internal.Serialization.writeObject(this, info);
        }

        // Explicit ISerializable entry point that forwards to the overridable GetObjectData.
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            GetObjectData(info, context);
        }

        [HideFromJava]
        protected PillarDroper(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ikvm.@internal.Serialization.readObject(this, info);
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static global::com.draravan.jopt.member.unit.hours.IDutyHourCorrelator DUTY_HOURS_CORRELATOR
        {
            [HideFromJava]
            get
            {
                return SharedDutyHoursCorrelator;
            }
        }

        [InnerClass(null, Modifiers.Private)]
        [SourceFile(null)]
        internal class DropCandidate : global::java.lang.Object
        {

            public bool IsValid;

            /// <summary>
            /// Assessed route copy holding the pillar; it is set only when the candidate is valid
            /// and is null otherwise.
            /// </summary>
            public com.draravan.jopt.member.bucket.route.ILogicEntityRoute Route;

            /// <summary>
            /// Route the copy was made from, and the target of the write-back when this candidate
            /// wins.
            /// </summary>
            public com.draravan.jopt.member.bucket.route.ILogicEntityRoute OriginalRoute;

            [Signature("Ljava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;")]
            public global::java.util.List Errors;

            /// <summary>
            /// Cost of the route copy after assessment. HELPER_ITEM_COST orders the tries by this
            /// value.
            /// </summary>
            public double Cost;

            [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
            internal PillarDroper Owner;

            [Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;ZLjava/util/List<Lcom/draravan/jopt/framework/codedefinition/ErrorCode;>;D)V")]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DropCandidate(PillarDroper owner, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.bucket.route.ILogicEntityRoute originalRoute, bool isValid, global::java.util.List errors, double cost)
            {
                int valid = isValid ? 1 : 0;
                Owner = owner;
                IsValid = valid != 0;
                Route = route;
                OriginalRoute = originalRoute;
                Errors = errors;
                Cost = cost;
            }

            public virtual double GetCost()
            {
                return Cost;
            }
        }

        [SourceFile(null)]
        public class PillarArrivalMaps : global::java.lang.Object
        {

            [Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
            public global::java.util.Map EffectiveLatestArrivals;

            [Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Long;>;")]
            public global::java.util.Map ArrivalTimes;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PillarArrivalMaps()
            {
            }
        }

        // Maps a route to those of its pillars, and optionally its termination, that appear in the
        // given list. getNonDroppedPillars flattens these lists to find the pillars already held
        // by routes.
        private sealed class RoutePillarFilterMapper : global::java.util.function.Function
        {

            private readonly bool skipTermination;

            private readonly global::java.util.List pillars;

            internal RoutePillarFilterMapper(bool skipTermination, global::java.util.List pillars)
            {
                this.skipTermination = skipTermination;
                this.pillars = pillars;
            }

            public object apply(object c)
            {
                return PillarDroper.GetDroppedPillarsOfRoute(this.skipTermination, this.pillars, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) c);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function c)
            {
                // Forwards to the interface's default implementation. The other Function,
                // Predicate and Comparator adapters below forward their default methods the same
                // way.
                return global::java.util.function.Function.__DefaultMethods.compose(this, c);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, c);
            }
        }

        // Turns a List into its stream, for the flatMap stages that join per-route or per-pillar
        // lists into one.
        private sealed class ListToStreamMapper : global::java.util.function.Function
        {

            internal ListToStreamMapper()
            {
            }

            public object apply(object c)
            {
                return ((global::java.util.Collection) (global::java.util.List) c).stream();
            }

            public global::java.util.function.Function compose(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, c);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, c);
            }
        }

        // Maps each Integer to the fixed offset given at construction, through MapArrivalOffset.
        private sealed class ArrivalOffsetMapper : global::java.util.function.Function
        {

            private readonly long offset;

            internal ArrivalOffsetMapper(long offset)
            {
                this.offset = offset;
            }

            public object apply(object c)
            {
                return PillarDroper.MapArrivalOffset(this.offset, (global::java.lang.Integer) c);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, c);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, c);
            }
        }

        // Passes non-null pillars.
        private sealed class NonNullPillarFilter : global::java.util.function.Predicate
        {

            internal NonNullPillarFilter()
            {
            }

            public bool test(object c)
            {
                return java.util.Objects.nonNull((com.draravan.jopt.member.unit.node.IPillarNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Comparator form of CompareResourceAttached, which puts attached pillars first.
        private sealed class ResourceAttachedComparator : global::java.util.Comparator
        {

            internal ResourceAttachedComparator()
            {
            }

            public int compare(object c, object d)
            {
                return PillarDroper.CompareResourceAttached((com.draravan.jopt.member.unit.node.IPillarNode) c, (com.draravan.jopt.member.unit.node.IPillarNode) d);
            }

            public global::java.util.Comparator thenComparing(global::java.util.Comparator c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, c);
            }

            public bool equals(object c)
            {
                // Uses object identity, as inherited from Object.
                return global::java.lang.Object.instancehelper_equals(this, c);
            }

            public global::java.util.Comparator reversed()
            {
                return global::java.util.Comparator.__DefaultMethods.reversed(this);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function c, global::java.util.Comparator d)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, c, d);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, c);
            }

            public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, c);
            }

            public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, c);
            }

            public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, c);
            }
        }

        // Keeps pillars that are instances of the given class, tested with Class.isInstance.
        private sealed class PillarClassFilter : global::java.util.function.Predicate
        {

            private readonly global::java.lang.Class pillarClass;

            internal PillarClassFilter(global::java.lang.Class pillarClass)
            {
                this.pillarClass = pillarClass;
            }

            public bool test(object c)
            {
                return this.pillarClass.isInstance((com.draravan.jopt.member.unit.node.IPillarNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Casts pillars with Class.cast, which throws ClassCastException for a non-null pillar of
        // another class, and then views the result as IPillarTimeWindowGeoNode.
        private sealed class GeoNodeCaster : global::java.util.function.Function
        {

            private readonly global::java.lang.Class geoNodeClass;

            internal GeoNodeCaster(global::java.lang.Class geoNodeClass)
            {
                this.geoNodeClass = geoNodeClass;
            }

            public object apply(object c)
            {
                return (com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) this.geoNodeClass.cast((com.draravan.jopt.member.unit.node.IPillarNode) c);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, c);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, c);
            }
        }

        // Passes forced stay pillars without an attached resource.
        private sealed class UnattachedForcedStayFilter : global::java.util.function.Predicate
        {

            internal UnattachedForcedStayFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.IsUnattachedForcedStay((com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes forced stay pillars with an attached resource.
        private sealed class AttachedForcedStayFilter : global::java.util.function.Predicate
        {

            internal AttachedForcedStayFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.IsAttachedForcedStay((com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes non-null geo pillars.
        private sealed class NonNullGeoNodeFilter : global::java.util.function.Predicate
        {

            internal NonNullGeoNodeFilter()
            {
            }

            public bool test(object c)
            {
                return java.util.Objects.nonNull((com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes attached pillars that are not work nodes.
        private sealed class AttachedNonWorkFilter : global::java.util.function.Predicate
        {

            internal AttachedNonWorkFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.IsAttachedNonWork((com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes pillars that overwrite the route start. Only IPillarTimeWindowGeoNode pillars may
        // reach it, because of the cast in IsOverwritingRouteStart.
        private sealed class RouteStartOverwriteFilter : global::java.util.function.Predicate
        {

            internal RouteStartOverwriteFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.IsOverwritingRouteStart((com.draravan.jopt.member.unit.node.IPillarNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes pillars that overwrite the route termination.
        private sealed class RouteTerminationOverwriteFilter : global::java.util.function.Predicate
        {

            internal RouteTerminationOverwriteFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.IsOverwritingRouteTermination((com.draravan.jopt.member.unit.node.IPillarNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Keeps pillars that are not in the excluded list.
        private sealed class ExcludedPillarFilter : global::java.util.function.Predicate
        {

            private readonly global::java.util.List excluded;

            internal ExcludedPillarFilter(global::java.util.List excluded)
            {
                this.excluded = excluded;
            }

            public bool test(object c)
            {
                return PillarDroper.IsNotExcluded(this.excluded, (com.draravan.jopt.member.unit.node.IPillarNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes pillars with a real geo location.
        private sealed class RealGeoLocationFilter : global::java.util.function.Predicate
        {

            internal RealGeoLocationFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.HasRealGeoLocation((com.draravan.jopt.member.unit.node.IPillarNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes pillars without a real geo location.
        private sealed class MissingGeoLocationFilter : global::java.util.function.Predicate
        {

            internal MissingGeoLocationFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.HasNoRealGeoLocation((com.draravan.jopt.member.unit.node.IPillarNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Comparator form of CompareRealGeoLocation, which puts located pillars first.
        private sealed class RealGeoLocationComparator : global::java.util.Comparator
        {

            internal RealGeoLocationComparator()
            {
            }

            public int compare(object c, object d)
            {
                return PillarDroper.CompareRealGeoLocation((com.draravan.jopt.member.unit.node.IPillarNode) c, (com.draravan.jopt.member.unit.node.IPillarNode) d);
            }

            public global::java.util.Comparator thenComparing(global::java.util.Comparator c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, c);
            }

            public bool equals(object c)
            {
                return global::java.lang.Object.instancehelper_equals(this, c);
            }

            public global::java.util.Comparator reversed()
            {
                return global::java.util.Comparator.__DefaultMethods.reversed(this);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function c, global::java.util.Comparator d)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, c, d);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, c);
            }

            public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, c);
            }

            public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, c);
            }

            public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, c);
            }
        }

        // Comparator form of CompareTimeWindowDuration, which puts the pillars with the least
        // slack first.
        private sealed class TimeWindowDurationComparator : global::java.util.Comparator
        {

            internal TimeWindowDurationComparator()
            {
            }

            public int compare(object c, object d)
            {
                return PillarDroper.CompareTimeWindowDuration((com.draravan.jopt.member.unit.node.IPillarNode) c, (com.draravan.jopt.member.unit.node.IPillarNode) d);
            }

            public global::java.util.Comparator thenComparing(global::java.util.Comparator c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, c);
            }

            public bool equals(object c)
            {
                return global::java.lang.Object.instancehelper_equals(this, c);
            }

            public global::java.util.Comparator reversed()
            {
                return global::java.util.Comparator.__DefaultMethods.reversed(this);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function c, global::java.util.Comparator d)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, c, d);
            }

            public global::java.util.Comparator thenComparing(global::java.util.function.Function c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparing(this, c);
            }

            public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, c);
            }

            public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, c);
            }

            public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction c)
            {
                return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, c);
            }
        }

        // Matches routes already holding the pillar; dropSinglePillarInRoutes uses it to find a
        // pillar that was dropped earlier.
        private sealed class RouteContainsPillarFilter : global::java.util.function.Predicate
        {

            private readonly com.draravan.jopt.member.unit.node.IPillarNode pillar;

            internal RouteContainsPillarFilter(com.draravan.jopt.member.unit.node.IPillarNode pillar)
            {
                this.pillar = pillar;
            }

            public bool test(object c)
            {
                return PillarDroper.RouteContainsPillar(this.pillar, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Keeps routes that pass the watchdog audit for the pillar, with the cost assessor and
        // pillar fixed at construction.
        private sealed class RouteAuditFilter : global::java.util.function.Predicate
        {

            private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            private readonly com.draravan.jopt.member.unit.node.IPillarNode pillar;

            internal RouteAuditFilter(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.unit.node.IPillarNode pillar)
            {
                this.costAssessor = costAssessor;
                this.pillar = pillar;
            }

            public bool test(object c)
            {
                return PillarDroper.PassesRouteAudit(this.costAssessor, this.pillar, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Maps a route to its list of DropCandidate tries. It carries the per-call arguments of
        // dropSinglePillarInMultiRoute, since the stream hands over only the route.
        private sealed class PillarInsertionMapper : global::java.util.function.Function
        {

            private readonly PillarDroper owner;

            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            private readonly com.draravan.jopt.member.unit.node.IPillarNode pillar;

            private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            private readonly long lockdownTime;

            private readonly com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting validationSetting;

            internal PillarInsertionMapper(PillarDroper owner, com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.unit.node.IPillarNode pillar, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, long lockdownTime, com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting validationSetting)
            {
                this.owner = owner;
                this.entity = entity;
                this.pillar = pillar;
                this.costAssessor = costAssessor;
                this.lockdownTime = lockdownTime;
                this.validationSetting = validationSetting;
            }

            public object apply(object c)
            {
                return this.owner.FindInsertionOutcomes(this.entity, this.pillar, this.costAssessor, this.lockdownTime, this.validationSetting, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) c);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, c);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, c);
            }
        }

        // Passes accepted candidates only.
        private sealed class ValidOutcomeFilter : global::java.util.function.Predicate
        {

            internal ValidOutcomeFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.IsOutcomeValid((PillarDroper.DropCandidate) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Maps a candidate to its route copy; after ValidOutcomeFilter this is never null.
        private sealed class OutcomeRouteMapper : global::java.util.function.Function
        {

            internal OutcomeRouteMapper()
            {
            }

            public object apply(object c)
            {
                return PillarDroper.GetOutcomeRoute((PillarDroper.DropCandidate) c);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, c);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, c);
            }
        }

        // Key extractor for the write-back map: the candidate's route copy.
        private sealed class OutcomeRouteKeyMapper : global::java.util.function.Function
        {

            internal OutcomeRouteKeyMapper()
            {
            }

            public object apply(object c)
            {
                return PillarDroper.GetOutcomeRouteKey((PillarDroper.DropCandidate) c);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, c);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, c);
            }
        }

        // Value extractor for the write-back map: the candidate's original route.
        private sealed class OutcomeOriginalRouteMapper : global::java.util.function.Function
        {

            internal OutcomeOriginalRouteMapper()
            {
            }

            public object apply(object c)
            {
                return PillarDroper.GetOutcomeOriginalRoute((PillarDroper.DropCandidate) c);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, c);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, c);
            }
        }

        // Keeps the detail items of pillars for the arrival-map walk.
        private sealed class PillarElementFilter : global::java.util.function.Predicate
        {

            internal PillarElementFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.IsPillarElement((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Maps each pillar of the dropped route to its own error list, for validateDroppedRoute to
        // flatten and deduplicate.
        private sealed class PillarValidationMapper : global::java.util.function.Function
        {

            private readonly PillarDroper owner;

            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute originalRoute;

            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute droppedRoute;

            private readonly com.draravan.jopt.member.unit.node.IPillarNode droppedPillar;

            private readonly long lockdownTime;

            private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            internal PillarValidationMapper(PillarDroper owner, com.draravan.jopt.member.bucket.route.ILogicEntityRoute originalRoute, com.draravan.jopt.member.bucket.route.ILogicEntityRoute droppedRoute, com.draravan.jopt.member.unit.node.IPillarNode droppedPillar, long lockdownTime, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
            {
                this.owner = owner;
                this.originalRoute = originalRoute;
                this.droppedRoute = droppedRoute;
                this.droppedPillar = droppedPillar;
                this.lockdownTime = lockdownTime;
                this.costAssessor = costAssessor;
            }

            public object apply(object c)
            {
                return this.owner.ValidatePillarInRoute(this.originalRoute, this.droppedRoute, this.droppedPillar, this.lockdownTime, this.costAssessor, (com.draravan.jopt.member.unit.node.IPillarNode) c);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, c);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, c);
            }
        }

        // Applies IsMatchingRoute to each route, with the pillar and the correlator fixed.
        private sealed class PillarRouteMatchFilter : global::java.util.function.Predicate
        {

            private readonly com.draravan.jopt.member.unit.node.IPillarNode pillar;

            private readonly com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator;

            internal PillarRouteMatchFilter(com.draravan.jopt.member.unit.node.IPillarNode pillar, com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator)
            {
                this.pillar = pillar;
                this.correlator = correlator;
            }

            public bool test(object c)
            {
                return PillarDroper.IsMatchingRoute(this.pillar, this.correlator, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Stateful predicate behind distinctByKey. Its set grows over the stream's life, so one
        // instance serves one stream only.
        private sealed class DistinctKeyFilter : global::java.util.function.Predicate
        {

            private readonly global::java.util.Set seen;

            private readonly global::java.util.function.ToIntFunction keyExtractor;

            internal DistinctKeyFilter(global::java.util.Set seen, global::java.util.function.ToIntFunction keyExtractor)
            {
                this.seen = seen;
                this.keyExtractor = keyExtractor;
            }

            public bool test(object c)
            {
                return PillarDroper.AddDistinctKey(this.seen, this.keyExtractor, (org.apache.commons.math3.util.Pair) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Maps a forced stay pillar to a pair of itself and its Optional boundary index over the
        // entity's routes.
        private sealed class PillarRouteIndexMapper : global::java.util.function.Function
        {

            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal PillarRouteIndexMapper(com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public object apply(object c)
            {
                return PillarDroper.PairWithMatchingRouteIndex(this.entity, (com.draravan.jopt.member.unit.node.geo.IPillarTimeWindowGeoNode) c);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, c);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, c);
            }
        }

        // Passes pairs that hold a present boundary index.
        private sealed class PresentIndexFilter : global::java.util.function.Predicate
        {

            internal PresentIndexFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.HasPresentIndex((global::org.apache.commons.math3.util.Pair) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Replaces the Optional in each pair with its Integer value.
        private sealed class PresentIndexUnwrapper : global::java.util.function.Function
        {

            internal PresentIndexUnwrapper()
            {
            }

            public object apply(object c)
            {
                return PillarDroper.UnwrapPresentIndex((global::org.apache.commons.math3.util.Pair) c);
            }

            public global::java.util.function.Function compose(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, c);
            }

            public global::java.util.function.Function andThen(global::java.util.function.Function c)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, c);
            }
        }

        // Reads the pair's second value as an int. It must be a Number, which holds after
        // PresentIndexUnwrapper.
        private sealed class PairSecondIntMapper : global::java.util.function.ToIntFunction
        {

            internal PairSecondIntMapper()
            {
            }

            public int applyAsInt(object c)
            {
                return ((global::java.lang.Number) ((global::org.apache.commons.math3.util.Pair) c).getSecond()).intValue();
            }
        }

        // Applies each pair of pillar and index as a route boundary on the entity.
        private sealed class RouteBoundaryConsumer : global::java.util.function.Consumer
        {

            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            internal RouteBoundaryConsumer(com.draravan.jopt.member.bucket.entity.IEntity entity)
            {
                this.entity = entity;
            }

            public void accept(object c)
            {
                PillarDroper.ApplyRouteBoundary(this.entity, (org.apache.commons.math3.util.Pair) c);
            }

            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer c)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, c);
            }
        }

        // Tests each duty-hours entry of a pillar against fixed working hours with the given
        // correlator.
        private sealed class OverlapPredicate : global::java.util.function.Predicate
        {

            private readonly com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator;

            private readonly com.draravan.jopt.member.unit.hours.IWorkingHours workingHours;

            internal OverlapPredicate(com.draravan.jopt.member.unit.hours.IDutyHourCorrelator correlator, com.draravan.jopt.member.unit.hours.IWorkingHours workingHours)
            {
                this.correlator = correlator;
                this.workingHours = workingHours;
            }

            public bool test(object c)
            {
                return PillarDroper.OverlapsWorkingHours(this.correlator, this.workingHours, (com.draravan.jopt.member.unit.hours.IDutyHours) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes pillars lacking a real geo location.
        private sealed class UnlocatedPillarFilter : global::java.util.function.Predicate
        {

            internal UnlocatedPillarFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.IsUnlocatedPillar((com.draravan.jopt.member.unit.node.IPillarNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Maps an insertion index to the result of TryInsertPillar for a fixed route, entity and
        // pillar.
        private sealed class InsertionOutcomeFactory : global::java.util.function.IntFunction
        {

            private readonly PillarDroper owner;

            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            private readonly com.draravan.jopt.member.bucket.entity.IEntity entity;

            private readonly bool hasUnlocatedPillar;

            private readonly com.draravan.jopt.member.unit.node.IPillarNode pillar;

            private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

            private readonly long lockdownTime;

            private readonly com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting validationSetting;

            internal InsertionOutcomeFactory(PillarDroper owner, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.bucket.entity.IEntity entity, bool hasUnlocatedPillar, com.draravan.jopt.member.unit.node.IPillarNode pillar, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, long lockdownTime, com.draravan.jopt.framework.codedefinition.ErrorCodeValidationSetting validationSetting)
            {
                this.owner = owner;
                this.route = route;
                this.entity = entity;
                this.hasUnlocatedPillar = hasUnlocatedPillar;
                this.pillar = pillar;
                this.costAssessor = costAssessor;
                this.lockdownTime = lockdownTime;
                this.validationSetting = validationSetting;
            }

            public object apply(int c)
            {
                return this.owner.TryInsertPillar(this.route, this.entity, this.hasUnlocatedPillar, this.pillar, this.costAssessor, this.lockdownTime, this.validationSetting, c);
            }
        }

        // Drops null candidates.
        private sealed class NonNullOutcomeFilter : global::java.util.function.Predicate
        {

            internal NonNullOutcomeFilter()
            {
            }

            public bool test(object c)
            {
                return java.util.Objects.nonNull((PillarDroper.DropCandidate) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Tests whether the pillar at an index of the route copy lacks a real geo location.
        private sealed class RoutePillarGeoFilter : global::java.util.function.IntPredicate
        {

            private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

            internal RoutePillarGeoFilter(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
            {
                this.route = route;
            }

            public bool test(int c)
            {
                return PillarDroper.IsUnlocatedPillarAt(this.route, c);
            }

            public global::java.util.function.IntPredicate @and(global::java.util.function.IntPredicate c)
            {
                return global::java.util.function.IntPredicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.IntPredicate negate()
            {
                return global::java.util.function.IntPredicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.IntPredicate @or(global::java.util.function.IntPredicate c)
            {
                return global::java.util.function.IntPredicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes non-optimizable pillars.
        private sealed class NonOptimizableNodeFilter : global::java.util.function.Predicate
        {

            internal NonOptimizableNodeFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.IsNonOptimizablePillar((com.draravan.jopt.member.unit.node.IPillarNode) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes detail items whose element is a node.
        private sealed class NodeElementFilter : global::java.util.function.Predicate
        {

            internal NodeElementFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.IsNodeElement((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes detail items whose node is not optimizable. It follows NodeElementFilter in the
        // stream, which makes the cast to INode hold.
        private sealed class NonOptimizableElementFilter : global::java.util.function.Predicate
        {

            internal NonOptimizableElementFilter()
            {
            }

            public bool test(object c)
            {
                return PillarDroper.IsNonOptimizableElement((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Passes items whose arrival differs in the controller given at construction, the
        // controller of the route copy.
        private sealed class ArrivalChangedFilter : global::java.util.function.Predicate
        {

            private readonly com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController controller;

            internal ArrivalChangedFilter(com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailController controller)
            {
                this.controller = controller;
            }

            public bool test(object c)
            {
                return PillarDroper.HasArrivalChanged(this.controller, (com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem) c);
            }

            public global::java.util.function.Predicate @and(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@and(this, c);
            }

            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            public global::java.util.function.Predicate @or(global::java.util.function.Predicate c)
            {
                return global::java.util.function.Predicate.__DefaultMethods.@or(this, c);
            }
        }

        // Supplies a candidate's cost to Comparator.comparingDouble for HELPER_ITEM_COST.
        private sealed class OutcomeCostSelector : global::java.util.function.ToDoubleFunction
        {

            internal OutcomeCostSelector()
            {
            }

            public double applyAsDouble(object c)
            {
                return ((PillarDroper.DropCandidate) c).GetCost();
            }
        }

    }

}
