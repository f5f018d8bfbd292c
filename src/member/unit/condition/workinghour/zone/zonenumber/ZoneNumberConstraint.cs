/*
 * Zone-number constraint. A node may carry a ZoneNumberQualification, which is a primary number
 * plus extras, and the constraint holds a list of zone numbers. matchZoneCodes is a yes/no test
 * for an exact number match. assessConstraint prices the mismatch: it finds the smallest absolute
 * difference between any constraint number and any of the node's numbers and hands it to
 * setNoMatchCost, which books a weighted cost on the route's controller and can also yield a
 * violation. Nodes without the qualification are charged at MAX_ASSUMED_DELTA.
 */
using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.unit.condition.workinghour.zone;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.violation;
using java.util;

namespace com.draravan.jopt.member.unit.condition.workinghour.zone.zonenumber
{
    [System.Serializable]
    public class ZoneNumberConstraint : AbstractZoneCodeConstraint
    {
        private const long serialVersionUID = 8271399839363238099L;

        public ZoneNumberConstraint() : base()
        {
        }

        /// <summary>
        /// Delta used when no distance is found, above all for nodes that lack a zone-number
        /// qualification. With delta 50 the raw cost is 50 times the two weights.
        /// </summary>
        public const int MAX_ASSUMED_DELTA = 50;

        public const string MY_TITLE = "ZONENUMBER";

        /// <summary>
        /// The cost is delta times the node-type weight times the zone-code weight, cut to an int
        /// before it is returned as a double, so fractions are dropped: delta 3 with weights 1.5
        /// and 1 gives 4.5, returned as 4.
        /// </summary>
        private static double getMatchCost(IPropertyProvider ipp, int delta)
        {
            return (int) (delta * ipp.getPropertyProviderHelper().getjOptWeightNodeType()
                    * ipp.getPropertyProviderHelper().getjOptWeightZoneCode());
        }

        /// <summary>
        /// The result is empty when the node has no qualifications or has none stored under the
        /// ZoneNumberQualification class key; ofNullable turns a missing entry into an empty
        /// Optional.
        /// </summary>
        public override Optional getNodeZoneQualification(INode @in)
        {
            if (@in.getQualifications().isEmpty())
            {
                return Optional.empty();
            }
            ZoneNumberQualification znq = (ZoneNumberQualification) (@in.getQualifications().get(
                    ikvm.@internal.ClassLiteral<ZoneNumberQualification>.Value));
            return Optional.ofNullable(znq);
        }

        public override string getTitle()
        {
            return MY_TITLE;
        }

        /// <summary>
        /// Typed pricing path. The node's primary number and extras are merged into one list. Each
        /// constraint code is mapped to its nearest distance to that list, and the smallest of
        /// those distances is the delta. Example: node 12 with extra 15 and constraint codes 20 and
        /// 9. Code 20 gives min(8,5)=5, code 9 gives min(3,6)=3, so the delta is 3. A delta of 0
        /// means an exact match and costs nothing.
        /// </summary>
        public virtual Optional matchCodesAndPenalize(
                ZoneNumberQualification znq, List l,
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler,
                CostAdjuster a,
                IPropertyProvider ipp, bool penalize)
        {
            // With no constraint codes there is nothing to match against, so no cost is booked and
            // no violation is returned.
            if (l == null || l.isEmpty())
            {
                return Optional.empty();
            }
            ZoneNumber o = (ZoneNumber) znq.getCode();
            ArrayList all = new ArrayList();
            all.add(o);
            all.addAll(znq.getExtaCodes());
            // NearestDeltaFunction casts every element of l to ZoneNumber, so the list must hold
            // only ZoneNumber codes.
            Optional min = l.stream()
                    .map(new NearestDeltaFunction(all))
                    .filter(new PresentDeltaFilter())
                    .map(new DeltaValueSelector())
                    .min(new IntegerAscendingComparator());
            // Fallback, used only if the stream yields no delta at all.
            int delta = ZoneNumberConstraint.MAX_ASSUMED_DELTA;
            if (min.isPresent())
            {
                delta = ((java.lang.Integer) min.get()).intValue();
            }
            return setNoMatchCost(iler, a, ipp, delta, penalize);
        }

        /// <summary>
        /// Yes/no variant. It returns true when the constraint lists no codes. Otherwise it returns
        /// true as soon as one constraint number equals the node's primary number or an extra
        /// number. Unlike the pricing path, a near miss counts as false.
        /// </summary>
        public virtual bool matchZoneCodes(ZoneNumberQualification znq, List l)
        {
            if (l == null || l.isEmpty())
            {
                return true;
            }
            ZoneNumber ac = (ZoneNumber) znq.getCode();
            ArrayList all = new ArrayList();
            all.add(ac);
            all.addAll(znq.getExtaCodes());
            bool match = l.stream()
                    .anyMatch(new ZoneCodeMatchPredicate(all));
            return match;
        }

        /// <summary>
        /// Books the mismatch on the route whenever delta is positive, whether or not penalize is
        /// set. The adjusted cost goes to the node-type cost and, via addCost, to the total, and
        /// the constraint-violation and node-type-violation counters each rise by one. penalize
        /// only decides whether a violation object is also returned. A delta of 0 or below leaves
        /// the route untouched and returns empty.
        /// </summary>
        public static Optional setNoMatchCost(
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler,
                CostAdjuster a,
                IPropertyProvider ipp, int delta, bool penalize)
        {
            Optional z = Optional.empty();
            if (delta > 0)
            {
                // The raw cost from getMatchCost is passed through the CostAdjuster together with
                // the route, and this one adjusted value feeds every cost field below.
                double extra = a.getAdjustedCost(iler, getMatchCost(ipp, delta), 4);
                iler.getRouteCostAndViolationController().setCostNodeType(
                        iler.getRouteCostAndViolationController()
                                .getCostNodeType()
                                + extra);
                iler.getRouteCostAndViolationController().setNumConstraintViolations(
                        iler.getRouteCostAndViolationController()
                                .getNumConstraintViolations() + 1);
                iler.getRouteCostAndViolationController().setNumViolationsNodeType(
                        iler.getRouteCostAndViolationController()
                                .getNumViolationsNodeType() + 1);
                iler.getRouteCostAndViolationController().addCost(extra);
                if (penalize)
                {
                    IViolation iv;
                    // The violation is a copy of the ConstraintNotSatisfied template, tagged with
                    // the delta both in its text and as its value; ofNullable yields empty if the
                    // copy is null.
                    iv = com.draravan.jopt.member.unit.violation.ViolationFactory.ConstraintNotSatisfied.copy();
                    iv.setValue(" POSTCODE-MISMATCH ZONENUMBER: " + delta, java.lang.String.valueOf(delta));
                    z = Optional.ofNullable(iv);
                }
            }
            return z;
        }

        /// <summary>
        /// Title, a space, then the string form of the constraint's code list.
        /// </summary>
        public override string toString()
        {
            return (getTitle() + " " + java.lang.String.valueOf(getZoneCodes()));
        }

        /// <summary>
        /// Entry point for cost assessment. A node lacking a zone-number qualification is charged
        /// with MAX_ASSUMED_DELTA even when the constraint lists no codes. Otherwise pricing goes
        /// through matchCodesAndPenalize, which skips empty code lists. The result holds at most
        /// one violation, present only when penalize is set and a positive delta was charged.
        /// </summary>
        public override com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult assessConstraint(
                com.draravan.jopt.member.bucket.entity.IEntity ie,
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler,
                INode @in,
                CostAdjuster a,
                com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca,
                IPropertyProvider ipp, bool penalize)
        {
            com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult errf;
            errf = new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
            Optional oznq = this.getNodeZoneQualification(@in);
            if (!oznq.isPresent())
            {
                Optional oprime = ZoneNumberConstraint.setNoMatchCost(
                        iler,
                        a,
                        ipp,
                        ZoneNumberConstraint.MAX_ASSUMED_DELTA,
                        penalize
                        );
                if (oprime.isPresent())
                {
                    errf.addViolation((IViolation) oprime.get());
                }
            }
            else
            {
                Optional oprime = this.matchCodesAndPenalize(
                    (ZoneNumberQualification) oznq.get(),
                    getZoneCodes(),
                    iler,
                    a,
                    ipp,
                    penalize
                    );
                if (oprime.isPresent())
                {
                    errf.addViolation((IViolation) oprime.get());
                }
            }
            return errf;
        }

        /// <summary>
        /// Bridge from the interface signature. The cast is what selects the typed overload: an
        /// IZoneCodeQualification argument would bind back to this method and recurse. A
        /// qualification of another type throws on the cast.
        /// </summary>
        public override Optional matchCodesAndPenalize(
                IZoneCodeQualification izcq, List l,
                com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler,
                CostAdjuster a,
                IPropertyProvider ipp, bool penalize)
        {
            return this.matchCodesAndPenalize((ZoneNumberQualification) izcq, l, iler, a, ipp, penalize);
        }

        /// <summary>
        /// Same bridge for the yes/no check, forwarding to the ZoneNumberQualification overload.
        /// </summary>
        public override bool matchZoneCodes(IZoneCodeQualification izcq, List l)
        {
            return this.matchZoneCodes((ZoneNumberQualification) izcq, l);
        }

        /// <summary>
        /// Stream predicate over constraint codes: true when the given code's number equals the
        /// number of any code in the node's merged list.
        /// </summary>
        private sealed class ZoneCodeMatchPredicate : java.util.function.Predicate
        {
            private readonly List all;

            internal ZoneCodeMatchPredicate(List all)
            {
                this.all = all;
            }

            public bool test(object value)
            {
                return all.stream().anyMatch(new ZoneNumberEqualityPredicate((ZoneNumber) value));
            }

            /// <summary>
            /// The and, negate and or members only forward to the interface's default
            /// implementations.
            /// </summary>
            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate) this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate) this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate) this, other);
            }
        }

        /// <summary>
        /// Maps one constraint code to an Optional holding its smallest absolute distance to the
        /// node's codes. The Optional is empty only if the node list is empty.
        /// </summary>
        private sealed class NearestDeltaFunction : java.util.function.Function
        {
            private readonly List all;

            internal NearestDeltaFunction(List all)
            {
                this.all = all;
            }

            public object apply(object value)
            {
                return all.stream()
                        .map(new ZoneDistanceFunction((ZoneNumber) value))
                        .min(new IntegerAscendingComparator());
            }

            public java.util.function.Function compose(java.util.function.Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, before);
            }

            public java.util.function.Function andThen(java.util.function.Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, after);
            }
        }

        /// <summary>
        /// Keeps only present Optionals, so DeltaValueSelector can unwrap each one without failing.
        /// </summary>
        private sealed class PresentDeltaFilter : java.util.function.Predicate
        {
            internal PresentDeltaFilter()
            {
            }

            public bool test(object value)
            {
                return ((Optional) value).isPresent();
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate) this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate) this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate) this, other);
            }
        }

        /// <summary>
        /// Unwraps the Integer from an Optional, which relies on PresentDeltaFilter having run
        /// first.
        /// </summary>
        private sealed class DeltaValueSelector : java.util.function.Function
        {
            internal DeltaValueSelector()
            {
            }

            public object apply(object value)
            {
                return (java.lang.Integer) ((Optional) value).get();
            }

            public java.util.function.Function compose(java.util.function.Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, before);
            }

            public java.util.function.Function andThen(java.util.function.Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, after);
            }
        }

        /// <summary>
        /// Orders boxed Integers ascending via Integer.compare, which avoids the overflow a plain
        /// subtraction could hit; min uses it to pick the smallest delta.
        /// </summary>
        private sealed class IntegerAscendingComparator : Comparator
        {
            internal IntegerAscendingComparator()
            {
            }

            public int compare(object first, object second)
            {
                return java.lang.Integer.compare(((java.lang.Integer) first).intValue(), ((java.lang.Integer) second).intValue());
            }

            public Comparator thenComparing(Comparator other)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator) this, other);
            }

            public bool equals(object other)
            {
                return java.lang.Object.instancehelper_equals((object) this, other);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed((Comparator) this);
            }

            public Comparator thenComparing(java.util.function.Function keyExtractor, Comparator keyComparator)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator) this, keyExtractor, keyComparator);
            }

            public Comparator thenComparing(java.util.function.Function keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparing((Comparator) this, keyExtractor);
            }

            public Comparator thenComparingInt(java.util.function.ToIntFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingInt((Comparator) this, keyExtractor);
            }

            public Comparator thenComparingLong(java.util.function.ToLongFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingLong((Comparator) this, keyExtractor);
            }

            public Comparator thenComparingDouble(java.util.function.ToDoubleFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingDouble((Comparator) this, keyExtractor);
            }
        }

        /// <summary>
        /// Absolute difference between the fixed target number and a code's number; target 20 and
        /// code 12 give 8, and swapping them gives the same result.
        /// </summary>
        private sealed class ZoneDistanceFunction : java.util.function.Function
        {
            private readonly ZoneNumber target;

            internal ZoneDistanceFunction(ZoneNumber target)
            {
                this.target = target;
            }

            public object apply(object value)
            {
                return java.lang.Integer.valueOf(java.lang.Math.abs(
                        target.getZoneNumber() - ((ZoneNumber) value).getZoneNumber()));
            }

            public java.util.function.Function compose(java.util.function.Function before)
            {
                return java.util.function.Function.__DefaultMethods.compose((java.util.function.Function) this, before);
            }

            public java.util.function.Function andThen(java.util.function.Function after)
            {
                return java.util.function.Function.__DefaultMethods.andThen((java.util.function.Function) this, after);
            }
        }

        /// <summary>
        /// Compares zone numbers for exact equality, not the ZoneNumber objects themselves.
        /// </summary>
        private sealed class ZoneNumberEqualityPredicate : java.util.function.Predicate
        {
            private readonly ZoneNumber target;

            internal ZoneNumberEqualityPredicate(ZoneNumber target)
            {
                this.target = target;
            }

            public bool test(object value)
            {
                return target.getZoneNumber() == ((ZoneNumber) value).getZoneNumber();
            }

            public java.util.function.Predicate @and(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.and((java.util.function.Predicate) this, other);
            }

            public java.util.function.Predicate negate()
            {
                return java.util.function.Predicate.__DefaultMethods.negate((java.util.function.Predicate) this);
            }

            public java.util.function.Predicate @or(java.util.function.Predicate other)
            {
                return java.util.function.Predicate.__DefaultMethods.or((java.util.function.Predicate) this, other);
            }
        }
    }
}
