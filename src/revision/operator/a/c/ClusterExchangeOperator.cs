/*
 * Moves a group of elements from one route of an entity into another route and returns a partial
 * copy carrying the change. invoke sends every entity of the list through ClusterEntityMapper into
 * ExchangeClusterGroup, giving one result per entity. ExchangeClusterGroup picks two different
 * non-finalized routes and takes a partial copy holding both. It assesses the copy so element
 * details exist, then searches substitution groups on both copied routes. The chosen group of the
 * first route moves into the second only if each of its elements passes the hours-overlap rule and
 * the condition watchdog.
 */
namespace com.draravan.jopt.revision.@operator.a.c {
    
    public class ClusterExchangeOperator : com.draravan.jopt.revision.@operator.AlternateOperatorBase {
        
        /// <summary>
        /// Value reported by getMaxAssignableProbabilityScore; starts at 10000 and is replaced only
        /// through the setter.
        /// </summary>
        private int maxAssignableProbabilityScore;
        
        /// <summary>
        /// One watchdog per operator instance, asked through auditRoute2Route whether an element
        /// may go from the source copy route to the target copy route.
        /// </summary>
        private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog conditionWatchdog;
        
        public ClusterExchangeOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca) : 
                base(ieca) {
            this.maxAssignableProbabilityScore = 10000;
            this.conditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
        }
        
        /// <summary>
        /// Returns the input entity when a check fails before an insertion point is chosen; after
        /// that it returns the assessed copy, whether or not the elements were moved.
        /// </summary>
        private com.draravan.jopt.member.bucket.entity.IEntity ExchangeClusterGroup(com.draravan.jopt.member.bucket.entity.IEntity entity) {
            int i = entity.getRouteCount();
            if ((i == 0)) {
                return entity;
            }
            // A negative index means RouteSelection found no route, so there is nothing to move.
            int j = com.draravan.jopt.revision.@operator.e.RouteSelection.PickRandomOptimizableRouteIndex(entity, 10);
            if ((j < 0)) {
                return entity;
            }
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute ieq = entity.getRoute(j);
            // A source route whose cluster controller reports a last index of 0 is skipped; the
            // target route gets the same check below.
            if ((ieq.getRouteClusterController().GetLastIndex() == 0)) {
                return entity;
            }
            // The target is drawn from all routes, and drawing the source route again ends the
            // move instead of drawing once more.
            int m = this.nextInt(i).intValue();
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute irq = entity.getRoute(m);
            if (object.ReferenceEquals(ieq, irq)) {
                return entity;
            }
            if ((irq.getRouteClusterController().GetLastIndex() == 0)) {
                return entity;
            }
            if ((ieq.isFinalized() 
                        || irq.isFinalized())) {
                return entity;
            }
            // Both routes go into the partial copy and are read back from it at the same indices j
            // and m; only these copied routes are edited.
            java.util.ArrayList arrayList = new java.util.ArrayList(2);
            arrayList.@add(ieq);
            arrayList.@add(irq);
            com.draravan.jopt.member.bucket.entity.IEntity ie2 = entity.partialCopy(arrayList);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute irq2 = ie2.getRoute(j);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute irq3 = ie2.getRoute(m);
            // Only the copy is assessed, so the copy is flagged unassessed here, before any check
            // can reject the move.
            ie2.setIsUnassessed(true);
            irq2.setIsUnassessed(true);
            // Details are requested on both copied routes; the groups read below hold
            // ILogicRouteElementDetailItem entries produced by this assessment.
            irq2.setRequestElementDetails(true);
            irq3.setIsUnassessed(true);
            irq3.setRequestElementDetails(true);
            this.getAssessor().assess(ie2, false);
            // Both searches use the joint-visit max radius from the property helper; an empty
            // Optional from either returns the input entity, even though the copy was already
            // assessed.
            java.util.Optional opt = com.draravan.jopt.member.unit.filter.auto.AutoFilterSupport.FindSubstitutionGroups(irq2, this.getAssessor().getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter(), true);
            java.util.Optional opt2 = com.draravan.jopt.member.unit.filter.auto.AutoFilterSupport.FindSubstitutionGroups(irq3, this.getAssessor().getPropertyProvider().getPropertyProviderHelper().getJointVisitDurationMaxRadiusMeter(), true);
            if ((!opt.isPresent())) {
                return entity;
            }
            if ((!opt2.isPresent())) {
                return entity;
            }
            java.util.List cdList = ((java.util.List)(opt.@get()));
            java.util.List cdList2 = ((java.util.List)(opt2.@get()));
            if (((cdList.isEmpty()) 
                        || cdList2.isEmpty())) {
                return entity;
            }
            int rcl0 = cdList.size();
            int rcl1 = cdList2.size();
            if (((rcl0 == 0) 
                        && (rcl1 == 0))) {
                return entity;
            }
            // i3 picks the source group, while size is drawn with nextInt(rcl1 + 1), one more than
            // the number of target groups.
            int i3 = 0;
            int size = 0;
            if ((rcl0 > 0)) {
                i3 = this.nextInt(rcl0).intValue();
            }
            if ((rcl1 > 0)) {
                size = this.nextInt((rcl1 + 1)).intValue();
            }
            com.draravan.jopt.member.unit.filter.auto.RouteStatistics jrcBucket = ((com.draravan.jopt.member.unit.filter.auto.RouteStatistics)(cdList.@get(i3)));
            // rcToAdd holds the optimization elements of the chosen source group, in item order.
            java.util.List rcToAdd = ((java.util.List)jrcBucket.Items().stream().map(new com.draravan.jopt.revision.@operator.a.c.ClusterExchangeOperator.ElementDetailExtractor()).collect(java.util.stream.Collectors.toList()));
            int size2 = 0;
            com.draravan.jopt.member.unit.filter.auto.RouteStatistics jrcBucket2 = null;
            // With 3 target groups: a draw of 0 leaves size2 at 0, so the block goes to the front;
            // a draw of 2 inserts right after the last element of the group at index 2; a draw of
            // 3 or more uses the last group. If that element is not in the target's optimizable
            // list, indexOf gives -1 and size2 becomes 0.
            if ((size > 0) 
                        && (size < cdList2.size())) {
                jrcBucket2 = ((com.draravan.jopt.member.unit.filter.auto.RouteStatistics)(cdList2.@get(size)));
                com.draravan.jopt.member.unit.IOptimizationElement last = ((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)(jrcBucket2.Items().@get(jrcBucket2.Items().size() - 1))).getElement();
                size2 = irq3.getRouteOptimizableElements().indexOf(last) + 1;
            }
            else {
                if ((size >= cdList2.size())) {
                    jrcBucket2 = ((com.draravan.jopt.member.unit.filter.auto.RouteStatistics)(cdList2.@get(cdList2.size() - 1)));
                    com.draravan.jopt.member.unit.IOptimizationElement last = ((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)(jrcBucket2.Items().@get(jrcBucket2.Items().size() - 1))).getElement();
                    size2 = irq3.getRouteOptimizableElements().indexOf(last) + 1;
                }
            }
            if (object.ReferenceEquals(irq2, irq3)) {
                return ie2;
            }
            // Every element must pass: the loop stops at the first failure with remove at 0, and
            // an empty rcToAdd also leaves remove at 0.
            int remove = 0;
            java.util.Iterator iterator = rcToAdd.iterator();
            while (iterator.hasNext()) {
                com.draravan.jopt.member.unit.IOptimizationElement element = ((com.draravan.jopt.member.unit.IOptimizationElement)(iterator.next()));
                com.draravan.jopt.member.unit.hours.TimeWindow elementWindow = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(element.getDutyHours());
                com.draravan.jopt.member.unit.hours.TimeWindow routeWindow = irq3.getRouteDutyHours().getTimeWindow();
                // When hours overlap is required, an element whose merged duty hours miss the
                // target route's duty window fails without asking the watchdog.
                if ((this.getAssessor().getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap() 
                            && (!com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(elementWindow, routeWindow)))) {
                    remove = 0;
                }
                else {
                    remove = this.conditionWatchdog.auditRoute2Route(this.getAssessor(), irq2, irq3, element) ? 1 : 0;
                }
                if ((remove == 0)) {
                    break;
                }
            }
            // The elements leave the source and are inserted as one block at size2 in the target;
            // the entity and both routes are flagged unassessed again, since the earlier
            // assessment predates the move.
            if ((remove != 0)) {
                irq2.removeAllFromOptimizableElements(rcToAdd);
                irq3.addAllToOptimizableElements(size2, rcToAdd);
                ie2.setIsUnassessed(true);
                irq2.setIsUnassessed(true);
                irq3.setIsUnassessed(true);
            }
            return ie2;
        }
        
        /// <summary>
        /// A null or empty list throws IllegalArgumentException; otherwise each entity is mapped on
        /// its own and the results keep the input order.
        /// </summary>
        public override java.util.List invoke(java.util.List l) {
            if (((l == null) 
                        || l.isEmpty())) {
                string msg = "Entities can\'t be empty or null!";
                throw new java.lang.IllegalArgumentException(msg);
            }
            return ((java.util.List)l.stream().map(new com.draravan.jopt.revision.@operator.a.c.ClusterExchangeOperator.ClusterEntityMapper(this)).collect(java.util.stream.Collectors.toList()));
        }
        
        public override int getMaxAssignableProbabilityScore() {
            return this.maxAssignableProbabilityScore;
        }
        
        public override void setMaxAssignableProbabilityScore(int i) {
            this.maxAssignableProbabilityScore = i;
        }
        
        public override int getNumRequiredEntites() {
            return 1;
        }
        
        /// <summary>
        /// Adapts ExchangeClusterGroup to java.util.function.Function for the stream in invoke;
        /// compose and andThen defer to the interface defaults.
        /// </summary>
        private sealed class ClusterEntityMapper : java.util.function.Function {
            
            private readonly com.draravan.jopt.revision.@operator.a.c.ClusterExchangeOperator owner;
            
            internal ClusterEntityMapper(com.draravan.jopt.revision.@operator.a.c.ClusterExchangeOperator owner) {
                this.owner = owner;
            }
            
            public object apply(object entity) {
                return this.owner.ExchangeClusterGroup(((com.draravan.jopt.member.bucket.entity.IEntity)(entity)));
            }
            
            public java.util.function.Function compose(java.util.function.Function function) {
                return java.util.function.Function.__DefaultMethods.compose(this, function);
            }
            
            public java.util.function.Function andThen(java.util.function.Function function) {
                return java.util.function.Function.__DefaultMethods.andThen(this, function);
            }
        }
        
        /// <summary>
        /// Turns a detail item into its optimization element when rcToAdd is built.
        /// </summary>
        private sealed class ElementDetailExtractor : java.util.function.Function {
            
            internal ElementDetailExtractor() {
            }
            
            public object apply(object detail) {
                return ((com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)(detail)).getElement();
            }
            
            public java.util.function.Function compose(java.util.function.Function function) {
                return java.util.function.Function.__DefaultMethods.compose(this, function);
            }
            
            public java.util.function.Function andThen(java.util.function.Function function) {
                return java.util.function.Function.__DefaultMethods.andThen(this, function);
            }
        }
    }
}
