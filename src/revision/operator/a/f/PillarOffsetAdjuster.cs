/*
 * Shifts the latest-arrival offset of one pillar on one route by half an hour, toward or away from
 * zero, and returns a partial copy carrying the change. invoke sends each entity through
 * OffsetEntityMapper into AdjustPillarOffset. AdjustPillarOffset picks a random route and pillar
 * and returns the input entity unchanged when the route is finalized, holds non-optimizable
 * elements, has no pillars or has any extendable pillar. It does the same when the pillar is not
 * optimizable or its first duty window is no longer than its visit. Otherwise ShiftPillarOffset
 * rewrites the offset on the copied route within a clamped range.
 */
namespace com.draravan.jopt.revision.@operator.a.f {
    
    public class PillarOffsetAdjuster : com.draravan.jopt.revision.@operator.AlternateOperatorBase {
        
        private int maxAssignableProbabilityScore;
        
        public PillarOffsetAdjuster(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca) : 
                base(ieca) {
            this.maxAssignableProbabilityScore = 10000;
        }
        
        /// <summary>
        /// Only one route is copied and changed; its index k reads the route back from the copy.
        /// </summary>
        private com.draravan.jopt.member.bucket.entity.IEntity AdjustPillarOffset(com.draravan.jopt.member.bucket.entity.IEntity entity) {
            int i = entity.getRouteCount();
            if ((i == 0)) {
                return entity;
            }
            int k = this.nextInt(i).intValue();
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute j = entity.getRoute(k);
            if (j.isFinalized()) {
                return entity;
            }
            // A route holding any non-optimizable element is left alone.
            if ((!j.getRouteNoneOptimizableElements().isEmpty())) {
                return entity;
            }
            int m = j.getRoutePillars().size();
            if ((m == 0)) {
                return entity;
            }
            {
                // One extendable pillar anywhere on the route blocks the whole route, not only
                // that pillar.
                int hasClusterHub = j.getRoutePillars().stream().anyMatch(new com.draravan.jopt.revision.@operator.a.f.PillarOffsetAdjuster.ExtendablePillarFilter()) ? 1 : 0;
                if ((hasClusterHub != 0)) {
                    return entity;
                }
            }
            int n = 0;
            if ((m > 0)) {
                n = this.nextInt(m).intValue();
            }
            com.draravan.jopt.member.unit.node.IPillarNode pillarNode = ((com.draravan.jopt.member.unit.node.IPillarNode)(j.getRoutePillars().@get(n)));
            if ((!pillarNode.isOptimizable())) {
                return entity;
            }
            {
                // Only the pillar's first duty hours entry counts; for example a 2-hour window
                // with a 2-hour visit leaves no room, so the pillar is skipped.
                com.draravan.jopt.member.unit.hours.IDutyHours hWindow = ((com.draravan.jopt.member.unit.hours.IDutyHours)(pillarNode.getDutyHours().@get(0)));
                long pillarHWDuration = hWindow.getTimeWindow().getStart2EndDurationMillis();
                long fixedVisit = pillarNode.getVisitDurationMillis(j);
                if ((pillarHWDuration <= fixedVisit)) {
                    return entity;
                }
            }
            java.util.ArrayList arrayList = new java.util.ArrayList(2);
            arrayList.@add(j);
            com.draravan.jopt.member.bucket.entity.IEntity entityClone = entity.partialCopy(arrayList);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute logicEntityRoute = entityClone.getRoute(k);
            // randInt 0 moves the offset toward zero and 1 moves it away, each flagging the copied
            // route unassessed. The pillar object read from the original route is the key used on
            // the copy.
            int randInt = this.nextInt(0 + 2).intValue();
            if ((randInt == 0)) {
                this.ShiftPillarOffset(pillarNode, logicEntityRoute, true);
                logicEntityRoute.setIsUnassessed(true);
            }
            if ((randInt == 1)) {
                this.ShiftPillarOffset(pillarNode, logicEntityRoute, false);
                logicEntityRoute.setIsUnassessed(true);
            }
            return entityClone;
        }
        
        private static bool IsExtendablePillar(com.draravan.jopt.member.unit.node.IPillarNode node) {
            return (node is com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode);
        }
        
        /// <summary>
        /// Offsets are stored as negative milliseconds and handled here as positive sizes: the
        /// stored value is negated on read and negated again on write. A reduce lowers the size by
        /// 1,800,000 ms down to 0; otherwise it raises it by the same step up to
        /// maxReducingAllowed, the route's latest effective arrival for the pillar minus the start
        /// of its first duty window.
        /// </summary>
        private void ShiftPillarOffset(com.draravan.jopt.member.unit.node.IPillarNode node, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, bool reduce) {
            int IS_REDUCE = reduce ? 1 : 0;
            long maxReducing = route.getPillarLatestEffectiveArrival(node);
            long hBGLong = ((com.draravan.jopt.member.unit.hours.IDutyHours)(node.getDutyHours().@get(0))).getTimeWindow().getHoursBeginInMillis();
            long maxReducingAllowed = (maxReducing - hBGLong);
            // Example: a stored -3,600,000 gives curOffset 3,600,000, and a reduce stores
            // -1,800,000. If the latest arrival minus the window start is 4,000,000, a raise gives
            // 5,400,000, clamped to 4,000,000. If that ceiling lies below curOffset, a raise still
            // sets the ceiling.
            long curOffset = -route.getPillarLatestEffectiveOffsetArrival(node);
            long HALF_AN_HOUR_IN_MILLIS = 1800000L;
            long newOffset;
            if ((IS_REDUCE != 0)) {
                newOffset = curOffset - (1L * HALF_AN_HOUR_IN_MILLIS);
                if ((newOffset < 0)) {
                    newOffset = 0;
                }
            }
            else {
                newOffset = curOffset + (1L * HALF_AN_HOUR_IN_MILLIS);
                if ((newOffset > maxReducingAllowed)) {
                    newOffset = maxReducingAllowed;
                }
            }
            route.putEffectivePillarLatestArrivalOffset(node, java.lang.Long.valueOf(-newOffset));
        }
        
        /// <summary>
        /// A null or empty list throws IllegalArgumentException; each entity maps to its own result
        /// in input order.
        /// </summary>
        public override java.util.List invoke(java.util.List l) {
            if (((l == null) 
                        || l.isEmpty())) {
                string msg = "Entities can\'t be empty or null!";
                throw new java.lang.IllegalArgumentException(msg);
            }
            return ((java.util.List)l.stream().map(new com.draravan.jopt.revision.@operator.a.f.PillarOffsetAdjuster.OffsetEntityMapper(this)).collect(java.util.stream.Collectors.toList()));
        }
        
        public override void setMaxAssignableProbabilityScore(int i) {
            this.maxAssignableProbabilityScore = i;
        }
        
        public override int getMaxAssignableProbabilityScore() {
            return this.maxAssignableProbabilityScore;
        }
        
        public override int getNumRequiredEntites() {
            return 1;
        }
        
        /// <summary>
        /// Function adapter feeding AdjustPillarOffset to the stream in invoke.
        /// </summary>
        private sealed class OffsetEntityMapper : java.util.function.Function {
            
            private readonly com.draravan.jopt.revision.@operator.a.f.PillarOffsetAdjuster owner;
            
            internal OffsetEntityMapper(com.draravan.jopt.revision.@operator.a.f.PillarOffsetAdjuster owner) {
                this.owner = owner;
            }
            
            public object apply(object entity) {
                return this.owner.AdjustPillarOffset(((com.draravan.jopt.member.bucket.entity.IEntity)(entity)));
            }
            
            public java.util.function.Function compose(java.util.function.Function function) {
                return java.util.function.Function.__DefaultMethods.compose(this, function);
            }
            
            public java.util.function.Function andThen(java.util.function.Function function) {
                return java.util.function.Function.__DefaultMethods.andThen(this, function);
            }
        }
        
        /// <summary>
        /// Holds for pillars implementing IPillarExtendableNode, so one such pillar vetoes the
        /// route.
        /// </summary>
        private sealed class ExtendablePillarFilter : java.util.function.Predicate {
            
            internal ExtendablePillarFilter() {
            }
            
            public bool test(object node) {
                return com.draravan.jopt.revision.@operator.a.f.PillarOffsetAdjuster.IsExtendablePillar(((com.draravan.jopt.member.unit.node.IPillarNode)(node)));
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
