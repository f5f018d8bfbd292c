/*
 * Checks the constraints that bear on placing a node on a route, taken from three sources in a
 * fixed order: the node itself, the resource the route is currently visiting, and the route's duty
 * hours. checkNode is the shared yes/no pass used by auditNode2Resource and the single-element
 * auditRoute2Route. auditNode2Route repeats the same three passes but collects the violated
 * constraints instead. Boolean flags choose whether only hard constraints count and whether to
 * stop at the first violation. The list overloads of auditRoute2Route and filterHardNode sort
 * elements into groups and may remove elements from the caller's list. The class holds no instance
 * fields, so one instance can serve any number of calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.bucket.route;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using java.util.function;
using com.draravan.jopt.member.unit;

namespace com.draravan.jopt.revision.@operator.helper.condition
{
    [Implements(new string[] { "com.draravan.jopt.revision.operator.helper.condition.IConditionWatchdog" })]
    [Serializable]
    [SourceFile(null)]
    public class ConditionWatchdog : java.lang.Object, IConditionWatchdog, Serializable.__Interface, ISerializable
    {
        // Java serialization version identifier; keeping it fixed keeps previously written streams
        // readable.
        private const long serialVersionUID = -1976432526979597118L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConditionWatchdog()
        {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IConstraint auditNode2Route(IEntityCostAssessor ieca, ILogicEntityRoute iler, INode @in, bool b)
        {
            // Passes b as the hard-only flag and false for collect-all, so at most one violation
            // comes back; the first one, or null when none is found.
            List violations = auditNode2Route(ieca, iler, @in, b, false);
            if (violations.isEmpty()) {
                return null;
            }

            return (IConstraint) violations.get(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool auditNode2Resource(IEntityCostAssessor ieca, INode @in, IResource ir, IDutyHours idh, bool b)
        {
            // A missing node, resource or duty-hours object gives false, the same answer as a
            // failed check.
            if (@in == null || ir == null || idh == null) {
                return false;
            }

            // indexOf matches by equals. Hours that are not part of this resource give -1 and the
            // method returns false.
            int index = ir.getDutyHours().indexOf(idh);
            if (index < 0) {
                return false;
            }

            return auditNode2Resource(ieca, @in, ir, index, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool auditNode2Resource(IEntityCostAssessor ieca, INode @in, IResource ir, int i, bool b)
        {
            // An index at or beyond the number of duty hours gives false before a route is built.
            if (@in == null || ir == null || ir.getDutyHours().size() <= i) {
                return false;
            }

            // A temporary route that starts and ends at the resource and visits it with duty-hours
            // index i. This lets checkNode read the resource's and the duty hours' constraints as
            // if the node were on a real route.
            LogicEntityRoute route = new LogicEntityRoute();
            ((ILogicEntityRoute)route).setCurrentVisitingResource(ir, i);
            ((ILogicEntityRoute)route).setRouteStart(ir);
            ((ILogicEntityRoute)route).setRouteTermination(ir);
            return checkNode(ieca, @in, ((ILogicEntityRoute)route), b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/unit/node/INode;ZZ)Ljava/util/List<Lcom/draravan/jopt/member/unit/condition/IConstraint;>;")]
        public virtual List auditNode2Route(IEntityCostAssessor ieca, ILogicEntityRoute iler, INode @in, bool b1, bool b2)
        {
            ArrayList violations = new ArrayList();
            // Early return with an empty list when none of the three sources has constraints; a
            // null route counts as having no resource or duty-hours constraints.
            if (@in.getConstraints().isEmpty()) {
                if (iler == null || iler.getCurrentVisitingResource().getConstraints().isEmpty()) {
                    if (iler == null || ((IWorkingHours) iler.getRouteDutyHours()).getConstraints().isEmpty()) {
                        return violations;
                    }
                }
            }

            // Node constraints are checked first, then resource constraints, then duty-hours
            // constraints; the order decides which violation is reported first when stopping
            // early.
            for (var it = @in.getConstraints().iterator(); it.hasNext(); ) {
                IConstraint constraint = (IConstraint) it.next();
                // When b1 is set, only unsatisfied hard constraints are recorded; otherwise any
                // unsatisfied one is. isSatisfied is still called for soft constraints in
                // hard-only mode. Example: soft S then hard H, both unsatisfied, with b2 false: b1
                // true gives [H], b1 false gives [S].
                if (b1) {
                    if (!constraint.isSatisfied(ieca, @in, iler) && constraint.isHard()) {
                        ((List) violations).add(constraint);
                        if (!b2) {
                            // Without b2 the method stops at the first recorded violation; with b2
                            // it keeps collecting across all three sources.
                            return violations;
                        }
                    }
                } else if (!constraint.isSatisfied(ieca, @in, iler)) {
                    ((List) violations).add(constraint);
                    if (!b2) {
                        return violations;
                    }
                }
            }

            // Resource and duty-hours constraints are only checked when a route is given; a null
            // route limits the audit to the node's own constraints.
            if (iler != null) {
                for (var it = iler.getCurrentVisitingResource().getConstraints().iterator(); it.hasNext(); ) {
                    IConstraint constraint = (IConstraint) it.next();
                    if (b1) {
                        if (!constraint.isSatisfied(ieca, @in, iler) && constraint.isHard()) {
                            ((List) violations).add(constraint);
                            if (!b2) {
                                return violations;
                            }
                        }
                    } else if (!constraint.isSatisfied(ieca, @in, iler)) {
                        ((List) violations).add(constraint);
                        if (!b2) {
                            return violations;
                        }
                    }
                }
            }

            if (iler != null) {
                for (var it = ((IWorkingHours) iler.getRouteDutyHours()).getConstraints().iterator(); it.hasNext(); ) {
                    IConstraint constraint = (IConstraint) it.next();
                    if (b1) {
                        if (!constraint.isSatisfied(ieca, @in, iler) && constraint.isHard()) {
                            ((List) violations).add(constraint);
                            if (!b2) {
                                return violations;
                            }
                        }
                    } else if (!constraint.isSatisfied(ieca, @in, iler)) {
                        ((List) violations).add(constraint);
                        if (!b2) {
                            return violations;
                        }
                    }
                }
            }

            // Empty when nothing failed under the chosen mode.
            return violations;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool auditRoute2Route(IEntityCostAssessor ieca, ILogicEntityRoute iler1, ILogicEntityRoute iler2, IOptimizationElement ioe, bool b)
        {
            // The same route object on both sides is accepted without any constraint check.
            if (iler1 == iler2) {
                return true;
            }

            // ioe is cast to INode, so it must be one. Only iler2, the target route, supplies
            // resource and duty-hours constraints; iler1 is used only for the identity test above.
            if (((INode) ioe).getConstraints().isEmpty()) {
                if (iler2 == null || iler2.getCurrentVisitingResource().getConstraints().isEmpty()) {
                    if (iler2 == null || ((IWorkingHours) iler2.getRouteDutyHours()).getConstraints().isEmpty()) {
                        return true;
                    }
                }
            }

            // b is passed as hard-only: true ignores failing soft constraints, false rejects on
            // any failure.
            return checkNode(ieca, ((INode) ioe), iler2, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool checkNode(IEntityCostAssessor assessor, INode node, ILogicEntityRoute route, bool hardOnly)
        {
            // Returns false at the first failing constraint. In hard-only mode a failing soft
            // constraint is skipped and checking goes on.
            for (var it = node.getConstraints().iterator(); it.hasNext(); ) {
                IConstraint constraint = (IConstraint) it.next();
                if (hardOnly) {
                    if (!constraint.isSatisfied(assessor, node, route) && constraint.isHard()) {
                        return false;
                    }
                } else if (!constraint.isSatisfied(assessor, node, route)) {
                    return false;
                }
            }

            // With a null route only the node's constraints decide the result.
            if (route != null) {
                for (var it = route.getCurrentVisitingResource().getConstraints().iterator(); it.hasNext(); ) {
                    IConstraint constraint = (IConstraint) it.next();
                    if (hardOnly) {
                        if (!constraint.isSatisfied(assessor, node, route) && constraint.isHard()) {
                            return false;
                        }
                    } else if (!constraint.isSatisfied(assessor, node, route)) {
                        return false;
                    }
                }
            }

            if (route != null) {
                for (var it = ((IWorkingHours) route.getRouteDutyHours()).getConstraints().iterator(); it.hasNext(); ) {
                    IConstraint constraint = (IConstraint) it.next();
                    if (hardOnly) {
                        if (!constraint.isSatisfied(assessor, node, route) && constraint.isHard()) {
                            return false;
                        }
                    } else if (!constraint.isSatisfied(assessor, node, route)) {
                        return false;
                    }
                }
            }

            // Reached only when no checked constraint failed under the chosen mode.
            return true;
        }

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool hasHardConstraint(ILogicEntityRoute route, INode node)
        {
            // Looks only at whether constraints are hard, never at whether they are satisfied.
            // Returns true as soon as any of the three sources has a hard constraint.
            if (!node.getConstraints().isEmpty() || (route != null && !route.getCurrentVisitingResource().getConstraints().isEmpty() || route != null && !((IWorkingHours) route.getRouteDutyHours()).getConstraints().isEmpty())) {
                for (var it = node.getConstraints().iterator(); it.hasNext(); ) {
                    IConstraint constraint = (IConstraint) it.next();
                    if (constraint.isHard()) {
                        return true;
                    }
                }

                if (route != null) {
                    for (var it = route.getCurrentVisitingResource().getConstraints().iterator(); it.hasNext(); ) {
                        IConstraint constraint = (IConstraint) it.next();
                        if (constraint.isHard()) {
                            return true;
                        }
                    }

                    IWorkingHours dutyHours = (IWorkingHours) route.getRouteDutyHours();
                    if (!dutyHours.getConstraints().isEmpty()) {
                        for (var it = dutyHours.getConstraints().iterator(); it.hasNext(); ) {
                            IConstraint constraint = (IConstraint) it.next();
                            if (constraint.isHard()) {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public virtual List auditRoute2Route(IEntityCostAssessor ieca, ILogicEntityRoute iler1, ILogicEntityRoute iler2, List l)
        {
            // The same route object on both sides returns the input list itself, untouched. The
            // other path returns only the removed violators.
            if (iler1 == iler2) {
                return l;
            }

            ArrayList violating = new ArrayList();
            for (var it = l.iterator(); it.hasNext(); ) {
                IOptimizationElement element = (IOptimizationElement) it.next();
                // Elements with no constraints from any source are skipped and stay in the list.
                if (!((INode) element).getConstraints().isEmpty() || (iler2 != null && !iler2.getCurrentVisitingResource().getConstraints().isEmpty() || iler2 != null && !((IWorkingHours) iler2.getRouteDutyHours()).getConstraints().isEmpty())) {
                    // Checked hard-only against the target route iler2; failing soft constraints
                    // do not remove an element.
                    bool satisfied = checkNode(ieca, ((INode) element), iler2, true);
                    if (!satisfied) {
                        ((List) violating).add(element);
                    }
                }
            }

            // Mutates the caller's list: every violating element is taken out of l, and the same
            // elements are returned.
            l.removeAll((Collection) violating);
            return violating;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;ZZ)Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
        public virtual List filterHardNode(IEntityCostAssessor ieca, ILogicEntityRoute iler, List l, bool b1, bool b2)
        {
            // Collects elements that carry a hard constraint from any source, whether or not it is
            // satisfied.
            ArrayList hardElements = new ArrayList(10);
            for (var it = l.iterator(); it.hasNext(); ) {
                IOptimizationElement element = (IOptimizationElement) it.next();
                // Each of the three loops below can add the same element, so it may appear up to
                // three times in hardElements. removeAll takes every occurrence out of l either
                // way.
                if (!((INode) element).getConstraints().isEmpty() || (iler != null && !iler.getCurrentVisitingResource().getConstraints().isEmpty() || iler != null && !((IWorkingHours) iler.getRouteDutyHours()).getConstraints().isEmpty())) {
                    for (var constraintIt = ((INode) element).getConstraints().iterator(); constraintIt.hasNext(); ) {
                        IConstraint constraint = (IConstraint) constraintIt.next();
                        if (constraint.isHard()) {
                            ((List) hardElements).add(element);
                            break;
                        }
                    }

                    // The resource and duty hours are the same for every element. If either has a
                    // hard constraint, every element in l is added. With b1 set, l then ends up
                    // empty.
                    if (iler != null) {
                        for (var constraintIt = iler.getCurrentVisitingResource().getConstraints().iterator(); constraintIt.hasNext(); ) {
                            IConstraint constraint = (IConstraint) constraintIt.next();
                            if (constraint.isHard()) {
                                ((List) hardElements).add(element);
                                break;
                            }
                        }

                        IWorkingHours dutyHours = (IWorkingHours) iler.getRouteDutyHours();
                        if (!dutyHours.getConstraints().isEmpty()) {
                            for (var constraintIt = dutyHours.getConstraints().iterator(); constraintIt.hasNext(); ) {
                                IConstraint constraint = (IConstraint) constraintIt.next();
                                if (constraint.isHard()) {
                                    ((List) hardElements).add(element);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // b1 removes the hard elements from the caller's list in place.
            if (b1) {
                l.removeAll((Collection) hardElements);
            }

            // b2 returns the hard elements; otherwise l is returned, already filtered when b1 was
            // set.
            if (b2) {
                return hardElements;
            }

            return l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool auditRoute2Route(IEntityCostAssessor ieca, ILogicEntityRoute iler1, ILogicEntityRoute iler2, IOptimizationElement ioe)
        {
            // Convenience overload that always checks hard constraints only.
            return auditRoute2Route(ieca, iler1, iler2, ioe, true);
        }

        [HideFromJava]
        public static implicit operator Serializable(ConditionWatchdog watchdog)
        {
            Serializable serializable;
            // Conversion into the Serializable interface wrapper, which refers to this same
            // object.
            serializable.__ref = watchdog;
            return serializable;
        }

        [System.Security.SecurityCritical]
        [HideFromJava]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // State is written through the IKVM serialization helper; with no instance fields
            // there is little to write.
            ikvm.@internal.Serialization.writeObject(this, info);
        }

        void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
        {
            // Explicit interface implementation forwarding to the protected virtual method, so
            // subclasses can override what gets written.
            GetObjectData(p0, p1);
        }

        [HideFromJava]
        protected ConditionWatchdog(SerializationInfo info, StreamingContext context)
        {
            // Deserialization constructor; restores state through the IKVM helper that matches
            // writeObject above.
            ikvm.@internal.Serialization.readObject(this, info);
        }

        [SpecialName]
        private sealed class NodeClassCaster : Function
        {
            private readonly Class targetClass;

            internal NodeClassCaster(Class targetClass)
            {
                this.targetClass = targetClass;
            }

            public object apply(object element)
            {
                // Class.cast throws when the element is not an instance of targetClass. The result
                // is then treated as an INode.
                return ((INode) targetClass.cast((IOptimizationElement) element));
            }

            [SpecialName]
            public Function compose(Function before)
            {
                return Function.__DefaultMethods.compose(this, before);
            }

            [SpecialName]
            public Function andThen(Function after)
            {
                return Function.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class RouteNodePredicate : Predicate
        {
            private readonly ILogicEntityRoute route2;

            internal RouteNodePredicate(ILogicEntityRoute route2)
            {
                this.route2 = route2;
            }

            public bool test(object node)
            {
                // Accepts a node when it or route2 carries any hard constraint, whatever its
                // state, using hasHardConstraint.
                return hasHardConstraint(route2, (INode) node);
            }

            [SpecialName]
            public Predicate and(Predicate other)
            {
                return Predicate.__DefaultMethods.and(this, other);
            }

            [SpecialName]
            public Predicate negate()
            {
                return Predicate.__DefaultMethods.negate(this);
            }

            [SpecialName]
            public Predicate or(Predicate other)
            {
                return Predicate.__DefaultMethods.or(this, other);
            }
        }
    }
}
