using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.a
{
    public class LateElementRelocator : com.draravan.jopt.revision.@operator.OperatorBase
    {
        /// <summary>
        /// Value returned by the probability-score getter; the constructor sets it to 10000 and the
        /// setter can replace it.
        /// </summary>
        private int maxAssignableProbabilityScore;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEntity RelocateRandomLateElement(IEntity entity)
        {
            // Entities without routes, finalized routes and routes without optimizable elements
            // are returned as they are, so the same instance goes back into invoke's result list.
            int routeCount = entity.getRouteCount();
            if (routeCount == 0)
            {
                return entity;
            }
            int routeIndex = this.nextInt(routeCount).intValue();
            ILogicEntityRoute route = entity.getRoute(routeIndex);
            if (route.isFinalized())
            {
                return entity;
            }
            int elementCount = route.getRouteOptimizableElementCount();
            if (elementCount == 0)
            {
                return entity;
            }
            int elementIndex = this.nextInt(elementCount).intValue();
            // The element object itself, not its index, is used later to look up its details and
            // to remove and reinsert it in the copied route's element list.
            IOptimizationElement element = (IOptimizationElement)route.getRouteOptimizableElements().get(elementIndex);
            // Flagging route and entity as unassessed and asking for element details before assess
            // makes the schedule status read below reflect the route's current order.
            route.setIsUnassessed(true);
            route.setRequestElementDetails(true);
            entity.setIsUnassessed(true);
            this.getAssessor().assess(entity, false);
            ILogicRouteElementDetailItem details = route.getRouteElementsDetailController().getElementDetails(element);
            ILogicRouteElementDetailItem.ScheduleStatus status = details.getScheduleStatus();
            // Only a LateInstance status leads to a move attempt; any other status leaves the
            // entity untouched.
            if (status.equals(ILogicRouteElementDetailItem.ScheduleStatus.LateInstance))
            {
                return this.MoveLateElementToFront(entity, route, routeIndex, element, elementIndex, details);
            }
            return entity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEntity MoveLateElementToFront(IEntity entity, ILogicEntityRoute route, int routeIndex, IOptimizationElement element, int elementIndex, ILogicRouteElementDetailItem details)
        {
            IEntity result = entity;
            long lateDeviation = details.getLateDeviation();
            // Converts the route's maximum working hours to milliseconds, e.g. 8.0 hours gives 8 ×
            // 3600 × 1000 = 28,800,000; the cast drops any fractional millisecond. The late
            // deviation is compared with this value directly, in the same unit.
            long maxWorkingMillis = (long) (route.getMaxWorkingHours() * 60d * 60d * 1000d);
            // The move is only tried when the late deviation is at least that span: with the
            // 8-hour example, a deviation of 28,800,000 qualifies and 28,799,999 does not.
            if (maxWorkingMillis <= lateDeviation)
            {
                // Only the chosen route is passed to partialCopy, and only the copy is changed, so
                // the original entity keeps the assessment made above in case the move is
                // rejected.
                java.util.ArrayList routes = new java.util.ArrayList(1);
                routes.add(route);
                IEntity copy = entity.partialCopy(routes);
                ILogicEntityRoute copiedRoute = copy.getRoute(routeIndex);
                // Removing the element and reinserting it at index 0 makes it the first
                // optimizable element of the copied route, while the other elements keep their
                // relative order.
                copiedRoute.getRouteOptimizableElements().remove(element);
                copiedRoute.getRouteOptimizableElements().add(0, element);
                // The copy is flagged and reassessed with details requested, so the moved
                // element's deviation and the copied route's violation counts are current.
                copiedRoute.setIsUnassessed(true);
                copiedRoute.setRequestElementDetails(true);
                copy.setIsUnassessed(true);
                this.getAssessor().assess(copy, false);
                ILogicRouteElementDetailItem movedDetails = copiedRoute.getRouteElementsDetailController().getElementDetails(element);
                // A deviation of zero or below means the element is no longer late in the copy;
                // otherwise the original entity is kept.
                if (movedDetails.getLateDeviation() <= 0L)
                {
                    // The original route's count comes from the assessment in
                    // RelocateRandomLateElement. Both counts are written to standard output before
                    // they are compared.
                    int originalLateCount = route.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate();
                    int copiedLateCount = copiedRoute.getRouteCostAndViolationController().getNumViolationsNodeTimewindowLate();
                    java.lang.System.@out.println(new StringBuilder().append("orgRouteLateViolationsCount: ").append(originalLateCount).toString());
                    java.lang.System.@out.println(new StringBuilder().append("cloneRouteLateViolationsCount: ").append(copiedLateCount).toString());
                    // The copy is accepted only for a strict drop in late violations, e.g. 3 to 2;
                    // equal counts keep the original entity.
                    if (originalLateCount > copiedLateCount)
                    {
                        result = copy;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Unboxes a transition distance for DoubleValueMapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double ToDouble(java.lang.Double value)
        {
            return value.doubleValue();
        }

        /// <summary>
        /// Boxes a detail item's transition distance so it can pass through Stream.map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static java.lang.Double GetTransitionDistance(ILogicRouteElementDetailItem item)
        {
            return java.lang.Double.valueOf(item.getTransitionDistance());
        }

        /// <summary>
        /// Unboxes a transition time and widens it to double for LongValueMapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double ToDouble(java.lang.Long value)
        {
            return (double) value.longValue();
        }

        /// <summary>
        /// Boxes a detail item's transition time so it can pass through Stream.map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static java.lang.Long GetTransitionTime(ILogicRouteElementDetailItem item)
        {
            return java.lang.Long.valueOf(item.getTransitionTime());
        }

        /// <summary>
        /// Per-entity step that RelocationMapper calls for each element of invoke's input list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEntity ApplyToEntity(IEntity entity)
        {
            return this.RelocateRandomLateElement(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LateElementRelocator(IEntityCostAssessor ieca)
            : base(ieca)
        {
            // Default score; setMaxAssignableProbabilityScore can change it later.
            this.maxAssignableProbabilityScore = 10000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override java.util.List invoke(java.util.List l)
        {
            // A null or empty list is rejected with IllegalArgumentException. Otherwise each
            // entity is handled on its own, and the results are collected in input order into a
            // new list holding either the original entity or its modified copy.
            if (l == null || l.isEmpty())
            {
                string message = "Entities can't be empty or null!";
                throw new IllegalArgumentException(message);
            }
            return (java.util.List)l.stream().map(new LateElementRelocator.RelocationMapper(this)).collect(Collectors.toList());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SumTransitions(ILogicEntityRoute route)
        {
            // Sums transition distance and transition time over the route's detail items, sorted
            // by arrival. Each value is boxed by one mapper and unboxed by another before being
            // summed.
            java.util.List details = route.getRouteElementsDetailController().getAsSortedListByArrival();
            double totalDistance = (double)details.stream().map(new LateElementRelocator.TransitionDistanceMapper()).mapToDouble(new LateElementRelocator.DoubleValueMapper()).sum();
            double totalTime = (double)details.stream().map(new LateElementRelocator.TransitionTimeMapper()).mapToDouble(new LateElementRelocator.LongValueMapper()).sum();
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
        /// The operator works on one entity at a time; invoke maps each list element separately.
        /// </summary>
        public override int getNumRequiredEntites()
        {
            return 1;
        }

        /// <summary>
        /// Lets invoke pass this operator's per-entity method to Stream.map; compose and andThen
        /// forward to the interface's default implementations.
        /// </summary>
        [SpecialName]
        private sealed class RelocationMapper : Function
        {
            private readonly LateElementRelocator owner;

            internal RelocationMapper(LateElementRelocator owner)
            {
                this.owner = owner;
            }

            public object apply(object f)
            {
                return this.owner.ApplyToEntity((IEntity) f);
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

        /// <summary>
        /// Maps a detail item to its boxed transition distance.
        /// </summary>
        [SpecialName]
        private sealed class TransitionDistanceMapper : Function
        {
            internal TransitionDistanceMapper()
            {
            }

            public object apply(object f)
            {
                return LateElementRelocator.GetTransitionDistance((ILogicRouteElementDetailItem) f);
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

        /// <summary>
        /// Turns the boxed distance back into a primitive double for DoubleStream.sum.
        /// </summary>
        [SpecialName]
        private sealed class DoubleValueMapper : ToDoubleFunction
        {
            internal DoubleValueMapper()
            {
            }

            public double applyAsDouble(object f)
            {
                return LateElementRelocator.ToDouble((java.lang.Double) f);
            }
        }

        /// <summary>
        /// Maps a detail item to its boxed transition time.
        /// </summary>
        [SpecialName]
        private sealed class TransitionTimeMapper : Function
        {
            internal TransitionTimeMapper()
            {
            }

            public object apply(object f)
            {
                return LateElementRelocator.GetTransitionTime((ILogicRouteElementDetailItem) f);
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

        /// <summary>
        /// Turns the boxed transition time into a primitive double for DoubleStream.sum.
        /// </summary>
        [SpecialName]
        private sealed class LongValueMapper : ToDoubleFunction
        {
            internal LongValueMapper()
            {
            }

            public double applyAsDouble(object f)
            {
                return LateElementRelocator.ToDouble((java.lang.Long) f);
            }
        }
    }
}
