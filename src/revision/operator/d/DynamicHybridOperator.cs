/*
 * Wraps another move operator and filters what it returns by cost. The constructor builds the
 * inner operator by reflection from a class passed in, handing it the same cost assessor. invoke
 * runs the inner operator on the input entities and finds the entities it produced that were not
 * in the input. It re-assesses the input and those new entities so their joined costs are current.
 * It then returns the input unchanged, all candidates, or only the candidates cheaper than the
 * first input entity after sorting, with that entity appended.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.revision.@operator;
using IKVM.Attributes;
using java.lang;
using java.lang.reflect;
using java.util;
using java.util.function;
using java.util.stream;

namespace com.draravan.jopt.revision.@operator.d
{
    [SourceFile(null)]
    public class DynamicHybridOperator : OperatorBase
    {
        /// <summary>
        /// Operator that does the actual moves; set once in the constructor and used by invoke,
        /// getTitle and the required-entity count.
        /// </summary>
        private IOperator innerOperator;
        /// <summary>
        /// Starts at 10000. It is only stored and returned through the getter and setter; nothing
        /// in this class reads it.
        /// </summary>
        private int maxAssignableProbabilityScore;
        /// <summary>
        /// Reported by getNumRequiredEntites; taken from the inner operator so this wrapper asks
        /// for as many entities as the operator it wraps.
        /// </summary>
        private int numRequiredEntities;
        [SpecialName]
        private static ikvm.@internal.CallerID callerId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/lang/Class<+Lcom/draravan/jopt/revision/operator/MoveOperator;>;)V")]
        public DynamicHybridOperator(IEntityCostAssessor ieca, Class operatorClass) : base(ieca)
        {
            // Defaults set before the reflective construction; numRequiredEntities is overwritten
            // below with the inner operator's value.
            maxAssignableProbabilityScore = 10000;
            numRequiredEntities = 1;
            try {
                // getConstructor only finds a public constructor whose single parameter is
                // IEntityCostAssessor, so operatorClass must declare one. Each reflection
                // exception listed below is caught and ignored.
                innerOperator = ((IOperator) operatorClass.getConstructor(new Class[] { ikvm.@internal.ClassLiteral<IEntityCostAssessor>.Value }, GetCallerId()).newInstance(new object[] { ieca }, GetCallerId()));
            } catch (InstantiationException) {
            } catch (IllegalAccessException) {
            } catch (IllegalArgumentException) {
            } catch (InvocationTargetException) {
            } catch (NoSuchMethodException) {
            } catch (java.lang.SecurityException) {
            }

            // Reads the count from the freshly built inner operator.
            numRequiredEntities = innerOperator.getNumRequiredEntites();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool isCostBelow(double threshold, IEntity entity)
        {
            // Strict comparison: an entity whose cost equals the threshold is not counted as
            // cheaper.
            return entity.getJoinedCost() < (double) threshold;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private void reassessEntity(IEntity entity)
        {
            // Marks the entity as unassessed before calling assess, so the assessor computes a
            // fresh cost for it.
            entity.setIsUnassessed(true);
            getAssessor().assess(entity, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static bool isNotInList(List list, IEntity entity)
        {
            // Uses List.contains, so membership follows the entities' equals method, not reference
            // identity alone.
            return !list.contains(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Synthetic)]
        private void resetAssessment(IEntity entity)
        {
            // Same two steps as reassessEntity; invoke applies it to the input entities and
            // reassessEntity to the new ones.
            entity.setIsUnassessed(true);
            getAssessor().assess(entity, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override List invoke(List l)
        {
            // A null or empty list is rejected before the inner operator runs.
            if (l == null || l.isEmpty()) {
                throw new IllegalArgumentException("Entities can't be empty or null!");
            }

            List candidates = innerOperator.invoke(l);
            // Candidates that were already in the input list are dropped; only entities the inner
            // operator created remain.
            List newEntities = ((List) ((Collection) candidates).stream().filter(new NotInListPredicate(l)).collect(Collectors.toList()));
            if (newEntities.isEmpty()) {
                // When the inner operator produced nothing new, its output is returned as it is,
                // with no re-assessment or cost filtering.
                return candidates;
            }

            ((Collection) l).stream().forEach(new ResetAssessmentConsumer(this));
            ((Collection) newEntities).stream().forEach(new ReassessEntityConsumer(this));
            // Runs after every input entity has been reset and each new entity reassessed, so the
            // sort below and the cost checks read fresh joined costs.
            List sortedEntities = ((List) ((Collection) l).stream().sorted(EntityComparators.CostComparator).collect(Collectors.toList()));
            // The first entity of the input sorted by EntityComparators.CostComparator becomes the
            // reference; the input is non-empty, so get(0) exists.
            IEntity referenceEntity = ((IEntity) sortedEntities.get(0));
            double referenceCost = (double) referenceEntity.getJoinedCost();
            // Candidates, old and new, whose joined cost is strictly below the reference entity's
            // cost.
            List cheaperEntities = ((List) ((Collection) candidates).stream().filter(new CostBelowPredicate(referenceCost)).collect(Collectors.toList()));
            if (cheaperEntities.isEmpty()) {
                // No candidate beats the reference, so the original input list is returned.
                return l;
            }

            if (cheaperEntities.size() == candidates.size()) {
                // Every candidate is cheaper, so the full candidate list is returned without
                // adding the reference entity.
                return candidates;
            }

            // Example: input A (cost 10, first after sorting) and B, candidates A, C (8) and D
            // (15). C and D are new, only C is below 10, so the result is C followed by A.
            cheaperEntities.add(referenceEntity);
            return cheaperEntities;
        }

        public override int getMaxAssignableProbabilityScore()
        {
            return maxAssignableProbabilityScore;
        }

        public override void setMaxAssignableProbabilityScore(int i)
        {
            maxAssignableProbabilityScore = i;
        }

        public override int getNumRequiredEntites()
        {
            return numRequiredEntities;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getTitle()
        {
            // Example: an inner operator whose class has the simple name SwapOperator gives the
            // title "DynamicHybridSwapOperator".
            return "DynamicHybrid" + java.lang.Object.instancehelper_getClass(innerOperator).getSimpleName();
        }

        internal static ikvm.@internal.CallerID GetCallerId()
        {
            // Created on first call and then reused; passed to the reflective getConstructor and
            // newInstance calls in the constructor.
            if (callerId == null) callerId = new CallerIdHolder();
            return callerId;
        }

        private sealed class CallerIdHolder : ikvm.@internal.CallerID
        {
            internal CallerIdHolder()
            {}
        }

        [SpecialName]
        private sealed class NotInListPredicate : Predicate
        {
            private readonly List list;

            internal NotInListPredicate(List list)
            {
                this.list = list;
            }

            public bool test(object entity)
            {
                // Keeps the entity when it is not in the list captured at construction, which is
                // the input list in invoke.
                return isNotInList(list, (IEntity) entity);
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

        [SpecialName]
        private sealed class ResetAssessmentConsumer : Consumer
        {
            private readonly DynamicHybridOperator owner;

            internal ResetAssessmentConsumer(DynamicHybridOperator owner)
            {
                this.owner = owner;
            }

            public void accept(object entity)
            {
                // Forwards each streamed entity to resetAssessment on the owning operator.
                owner.resetAssessment((IEntity) entity);
            }

            [SpecialName]
            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class ReassessEntityConsumer : Consumer
        {
            private readonly DynamicHybridOperator owner;

            internal ReassessEntityConsumer(DynamicHybridOperator owner)
            {
                this.owner = owner;
            }

            public void accept(object entity)
            {
                // Forwards each streamed entity to reassessEntity on the owning operator.
                owner.reassessEntity((IEntity) entity);
            }

            [SpecialName]
            public Consumer andThen(Consumer after)
            {
                return Consumer.__DefaultMethods.andThen(this, after);
            }
        }

        [SpecialName]
        private sealed class CostBelowPredicate : Predicate
        {
            /// <summary>
            /// Joined cost of the reference entity; candidates must be strictly cheaper to pass.
            /// </summary>
            private readonly double threshold;

            internal CostBelowPredicate(double threshold)
            {
                this.threshold = threshold;
            }

            public bool test(object entity)
            {
                return isCostBelow(threshold, (IEntity) entity);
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
