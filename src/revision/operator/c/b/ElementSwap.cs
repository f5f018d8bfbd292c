/*
 * Exchanges optimizable elements between two routes of each entity, or swaps two positions within
 * one route. invoke streams each entity through EntityMapper into SwapElements. That method first
 * finds a source route that has optimizable elements and is not finalized. It then finds a target
 * that is not finalized: half the time limited to routes that share the source's resource,
 * otherwise any such route. Within one route, it copies only that route and swaps two positions.
 * Across routes, it copies both, judges each direction separately, and moves whichever elements
 * pass, so the result may be a full swap, a one-way move or no change.
 */
using java.lang;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;

namespace com.draravan.jopt.revision.@operator.c.b
{
    public class ElementSwap : com.draravan.jopt.revision.@operator.AlternateOperatorBase
    {
        private int maxAssignableProbabilityScore;
        private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog conditionWatchdog;
        internal bool SwapEnabled = false;
        /// <summary>
        /// Read once at construction from the assessor's property helper. When true, the element
        /// leaving the source route must have duty hours that overlap the target route's window.
        /// </summary>
        private bool requireHoursOverlap;
        /// <summary>
        /// Passed as the last argument of the random route searches below.
        /// </summary>
        private const int MaxSearchAttempts = 10;

        public ElementSwap(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
            : base(ieca)
        {
            this.maxAssignableProbabilityScore = 10000;
            this.conditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
            this.SwapEnabled = false;
            this.requireHoursOverlap = base.getAssessor().getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap();
        }
        private com.draravan.jopt.member.bucket.entity.IEntity SwapElements(com.draravan.jopt.member.bucket.entity.IEntity m)
        {
            int routeCount = m.getRouteCount();
            if (routeCount == 0)
            {
                return m;
            }
            // The source must satisfy both predicates, so it has optimizable elements and is not
            // finalized; the target only has to be not finalized.
            java.util.function.Predicate predicate = com.draravan.jopt.revision.@operator.e.RouteSelection.OptimizableElementsPredicate.and(com.draravan.jopt.revision.@operator.e.RouteSelection.NotFinalizedPredicate);
            int sourceIndex = com.draravan.jopt.revision.@operator.e.RouteSelection.FindRandomMatchingRouteIndex(m, java.util.Optional.of(predicate), MaxSearchAttempts);
            if (sourceIndex < 0)
            {
                return m;
            }
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute sourceRoute = m.getRoute(sourceIndex);
            predicate = com.draravan.jopt.revision.@operator.e.RouteSelection.NotFinalizedPredicate;
            int foundIndex;
            // Coin flip on the target search. One branch adds a same-resource predicate built from
            // the source route and passes the source index and the size of its visiting resource's
            // duty-hours list. The other searches with MaxSearchAttempts.
            if (java.lang.Math.random() < 0.5)
            {
                java.util.function.Predicate sameResourcePredicate = (java.util.function.Predicate)com.draravan.jopt.revision.@operator.e.RouteSelection.SameResourcePredicateFactory.apply(sourceRoute);
                predicate = predicate.and(sameResourcePredicate);
                foundIndex = com.draravan.jopt.revision.@operator.e.RouteSelection.FindRandomMatchingRouteIndexNear(m, predicate, sourceIndex, sourceRoute.getCurrentVisitingResource().getDutyHours().size());
            }
            else
            {
                foundIndex = com.draravan.jopt.revision.@operator.e.RouteSelection.FindRandomMatchingRouteIndex(m, java.util.Optional.of(predicate), MaxSearchAttempts);
            }
            int targetIndex = foundIndex;
            if (targetIndex < 0)
            {
                return m;
            }
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute = m.getRoute(targetIndex);
            if (sourceRoute.isFinalized() || targetRoute.isFinalized())
            {
                return m;
            }
            int routeOptimizableElementCount = sourceRoute.getRouteOptimizableElementCount();
            int targetElementCount = targetRoute.getRouteOptimizableElementCount();
            // There is nothing to exchange when both routes are empty.
            if (routeOptimizableElementCount <= 0 && targetElementCount <= 0)
            {
                return m;
            }
            int sourcePosition = 0;
            int targetPosition = 0;
            // Same-route branch: both counts are equal here, and positions are drawn in [0,
            // count-1]. The target position is drawn only when the route has more than one
            // element; otherwise it stays 0.
            if (sourceRoute == targetRoute)
            {
                if (routeOptimizableElementCount > 0)
                {
                    sourcePosition = base.nextInt(routeOptimizableElementCount).intValue();
                }
                if (targetElementCount > 1)
                {
                    targetPosition = base.nextInt(targetElementCount).intValue();
                }
                // Equal positions are pulled apart. Example: count 3 with both at 2 gives source
                // 1; both at 0 gives -1, then +2 gives 1. With count 1 both are 0, the source
                // becomes 1, which exceeds count-1 = 0, so the input is returned.
                if (sourcePosition == targetPosition)
                {
                    sourcePosition--;
                    if (sourcePosition < 0)
                    {
                        sourcePosition += 2;
                    }
                    if (sourcePosition > routeOptimizableElementCount - 1)
                    {
                        return m;
                    }
                    if (sourcePosition < 0)
                    {
                        sourcePosition = 0;
                    }
                    if (targetPosition < 0)
                    {
                        targetPosition = 0;
                    }
                }
                // Only the one route is copied. The two positions are swapped in the list returned
                // by the copied route, and that route is flagged unassessed.
                java.util.List singleRoute = new java.util.ArrayList(2);
                singleRoute.add(sourceRoute);
                com.draravan.jopt.member.bucket.entity.IEntity entity = m.partialCopy(singleRoute);
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedRoute = entity.getRoute(sourceIndex);
                if (sourcePosition >= 0 && targetPosition >= 0)
                {
                    java.util.Collections.swap(copiedRoute.getRouteOptimizableElements(), sourcePosition, targetPosition);
                    copiedRoute.setIsUnassessed(true);
                }
                return entity;
            }
            // Cross-route positions are drawn from [0, count] inclusive, so they can name one past
            // the last element. The target position is again drawn only when the target has more
            // than one element.
            if (routeOptimizableElementCount > 0)
            {
                sourcePosition = base.nextInt(routeOptimizableElementCount + 1).intValue();
            }
            if (targetElementCount > 1)
            {
                targetPosition = base.nextInt(targetElementCount + 1).intValue();
            }
            java.util.List routes = new java.util.ArrayList(2);
            routes.add(sourceRoute);
            routes.add(targetRoute);
            com.draravan.jopt.member.bucket.entity.IEntity copy = m.partialCopy(routes);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedSource = copy.getRoute(sourceIndex);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedTarget = copy.getRoute(targetIndex);
            if (sourcePosition < 0)
            {
                sourcePosition = 0;
            }
            if (targetPosition < 0)
            {
                targetPosition = 0;
            }
            com.draravan.jopt.member.unit.IOptimizationElement element = null;
            com.draravan.jopt.member.unit.IOptimizationElement otherElement = null;
            int canMoveElement = 0;
            int canMoveOtherElement = 0;
            // The outgoing element is the one at sourcePosition, clamped to the last element when
            // sourcePosition equals the count. Example: with 3 elements and sourcePosition 3,
            // index 2 is picked, while 3 is still used as the insert position for the incoming
            // element.
            if (copiedSource.getRouteOptimizableElementCount() > 0)
            {
                if (sourcePosition >= copiedSource.getRouteOptimizableElementCount())
                {
                    element = copiedSource.getRouteOptimizableElement(copiedSource.getRouteOptimizableElementCount() - 1);
                }
                else
                {
                    element = copiedSource.getRouteOptimizableElement(sourcePosition);
                }
                com.draravan.jopt.member.unit.hours.TimeWindow elementWindow = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(element.getDutyHours());
                com.draravan.jopt.member.unit.hours.TimeWindow routeWindow = copiedTarget.getRouteDutyHours().getTimeWindow();
                // For the outgoing element to move, it must pass the overlap check when the rule
                // is on, and the watchdog must approve moving it from source to target.
                if (this.requireHoursOverlap && !com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(elementWindow, routeWindow))
                {
                    canMoveElement = 0;
                }
                else if (this.conditionWatchdog.auditRoute2Route(base.getAssessor(), copiedSource, copiedTarget, element))
                {
                    canMoveElement = 1;
                }
                else
                {
                    canMoveElement = 0;
                }
            }
            // The incoming element is chosen the same way from the target. Its merged window is
            // checked against the source route's window, and the audit runs in the reverse
            // direction.
            if (copiedTarget.getRouteOptimizableElementCount() > 0)
            {
                if (targetPosition >= copiedTarget.getRouteOptimizableElementCount())
                {
                    otherElement = copiedTarget.getRouteOptimizableElement(copiedTarget.getRouteOptimizableElementCount() - 1);
                }
                else
                {
                    otherElement = copiedTarget.getRouteOptimizableElement(targetPosition);
                }
                com.draravan.jopt.member.unit.hours.TimeWindow elementWindow = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(otherElement.getDutyHours());
                com.draravan.jopt.member.unit.hours.TimeWindow routeWindow = copiedSource.getRouteDutyHours().getTimeWindow();
                if (!com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(elementWindow, routeWindow))
                {
                    canMoveOtherElement = 0;
                }
                else if (this.conditionWatchdog.auditRoute2Route(base.getAssessor(), copiedTarget, copiedSource, otherElement))
                {
                    canMoveOtherElement = 1;
                }
                else
                {
                    canMoveOtherElement = 0;
                }
            }
            // The incoming element is inserted first at sourcePosition. The outgoing element is
            // then removed by reference rather than by index. Each move runs only if its own check
            // passed, so one can happen without the other.
            if (otherElement != null && canMoveOtherElement != 0)
            {
                copiedTarget.removeOptimizableElement(otherElement);
                copiedSource.addOptimizableElement(otherElement, sourcePosition);
                copiedSource.setIsUnassessed(true);
                copiedTarget.setIsUnassessed(true);
            }
            if (element != null && canMoveElement != 0)
            {
                copiedSource.removeOptimizableElement(element);
                copiedTarget.addOptimizableElement(element, targetPosition);
                copiedTarget.setIsUnassessed(true);
                copiedSource.setIsUnassessed(true);
            }
            return copy;
        }

        /// <summary>
        /// Gives the Java generic form of the signature: a List of IEntity in and a List of IEntity
        /// out.
        /// </summary>
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override java.util.List invoke(java.util.List l)
        {
            // A null or empty batch fails with IllegalArgumentException before any entity is
            // touched.
            if (l == null || l.isEmpty())
            {
                string message = "Entities can't be empty or null!";
                throw new java.lang.IllegalArgumentException(message);
            }
            // Each entity is mapped on its own and kept in list order; early exits return the same
            // instance.
            return (java.util.List)l.stream()
                .map(new EntityMapper(this))
                .collect(java.util.stream.Collectors.toList());
        }

        public override int getMaxAssignableProbabilityScore()
        {
            return this.maxAssignableProbabilityScore;
        }
        public override void setMaxAssignableProbabilityScore(int i)
        {
            this.maxAssignableProbabilityScore = i;
        }
        /// <summary>
        /// Each entity is transformed independently, so a single entity is enough for a call.
        /// </summary>
        public override int getNumRequiredEntites()
        {
            return 1;
        }

        /// <summary>
        /// Adapts SwapElements to the Java Function interface that the stream needs; compose and
        /// andThen delegate to that interface's default methods.
        /// </summary>
        private sealed class EntityMapper : java.util.function.Function
        {
            private readonly ElementSwap owner;

            internal EntityMapper(ElementSwap owner)
            {
                this.owner = owner;
            }

            public object apply(object m)
            {
                return this.owner.SwapElements((com.draravan.jopt.member.bucket.entity.IEntity)m);
            }

            public java.util.function.Function compose(java.util.function.Function m)
            {
                return java.util.function.Function.__DefaultMethods.compose(this, m);
            }

            public java.util.function.Function andThen(java.util.function.Function m)
            {
                return java.util.function.Function.__DefaultMethods.andThen(this, m);
            }
        }
    }
}
