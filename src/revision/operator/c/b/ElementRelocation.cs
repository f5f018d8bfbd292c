/*
 * Moves one optimizable element of each entity to a random position, either inside its own route
 * or onto another route. invoke streams every entity through the nested EntityMapper into
 * RelocateElement. That method picks a source route and element, then a target route and insert
 * position, and edits a partial copy of the entity that holds only those routes. Early failures
 * return the input entity itself, while a move rejected after copying returns the untouched copy.
 * The requireHoursOverlap flag is read once at construction and decides both how the target is
 * found and whether an hours check gates the move.
 */
using System.Collections.Generic;
using java.lang;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.revision.@operator.helper.condition;

namespace com.draravan.jopt.revision.@operator.c.b
{
    public class ElementRelocation : com.draravan.jopt.revision.@operator.AlternateOperatorBase
    {
        /// <summary>
        /// Starts at 10000 in the constructor; only the getter and setter below read or change it.
        /// </summary>
        private int maxAssignableProbabilityScore;
        private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog conditionWatchdog;
        /// <summary>
        /// When true, the target route is searched by overlap with the chosen element, and a
        /// cross-route move also needs the element's merged duty hours to overlap the target
        /// route's window.
        /// </summary>
        private bool requireHoursOverlap;

        public ElementRelocation(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
            : base(ieca)
        {
            this.maxAssignableProbabilityScore = 10000;
            this.conditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
            this.requireHoursOverlap = base.getAssessor().getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap();
        }
        /// <summary>
        /// Every early exit returns the input entity itself; a new entity is built only once
        /// source, element, target and position have all been chosen.
        /// </summary>
        private com.draravan.jopt.member.bucket.entity.IEntity RelocateElement(com.draravan.jopt.member.bucket.entity.IEntity m)
        {
            int routeCount = m.getRouteCount();
            if (routeCount == 0)
            {
                return m;
            }
            // A negative index means no usable source route was found; 10 is passed as the
            // helper's last argument.
            int sourceIndex = com.draravan.jopt.revision.@operator.e.RouteSelection.PickRandomOptimizableRouteIndex(m, 10);
            if (sourceIndex < 0)
            {
                return m;
            }
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute sourceRoute = m.getRoute(sourceIndex);
            if (sourceRoute.isFinalized())
            {
                return m;
            }
            int routeOptimizableElementCount = sourceRoute.getRouteOptimizableElementCount();
            if (routeOptimizableElementCount == 0)
            {
                return m;
            }
            // The element index lies in [0, count-1]. It is drawn before the target because the
            // overlap search below needs the element itself.
            int elementIndex = base.nextInt(routeOptimizableElementCount).intValue();
            int targetIndex;
            // With the overlap rule, the element decides which routes qualify. Without it, any
            // route is drawn uniformly, including the source route.
            if (this.requireHoursOverlap)
            {
                targetIndex = com.draravan.jopt.revision.@operator.e.RouteSelection.FindRandomOverlappingRouteIndex(m, sourceRoute.getRouteOptimizableElement(elementIndex), 10);
            }
            else
            {
                targetIndex = base.nextInt(routeCount).intValue();
            }
            if (targetIndex < 0)
            {
                return m;
            }
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute = m.getRoute(targetIndex);
            if (targetRoute.isFinalized())
            {
                return m;
            }
            int targetElementCount = targetRoute.getRouteOptimizableElementCount();
            if (routeOptimizableElementCount == 0 && targetElementCount == 0)
            {
                return m;
            }
            int insertIndex = 0;
            // Positions run from 0 to targetElementCount inclusive, so the top value appends; an
            // empty target keeps position 0.
            if (targetElementCount > 0)
            {
                insertIndex = base.nextInt(targetElementCount + 1).intValue();
            }
            // Within one route, the drawn position must differ from the element's own index, or
            // the move would change nothing. Example: element 0 with position 0 gives -1, then +2
            // gives 1; element 2 with position 2 gives 1.
            if (sourceRoute == targetRoute)
            {
                // A single-element route has no other place to put it.
                if (routeOptimizableElementCount == 1)
                {
                    return m;
                }
                if (elementIndex == insertIndex)
                {
                    insertIndex--;
                    if (insertIndex < 0)
                    {
                        insertIndex += 2;
                    }
                }
            }
            java.util.List routes = new java.util.ArrayList(2);
            routes.add(sourceRoute);
            routes.add(targetRoute);
            // Only the source and target routes go to partialCopy; the copies are read back at the
            // same indices, and only they are edited.
            com.draravan.jopt.member.bucket.entity.IEntity entity = m.partialCopy(routes);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedSource = entity.getRoute(sourceIndex);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute copiedTarget = entity.getRoute(targetIndex);
            com.draravan.jopt.member.unit.IOptimizationElement optimizationElement;
            // Same-route case: the element is removed by index and reinserted at insertIndex, then
            // the entity and the route are flagged unassessed.
            if (copiedSource == copiedTarget)
            {
                optimizationElement = copiedSource.removeOptimizableElement(elementIndex);
                if (optimizationElement != null)
                {
                    copiedSource.addOptimizableElement(optimizationElement, insertIndex);
                    entity.setIsUnassessed(true);
                    copiedSource.setIsUnassessed(true);
                }
            }
            else
            {
                optimizationElement = null;
                int canMove = 0;
                if (copiedSource.getRouteOptimizableElementCount() > 0)
                {
                    optimizationElement = copiedSource.getRouteOptimizableElement(elementIndex);
                    // Both checks must pass. When the overlap rule is on, the merged window of the
                    // element's duty hours must overlap the target's route window, and the
                    // watchdog's route-to-route audit must accept the element.
                    java.util.List dutyHours = optimizationElement.getDutyHours();
                    com.draravan.jopt.member.unit.hours.TimeWindow elementWindow = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(dutyHours);
                    com.draravan.jopt.member.unit.hours.TimeWindow routeWindow = copiedTarget.getRouteDutyHours().getTimeWindow();
                    if (this.requireHoursOverlap && !com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(elementWindow, routeWindow))
                    {
                        canMove = 0;
                    }
                    else if (this.conditionWatchdog.auditRoute2Route(base.getAssessor(), copiedSource, copiedTarget, optimizationElement))
                    {
                        canMove = 1;
                    }
                    else
                    {
                        canMove = 0;
                    }
                }
                // On rejection nothing is edited, so the returned copy matches the input. On
                // success, the element is removed from the source by reference, inserted at
                // insertIndex, and the entity and both routes are flagged unassessed.
                if (canMove != 0)
                {
                    com.draravan.jopt.member.unit.IOptimizationElement removedElement = copiedSource.removeOptimizableElement(optimizationElement);
                    if (removedElement != null)
                    {
                        copiedTarget.addOptimizableElement(removedElement, insertIndex);
                        entity.setIsUnassessed(true);
                        copiedSource.setIsUnassessed(true);
                        copiedTarget.setIsUnassessed(true);
                    }
                }
            }
            return entity;
        }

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
            // Each entity is mapped on its own and kept in list order; entities that saw no change
            // come back as the same instance.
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
        /// Adapts RelocateElement to the Java Function interface that the stream needs; compose and
        /// andThen delegate to that interface's default methods.
        /// </summary>
        private sealed class EntityMapper : java.util.function.Function
        {
            private readonly ElementRelocation owner;

            internal EntityMapper(ElementRelocation owner)
            {
                this.owner = owner;
            }

            public object apply(object m)
            {
                return this.owner.RelocateElement((com.draravan.jopt.member.bucket.entity.IEntity)m);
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
