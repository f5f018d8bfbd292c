/*
 * Pulls elements out of up to two randomly chosen routes of each entity and deals them back at
 * random among those routes. ShuffleElements draws two route indices independently and makes a
 * partial copy of the entity with those routes. For each non-finalized copied route, it lets the
 * condition watchdog choose which elements can move. Those elements are removed, pooled, shuffled,
 * and each one is appended to a randomly chosen route that gave up elements. invoke reaches this
 * through EntityMapper and MapEntity, which only forwards.
 */
using System;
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
    public class RouteShuffle : com.draravan.jopt.revision.@operator.AlternateOperatorBase
    {
        private int maxAssignableProbabilityScore;
        private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog conditionWatchdog;

        public RouteShuffle(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
            : base(ieca)
        {
            this.maxAssignableProbabilityScore = 10000;
            this.conditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
        }
        private com.draravan.jopt.member.bucket.entity.IEntity ShuffleElements(com.draravan.jopt.member.bucket.entity.IEntity m)
        {
            // movedElements pools the removed elements. changedRoutes holds only the routes they
            // came from, and these are the only routes that receive them back.
            java.util.List movedElements = new java.util.ArrayList();
            java.util.List changedRoutes = new java.util.ArrayList();
            // A null entity passes straight through as null.
            if (m == null)
            {
                return m;
            }
            int routeCount = m.getRouteCount();
            if (routeCount == 0)
            {
                return m;
            }
            // Two independent uniform draws in [0, routeCount-1]; nothing forces them to differ.
            int firstIndex = base.nextInt(routeCount).intValue();
            int secondIndex = base.nextInt(routeCount).intValue();
            java.util.List originalRoutes = new java.util.ArrayList(2);
            originalRoutes.add(m.getRoute(firstIndex));
            originalRoutes.add(m.getRoute(secondIndex));
            com.draravan.jopt.member.bucket.entity.IEntity entity = m.partialCopy(originalRoutes);
            java.util.List copiedRoutes = new java.util.ArrayList(2);
            copiedRoutes.add(entity.getRoute(firstIndex));
            copiedRoutes.add(entity.getRoute(secondIndex));
            java.util.Iterator iterator = copiedRoutes.iterator();
            while (iterator.hasNext())
            {
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)iterator.next();
                if (!route.isFinalized())
                {
                    // The watchdog gets a fresh list of the route's elements, with the flags true
                    // and false. Only the elements it returns are moved, and a route that gives
                    // none is not added to changedRoutes.
                    java.util.List elements = new java.util.ArrayList(route.getRouteOptimizableElements());
                    java.util.List value = this.conditionWatchdog.filterHardNode(base.getAssessor(), route, elements, true, false);
                    if (!value.isEmpty())
                    {
                        movedElements.addAll(value);
                        route.removeAllFromOptimizableElements(value);
                        route.setIsUnassessed(true);
                        changedRoutes.add(route);
                    }
                }
            }
            // Uses a new Random seeded from System.nanoTime, separate from the draws made through
            // nextInt.
            long seed = java.lang.System.nanoTime();
            java.util.Collections.shuffle(movedElements, new java.util.Random(seed));
            java.util.Iterator elementIterator = movedElements.iterator();
            while (elementIterator.hasNext())
            {
                com.draravan.jopt.member.unit.IOptimizationElement optimizationElement = (com.draravan.jopt.member.unit.IOptimizationElement)elementIterator.next();
                int routeIndex = 0;
                // Elements are pooled only together with their route, so a non-empty pool means
                // changedRoutes is non-empty and the index stays in range. The 0 default covers
                // only the empty case, in which this loop never runs.
                if (!changedRoutes.isEmpty())
                {
                    routeIndex = base.nextInt(changedRoutes.size()).intValue();
                }
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute = (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)changedRoutes.get(routeIndex);
                // Each element is appended at the end of its new route, so its earlier position is
                // not kept.
                targetRoute.addOptimizableElement(optimizationElement);
                targetRoute.setIsUnassessed(true);
            }
            return entity;
        }
        private com.draravan.jopt.member.bucket.entity.IEntity MapEntity(com.draravan.jopt.member.bucket.entity.IEntity m)
        {
            com.draravan.jopt.member.bucket.entity.IEntity entity = this.ShuffleElements(m);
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
            // Each entity is mapped on its own and kept in list order.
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
        /// Adapts MapEntity to the Java Function interface that the stream needs; compose and
        /// andThen delegate to that interface's default methods.
        /// </summary>
        private sealed class EntityMapper : java.util.function.Function
        {
            private readonly RouteShuffle owner;

            internal EntityMapper(RouteShuffle owner)
            {
                this.owner = owner;
            }

            public object apply(object m)
            {
                return this.owner.MapEntity((com.draravan.jopt.member.bucket.entity.IEntity)m);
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
