/*
 * Runs an entity through a chain of up to three warning-producing steps and then an optimization
 * run, and offers helpers that strip warned nodes from an entity's routes or split off part of its
 * routes. The three setters each build an assessor function through PostStepOptimizer, wrap it in
 * an EntityWarningAlgorithm and store it in a field. ProcessEntity reads those fields, so a step
 * takes part only if its setter ran first. Route editing works through small nested Function,
 * Predicate and Consumer classes passed to Java streams and forEach, each forwarding to a helper
 * of the router. Warned nodes are matched to route content by comparing the string ids returned by
 * getId.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.body.scheme;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.util.Events;
using com.draravan.jopt.util.EntityRouting2;
using com.google.common.collect;
using org.apache.commons.lang3.tuple;


namespace com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepOptimization
{
        public sealed partial class PostStepRouter : java.lang.Object
        {
            /// <summary>
            /// First step of the ProcessEntity chain. It stays null until SetInitialStep runs, and
            /// a null step is skipped.
            /// </summary>
            private EntityWarningAlgorithm initialStep;
            
            /// <summary>
            /// Middle step of the chain. It stays null until SetPropertyStep runs.
            /// </summary>
            private EntityWarningAlgorithm propertyStep;
            
            /// <summary>
            /// Last step of the chain. It stays null until SetViolationStep runs.
            /// </summary>
            private EntityWarningAlgorithm violationStep;

            /// <summary>
            /// Leaves all three steps null, so a fresh router passes entities straight to the
            /// optimization run.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PostStepRouter()
            {
            }

            /// <summary>
            /// Builds the entity assessor from the cost assessor and stores it as the first step; a
            /// second call replaces the earlier step. The same cost assessor goes both to the
            /// factory and to the EntityWarningAlgorithm, and o is passed through unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;)V")]
            public void SetInitialStep(IEntityCostAssessor ieca, java.util.Optional o)
            {
                var fnc = PostStepOptimizer.CreateEntityAssessor(ieca);
                var pa = new EntityWarningAlgorithm(ieca, o, fnc);
                initialStep = pa;
            }

            /// <summary>
            /// Plain cast, so a warning of another type fails the cast instead of being skipped.
            /// WarningElementCaster calls this.
            /// </summary>
            private static ActionRequiredWarning ToActionRequiredWarning(IWarningEvent warning)
            {
                return (ActionRequiredWarning)warning;
            }

            /// <summary>
            /// Runs ie through the configured steps, then optimizes the result and pairs the final
            /// entity with every warning the steps produced. With no step set, ie goes straight to
            /// the optimization and the warning set is empty. The calling thread blocks until the
            /// run ends or times out.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;)Lorg/apache/commons/lang3/tuple/Pair<Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/Collection<Lcom/draravan/jopt/framework/codedefinition/IWarningEvent;>;>;")]
            public Pair ProcessEntity(IEntity ie)
            {
                IEntity entity = ie;
                // LinkedHashSet keeps warnings in the order the steps report them and drops
                // repeats that compare equal. A warning reported by two steps therefore appears
                // once.
                java.util.Set warningSet = new java.util.LinkedHashSet();

                java.util.LinkedList assessors = new java.util.LinkedList();

                // Steps run in the fixed order initial, property, violation. Any step whose setter
                // never ran is left out of the list.
                if (initialStep != null)
                {
                    assessors.add(this.initialStep);
                }

                if (propertyStep != null)
                {
                    assessors.add(this.propertyStep);
                }

                if (this.violationStep != null)
                {
                    assessors.add(this.violationStep);
                }

                var suchAssessorEnumerator = assessors.iterator();

                while (suchAssessorEnumerator.hasNext())
                {
                    var assessor = (EntityWarningAlgorithm)suchAssessorEnumerator.next();

                    // Each step receives the entity produced by the step before it, so one entity
                    // is threaded through the chain. The first step gets ie itself.
                    var assessorResult = assessor.PairWithWarnings(entity);

                    entity = (IEntity)assessorResult.getKey();

                    warningSet.addAll((java.util.Collection)assessorResult.getValue());
                }

                // The chained entity becomes the start entity of a new Optimization.
                var optimization = new Optimization();
                optimization.setInitialEntity(entity);

                // The scheme takes the optimization in its constructor, so it can only be attached
                // after the optimization exists.
                var optimizationScheme = new EmptyScheme(optimization);
                optimization.setOptimizationScheme(optimizationScheme);

                try
                {
                    // Waits at most 60 seconds. A timeout, an interruption or a failed run lands
                    // in the catch below, and entity then keeps the chained result from the steps.
                    // A successful result is also printed to standard output.
                    var result = (IOptimizationResult)optimization.startRunAsync().get(60, java.util.concurrent.TimeUnit.SECONDS);
                    entity = result.getResultEntity();
                    java.lang.System.@out.println(result);
                }
                catch (System.Exception e)
                {
                    // Exceptions that map to java.lang.Exception have their stack trace printed
                    // and are swallowed, so the method still returns a pair. Anything else is
                    // rethrown.
                    var mapped = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
                    if (mapped is object)
                    {
                        java.lang.Throwable.instancehelper_printStackTrace(mapped);
                    }
                    else
                    {
                        throw;
                    }
                }

                // The key is the optimized entity, or the output of the steps if the run failed.
                // The value is the collected warning set.
                return Pair.of(entity, warningSet);
            }

            /// <summary>
            /// Returns the id of the node a warning points to; the node must be an
            /// IOptimizationElement. WarningElementIdMapper calls this.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string GetWarningNodeId(ActionRequiredWarning warning)
            {
                return ((IOptimizationElement)warning.GetNode()).getId();
            }

            /// <summary>
            /// Appends only while routes holds fewer than limit entries, so repeated calls over a
            /// route list keep its first limit routes. With a limit of 0 nothing is added.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void AddRouteBelowLimit(java.util.List routes, int limit, ILogicEntityRoute route)
            {
                if (routes.size() < limit)
                {
                    ((java.util.List)routes).add(route);
                }
            }

            /// <summary>
            /// Reports whether any of the four route lists holds an element with a warned id.
            /// Example: with warnedIds [A], pillars with ids A and B and the other lists empty,
            /// pillarsToDelete is [A], so it returns true. UnassessedRoutePredicate calls this.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool MarkRouteUnassessed(java.util.List warnedIds, IEntity entity, ILogicEntityRoute route)
            {
                java.util.List pillarsToDelete = this.checkRouteContainsElements(warnedIds, route.getRoutePillars());

                java.util.List optimizableElementsToDelete = this.checkRouteContainsElements(warnedIds, route.getRouteOptimizableElements());

                java.util.List noneOptimizableElementsToDelete = this.checkRouteContainsElements(warnedIds, route.getRouteNoneOptimizableElements());

                java.util.List optionalOptimizableElementsToDelete = this.checkRouteContainsElements(warnedIds, route.getRouteOptionalOptimizableElements());

                // Both flags are set before the result is known and do not depend on it, so the
                // route and the entity are flagged even when this returns false.
                route.setIsUnassessed(true);
                entity.setIsUnassessed(true);

                bool changed = !pillarsToDelete.isEmpty() || !optimizableElementsToDelete.isEmpty() || !noneOptimizableElementsToDelete.isEmpty() || !optionalOptimizableElementsToDelete.isEmpty();

                return changed;
            }

            /// <summary>
            /// The ids of the given elements that appear in the warned id list.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private java.util.List checkRouteContainsElements(java.util.List warnedIds, java.util.List elements)
            {
                // Each element is cast to IOptimizationElement to read its id. Ids keep element
                // order, and a repeated element yields a repeated id.
                return (java.util.List)elements.stream().map(new ElementIdExtractor()).filter(new IdListFilter(warnedIds)).collect(java.util.stream.Collectors.toList());
            }

            /// <summary>
            /// Takes the warned elements out of the route: the pillars and the optimizable
            /// elements whose id is listed. A changed route is marked unassessed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void HandleRouteWarnings(java.util.List warningIds, ILogicEntityRoute route)
            {
                // Matches are gathered into separate lists first, so the route's own lists are not
                // changed while they are being walked.
                java.util.List pillars = (java.util.List)route.getRoutePillars().stream().filter(new PillarMembershipFilter(warningIds)).collect(java.util.stream.Collectors.toList());
                java.util.ArrayList elements = new java.util.ArrayList();
                java.util.Iterator iterator = route.getRouteOptimizableElements().iterator();
                while (iterator.hasNext())
                {
                    IOptimizationElement element = (IOptimizationElement)iterator.next();
                    if (IsListedElement(warningIds, element))
                    {
                        elements.add(element);
                    }
                }
                // The removal calls run only when there is something to remove.
                if (!pillars.isEmpty())
                {
                    route.removeRoutePillars(pillars);
                }
                if (!elements.isEmpty())
                {
                    route.removeAllFromOptimizableElements(elements);
                }
                if (!pillars.isEmpty() || !elements.isEmpty())
                {
                    route.setIsUnassessed(true);
                }
            }

            /// <summary>
            /// Matches ids exactly via List.contains, so case and spacing must agree.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static bool IsListedElement(java.util.List ids, IOptimizationElement element)
            {
                return ids.contains(element.getId());
            }

            /// <summary>
            /// Compares the pillar by the id it carries as an IOptimizationElement; a pillar that
            /// does not implement that interface fails the cast.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static bool IsListedPillar(java.util.List ids, IPillarNode pillar)
            {
                return ids.contains(((IOptimizationElement)pillar).getId());
            }

            /// <summary>
            /// Builds the violation assessor from the cost assessor and the optional violation list
            /// o2, then stores it as the last step of the chain. o1 goes unchanged to the
            /// EntityWarningAlgorithm.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;Ljava/util/Optional<Ljava/util/List<Lcom/draravan/jopt/member/unit/violation/IViolation;>;>;)V")]
            public void SetViolationStep(IEntityCostAssessor ieca, java.util.Optional o1, java.util.Optional o2)
            {
                var fnc = PostStepOptimizer.CreateViolationAssessor(ieca, o2);
                var pa = new EntityWarningAlgorithm(ieca, o1, fnc);
                violationStep = pa;
            }

            /// <summary>
            /// Checks the runtime class with isAssignableFrom, so subclasses of
            /// ActionRequiredWarning pass as well. WarningElementFilter calls this.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static bool IsActionRequiredWarning(IWarningEvent warning)
            {
                return ClassLiteral<ActionRequiredWarning>.Value.isAssignableFrom(java.lang.Object.instancehelper_getClass(warning));
            }

            /// <summary>
            /// Does the same lookup as GetWarningNodeId. This one backs WarningIdMapper and
            /// therefore CopyEntityWithRoutes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string GetResolvedNodeId(ActionRequiredWarning warning)
            {
                return ((IOptimizationElement)warning.GetNode()).getId();
            }

            /// <summary>
            /// Builds the property assessor from the optional property provider o2 and the cost
            /// assessor, then stores it as the middle step. o1 goes unchanged to the
            /// EntityWarningAlgorithm.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;Ljava/util/Optional<Lcom/draravan/jopt/framework/inputplausibility/properties/IPropertyProvider;>;)V")]
            public void SetPropertyStep(IEntityCostAssessor ieca, java.util.Optional o1, java.util.Optional o2)
            {
                var fnc = PostStepOptimizer.CreatePropertyAssessor(o2, ieca);
                var pa = new EntityWarningAlgorithm(ieca, o1, fnc);
                propertyStep = pa;
            }

            /// <summary>
            /// Returns a copy of ie from which every pillar and optimizable element whose id
            /// matches a warning node has been removed. The routes of the copy are edited in place.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/util/a/a/b;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
            public IEntity CopyEntityWithRoutes(IEntity ie, java.util.List l)
            {
                IEntity instance = ie.copy();

                // Every item in l must be an ActionRequiredWarning whose node is an
                // IOptimizationElement. Guava's ImmutableList.copyOf rejects null entries, so a
                // null node id throws here.
                ImmutableList warningIds = ImmutableList.copyOf((java.util.Collection)l.stream().map(new WarningIdMapper()).collect(java.util.stream.Collectors.toList()));

                // RouteCollector passes each route of the copy, with the fixed id list, to
                // HandleRouteWarnings.
                instance.getRoutes().forEach(new RouteCollector(warningIds));

                return instance;
            }

            /// <summary>
            /// Copies ie and hands the first half of its routes, together with a fresh empty
            /// Entity, to EntityRouteHelper.TryAddRoutesToPair. The pair from that call is returned
            /// as it is.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/Optional<Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;>;)Lorg/apache/commons/lang3/tuple/Pair<Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Ljava/util/Optional<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;>;")]
            public Pair SplitEntityRoutes(IEntity ie, java.util.Optional o)
            {
                java.util.Optional possibleEntity = EntityRouteHelper.CopyEntity(ie);

                if (!possibleEntity.isPresent())
                {
                    // A failed copy gives a pair of two empty optionals.
                    return Pair.of(java.util.Optional.empty(), java.util.Optional.empty());
                }

                IEntity entity = (IEntity)possibleEntity.get();

                IEntity entityCopy = new Entity();

                // Falls back to a default cost assessor when o is empty. The fallback is built on
                // every call, because orElse evaluates its argument before checking o.
                IEntityCostAssessor ieca = (IEntityCostAssessor)o.orElse(new EntityCostAssessor(new DefaultPropertyProvider(), new NodeEdgeConnector(), new NodeUnassigner()));


                java.util.List routeListToRevise = entity.getRoutes();

                int routeCount = routeListToRevise.size();

                // Integer division: 5 routes give 2, and 1 route gives 0, which leaves the
                // filtered list empty.
                int halfofrouteCount = routeCount / 2;


                var filteredRouteListToRevise = new java.util.ArrayList();

                // RouteLimiter keeps the first halfofrouteCount routes in list order.
                routeListToRevise.forEach(new RouteLimiter(filteredRouteListToRevise, halfofrouteCount));

                // The optional optimization argument passed here is always empty.
                return EntityRouteHelper.TryAddRoutesToPair(ieca, java.util.Optional.empty(), entity, entityCopy, filteredRouteListToRevise);
            }

            /// <summary>
            /// Stream mapper from an ActionRequiredWarning to its node id, used by
            /// CopyEntityWithRoutes.
            /// </summary>
            private sealed class WarningIdMapper : java.util.function.Function
            {
                internal WarningIdMapper()
                {
                }

                public object apply(object value)
                {
                    return PostStepRouter.GetResolvedNodeId((ActionRequiredWarning)value);
                }

                /// <summary>
                /// compose and andThen forward to the interface defaults; the nested classes below
                /// follow the same pattern.
                /// </summary>
                public java.util.function.Function compose(java.util.function.Function before)
                {
                    return java.util.function.Function.__DefaultMethods.compose(this, before);
                }

                public java.util.function.Function andThen(java.util.function.Function after)
                {
                    return java.util.function.Function.__DefaultMethods.andThen(this, after);
                }
            }

            /// <summary>
            /// forEach consumer that strips warned pillars and elements from each route, using the
            /// id list fixed at construction.
            /// </summary>
            private sealed class RouteCollector : java.util.function.Consumer
            {
                private readonly java.util.List warningIds;

                internal RouteCollector(java.util.List warningIds)
                {
                    this.warningIds = warningIds;
                }

                public void accept(object value)
                {
                    PostStepRouter.HandleRouteWarnings(warningIds, (ILogicEntityRoute)value);
                }

                public java.util.function.Consumer andThen(java.util.function.Consumer after)
                {
                    return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
                }
            }

            /// <summary>
            /// Predicate that keeps warnings which are an ActionRequiredWarning or a subclass of
            /// it.
            /// </summary>
            private sealed class WarningElementFilter : java.util.function.Predicate
            {
                internal WarningElementFilter()
                {
                }

                public bool test(object value)
                {
                    return PostStepRouter.IsActionRequiredWarning((IWarningEvent)value);
                }

                public java.util.function.Predicate @and(java.util.function.Predicate other)
                {
                    return java.util.function.Predicate.__DefaultMethods.@and(this, other);
                }

                public java.util.function.Predicate negate()
                {
                    return java.util.function.Predicate.__DefaultMethods.negate(this);
                }

                public java.util.function.Predicate @or(java.util.function.Predicate other)
                {
                    return java.util.function.Predicate.__DefaultMethods.@or(this, other);
                }
            }

            /// <summary>
            /// Function that casts a warning to ActionRequiredWarning. In a stream it needs a type
            /// filter such as WarningElementFilter before it, since other types fail the cast.
            /// </summary>
            private sealed class WarningElementCaster : java.util.function.Function
            {
                internal WarningElementCaster()
                {
                }

                public object apply(object value)
                {
                    return PostStepRouter.ToActionRequiredWarning((IWarningEvent)value);
                }

                public java.util.function.Function compose(java.util.function.Function before)
                {
                    return java.util.function.Function.__DefaultMethods.compose(this, before);
                }

                public java.util.function.Function andThen(java.util.function.Function after)
                {
                    return java.util.function.Function.__DefaultMethods.andThen(this, after);
                }
            }

            /// <summary>
            /// Maps an ActionRequiredWarning to its node id through GetWarningNodeId.
            /// </summary>
            private sealed class WarningElementIdMapper : java.util.function.Function
            {
                internal WarningElementIdMapper()
                {
                }

                public object apply(object value)
                {
                    return PostStepRouter.GetWarningNodeId((ActionRequiredWarning)value);
                }

                public java.util.function.Function compose(java.util.function.Function before)
                {
                    return java.util.function.Function.__DefaultMethods.compose(this, before);
                }

                public java.util.function.Function andThen(java.util.function.Function after)
                {
                    return java.util.function.Function.__DefaultMethods.andThen(this, after);
                }
            }

            /// <summary>
            /// Consumer that removes each route it receives from the entity given at construction.
            /// </summary>
            private sealed class RouteRemover : java.util.function.Consumer
            {
                private readonly IEntity entity;

                internal RouteRemover(IEntity entity)
                {
                    this.entity = entity;
                }

                public void accept(object value)
                {
                    entity.removeRoute((ILogicEntityRoute)value);
                }

                public java.util.function.Consumer andThen(java.util.function.Consumer after)
                {
                    return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
                }
            }

            /// <summary>
            /// Predicate that is true for routes holding any warned id. Each test also flags the
            /// route and the entity unassessed, so testing changes state.
            /// </summary>
            private sealed class UnassessedRoutePredicate : java.util.function.Predicate
            {
                private readonly PostStepRouter router;
                private readonly java.util.List warnedIds;
                private readonly IEntity entity;

                internal UnassessedRoutePredicate(PostStepRouter router, java.util.List warnedIds, IEntity entity)
                {
                    this.router = router;
                    this.warnedIds = warnedIds;
                    this.entity = entity;
                }

                public bool test(object value)
                {
                    return router.MarkRouteUnassessed(warnedIds, entity, (ILogicEntityRoute)value);
                }

                public java.util.function.Predicate @and(java.util.function.Predicate other)
                {
                    return java.util.function.Predicate.__DefaultMethods.@and(this, other);
                }

                public java.util.function.Predicate negate()
                {
                    return java.util.function.Predicate.__DefaultMethods.negate(this);
                }

                public java.util.function.Predicate @or(java.util.function.Predicate other)
                {
                    return java.util.function.Predicate.__DefaultMethods.@or(this, other);
                }
            }

            /// <summary>
            /// Maps an element to its id for checkRouteContainsElements.
            /// </summary>
            private sealed class ElementIdExtractor : java.util.function.Function
            {
                internal ElementIdExtractor()
                {
                }

                public object apply(object value)
                {
                    return ((IOptimizationElement)value).getId();
                }

                public java.util.function.Function compose(java.util.function.Function before)
                {
                    return java.util.function.Function.__DefaultMethods.compose(this, before);
                }

                public java.util.function.Function andThen(java.util.function.Function after)
                {
                    return java.util.function.Function.__DefaultMethods.andThen(this, after);
                }
            }

            /// <summary>
            /// Keeps ids found in the list. The value is cast to string, so this must follow an
            /// id-producing mapper such as ElementIdExtractor.
            /// </summary>
            private sealed class IdListFilter : java.util.function.Predicate
            {
                private readonly java.util.List ids;

                internal IdListFilter(java.util.List ids)
                {
                    this.ids = ids;
                }

                public bool test(object value)
                {
                    return ids.contains((string)value);
                }

                public java.util.function.Predicate @and(java.util.function.Predicate other)
                {
                    return java.util.function.Predicate.__DefaultMethods.@and(this, other);
                }

                public java.util.function.Predicate negate()
                {
                    return java.util.function.Predicate.__DefaultMethods.negate(this);
                }

                public java.util.function.Predicate @or(java.util.function.Predicate other)
                {
                    return java.util.function.Predicate.__DefaultMethods.@or(this, other);
                }
            }

            /// <summary>
            /// Consumer that fills the shared list in place until the limit is reached; the caller
            /// reads that list afterwards.
            /// </summary>
            private sealed class RouteLimiter : java.util.function.Consumer
            {
                private readonly java.util.List routes;
                private readonly int limit;

                internal RouteLimiter(java.util.List routes, int limit)
                {
                    this.routes = routes;
                    this.limit = limit;
                }

                public void accept(object value)
                {
                    PostStepRouter.AddRouteBelowLimit(routes, limit, (ILogicEntityRoute)value);
                }

                public java.util.function.Consumer andThen(java.util.function.Consumer after)
                {
                    return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
                }
            }

            /// <summary>
            /// Maps a pillar to the id it carries as an IOptimizationElement.
            /// </summary>
            private sealed class PillarIdExtractor : java.util.function.Function
            {
                internal PillarIdExtractor()
                {
                }

                public object apply(object value)
                {
                    return ((IOptimizationElement)(IPillarNode)value).getId();
                }

                public java.util.function.Function compose(java.util.function.Function before)
                {
                    return java.util.function.Function.__DefaultMethods.compose(this, before);
                }

                public java.util.function.Function andThen(java.util.function.Function after)
                {
                    return java.util.function.Function.__DefaultMethods.andThen(this, after);
                }
            }

            /// <summary>
            /// Keeps pillars whose id is in the list; HandleRouteWarnings uses this to collect
            /// pillars for removal.
            /// </summary>
            private sealed class PillarMembershipFilter : java.util.function.Predicate
            {
                private readonly java.util.List ids;

                internal PillarMembershipFilter(java.util.List ids)
                {
                    this.ids = ids;
                }

                public bool test(object value)
                {
                    return PostStepRouter.IsListedPillar(ids, (IPillarNode)value);
                }

                public java.util.function.Predicate @and(java.util.function.Predicate other)
                {
                    return java.util.function.Predicate.__DefaultMethods.@and(this, other);
                }

                public java.util.function.Predicate negate()
                {
                    return java.util.function.Predicate.__DefaultMethods.negate(this);
                }

                public java.util.function.Predicate @or(java.util.function.Predicate other)
                {
                    return java.util.function.Predicate.__DefaultMethods.@or(this, other);
                }
            }

            /// <summary>
            /// Removes each received pillar from the route one at a time, unlike the batch
            /// removeRoutePillars call.
            /// </summary>
            private sealed class PillarRemover : java.util.function.Consumer
            {
                private readonly ILogicEntityRoute route;

                internal PillarRemover(ILogicEntityRoute route)
                {
                    this.route = route;
                }

                public void accept(object value)
                {
                    route.removeRoutePillar((IPillarNode)value);
                }

                public java.util.function.Consumer andThen(java.util.function.Consumer after)
                {
                    return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
                }
            }

            /// <summary>
            /// Keeps optimizable elements whose id is listed, doing in stream form what the loop in
            /// HandleRouteWarnings does.
            /// </summary>
            private sealed class ElementMembershipFilter : java.util.function.Predicate
            {
                private readonly java.util.List ids;

                internal ElementMembershipFilter(java.util.List ids)
                {
                    this.ids = ids;
                }

                public bool test(object value)
                {
                    return PostStepRouter.IsListedElement(ids, (IOptimizationElement)value);
                }

                public java.util.function.Predicate @and(java.util.function.Predicate other)
                {
                    return java.util.function.Predicate.__DefaultMethods.@and(this, other);
                }

                public java.util.function.Predicate negate()
                {
                    return java.util.function.Predicate.__DefaultMethods.negate(this);
                }

                public java.util.function.Predicate @or(java.util.function.Predicate other)
                {
                    return java.util.function.Predicate.__DefaultMethods.@or(this, other);
                }
            }

            /// <summary>
            /// Removes each received optimizable element from the route one at a time.
            /// </summary>
            private sealed class OptimizableElementRemover : java.util.function.Consumer
            {
                private readonly ILogicEntityRoute route;

                internal OptimizableElementRemover(ILogicEntityRoute route)
                {
                    this.route = route;
                }

                public void accept(object value)
                {
                    route.removeOptimizableElement((IOptimizationElement)value);
                }

                public java.util.function.Consumer andThen(java.util.function.Consumer after)
                {
                    return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
                }
            }
        }
}
