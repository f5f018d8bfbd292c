/*
 * Moves one pillar to another slot, within one route or onto a second route of the same entity,
 * and returns a partial copy with the changed routes rebuilt. invoke sends each entity through
 * RelocatedEntityMapper and ApplyTo into RelocatePillar. RelocatePillar rejects finalized routes,
 * extendable or non-optimizable pillars and pillars overwriting route start or termination, then
 * moves the pillar on the copy. After a move the effective latest pillar arrivals are recomputed
 * with PillarDroper. A failed recomputation, or an early-instance schedule on the new route,
 * returns the input entity instead.
 */
namespace com.draravan.jopt.revision.@operator.a.f {
    
    public class PillarRelocationOperator : com.draravan.jopt.revision.@operator.OperatorBase {
        
        private int maxAssignableProbabilityScore;
        
        private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog conditionWatchdog;
        
        public PillarRelocationOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca) : 
                base(ieca) {
            this.maxAssignableProbabilityScore = 10000;
            this.conditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
        }
        
        /// <summary>
        /// Below 150 routes any route index may come back, pillars or not; from 150 routes on only
        /// routes with pillars are drawn, and -1 means none has any. indexOf returns the first
        /// position of the drawn route.
        /// </summary>
        private int PickRouteIndexWithPillars(com.draravan.jopt.member.bucket.entity.IEntity entity) {
            if ((entity.getRouteCount() < 150)) {
                return this.nextInt(entity.getRouteCount()).intValue();
            }
            java.util.List l = ((java.util.List)entity.getRoutes().stream().filter(new com.draravan.jopt.revision.@operator.a.f.PillarRelocationOperator.RoutePillarsPresentFilter()).collect(java.util.stream.Collectors.toList()));
            if (l.isEmpty()) {
                return -1;
            }
            return entity.getRoutes().indexOf(l.@get(this.nextInt(l.size()).intValue()));
        }
        
        /// <summary>
        /// Same test as IsExtendableSourcePillar; this one backs the check on the target route.
        /// </summary>
        private static bool IsExtendableTargetPillar(com.draravan.jopt.member.unit.node.IPillarNode node) {
            return (node is com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode);
        }
        
        private com.draravan.jopt.member.bucket.entity.IEntity RelocatePillar(com.draravan.jopt.member.bucket.entity.IEntity entity) {
            int i = entity.getRouteCount();
            if ((i == 0)) {
                return entity;
            }
            // j leans toward routes with pillars on large entities, while k is drawn from all
            // routes and may equal j, which makes the move a reorder inside one route.
            int j = this.PickRouteIndexWithPillars(entity);
            if ((j == -1)) {
                return entity;
            }
            int k = this.nextInt(i).intValue();
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute n1 = entity.getRoute(j);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute n2 = entity.getRoute(k);
            if ((n1.isFinalized() || n2.isFinalized())) {
                return entity;
            }
            int m = n1.getRoutePillars().size();
            int n = n2.getRoutePillars().size();
            if (((m == 0) 
                        && (n == 0))) {
                return entity;
            }
            // If only the second route has pillars, routes and indices are swapped so n1 is always
            // the source; m = 0, n = 2 becomes m = 2, n = 0.
            if (((m == 0) 
                        && (n > 0))) {
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute t = n1;
                n1 = n2;
                n2 = t;
                int swappedIndex = j;
                j = k;
                k = swappedIndex;
                m = n1.getRoutePillars().size();
                n = n2.getRoutePillars().size();
            }
            {
                // An extendable pillar on either route vetoes the move.
                int hasClusterHub = n1.getRoutePillars().stream().anyMatch(new com.draravan.jopt.revision.@operator.a.f.PillarRelocationOperator.HasExtendablePillar()) ? 1 : 0;
                int hasExtendable = n2.getRoutePillars().stream().anyMatch(new com.draravan.jopt.revision.@operator.a.f.PillarRelocationOperator.IsExtendablePillarType()) ? 1 : 0;
                if (((hasClusterHub != 0) 
                            || (hasExtendable != 0))) {
                    return entity;
                }
            }
            int o = 0;
            int p = 0;
            if ((m > 0)) {
                o = this.nextInt(m).intValue();
            }
            if ((n > 0)) {
                p = this.nextInt(n).intValue();
            }
            // Inside one route a single pillar cannot change slot; when o equals p the target slot
            // steps down by one, or to 1 if that goes below 0, so o = p = 0 gives p = 1 and o = p
            // = 3 gives p = 2.
            if (object.ReferenceEquals(n1, n2)) {
                if ((m == 1)) {
                    return entity;
                }
                if ((o == p)) {
                    p--;
                    if ((p < 0)) {
                        p = (p + 2);
                    }
                }
            }
            // If the target already has a pillar right after slot p, that pillar must be
            // optimizable.
            if ((n2.getRoutePillars().size() > (p + 1))) {
                com.draravan.jopt.member.unit.node.IPillarNode iPillarNode = ((com.draravan.jopt.member.unit.node.IPillarNode)(n2.getRoutePillars().@get((p + 1))));
                if ((!iPillarNode.isOptimizable())) {
                    return entity;
                }
            }
            com.draravan.jopt.member.unit.node.IPillarNode pillarNode = ((com.draravan.jopt.member.unit.node.IPillarNode)(n1.getRoutePillars().@get(o)));
            if ((!pillarNode.isOptimizable())) {
                return entity;
            }
            if (pillarNode.isOverwritingRouteStartOrTermination()) {
                return entity;
            }
            // When j equals k, get0 and get1 are the same object read from the copy, which selects
            // the in-route branch.
            java.util.ArrayList arrayList = new java.util.ArrayList(2);
            arrayList.@add(n1);
            arrayList.@add(n2);
            com.draravan.jopt.member.bucket.entity.IEntity entityClone = entity.partialCopy(arrayList);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute get0 = entityClone.getRoute(j);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute get1 = entityClone.getRoute(k);
            int remove = 0;
            // In-route case: the pillar read from the original route is removed from the copy and
            // reinserted at p, with no hours or watchdog check.
            if (object.ReferenceEquals(get0, get1)) {
                get0.removeRoutePillar(pillarNode);
                if ((pillarNode != null)) {
                    remove = 1;
                    get0.addRoutePillar(pillarNode, p);
                    get0.setIsUnassessed(true);
                }
            }
            else {
                // Cross-route case: the pillar is read again from the copy at index o and rejected
                // if hours overlap is required and its merged duty hours miss the target's duty
                // window, or if the watchdog refuses the route-to-route move.
                if ((!get0.getRoutePillars().isEmpty())) {
                    pillarNode = ((com.draravan.jopt.member.unit.node.IPillarNode)(get0.getRoutePillars().@get(o)));
                    com.draravan.jopt.member.unit.hours.TimeWindow timeWindow = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(pillarNode.getDutyHours());
                    com.draravan.jopt.member.unit.hours.TimeWindow timeWindow2 = get1.getRouteDutyHours().getTimeWindow();
                    if (((this.getAssessor().getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap() 
                                && (!com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(timeWindow, timeWindow2))) 
                                || !this.conditionWatchdog.auditRoute2Route(this.getAssessor(), get0, get1, pillarNode))) {
                        remove = 0;
                    }
                    else {
                        remove = 1;
                    }
                }
                if ((remove != 0)) {
                    // The pillar goes into the target at p only when removal from the source
                    // returned it; both routes are then flagged unassessed.
                    com.draravan.jopt.member.unit.node.IPillarNode removedNode = get0.removeRoutePillar(pillarNode);
                    if ((removedNode != null)) {
                        get1.addRoutePillar(removedNode, p);
                        get0.setIsUnassessed(true);
                        get1.setIsUnassessed(true);
                    }
                }
            }
            if ((remove != 0)) {
                {
                    // The source is rebuilt only if it still has pillars: its optimizable elements
                    // are set aside, the latest-arrival map is computed on the pillar-only route
                    // and stored, then the elements are added back.
                    if ((!get0.getRoutePillars().isEmpty())) {
                        java.util.ArrayList routeOptimizableElements = new java.util.ArrayList(get0.getRouteOptimizableElements());
                        get0.removeAllFromOptimizableElements(routeOptimizableElements);
                        java.util.Optional opt = com.draravan.jopt.framework.firstentitycreation.PillarDroper.calcEffectiveLatestsPillarArrivalsMap(get0, this.getAssessor());
                        if (opt.isPresent()) {
                            get0.setEffectivePillarLatestArrivalMap(((java.util.Map)(opt.@get())));
                            get0.addAllToOptimizableElements(routeOptimizableElements);
                            get0.setIsUnassessed(true);
                        }
                        else {
                            // A failed calculation returns the input entity and drops the copy.
                            return entity;
                        }
                    }
                }
                // A different target route is rebuilt the same way, whether or not it had pillars
                // before.
                if ((!object.ReferenceEquals(get0, get1))) {
                    java.util.ArrayList routeOptimizableElements2 = new java.util.ArrayList(get1.getRouteOptimizableElements());
                    get1.removeAllFromOptimizableElements(routeOptimizableElements2);
                    java.util.Optional opt2 = com.draravan.jopt.framework.firstentitycreation.PillarDroper.calcEffectiveLatestsPillarArrivalsMap(get1, this.getAssessor());
                    if (opt2.isPresent()) {
                        // Before the target's new map is stored, a schedule status of
                        // EarlyInstance for the moved pillar on the target drops the move and
                        // returns the input entity, leaving the stripped copy unused.
                        bool scheduleOkTest = (get1.getRouteElementsDetailController().getElementDetails(pillarNode).getScheduleStatus() == com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem.ScheduleStatus.EarlyInstance);
                        if (scheduleOkTest) {
                            return entity;
                        }
                        get1.setEffectivePillarLatestArrivalMap(((java.util.Map)(opt2.@get())));
                        get1.addAllToOptimizableElements(routeOptimizableElements2);
                        get1.setIsUnassessed(true);
                    }
                    else {
                        return entity;
                    }
                }
            }
            return entityClone;
        }
        
        /// <summary>
        /// Backs HasExtendablePillar for the source route check.
        /// </summary>
        private static bool IsExtendableSourcePillar(com.draravan.jopt.member.unit.node.IPillarNode node) {
            return (node is com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode);
        }
        
        /// <summary>
        /// Entry point used by RelocatedEntityMapper; it only forwards to RelocatePillar.
        /// </summary>
        private com.draravan.jopt.member.bucket.entity.IEntity ApplyTo(com.draravan.jopt.member.bucket.entity.IEntity entity) {
            return this.RelocatePillar(entity);
        }
        
        /// <summary>
        /// A null or empty list throws IllegalArgumentException; otherwise each entity gives one
        /// result in input order.
        /// </summary>
        public override java.util.List invoke(java.util.List l) {
            if (((l == null) 
                        || l.isEmpty())) {
                string msg = "Entities can\'t be empty or null!";
                throw new java.lang.IllegalArgumentException(msg);
            }
            return ((java.util.List)l.stream().map(new com.draravan.jopt.revision.@operator.a.f.PillarRelocationOperator.RelocatedEntityMapper(this)).collect(java.util.stream.Collectors.toList()));
        }
        
        public override int getMaxAssignableProbabilityScore() {
            return this.maxAssignableProbabilityScore;
        }
        
        public override void setMaxAssignableProbabilityScore(int i) {
            this.maxAssignableProbabilityScore = i;
        }
        
        /// <summary>
        /// Both routes come from the same entity, so one entity per call is enough.
        /// </summary>
        public override int getNumRequiredEntites() {
            return 1;
        }
        
        /// <summary>
        /// Function adapter feeding ApplyTo to the stream in invoke.
        /// </summary>
        private sealed class RelocatedEntityMapper : java.util.function.Function {
            
            private readonly com.draravan.jopt.revision.@operator.a.f.PillarRelocationOperator owner;
            
            internal RelocatedEntityMapper(com.draravan.jopt.revision.@operator.a.f.PillarRelocationOperator owner) {
                this.owner = owner;
            }
            
            public object apply(object entity) {
                return this.owner.ApplyTo(((com.draravan.jopt.member.bucket.entity.IEntity)(entity)));
            }
            
            public java.util.function.Function compose(java.util.function.Function function) {
                return java.util.function.Function.__DefaultMethods.compose(this, function);
            }
            
            public java.util.function.Function andThen(java.util.function.Function function) {
                return java.util.function.Function.__DefaultMethods.andThen(this, function);
            }
        }
        
        /// <summary>
        /// Keeps routes reporting hasRoutePillars, for the route draw on entities with 150 routes
        /// or more.
        /// </summary>
        private sealed class RoutePillarsPresentFilter : java.util.function.Predicate {
            
            internal RoutePillarsPresentFilter() {
            }
            
            public bool test(object route) {
                return ((com.draravan.jopt.member.bucket.route.ILogicEntityRoute)(route)).hasRoutePillars();
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate predicate) {
                return java.util.function.Predicate.__DefaultMethods.and(this, predicate);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate predicate) {
                return java.util.function.Predicate.__DefaultMethods.or(this, predicate);
            }
        }
        
        /// <summary>
        /// Vetoes source routes that carry an extendable pillar.
        /// </summary>
        private sealed class HasExtendablePillar : java.util.function.Predicate {
            
            internal HasExtendablePillar() {
            }
            
            public bool test(object node) {
                return com.draravan.jopt.revision.@operator.a.f.PillarRelocationOperator.IsExtendableSourcePillar(((com.draravan.jopt.member.unit.node.IPillarNode)(node)));
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate predicate) {
                return java.util.function.Predicate.__DefaultMethods.and(this, predicate);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate predicate) {
                return java.util.function.Predicate.__DefaultMethods.or(this, predicate);
            }
        }
        
        /// <summary>
        /// Vetoes target routes that carry an extendable pillar.
        /// </summary>
        private sealed class IsExtendablePillarType : java.util.function.Predicate {
            
            internal IsExtendablePillarType() {
            }
            
            public bool test(object node) {
                return com.draravan.jopt.revision.@operator.a.f.PillarRelocationOperator.IsExtendableTargetPillar(((com.draravan.jopt.member.unit.node.IPillarNode)(node)));
            }
            
            public java.util.function.Predicate and(java.util.function.Predicate predicate) {
                return java.util.function.Predicate.__DefaultMethods.and(this, predicate);
            }
            
            public java.util.function.Predicate negate() {
                return java.util.function.Predicate.__DefaultMethods.negate(this);
            }
            
            public java.util.function.Predicate or(java.util.function.Predicate predicate) {
                return java.util.function.Predicate.__DefaultMethods.or(this, predicate);
            }
        }
    }
}
