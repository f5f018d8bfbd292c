/*
 * Two abstract bases give operators a shared request wrapper, a probability score capped by a
 * maximum each subclass defines, a cost assessor fixed at construction, and a random-number
 * helper. request first copies each non-null input entity's current joined cost into that entity's
 * invoked-operator controller. It then lets the subclass's invoke build the result list, and
 * finally marks each non-null result entity with this operator as the last one invoked. The two
 * classes carry the same code and differ only in the second interface they implement besides
 * IOperator. The nested predicate and consumer classes are the bodies of those two stream passes.
 */
namespace com.draravan.jopt.revision.@operator {
    [global::IKVM.Attributes.SourceFile(null)]
    [global::IKVM.Attributes.Implements(new string[] {"com.draravan.jopt.revision.operator.c"})]
    public abstract class OperatorBase : global::java.lang.Object, global::com.draravan.jopt.revision.@operator.RequestOperator, global::com.draravan.jopt.revision.@operator.IOperator {
        #region Fields
        // Starts at 1 in the constructor; setProbabilityScore caps it at
        // getMaxAssignableProbabilityScore, but the constructor's starting value is never checked
        // against that cap.
        private int probabilityScore;
        // Held exactly as passed to the constructor and never reassigned; nothing in this class
        // calls it, it is only handed out by getAssessor.
        private global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;
        #endregion
        #region Methods
        // Subclass hook that does the operator's actual work; callers go through request so the
        // joined-cost and last-operator bookkeeping runs around it. The returned list may be the
        // input list itself or a new one.
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract global::java.util.List invoke(global::java.util.List entities);

        // Upper bound that setProbabilityScore clamps to; each subclass keeps its own value.
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract int getMaxAssignableProbabilityScore();

        // Changing the cap does not touch a score already stored, so a score above a newly lowered
        // cap stays until setProbabilityScore is called again.
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract void setMaxAssignableProbabilityScore(int score);

        // Number of entities the operator wants in its input list;
        // StreamHelper.createAssessedNeighbours builds exactly that many entries before calling
        // request.
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract int getNumRequiredEntites();

        public virtual global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor getAssessor()
        {
            return assessor;
        }

        // Records this operator as the entity's last invoked operator; reached only through
        // InvokedOperatorConsumer, for entries of the list invoke returned.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void markInvokedOperator(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            entity.getEntityInvokedOperatorController().setLastInvokedOperator(this);
        }

        // Static because it needs only the entity: it stores the entity's joined cost as it is at
        // the moment of the call, and request calls it before invoke runs.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void recordJoinedCost(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            entity.getEntityInvokedOperatorController().setLastJoinedCost(entity.getJoinedCost());
        }

        public virtual int getProbabilityScore()
        {
            return probabilityScore;
        }

        // Uses the runtime class, so a subclass such as ShuffleFilterOperator reports its own
        // simple name rather than the base class name.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getTitle()
        {
            return global::java.lang.Object.instancehelper_getClass(this).getSimpleName();
        }

        // Every operator starts with probability score 1 and keeps the given assessor for its
        // lifetime; the constructor is protected so only subclasses create instances.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal OperatorBase(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
        {
            probabilityScore = 1;
            assessor = ieca;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public virtual global::java.util.List request(global::java.util.List l)
        {
            ((global::java.util.Collection)l).stream().filter(new global::com.draravan.jopt.revision.@operator.OperatorBase.NonNullEntityPredicate()).forEach(new global::com.draravan.jopt.revision.@operator.OperatorBase.JoinedCostConsumer());
            global::java.util.List result;
            // Runs only after every non-null input entity has had its joined cost recorded, since
            // forEach on the stream above completes before this line.
            result = invoke(l);
            ((global::java.util.Collection)result).stream().filter(new global::com.draravan.jopt.revision.@operator.OperatorBase.NonNullEntityPredicate()).forEach(new global::com.draravan.jopt.revision.@operator.OperatorBase.InvokedOperatorConsumer(this));
            // The caller receives invoke's own list, so the marks set above are on exactly the
            // entities it gets back.
            return result;
        }

        // Draws from the calling thread's ThreadLocalRandom and boxes the value; the result lies
        // from 0 to bound - 1, so bound 3 gives 0, 1 or 2. A bound of zero or less makes nextInt
        // throw IllegalArgumentException.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::java.lang.Integer nextInt(int bound)
        {
            return global::java.lang.Integer.valueOf(global::java.util.concurrent.ThreadLocalRandom.current().nextInt(bound));
        }

        // Example: a ShuffleFilterOperator with score 1 prints as "ShuffleFilterOperator
        // probability: 1".
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return new global::java.lang.StringBuilder().append(""
            ).append(this.getTitle()
            ).append(" probability: "
            ).append(this.getProbabilityScore()).toString();
        }

        // Clamps only from above: with a cap of 10000, 12000 is stored as 10000 and 500 as 500,
        // while zero or negative values are stored unchanged. The cap is read at call time through
        // the virtual getter, so the subclass's current cap applies.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setProbabilityScore(int score)
        {
            if (score > this.getMaxAssignableProbabilityScore()) {
                probabilityScore = this.getMaxAssignableProbabilityScore();
            } else {
                probabilityScore = score;
            }
        }
        #endregion
        #region Nested Types
        // Filter used by both passes in request to skip null list entries without removing them
        // from the list.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NonNullEntityPredicate : global::java.util.function.Predicate
        {
            #region Constructors
            internal NonNullEntityPredicate() { }
            #endregion
            #region Methods
            public bool test(object entity)
            {
                return global::java.util.Objects.nonNull((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
            }

            /// <summary>
            /// The and, negate and or members forward to the Predicate interface's default
            /// implementations, so composed predicates behave as they would in Java.
            /// </summary>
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
        // Stateless consumer for the pass before invoke; it forwards each non-null entity to the
        // static recordJoinedCost.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class JoinedCostConsumer : global::java.util.function.Consumer
        {
            #region Constructors
            internal JoinedCostConsumer() { }
            #endregion
            #region Methods
            public void accept(object entity)
            {
                global::com.draravan.jopt.revision.@operator.OperatorBase.recordJoinedCost((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
            #endregion
        }
        // Keeps the operator that created it, so each result entity is marked with that particular
        // operator instance.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class InvokedOperatorConsumer : global::java.util.function.Consumer
        {
            #region Fields
            private readonly global::com.draravan.jopt.revision.@operator.OperatorBase owner;
            #endregion
            #region Constructors
            internal InvokedOperatorConsumer(global::com.draravan.jopt.revision.@operator.OperatorBase owner) { this.owner = owner; }
            #endregion
            #region Methods
            public void accept(object entity)
            {
                this.owner.markInvokedOperator((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
            #endregion
        }
        #endregion
    }

    /// <summary>
    /// Same members and request flow as OperatorBase, but implementing MoveOperator in place of
    /// RequestOperator. Its fields are its own, so the two bases share no state.
    /// PassThroughOperator and ShuffleFilterOperator extend this class.
    /// </summary>
    [global::IKVM.Attributes.SourceFile(null)]
    [global::IKVM.Attributes.Implements(new string[] {"com.draravan.jopt.revision.operator.d"})]
    public abstract class AlternateOperatorBase : global::java.lang.Object, global::com.draravan.jopt.revision.@operator.MoveOperator, global::com.draravan.jopt.revision.@operator.IOperator {
        #region Fields
        private int probabilityScore;
        // ShuffleFilterOperator reads this through getAssessor and hands it to its condition
        // watchdog when picking hard nodes.
        private global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor assessor;
        #endregion
        #region Methods
        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract int getMaxAssignableProbabilityScore();

        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract global::java.util.List invoke(global::java.util.List entities);

        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract void setMaxAssignableProbabilityScore(int score);

        [global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
        public abstract int getNumRequiredEntites();

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private void markInvokedOperator(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            entity.getEntityInvokedOperatorController().setLastInvokedOperator(this);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static void recordJoinedCost(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            entity.getEntityInvokedOperatorController().setLastJoinedCost(entity.getJoinedCost());
        }

        public virtual int getProbabilityScore()
        {
            return probabilityScore;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getTitle()
        {
            return global::java.lang.Object.instancehelper_getClass(this).getSimpleName();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal AlternateOperatorBase(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
        {
            probabilityScore = 1;
            assessor = ieca;
        }

        public virtual global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor getAssessor()
        {
            return assessor;
        }

        // Same two-pass bookkeeping as OperatorBase.request: joined costs recorded on the non-null
        // inputs before invoke, and this operator marked on the non-null outputs after it.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public virtual global::java.util.List request(global::java.util.List l)
        {
            ((global::java.util.Collection)l).stream().filter(new global::com.draravan.jopt.revision.@operator.AlternateOperatorBase.NonNullEntityFilter()).forEach(new global::com.draravan.jopt.revision.@operator.AlternateOperatorBase.JoinedCostRecorder());
            global::java.util.List result;
            result = invoke(l);
            ((global::java.util.Collection)result).stream().filter(new global::com.draravan.jopt.revision.@operator.AlternateOperatorBase.NonNullEntityFilter()).forEach(new global::com.draravan.jopt.revision.@operator.AlternateOperatorBase.InvokedOperatorRecorder(this));
            return result;
        }

        // ShuffleFilterOperator calls this to pick a target route; the range is 0 to bound - 1,
        // and bound must be positive.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::java.lang.Integer nextInt(int bound)
        {
            return global::java.lang.Integer.valueOf(global::java.util.concurrent.ThreadLocalRandom.current().nextInt(bound));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return new global::java.lang.StringBuilder().append(""
            ).append(this.getTitle()
            ).append(" probability: "
            ).append(this.getProbabilityScore()).toString();
        }

        // Clamps only from above; PassThroughOperator and ShuffleFilterOperator start with a cap
        // of 10000, so for them any score up to 10000 is kept as given.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setProbabilityScore(int score)
        {
            if (score > this.getMaxAssignableProbabilityScore()) {
                probabilityScore = this.getMaxAssignableProbabilityScore();
            } else {
                probabilityScore = score;
            }
        }
        #endregion
        #region Nested Types
        // Null filter shared by both passes in request, matching
        // OperatorBase.NonNullEntityPredicate.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class NonNullEntityFilter : global::java.util.function.Predicate
        {
            #region Constructors
            internal NonNullEntityFilter() { }
            #endregion
            #region Methods
            public bool test(object entity)
            {
                return global::java.util.Objects.nonNull((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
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
        // Forwards each non-null input entity to recordJoinedCost before invoke runs.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class JoinedCostRecorder : global::java.util.function.Consumer
        {
            #region Constructors
            internal JoinedCostRecorder() { }
            #endregion
            #region Methods
            public void accept(object entity)
            {
                global::com.draravan.jopt.revision.@operator.AlternateOperatorBase.recordJoinedCost((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
            #endregion
        }
        // Marks each non-null result entity with the owning operator once invoke has returned.
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class InvokedOperatorRecorder : global::java.util.function.Consumer
        {
            #region Fields
            private readonly global::com.draravan.jopt.revision.@operator.AlternateOperatorBase owner;
            #endregion
            #region Constructors
            internal InvokedOperatorRecorder(global::com.draravan.jopt.revision.@operator.AlternateOperatorBase owner) { this.owner = owner; }
            #endregion
            #region Methods
            public void accept(object entity)
            {
                this.owner.markInvokedOperator((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
            {
                return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
            }
            #endregion
        }
        #endregion
    }
}
