/*
 * Improves a single route by reversing contiguous runs of its optimizable elements and keeping
 * each reversal that does not raise the entity's joined cost. IsAllowed runs the search in place
 * on whatever entity it receives. It assesses once for a baseline, picks a window of positions,
 * tries every segment inside it through TryReverseSegment, and reports whether the final cost is
 * below the baseline. TryImproveCopiedRoute and ImproveRandomRoute run the same search on a
 * partial copy holding the chosen route. The first swaps the improved route back into the caller's
 * entity, and the second returns the copy itself to invoke.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a
{
    public class SegmentReversal : com.draravan.jopt.revision.@operator.OperatorBase, IOperatorValidator
    {
        /// <summary>
        /// Number of positions searched when a route is longer than this; 10 by default, or set by
        /// the second constructor.
        /// </summary>
        private int windowSize;

        /// <summary>
        /// Multiplier for the bound of the draw that decides whether a long route is searched in
        /// full.
        /// </summary>
        private const int ProbabilityScale = 1000;

        private int maxAssignableProbabilityScore;

        /// <summary>
        /// ImproveRandomRoute skips routes with fewer elements than this, unless its random
        /// override fires.
        /// </summary>
        private const int MinElementsForReversal = 4;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SegmentReversal(IEntityCostAssessor ieca)
            : base(ieca)
        {
            this.maxAssignableProbabilityScore = 10000;
            this.windowSize = 10;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool IsAllowed(IEntity entity, int routeIndex, int window)
        {
            // Returns false without changing anything for an entity with no routes, a finalized
            // route, or a route of zero or one element, since such a route has no segment of
            // length two.
            int routeCount = entity.getRouteCount();
            if (routeCount == 0)
            {
                return false;
            }
            ILogicEntityRoute route = entity.getRoute(routeIndex);
            if (route.isFinalized())
            {
                return false;
            }
            int elementCount = route.getRouteOptimizableElementCount();
            if (elementCount <= 1)
            {
                return false;
            }
            // Reassessing here gives the baseline joined cost that every later reversal is
            // measured against.
            entity.setIsUnassessed(true);
            route.setIsUnassessed(true);
            this.getAssessor().assess(entity, false);
            double currentCost = (double)entity.getJoinedCost();
            double initialCost = currentCost;
            int start = 0;
            int end = elementCount;
            bool useWholeRoute = true;
            // A route longer than the window is still searched in full when the draw from nextInt,
            // whose bound is 1000 times the element count, is below 10. With 20 elements the bound
            // is 20000, so longer routes make the full search rarer.
            if (elementCount > window && elementCount > 0)
            {
                useWholeRoute = this.nextInt(ProbabilityScale * elementCount).intValue() < 10;
            }
            if (elementCount > window && !useWholeRoute)
            {
                // start is drawn with bound elementCount + 1 and the window is then slid back to
                // fit. With 15 elements and window 10, a start of 12 gives end 22, clamped to 15,
                // and start becomes 5, so positions 5 to 15 are searched.
                start = this.nextInt(elementCount + 1).intValue();
                end = start + window;
                if (end > elementCount)
                {
                    end = elementCount;
                }
                if (end - window < start)
                {
                    start = end - window;
                }
            }
            // Every pair with from < to inside the window is tried, and each reversal builds on
            // the ones kept before it. A window of 10 gives 55 pairs, of which the 10
            // single-element ones return at once.
            for (int from = start; from < end; from++)
            {
                for (int to = from + 1; to <= end; to++)
                {
                    currentCost = this.TryReverseSegment(entity, route, currentCost, from, to);
                }
            }
            // True only for a strict drop in joined cost; the entity keeps any reversals that were
            // accepted either way.
            return initialCost > currentCost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SegmentReversal(IEntityCostAssessor ieca, int i)
            : base(ieca)
        {
            this.maxAssignableProbabilityScore = 10000;

            this.windowSize = i;
        }

        /// <summary>
        /// The search runs on a copy, so a failed attempt leaves the caller's entity as it was; a
        /// non-positive window returns false before anything is copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool TryImproveCopiedRoute(IEntity entity, int routeIndex, int window)
        {
            if (window <= 0)
            {
                return false;
            }
            java.util.ArrayList routes = new java.util.ArrayList(1);
            routes.add(entity.getRoute(routeIndex));
            IEntity copy = entity.partialCopy(routes);
            bool improved = this.IsAllowed(copy, routeIndex, window);
            if (improved)
            {
                // On improvement, the copy's route replaces the original route inside the caller's
                // entity.
                entity.exchangeExistingRouteWithExistingRoute(entity.getRoute(routeIndex), copy.getRoute(routeIndex));
            }
            return improved;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEntity ImproveRandomRoute(IEntity entity)
        {
            // A non-positive window size, or an entity with no routes, returns the input entity
            // itself.
            if (this.windowSize <= 0)
            {
                return entity;
            }
            int routeCount = entity.getRouteCount();
            int routeIndex;
            if (routeCount > 0)
            {
                routeIndex = this.nextInt(routeCount).intValue();
            }
            else
            {
                return entity;
            }
            ILogicEntityRoute route = entity.getRoute(routeIndex);
            // Math.random() below 0.2, about one call in five, lets even routes under four
            // elements be searched.
            bool forceReversal = java.lang.Math.random() < 0.2;
            if (!forceReversal && route.getRouteOptimizableElementCount() < MinElementsForReversal)
            {
                return entity;
            }
            java.util.ArrayList routes = new java.util.ArrayList(1);
            routes.add(entity.getRoute(routeIndex));
            IEntity copy = entity.partialCopy(routes);
            // The copy is returned whether or not the search lowered the cost. Because
            // TryReverseSegment undoes every cost increase, the copy is never costlier than its
            // own starting assessment.
            this.IsAllowed(copy, routeIndex, this.windowSize);
            return copy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double TryReverseSegment(IEntity entity, ILogicEntityRoute route, double currentCost, int from, int to)
        {
            // Segments shorter than two elements are unchanged by reversal and are skipped without
            // assessing.
            int segmentLength = to - from;
            if (segmentLength < 2)
            {
                return currentCost;
            }
            // subList is a view, so reversing it reorders the route's own list in place; e.g. from
            // 2 and to 5 reverses elements 2, 3 and 4.
            java.util.List segment = route.getRouteOptimizableElements().subList(from, to);
            Collections.reverse(segment);
            route.setIsUnassessed(true);
            entity.setIsUnassessed(true);
            this.getAssessor().assess(entity, false);
            double newCost = (double)entity.getJoinedCost();
            // A higher cost undoes the change by reversing the same range again and marks entity
            // and route unassessed; an equal cost keeps the reversal.
            if (newCost > currentCost)
            {
                Collections.reverse(route.getRouteOptimizableElements().subList(from, to));
                entity.setIsUnassessed(true);
                route.setIsUnassessed(true);
                return currentCost;
            }
            return newCost;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override java.util.List invoke(java.util.List l)
        {
            // A null or empty list throws. Otherwise each entity maps to a copy, or to itself when
            // skipped, in input order.
            if (l == null || l.isEmpty())
            {
                string message = "Entities can't be empty or null!";
                throw new IllegalArgumentException(message);
            }
            return (java.util.List)l.stream().map(new SegmentReversal.ReversalMapper(this)).collect(Collectors.toList());
        }

        public override int getMaxAssignableProbabilityScore()
        {
            return this.maxAssignableProbabilityScore;
        }

        public override void setMaxAssignableProbabilityScore(int i)
        {
            this.maxAssignableProbabilityScore = i;
        }

        public override int getNumRequiredEntites()
        {
            return 1;
        }

        [SpecialName]
        private sealed class ReversalMapper : Function
        {
            private readonly SegmentReversal owner;

            internal ReversalMapper(SegmentReversal owner)
            {
                this.owner = owner;
            }

            public object apply(object f)
            {
                return this.owner.ImproveRandomRoute((IEntity) f);
            }

            [SpecialName]
            Function Function.compose(Function f)
            {
                return Function.__DefaultMethods.compose(this, f);
            }

            [SpecialName]
            Function Function.andThen(Function f)
            {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }
    }
}
