/*
 * Builds neighbour entities for a search step. createAssessedNeighbours asks an operator selector
 * for an operator, fills an input list of the size that operator wants, runs it through request,
 * and assesses every entity returned. It repeats with a newly selected operator while reselection
 * is allowed and the result brings nothing new. CreateArrayListCollector supplies the collector
 * that gathers the input list. The nested IntFunction, Predicate, Consumer and Supplier classes
 * each forward to one private static method, and StreamHelper itself holds no state and cannot be
 * instantiated.
 */
namespace com.draravan.jopt.revision.@operator.e {
    [global::IKVM.Attributes.SourceFile(null)]
    public sealed class StreamHelper : global::java.lang.Object {
        #region Methods
        /// <summary>
        /// Collects a stream into a new ArrayList created with the given initial capacity. The
        /// capacity is only a sizing hint, so more elements still fit. A negative value makes the
        /// ArrayList constructor throw IllegalArgumentException when the collector creates its
        /// list.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("<T:Ljava/lang/Object;>(I)Ljava/util/stream/Collector<TT;*Ljava/util/ArrayList<TT;>;>;")]
        public static global::java.util.stream.Collector CreateArrayListCollector(int capacity)
        {
            return global::java.util.stream.Collectors.toCollection(new global::com.draravan.jopt.revision.@operator.e.StreamHelper.ArrayListSupplier(capacity));
        }
        /// <summary>
        /// Draws an operator from the selector and requests it with as many entities as it needs,
        /// each taken from the supplier (without one, the list's first entity); the results are
        /// assessed. With reselect on, a result holding only entities already in the list (nothing
        /// new) is dropped and another operator drawn, at most numReselects times.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Ljava/util/function/Supplier<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/revision/algorithm/heuristic/helper/operatorselection/IOperatorSelector;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;ZI)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public static global::java.util.List createAssessedNeighbours(global::java.util.List entities, global::java.util.function.Supplier supplier, global::com.draravan.jopt.revision.algorithm.heuristic.helper.operatorselection.IOperatorSelector ios, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, bool reselect, int numReselects)
        {
            // A supplier, when given, always takes priority over the list, even a non-empty one.
            // Without one, every slot is filled from entities.get(0), so entities must hold at
            // least one element.
            global::java.util.function.IntFunction source = supplier != null ? new global::com.draravan.jopt.revision.@operator.e.StreamHelper.SupplierItemFunction(supplier) : new global::com.draravan.jopt.revision.@operator.e.StreamHelper.ListItemFunction(entities);
            global::java.util.List result;
            int reselects = 0;
            // Loop condition, left to right: with reselect false the loop ends after one pass, and
            // neither the counter nor the check runs. Otherwise the counter allows numReselects
            // extra passes; for example, numReselects 2 gives at most three operators drawn (0<2,
            // 1<2, then 2<2 stops). A result made only of entities equal to ones in entities, or
            // an empty result since allMatch is true on an empty stream, triggers another pass.
            // Discarded results have already been assessed.
            do {
                // Each pass draws from the selector again, so a reselect may draw the same
                // operator as before.
                global::com.draravan.jopt.revision.@operator.IOperator op = ios.select();
                int required = op.getNumRequiredEntites();
                // Example: an operator needing 3 entities gets, without a supplier, a list holding
                // the first entity three times, and with a supplier, the results of three separate
                // get() calls. An operator needing 0 gets an empty list.
                global::java.util.List input = (global::java.util.List)global::java.util.stream.IntStream.range(0, required).mapToObj(source).collect(CreateArrayListCollector(required));
                result = op.request(input);
                ((global::java.util.Collection)result).stream().forEach(new global::com.draravan.jopt.revision.@operator.e.StreamHelper.AssessConsumer(assessor));
            } while (reselect && reselects++ < numReselects && ((global::java.util.Collection)result).stream().allMatch(new global::com.draravan.jopt.revision.@operator.e.StreamHelper.ContainsPredicate(entities)));
            // This is the last result drawn, which may still hold only existing entities once the
            // reselects are used up.
            return result;
        }
        /// <summary>
        /// Assesses one entity with the flag false; called for every result entity before the
        /// reselect check.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void assess(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor, global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            assessor.assess(entity, false);
        }
        /// <summary>
        /// Ignores the index and always returns the first list element, which is how a missing
        /// supplier is handled.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.bucket.entity.IEntity firstEntity(global::java.util.List list, int index)
        {
            return (global::com.draravan.jopt.member.bucket.entity.IEntity)list.get(0);
        }
        /// <summary>
        /// Ignores the index; each call pulls one more entity from the supplier.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::com.draravan.jopt.member.bucket.entity.IEntity supplyEntity(global::java.util.function.Supplier supplier, int index)
        {
            return (global::com.draravan.jopt.member.bucket.entity.IEntity)supplier.get();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static global::java.util.ArrayList createArrayList(int capacity)
        {
            return new global::java.util.ArrayList(capacity);
        }
        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private StreamHelper()
        {
        }
        #endregion
        #region Nested Types
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ListItemFunction : global::java.util.function.IntFunction
        {
            #region Fields
            private readonly global::java.util.List list;
            #endregion
            #region Constructors
            internal ListItemFunction(global::java.util.List list) { this.list = list; }
            #endregion
            #region Methods
            public object apply(int index)
            {
                return global::com.draravan.jopt.revision.@operator.e.StreamHelper.firstEntity(list, index);
            }
            #endregion
        }
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class SupplierItemFunction : global::java.util.function.IntFunction
        {
            #region Fields
            private readonly global::java.util.function.Supplier supplier;
            #endregion
            #region Constructors
            internal SupplierItemFunction(global::java.util.function.Supplier supplier) { this.supplier = supplier; }
            #endregion
            #region Methods
            public object apply(int index)
            {
                return global::com.draravan.jopt.revision.@operator.e.StreamHelper.supplyEntity(supplier, index);
            }
            #endregion
        }
        /// <summary>
        /// Membership test against the original entities list via contains, which compares with
        /// equals; allMatch uses it to decide whether a result brings anything new.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ContainsPredicate : global::java.util.function.Predicate
        {
            #region Fields
            private readonly global::java.util.List list;
            #endregion
            #region Constructors
            internal ContainsPredicate(global::java.util.List list) { this.list = list; }
            #endregion
            #region Methods
            public bool test(object entity)
            {
                return list.contains((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate @and(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.and(this, other);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate negate()
            {
                return global::java.util.function.Predicate.__DefaultMethods.negate(this);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Predicate or(global::java.util.function.Predicate other)
            {
                return global::java.util.function.Predicate.__DefaultMethods.or(this, other);
            }
            #endregion
        }
        /// <summary>
        /// Holds the assessor so forEach can assess each result entity in turn.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class AssessConsumer : global::java.util.function.Consumer
        {
            #region Fields
            private readonly global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;
            #endregion
            #region Constructors
            internal AssessConsumer(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor) { this.assessor = assessor; }
            #endregion
            #region Methods
            public void accept(object entity)
            {
                global::com.draravan.jopt.revision.@operator.e.StreamHelper.assess(assessor, (global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
            #endregion
        }
        /// <summary>
        /// Gives toCollection a new ArrayList of the requested capacity each time the collector
        /// needs a container.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ArrayListSupplier : global::java.util.function.Supplier
        {
            #region Fields
            private readonly int capacity;
            #endregion
            #region Constructors
            internal ArrayListSupplier(int capacity) { this.capacity = capacity; }
            #endregion
            #region Methods
            public object get()
            {
                return global::com.draravan.jopt.revision.@operator.e.StreamHelper.createArrayList(capacity);
            }
            #endregion
        }
        #endregion
    }
}
