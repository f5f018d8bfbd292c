/*
 * Two revision operators, each taking a list of entities and returning one result entity per
 * input, in input order. RouteSwapOperator picks two routes and orders them by duty-hour begin
 * time. It then samples a high-importance node from the later route and a lower-importance node
 * from the earlier one, and exchanges them where the hours check and the condition watchdog allow.
 * RouteRelocateOperator picks a source route with at least two elements and a target route, then
 * moves a block of joint-visit nodes within the source route or into the target. Both return the
 * input entity unchanged on an early exit, write only to routes of the entity produced by
 * partialCopy, and mark every route they change as unassessed.
 */
using System;
using System.Runtime.CompilerServices;
using j = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
using j1 = com.draravan.jopt.member.bucket.entity.IEntity;
using j2 = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
using j3 = com.draravan.jopt.member.unit.IOptimizationElement;
using j4 = com.draravan.jopt.member.unit.node.INode;
using j5 = com.draravan.jopt.util.EntityRouting2.EntityRouteHelper;
using j6 = java.lang.Class;
using j7 = java.lang.Double;
using j8 = java.lang.IllegalArgumentException;
using j11 = java.util.ArrayList;
using j12 = java.util.Comparator;
using j13 = java.util.concurrent.ThreadLocalRandom;
using j14 = java.util.Collections;
using j15 = java.util.Collection;
using j16 = java.util.function.Function;
using j17 = java.util.function.Predicate;
using j18 = java.util.function.ToDoubleFunction;
using j19 = java.util.function.ToIntFunction;
using j20 = java.util.function.ToLongFunction;
using j21 = java.util.Iterator;
using j22 = java.util.List;
using j23 = java.util.stream.Collectors;


#pragma warning disable 109, 114, 219, 1591, 1631


namespace com.draravan.jopt.revision.@operator.c.b{

    /// <summary>
    /// An operator that swaps elements between two routes: an important element
    /// of the later route and a less important element of the earlier route.
    /// </summary>
    public class RouteSwapOperator : com.draravan.jopt.revision.@operator.AlternateOperatorBase {
        /// <summary>
        /// Shared comparator instances, built once by the static constructor and exposed by the two
        /// static properties; descending order puts the highest importance first, ascending the
        /// lowest.
        /// </summary>
        internal static java.util.Comparator descendingImportanceOrder;
        internal static java.util.Comparator ascendingImportanceOrder;
        static RouteSwapOperator(){
            descendingImportanceOrder = new DescendingImportanceComparer();
            ascendingImportanceOrder = new AscendingImportanceComparer();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Touch(){

        }
        /// <summary>
        /// Starts with a probability score cap of 10000 and its own ConditionWatchdog, whose
        /// auditRoute2Route result gates every element move in SwapAcrossRoutes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteSwapOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca) 
            : base(ieca){
            this.maxAssignableProbabilityScore = 10000;
            this.watchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
        }

    #region Member Fields

        /// <summary>
        /// Read and written only through the get/set overrides below; nothing else in this class
        /// uses it.
        /// </summary>
        private int maxAssignableProbabilityScore;

        private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog watchdog;

    #endregion

    #region Member Methods

        /// <summary>
        /// True when the node's importance is strictly below i, so a node of equal importance is
        /// excluded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsImportanceBelow(int i, com.draravan.jopt.member.unit.node.INode node){
            return node.getImportance() < i;
        }

        /// <summary>
        /// Builds one revised entity: picks two distinct, non-finalized routes with different begin
        /// times, chooses a node to send from the later route to the earlier one and a node to send
        /// back, and applies each move that passes its checks on a partial copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private com.draravan.jopt.member.bucket.entity.IEntity SwapAcrossRoutes(com.draravan.jopt.member.bucket.entity.IEntity ie){
            int num = ie.getRouteCount();
            // With no routes there is nothing to index, and nextInt(num) below would be given
            // zero.
            if (num == 0)
            {
                return ie;
            }
            int num2 = com.draravan.jopt.revision.@operator.e.RouteSelection.PickRandomOptimizableRouteIndex(ie, 10);
            // A negative index means RouteSelection found no route to start from.
            if (num2 < 0)
            {
                return ie;
            }
            // Picked independently of num2, so both indices can name the same route, which the
            // check below catches.
            int num3 = nextInt(num).intValue();
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = ie.getRoute(num2);
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route2 = ie.getRoute(num3);
            if (route.isFinalized() || route2.isFinalized())
            {
                return ie;
            }
            // Reference comparison: both indices name the same route object, so a swap would be a
            // no-op.
            if (route == route2)
            {
                return ie;
            }
            int routeOptimizableElementCount = route.getRouteOptimizableElementCount();
            int routeOptimizableElementCount2 = route2.getRouteOptimizableElementCount();
            // One empty route is still allowed, since an element can then move in a single
            // direction.
            if (routeOptimizableElementCount == 0 && routeOptimizableElementCount2 == 0)
            {
                return ie;
            }
            long hoursBeginInMillis = route.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis();
            long hoursBeginInMillis2 = route2.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis();
            // Equal begin times give no earlier and later route, and the rest of the method needs
            // that order.
            if (hoursBeginInMillis == hoursBeginInMillis2)
            {
                return ie;
            }
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route3;
            int num4;
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route4;
            int num5;
            // route3/num4 become the route that starts earlier and route4/num5 the one that starts
            // later; for begins of 1000 and 2000 ms with route at 2000, route2 becomes route3.
            if (hoursBeginInMillis < hoursBeginInMillis2)
            {
                route3 = route;
                num4 = num2;
                route4 = route2;
                num5 = num3;
            }
            else
            {
                route3 = route2;
                num4 = num3;
                route4 = route;
                num5 = num2;
            }
            // Collects only nodes of the later route with importance above 1; the cast requires
            // each optimizable element to be an INode.
            java.util.List list = (java.util.List)((j15)route4.getRouteOptimizableElements()).stream().map(new ElementToNodeMapper()).filter(new ImportantNodeFilter()).collect(j23.toList());
            if (list.isEmpty())
            {
                // No node in the later route is important enough to move.
                return ie;
            }
            j11 arraylist = new j11();
            int num6 = 0;
            // Five draws with replacement, so a short list can yield the same node several times.
            while (num6 < 5)
            {
                ((java.util.ArrayList)arraylist).add(list.get(nextInt(list.size()).intValue()));
                num6++;
            }
            // After a descending sort, index 0 holds the most important sample; for sampled
            // importances 3, 2, 5, 2, 4 the node with 5 is chosen.
            j14.sort((j22)(java.util.List)arraylist, (j12) com.draravan.jopt.revision.@operator.c.b.RouteSwapOperator.descendingImportanceOrder);
            com.draravan.jopt.member.unit.node.INode node = (com.draravan.jopt.member.unit.node.INode)((java.util.List)arraylist).get(0);
            int importance = node.getImportance();
            // Position of the chosen node in the later route; the returning node is later inserted
            // at this same index.
            int elem = route4.getRouteOptimizableElements().indexOf(node);
            // Stays 0 when no lower-ranked node is found, so index 0 of the earlier route becomes
            // the candidate regardless of its importance.
            int num7 = 0;
            // Candidates from the earlier route must rank strictly below the chosen node, so the
            // exchange moves the more important node toward the earlier route.
            list = (java.util.List)((j15)route3.getRouteOptimizableElements()).stream().map(new ElementNodeCaster()).filter(new ImportanceBelowFilter(importance)).collect(j23.toList());
            if (!list.isEmpty())
            {
                j11 arraylist2 = new j11();
                int num8 = 0;
                while (num8 < 5)
                {
                    ((java.util.ArrayList)arraylist2).add(list.get(nextInt(list.size()).intValue()));
                    num8++;
                }
                if (((java.util.ArrayList)arraylist2).size() != 0)
                {
                    // Ascending order puts the least important of the five samples first, and its
                    // index in the earlier route is kept as num7.
                    j14.sort((j22)(java.util.List)arraylist2, (j12) com.draravan.jopt.revision.@operator.c.b.RouteSwapOperator.ascendingImportanceOrder);
                    com.draravan.jopt.member.unit.node.INode node2 = (com.draravan.jopt.member.unit.node.INode)((java.util.List)arraylist2).get(0);
                    num7 = route3.getRouteOptimizableElements().indexOf(node2);
                }
            }
            // Only the two involved routes are passed to partialCopy, and the copy is what gets
            // modified and returned.
            j11 arraylist3 = new j11(2);
            ((java.util.ArrayList)arraylist3).add(route3);
            ((java.util.ArrayList)arraylist3).add(route4);
            j1 entity = ie.partialCopy((java.util.List)arraylist3);
            // Looked up by the original indices, so route5 corresponds to the earlier route3 and
            // route6 to the later route4.
            j2 route5 = entity.getRoute(num4);
            j2 route6 = entity.getRoute(num5);
            j3 optimizableElement = null;
            j3 optimizableElement2 = null;
            int num9 = 0;
            // An empty earlier route has nothing to send, so num9 stays 0 and optimizableElement
            // stays null.
            if (route5.getRouteOptimizableElementCount() > 0)
            {
                optimizableElement = route5.getRouteOptimizableElement(num7);
                // The element's duty hours are merged into one window, which is compared against
                // the later route's duty window.
                com.draravan.jopt.member.unit.hours.TimeWindow timeWindow = j5.MergeTimeWindows(optimizableElement.getDutyHours());
                com.draravan.jopt.member.unit.hours.TimeWindow timeWindow2 =  route6.getRouteDutyHours().getTimeWindow();
                // The overlap requirement here applies only when the property provider enables it;
                // otherwise the watchdog alone decides.
                if (getAssessor().getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap() && !com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(timeWindow, timeWindow2))
                {
                    num9 = 0;
                }
                else
                {
                    // num9 is 1 only when the watchdog approves moving this element from route5 to
                    // route6.
                    num9 = (watchdog.auditRoute2Route(getAssessor(), route5, route6, optimizableElement) ? 1 : 0);
                }
            }
            int num10 = 0;
            if (route6.getRouteOptimizableElementCount() > 0)
            {
                // elem was taken from route4 and is read from its copy route6 at the same
                // position.
                optimizableElement2 = route6.getRouteOptimizableElement(elem);
                com.draravan.jopt.member.unit.hours.TimeWindow timeWindow3 = j5.MergeTimeWindows(optimizableElement2.getDutyHours());
                com.draravan.jopt.member.unit.hours.TimeWindow timeWindow4 =  route5.getRouteDutyHours().getTimeWindow();
                // For this direction the overlap test is applied whatever the property says, and
                // the watchdog is consulted only when the windows overlap.
                if (!com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(timeWindow3, timeWindow4))
                {
                    num10 = 0;
                }
                else
                {
                    num10= (watchdog.auditRoute2Route(getAssessor(), route6, route5, optimizableElement2) ? 1 : 0);
                }
            }
            // The important node moves first, into the earlier route at num7; the second move
            // removes its element by identity, so this insertion does not disturb it.
            if (optimizableElement2 != null && num10 != 0)
            {
                route6.removeOptimizableElement(optimizableElement2);
                route5.addOptimizableElement(optimizableElement2, num7);
                // Both touched routes are flagged unassessed after each applied move.
                route5.setIsUnassessed(true);
                route6.setIsUnassessed(true);
            }
            // The returning node goes to the later route at elem, the position the important node
            // held there.
            if (optimizableElement != null && num9 != 0)
            {
                route5.removeOptimizableElement(optimizableElement);
                route6.addOptimizableElement(optimizableElement, elem);
                route6.setIsUnassessed(true);
                route5.setIsUnassessed(true);
            }
            // The copy is returned even when neither move passed its checks.
            return entity;
        }

        private static com.draravan.jopt.member.unit.node.INode AsNode(com.draravan.jopt.member.unit.IOptimizationElement m){
            return (com.draravan.jopt.member.unit.node.INode)m;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsImportant(com.draravan.jopt.member.unit.node.INode m){
            // Importance is compared as a double, so only values of 2 or more pass.
            return (double)m.getImportance() > 1.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareAscending(com.draravan.jopt.member.unit.node.INode m, com.draravan.jopt.member.unit.node.INode n){
            // Double.compare on the two importances; a negative result places m first, giving
            // ascending order.
            return j7.compare((double)m.getImportance(), n.getImportance());
        }

        private static com.draravan.jopt.member.unit.node.INode ToNode(com.draravan.jopt.member.unit.IOptimizationElement m){
            return (com.draravan.jopt.member.unit.node.INode)m;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareDescending(com.draravan.jopt.member.unit.node.INode m, com.draravan.jopt.member.unit.node.INode n){
            // Arguments are swapped relative to CompareAscending, so higher importance sorts
            // first.
            return j7.compare((double)n.getImportance(), m.getImportance());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override j22 invoke(j22 l){
            if (l == null || l.isEmpty())
            {
                // A null or empty list is rejected with IllegalArgumentException instead of
                // yielding an empty result.
                j8 ex = new j8("Entities can't be empty or null!");
                throw ex;
            }
            // The mapped stream keeps list order, so result i belongs to input entity i.
            return (java.util.List)((j15)l).stream().map(new EntityMapper(this)).collect(j23.toList());
        }

        public override int getMaxAssignableProbabilityScore(){
            return this.maxAssignableProbabilityScore;
        }

        public override void setMaxAssignableProbabilityScore(int i){
            this.maxAssignableProbabilityScore = i;
        }

        public override int getNumRequiredEntites(){
            // One entity per revision; invoke maps every entity in the list separately.
            return 1;
        }

    #endregion

    #region Member Properties

        /// <summary>
        /// Static accessors for the shared comparators; they hold no state, so every caller can
        /// share one instance.
        /// </summary>
        public static java.util.Comparator DescendingImportance {
            get{
                return com.draravan.jopt.revision.@operator.c.b.RouteSwapOperator.descendingImportanceOrder;
            }
        }

        public static java.util.Comparator AscendingImportance {
            get{
                return com.draravan.jopt.revision.@operator.c.b.RouteSwapOperator.ascendingImportanceOrder;
            }
        }

    #endregion

    #region Helper Types

        /// <summary>
        /// Function adapter that lets the stream in invoke call the private SwapAcrossRoutes on its
        /// owning operator.
        /// </summary>
        private sealed class EntityMapper : j16 {
            private readonly RouteSwapOperator owner;
            internal EntityMapper(RouteSwapOperator m) {
                owner = m;
            }
            public object apply(object m) {
                return owner.SwapAcrossRoutes((com.draravan.jopt.member.bucket.entity.IEntity)m);
            }
            public j16 compose(j16 m) {
                // compose and andThen delegate to the interface's default implementations.
                return j16.__DefaultMethods.compose(this, m);
            }
            public j16 andThen(j16 m) {
                return j16.__DefaultMethods.andThen(this, m);
            }
        }

        /// <summary>
        /// Casts each optimizable element to INode, using the same cast as AsNode.
        /// </summary>
        private sealed class ElementToNodeMapper : j16 {
            internal ElementToNodeMapper() {
            }
            public object apply(object m) {
                return ToNode((com.draravan.jopt.member.unit.IOptimizationElement)m);
            }
            public j16 compose(j16 m) {
                return j16.__DefaultMethods.compose(this, m);
            }
            public j16 andThen(j16 m) {
                return j16.__DefaultMethods.andThen(this, m);
            }
        }

        /// <summary>
        /// Predicate form of IsImportant, used to keep only nodes with importance above 1.
        /// </summary>
        private sealed class ImportantNodeFilter : j17 {
            internal ImportantNodeFilter() {
            }
            public bool test(object m) {
                return IsImportant((com.draravan.jopt.member.unit.node.INode)m);
            }
            public j17 @and(j17 m) {
                return j17.__DefaultMethods.@and(this, m);
            }
            public j17 negate() {
                return j17.__DefaultMethods.negate(this);
            }
            public j17 @or(j17 m) {
                return j17.__DefaultMethods.@or(this, m);
            }
        }

        /// <summary>
        /// Casting mapper used for the earlier route's elements before the below-importance filter.
        /// </summary>
        private sealed class ElementNodeCaster : j16 {
            internal ElementNodeCaster() {
            }
            public object apply(object m) {
                return AsNode((com.draravan.jopt.member.unit.IOptimizationElement)m);
            }
            public j16 compose(j16 m) {
                return j16.__DefaultMethods.compose(this, m);
            }
            public j16 andThen(j16 m) {
                return j16.__DefaultMethods.andThen(this, m);
            }
        }

        /// <summary>
        /// Carries the importance threshold of the chosen node; test keeps nodes ranked strictly
        /// below it.
        /// </summary>
        private sealed class ImportanceBelowFilter : j17 {
            private readonly int importance;
            internal ImportanceBelowFilter(int m) {
                importance = m;
            }
            public bool test(object m) {
                return IsImportanceBelow(importance, (com.draravan.jopt.member.unit.node.INode)m);
            }
            public j17 @and(j17 m) {
                return j17.__DefaultMethods.@and(this, m);
            }
            public j17 negate() {
                return j17.__DefaultMethods.negate(this);
            }
            public j17 @or(j17 m) {
                return j17.__DefaultMethods.@or(this, m);
            }
        }

        /// <summary>
        /// Comparator form of CompareDescending, held in the static descendingImportanceOrder
        /// field.
        /// </summary>
        private sealed class DescendingImportanceComparer : j12 {
            internal DescendingImportanceComparer() {
            }
            public int compare(object m, object n) {
                return CompareDescending((com.draravan.jopt.member.unit.node.INode)m, (com.draravan.jopt.member.unit.node.INode)n);
            }
            public j12 thenComparing(j12 m) {
                return j12.__DefaultMethods.thenComparing(this, m);
            }
            public bool equals(object m) {
                // Equality is the object identity check, not a comparison of ordering.
                return java.lang.Object.instancehelper_equals(this, m);
            }
            public j12 reversed() {
                return j12.__DefaultMethods.reversed(this);
            }
            public j12 thenComparing(j16 m, j12 n) {
                return j12.__DefaultMethods.thenComparing(this, m, n);
            }
            public j12 thenComparing(j16 m) {
                return j12.__DefaultMethods.thenComparing(this, m);
            }
            public j12 thenComparingInt(j19 m) {
                return j12.__DefaultMethods.thenComparingInt(this, m);
            }
            public j12 thenComparingLong(j20 m) {
                return j12.__DefaultMethods.thenComparingLong(this, m);
            }
            public j12 thenComparingDouble(j18 m) {
                return j12.__DefaultMethods.thenComparingDouble(this, m);
            }
        }

        /// <summary>
        /// Comparator form of CompareAscending, held in the static ascendingImportanceOrder field.
        /// </summary>
        private sealed class AscendingImportanceComparer : j12 {
            internal AscendingImportanceComparer() {
            }
            public int compare(object m, object n) {
                return CompareAscending((com.draravan.jopt.member.unit.node.INode)m, (com.draravan.jopt.member.unit.node.INode)n);
            }
            public j12 thenComparing(j12 m) {
                return j12.__DefaultMethods.thenComparing(this, m);
            }
            public bool equals(object m) {
                return java.lang.Object.instancehelper_equals(this, m);
            }
            public j12 reversed() {
                return j12.__DefaultMethods.reversed(this);
            }
            public j12 thenComparing(j16 m, j12 n) {
                return j12.__DefaultMethods.thenComparing(this, m, n);
            }
            public j12 thenComparing(j16 m) {
                return j12.__DefaultMethods.thenComparing(this, m);
            }
            public j12 thenComparingInt(j19 m) {
                return j12.__DefaultMethods.thenComparingInt(this, m);
            }
            public j12 thenComparingLong(j20 m) {
                return j12.__DefaultMethods.thenComparingLong(this, m);
            }
            public j12 thenComparingDouble(j18 m) {
                return j12.__DefaultMethods.thenComparingDouble(this, m);
            }
        }

    #endregion
    }

    /// <summary>
    /// An operator that moves elements of a random route to a random position
    /// in the same route or to another route.
    /// </summary>
    public class RouteRelocateOperator : com.draravan.jopt.revision.@operator.AlternateOperatorBase {
        /// <summary>
        /// Reads the hours-overlap setting once here, so later changes to the provider do not
        /// affect how RelocateElements chooses its target route.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RouteRelocateOperator(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca) 
            : base(ieca){
            this.maxAssignableProbabilityScore = 10000;
            this.watchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
            this.requireHoursOverlap = getAssessor().getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap();
        }

        /// <summary>
        /// Picks a source route with at least two elements and a target route, then either reorders
        /// a block within one route or moves the whole block to the other route of a partial copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private com.draravan.jopt.member.bucket.entity.IEntity RelocateElements(com.draravan.jopt.member.bucket.entity.IEntity ie)
        {
            int num = ie.getRouteCount();
            if (num == 0)
            {
                return ie;
            }
            // Makes up to 10 random draws for a route holding at least two optimizable elements.
            int num2 = FindRouteWithElements(ie, 2, 10);
            if (num2 < 0)
            {
                return ie;
            }
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = ie.getRoute(num2);
            if (route.isFinalized())
            {
                return ie;
            }
            int routeOptimizableElementCount = route.getRouteOptimizableElementCount();
            if (routeOptimizableElementCount == 0)
            {
                return ie;
            }
            // Index of the element used to look up overlapping target routes; when the target is
            // the source route it is also compared with num6.
            int num3 = nextInt(routeOptimizableElementCount).intValue();
            int num4;
            int num5;
            if (requireHoursOverlap)
            {
                // A coin flip decides between routes overlapping those of the same visiting
                // resource and a random overlapping route; either search may return a negative
                // index.
                num4 = (java.lang.Math.random() < 0.5) ? 1 : 0;
                if (num4 != 0)
                {
                    num5 = com.draravan.jopt.revision.@operator.e.RouteSelection.FindRouteIndexOverlappingResourceRoutes(ie, route.getCurrentVisitingResource(), route.getRouteOptimizableElement(num3));
                }
                else{
                    num5 = com.draravan.jopt.revision.@operator.e.RouteSelection.FindRandomOverlappingRouteIndex(ie, route.getRouteOptimizableElement(num3), 10);
                }
            }
            else
            {
                // Without the overlap requirement any route index may be the target, including the
                // source route itself.
                num5 = nextInt(num).intValue();
            }
            if (num5 < 0)
            {
                return ie;
            }
            com.draravan.jopt.member.bucket.route.ILogicEntityRoute route2 = ie.getRoute(num5);
            if (route2.isFinalized())
            {
                return ie;
            }
            int routeOptimizableElementCount2 = route2.getRouteOptimizableElementCount();
            // Stays 0 for an empty target route.
            int num6 = 0;
            if (routeOptimizableElementCount2 > 0)
            {
                num6 = nextInt(routeOptimizableElementCount2).intValue();
            }
            // Keeps the insertion point off the picked element's own position: num6 = 3 becomes 2,
            // while num6 = 0 becomes -1 and then wraps to 1.
            if (route == route2 && num3 == num6)
            {
                num6--;
                if (num6 < 0)
                {
                    num6 += 2;
                }
            }
            // The block is built from index 0 of the source route.
            java.util.List list = this.GetMoveBlock(route, 0);
            if (list.isEmpty())
            {
                return ie;
            }
            j11 arraylist = new j11(2);
            ((java.util.ArrayList)arraylist).add(route);
            ((java.util.ArrayList)arraylist).add(route2);
            j1 entity = ie.partialCopy((java.util.List)arraylist);
            j2 route3 = entity.getRoute(num2);
            j2 route4 = entity.getRoute(num5);
            // The same route index was chosen for source and target, so the block is only
            // reordered.
            if (route3 == route4)
            {
                // num5 is reused as a success flag; the block goes back in at num6 only if its
                // removal succeeded.
                num5 = ((route3.removeAllFromOptimizableElements(list)) ? 1 : 0);
                if (num5 != 0)
                {
                    route3.addAllToOptimizableElements(num6, list);
                    route3.setIsUnassessed(true);
                }
            }
            else
            {
                // Starts false, so an empty copied source route moves nothing.
                num5 = 0;
                if (route3.getRouteOptimizableElementCount() > 0)
                {
                    j21 iterator = list.iterator();
                    while (true)
                    {
                        if (!iterator.hasNext())
                        {
                            break;
                        }
                        j3 optimizableElement = (com.draravan.jopt.member.unit.IOptimizationElement)iterator.next();
                        // Unlike the target-route choice, this reads the overlap setting from the
                        // provider on each element.
                        if (getAssessor().getPropertyProvider().getPropertyProviderHelper().isOperatorRequireHoursOverlap() && !com.draravan.jopt.member.unit.hours.TimeWindow.hasOverlap(com.draravan.jopt.util.EntityRouting2.EntityRouteHelper.MergeTimeWindows(optimizableElement.getDutyHours()), route4.getRouteDutyHours().getTimeWindow()))
                        {
                            num5 = 0;
                        }
                        else
                        {
                            num5 = ((watchdog.auditRoute2Route(getAssessor(), route3, route4, optimizableElement)) ? 1 : 0);
                        }
                        // The first element that fails its check stops the loop with num5 at 0, so
                        // the block moves only as a whole.
                        if (num5 == 0)
                        {
                            break;
                        }
                    }
                }
                if (num5 != 0)
                {
                    // Removal must succeed before the block is added to the target route.
                    int num7 = ((route3.removeAllFromOptimizableElements(list)) ? 1 : 0);
                    if (num7 != 0)
                    {
                        // No position is passed here, unlike the same-route case, which inserts at
                        // num6.
                        route4.addAllToOptimizableElements(list);
                        route3.setIsUnassessed(true);
                        route4.setIsUnassessed(true);
                    }
                }
            }
            return entity;
        }

        /// <summary>
        /// The block that moves with the element at the index: the element itself and, when it is
        /// a node using joint visit duration, the joint-visit nodes directly following it, which
        /// share its visit. An index past the route's elements gives an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private j22 GetMoveBlock(j2 route, int index){
            j22 elements = route.getRouteOptimizableElements();
            j11 block = new j11();
            if (index >= elements.size())
            {
                return block;
            }
            block.add(elements.get(index));
            // Keeps only the INode elements from index onward, cast with Class.cast after the
            // matching isInstance filter.
            j22 nodes = (j22)((j15)elements.subList(index, elements.size())).stream().filter(new ElementTypeFilter(ikvm.@internal.ClassLiteral<j4>.Value)).map(new ElementNodeCaster(ikvm.@internal.ClassLiteral<j4>.Value)).collect(j23.toList());
            j17 jointVisit = new JointVisitNodeFilter();
            // Only a run of joint-visit nodes starting at the element itself forms a block.
            for (int i = 1; i < nodes.size() && nodes.get(0) == elements.get(index) && jointVisit.test(nodes.get(0)) && jointVisit.test(nodes.get(i)) && nodes.get(i) == elements.get(index + i); i++)
            {
                block.add(nodes.get(i));
            }
            return block;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int FindRouteWithElements(com.draravan.jopt.member.bucket.entity.IEntity ie, int i1, int i2){
            int num = 0;
            while (num < i2)
            {
                j13 localThread = j13.current();
                int num2 = localThread.nextInt(ie.getRouteCount());
                j2 route = ie.getRoute(num2);
                if (route.getRouteOptimizableElementCount() >= i1)
                {
                    return num2;
                }
                num++;
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override j22 invoke(j22 l){
            if (l == null || l.isEmpty())
            {
                j8 ex = new j8("Entities can't be empty or null!");
                throw ex;
            }
            // Same contract as the swap operator: a null or empty list throws, and each entity
            // maps in order to one result.
            return (java.util.List)((j15)l).stream().map(new RouteMoveMapper(this)).collect(j23.toList());
        }

        public override int getMaxAssignableProbabilityScore(){
            return this.maxAssignableProbabilityScore;
        }

        public override void setMaxAssignableProbabilityScore(int i){
            this.maxAssignableProbabilityScore = i;
        }

        public override int getNumRequiredEntites(){
            return 1;
        }

    #region Member Fields

        private int maxAssignableProbabilityScore;

        /// <summary>
        /// Its auditRoute2Route result decides, element by element, whether a block may leave the
        /// source route.
        /// </summary>
        private com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog watchdog;

        /// <summary>
        /// Cached at construction; it selects how the target route is searched for.
        /// </summary>
        private readonly bool requireHoursOverlap;
    #endregion

    #region Helper Types

        /// <summary>
        /// Function adapter that lets invoke's stream call the private RelocateElements.
        /// </summary>
        private sealed class RouteMoveMapper : j16 {
            private readonly RouteRelocateOperator owner;
            internal RouteMoveMapper(RouteRelocateOperator m) {
                owner = m;
            }
            public object apply(object m) {
                return owner.RelocateElements((com.draravan.jopt.member.bucket.entity.IEntity)m);
            }
            public j16 compose(j16 m) {
                return j16.__DefaultMethods.compose(this, m);
            }
            public j16 andThen(j16 m) {
                return j16.__DefaultMethods.andThen(this, m);
            }
        }

        /// <summary>
        /// Keeps elements that are instances of the given class; GetMoveBlock passes INode.
        /// </summary>
        private sealed class ElementTypeFilter : j17 {
            private readonly j6 elementType;
            internal ElementTypeFilter(j6 m) {
                elementType = m;
            }
            public bool test(object m) {
                return elementType.isInstance((com.draravan.jopt.member.unit.IOptimizationElement)m);
            }
            public j17 @and(j17 m) {
                return j17.__DefaultMethods.@and(this, m);
            }
            public j17 negate() {
                return j17.__DefaultMethods.negate(this);
            }
            public j17 @or(j17 m) {
                return j17.__DefaultMethods.@or(this, m);
            }
        }

        /// <summary>
        /// Casts through Class.cast on the stored type and then to INode; used only after
        /// ElementTypeFilter has kept matching elements.
        /// </summary>
        private sealed class ElementNodeCaster : j16 {
            private readonly j6 nodeType;
            internal ElementNodeCaster(j6 m) {
                nodeType = m;
            }
            public object apply(object m) {
                return (com.draravan.jopt.member.unit.node.INode)nodeType.cast((com.draravan.jopt.member.unit.IOptimizationElement)m);
            }
            public j16 compose(j16 m) {
                return j16.__DefaultMethods.compose(this, m);
            }
            public j16 andThen(j16 m) {
                return j16.__DefaultMethods.andThen(this, m);
            }
        }

        /// <summary>
        /// Keeps nodes that use joint visit duration; GetMoveBlock applies it both to the block's
        /// first node and to each following node.
        /// </summary>
        private sealed class JointVisitNodeFilter : j17 {
            internal JointVisitNodeFilter() {
            }
            public bool test(object m) {
                return ((com.draravan.jopt.member.unit.node.INode)m).isUseJointVisitDuration();
            }
            public j17 @and(j17 m) {
                return j17.__DefaultMethods.@and(this, m);
            }
            public j17 negate() {
                return j17.__DefaultMethods.negate(this);
            }
            public j17 @or(j17 m) {
                return j17.__DefaultMethods.@or(this, m);
            }
        }

    #endregion
    }
}
