/*
 * Perturbs entities by pulling hard nodes out of their routes and scattering them again. invoke
 * maps each input entity to a new entity made with copy(), and all moves are applied to that copy.
 * In each copy, every non-finalized route gives up the elements the condition watchdog picks as
 * hard nodes. The pooled elements are shuffled and each is appended to a randomly chosen route
 * among those that gave any up. Every route touched this way is flagged unassessed.
 */
namespace com.draravan.jopt.revision.@operator.c.b {
    [global::IKVM.Attributes.SourceFile(null)]
    public class ShuffleFilterOperator : global::com.draravan.jopt.revision.@operator.AlternateOperatorBase {
        #region Fields
        private int maxAssignableProbabilityScore;
        /// <summary>
        /// One watchdog per operator, created in the constructor and reused for every entity and
        /// route this operator handles.
        /// </summary>
        private global::com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog conditionWatchdog;
        #endregion
        #region Constructors
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShuffleFilterOperator(global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca) : base(ieca) {
            maxAssignableProbabilityScore = 10000;
            conditionWatchdog = new global::com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Example: routes A, B and C, with C finalized, and the watchdog picks two elements from A
        /// and one from B. Those three are removed, shuffled, and each is appended to A or B chosen
        /// at random. All three may end up on one route, an element may return to its own route,
        /// and C is neither read nor changed. If no route yields a hard node, the copy comes back
        /// with no element moved.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::com.draravan.jopt.member.bucket.entity.IEntity redistributeHardNodes(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            global::java.util.ArrayList removedElements;
            removedElements = new global::java.util.ArrayList();
            global::java.util.ArrayList affectedRoutes;
            affectedRoutes = new global::java.util.ArrayList();
            global::com.draravan.jopt.member.bucket.entity.IEntity entityCopy;
            // Every route change below goes to this copy; the entity passed in is only used to
            // make it.
            entityCopy = entity.copy();
            global::java.util.Iterator routeIterator;
            routeIterator = entityCopy.getRoutes().iterator();
            while (routeIterator.hasNext())
            {
                global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;
                route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)routeIterator.next();
                // Finalized routes neither give up elements nor receive any, since only routes put
                // into affectedRoutes can be targets.
                if (route.isFinalized())
                {
                    continue;
                }
                global::java.util.ArrayList elements;
                // The watchdog is handed its own list rather than the route's collection, so the
                // removal below changes only the route.
                elements = new global::java.util.ArrayList((global::java.util.Collection)route.getRouteOptimizableElements());
                global::java.util.List hardNodes;
                // The two flags are passed as they stand; the returned list is treated as the set
                // of hard nodes to move.
                hardNodes = conditionWatchdog.filterHardNode(getAssessor(), route, elements, true, false);
                if (!hardNodes.isEmpty())
                {
                    removedElements.addAll(hardNodes);
                    route.removeAllFromOptimizableElements(hardNodes);
                    // A route that lost elements stays flagged unassessed even if it later gets
                    // some back.
                    route.setIsUnassessed(true);
                    affectedRoutes.add(route);
                }
            }
            long seed;
            // A nanoTime seed gives a different order on each call; the shuffle uses this Random,
            // while route picks below use ThreadLocalRandom through nextInt.
            seed = global::java.lang.System.nanoTime();
            global::java.util.Collections.shuffle(removedElements, new global::java.util.Random(seed));
            global::java.util.Iterator elementIterator;
            elementIterator = removedElements.iterator();
            while (elementIterator.hasNext())
            {
                global::com.draravan.jopt.member.unit.IOptimizationElement element;
                element = (global::com.draravan.jopt.member.unit.IOptimizationElement)elementIterator.next();
                int routeIndex;
                routeIndex = 0;
                // removedElements gains entries only when a route is added to affectedRoutes, so
                // whenever this loop body runs there is at least one route; the guard simply keeps
                // index 0 otherwise.
                if (affectedRoutes.size() > 0)
                {
                    routeIndex = nextInt(affectedRoutes.size()).intValue();
                }
                global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute targetRoute;
                targetRoute = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)affectedRoutes.get(routeIndex);
                // Each element gets an independently drawn route: with two affected routes, each
                // element has even odds of landing on either one.
                targetRoute.addOptimizableElement(element);
                targetRoute.setIsUnassessed(true);
            }
            return entityCopy;
        }

        /// <summary>
        /// Adapter that lets ShuffleFunction reach the private redistributeHardNodes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)]
        private global::com.draravan.jopt.member.bucket.entity.IEntity mapEntity(global::com.draravan.jopt.member.bucket.entity.IEntity entity)
        {
            global::com.draravan.jopt.member.bucket.entity.IEntity result;
            result = this.redistributeHardNodes(entity);
            return result;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        public override global::java.util.List invoke(global::java.util.List l)
        {
            // Null or empty input is rejected before any entity is copied.
            if (l == null || l.isEmpty())
            {
                string message;
                message = "Entities can't be empty or null!";
                throw new global::java.lang.IllegalArgumentException(message);
            }
            // Output keeps the input's order and size: entry i of the result is the copy built
            // from entry i of the input.
            return (global::java.util.List)((global::java.util.Collection)l).stream().map(new global::com.draravan.jopt.revision.@operator.c.b.ShuffleFilterOperator.ShuffleFunction(this)).collect(global::java.util.stream.Collectors.toList());
        }

        public override int getMaxAssignableProbabilityScore()
        {
            return maxAssignableProbabilityScore;
        }

        public override void setMaxAssignableProbabilityScore(int score)
        {
            maxAssignableProbabilityScore = score;
        }

        public override int getNumRequiredEntites()
        {
            return 1;
        }
        #endregion
        #region Nested Types
        /// <summary>
        /// Mapping function bound to its owning operator, so each copy uses that operator's
        /// watchdog, assessor and random route picks.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private sealed class ShuffleFunction : global::java.util.function.Function
        {
            #region Fields
            private readonly global::com.draravan.jopt.revision.@operator.c.b.ShuffleFilterOperator owner;
            #endregion
            #region Constructors
            internal ShuffleFunction(global::com.draravan.jopt.revision.@operator.c.b.ShuffleFilterOperator owner) { this.owner = owner; }
            #endregion
            #region Methods
            public object apply(object entity)
            {
                return owner.mapEntity((global::com.draravan.jopt.member.bucket.entity.IEntity)entity);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function compose(global::java.util.function.Function before)
            {
                return global::java.util.function.Function.__DefaultMethods.compose(this, before);
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            public global::java.util.function.Function andThen(global::java.util.function.Function after)
            {
                return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
            }
            #endregion
        }
        #endregion
    }
}
