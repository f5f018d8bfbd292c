/*
 * Cuts and merges the route sets of optimization entities. The keep and remove variants filter an
 * entity's routes by resource id, by route id, or by node id resolved to the resource of the route
 * holding it. The survivors are copied into a new Entity and renumbered from zero. The
 * IOptimization overloads swap this new entity in as the work entity and then have the node
 * connector clean up against its elements and their ids, so they throw if no work entity is set.
 * glue pools the routes of several entities, can merge routes that share a constraint alias onto
 * one resource, and passes the result to the plausibility validator.
 */
namespace com.draravan.jopt.util.cutter {
    using System;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using java.lang;
    using java.util;
    using java.util.function;
    using java.util.stream;
    using com.draravan.jopt.util;
    using com.draravan.jopt.framework.body;
    using com.draravan.jopt.member.bucket.entity;
    using com.draravan.jopt.member.bucket.route;
    using IKVM.Attributes;
    using com.draravan.jopt.assessment.costassessor;
    using com.draravan.jopt.framework.inputplausibility;
    using com.draravan.jopt.framework.inputplausibility.properties;
    using com.draravan.jopt.member.unit;
    using com.draravan.jopt.member.unit.nodeedge;
    using com.draravan.jopt.member.unit.unassign;

    public partial class OptimizationCutter : java.lang.Object {

        /// <summary>
        /// Merges one alias group onto a single resource. Lists of zero or one route come back as
        /// the same list object, so a lone aliased route keeps its own resource id. Longer lists
        /// come back as a sorted copy.
        /// </summary>
        private static List glueSameAliasRoutes(List routes) {
            if (routes.isEmpty() || routes.size() == 1) return routes; 
            var founds = new ArrayList(routes);
            // The sort decides whose resource survives as the shared one: the route that ends up
            // first.
            Collections.sort(founds, RouteComparators.ByDutyHours);
            var predecessor = (ILogicEntityRoute)founds.@get(0);
            var rId = predecessor.getCurrentVisitingResource().getConstraintAliasId();
            // Only the first route's alias counts. If it has none, the sorted copy is returned
            // with nothing merged, as can happen for a group keyed by a plain resource id.
            if(rId.isPresent()) {
                var id = (string) rId.get();
                var first = predecessor.getCurrentVisitingResource();
                // The surviving resource takes the alias as its id, so every merged route reports
                // the alias rather than that resource's former id.
                first.forceSetId(id);
                // Each later route adds its route duty hours to the shared resource and is
                // repointed to it as current, start and termination resource. These are the route
                // objects passed in, not copies.
                for (int i = 1; i < founds.size(); i++)
                {
                    var lr = (ILogicEntityRoute)founds.@get(i);
                    first.getDutyHours().add(lr.getRouteDutyHours());
                    lr.setCurrentVisitingResource(first, i);
                    lr.setRouteStart(first);
                    lr.setRouteTermination(first);
                }
            }

            return (List) founds;
        }
        
        /// <summary>
        /// b true keeps the routes of the listed resources and b false drops them. The filtered
        /// entity replaces the work entity.
        /// </summary>
        private static void keepRemoveRoutes(IOptimization io, List l, bool b) {
            var remove = b ? 1 : 0; 
            var entity = io.getWorkEntity();
            if (entity == null) throw new IllegalStateException("Opti needs to have a valid solution");
            var res = keepRemoveRoutes(entity, l, remove == 1);
            // The new entity is set before cleanUp, which receives its elements and their ids, so
            // the node connector is brought in line with what remains.
            io.setWorkEntity(res);
            var allEntityElements = res.getAllEntityElements();
            io.getNodeConnector().cleanUp((List) allEntityElements, (List) ((Collection) allEntityElements).stream().map((Function) new ElementIdSelector()).collect(Collectors.toList()));
        }
        
        /// <summary>
        /// Builds a fresh Entity from copy() of each route passing IdFilter, numbered 0..n-1 in
        /// getRoutes order. Example: routes 0, 1 and 2 on resources A, B and C, with l = [A, C] and
        /// b true, give copies of routes 0 and 2, now numbered 0 and 1.
        /// </summary>
        private static IEntity keepRemoveRoutes(IEntity ie, List l, bool b) {
            var remove = b ? 1 : 0;
            var routes = ((Collection) ie.getRoutes()).stream().filter(new IdFilter(remove == 1, l)).collect(Collectors.toList());
            IEntity newE = new Entity();
            var copied = (List) ((Collection) routes).stream().map(new RouteCopier()).collect(Collectors.toList());
            for (int i = 0; i < copied.size(); i++)
            {
                ILogicEntityRoute r = (ILogicEntityRoute) copied.@get(i);
                r.setRouteId(i);
                newE.addRoute(r);
            }
            return (IEntity) newE;
        }

        /// <summary>
        /// Same flow as keepRemoveRoutes, but it matches on route ids, which the public Signature
        /// types as Integer.
        /// </summary>
        private static void keepRemoveRoutesWithId(IOptimization io, List l, bool b) {
            var keep = b ? 1 : 0;
            var entity = io.getWorkEntity();
            if (entity == null) throw new IllegalStateException("Opti needs to have a valid solution");
            var res = keepRemoveRoutesWithId(entity, l, keep == 1);
            io.setWorkEntity(res);
            var allEntityElements = res.getAllEntityElements();
            io.getNodeConnector().cleanUp((List) allEntityElements, (List) ((Collection) allEntityElements).stream().map((Function) new ElementIdSelector()).collect(Collectors.toList()));
        }
        
        /// <summary>
        /// Ids in l refer to the numbering before this call. The surviving copies are renumbered
        /// from zero, so passing the same list twice may match different routes.
        /// </summary>
        private static IEntity keepRemoveRoutesWithId(IEntity ie, List l, bool b) {
            var id = b ? 1 : 0;
            var routes = ((Collection) ie.getRoutes()).stream().filter(new RouteIdFilter(id != 0, l)).collect(Collectors.toList());
            IEntity newE = new Entity();
            var copied = (List) ((Collection) routes).stream().map(new RouteCopier()).collect(Collectors.toList());
            for (int i = 0; i < copied.size(); i++)
            {
                ILogicEntityRoute r = (ILogicEntityRoute) copied.@get(i);
                r.setRouteId(i);
                newE.addRoute(r);
            }
            return (IEntity) newE;
        }
        
        private static void keepRemoveRoutesWithNodeHint(IOptimization io, List l, bool b) {
            var remove = b ? 1 : 0;
            var entity = io.getWorkEntity();
            if (entity == null) throw new IllegalStateException("Opti needs to have a valid solution");
            var res = keepRemoveRoutesWithNodeHint(entity, l, remove == 1);
            io.setWorkEntity(res);
            var allEntityElements = res.getAllEntityElements();
            io.getNodeConnector().cleanUp((List) allEntityElements, (List) ((Collection) allEntityElements).stream().map((Function) new ElementIdSelector()).collect(Collectors.toList()));
        }
        
        /// <summary>
        /// Node hints are node ids: the routes holding those nodes name the resources whose routes
        /// are kept (b true) or removed (b false). Ids found on no route are skipped.
        /// </summary>
        private static IEntity keepRemoveRoutesWithNodeHint(IEntity ie, List l, bool b) {
            // Each node id becomes the first route holding it, absent ones are dropped, and the
            // route's resource id is taken. One resource can appear several times, which
            // contains() tolerates.
            var resourceIds = (List) ((Collection) l).stream().map(new FirstMatchingRouteMapper(ie)).filter(new PresentOptionalFilter()).map(new OptionalRouteUnwrapper()).map(new ResourceIdSelector()).collect(Collectors.toList());
            // The filter works by resource id, so every route of a matched resource is kept or
            // removed, not only the route holding the node.
            return keepRemoveRoutes(ie, resourceIds, b);
        }
        
        /// <summary>
        /// Grouping key for glue: the constraint alias if present, else the resource id. So an
        /// unaliased route shares a group only with routes on the same id or with routes whose
        /// alias equals that id.
        /// </summary>
        private static string aliasOrResourceId(ILogicEntityRoute route) {
            return (string) route.getCurrentVisitingResource().getConstraintAliasId().orElse((object) route.getCurrentVisitingResource().getId());
        }
        
        private static List glueAliasGroup(Map.Entry entry) {
            return glueSameAliasRoutes((List) entry.getValue());
        }
        
        /// <summary>
        /// keep true passes routes whose resource id is in ids, and keep false passes routes whose
        /// id is not. Example: with ids [A] and keep false, a route on A fails and a route on B
        /// passes.
        /// </summary>
        private static bool matchesResourceId(bool keep, List ids, ILogicEntityRoute route) {
            var flag = !keep ? 1 : 0;
            var add1 = ids.contains(route.getCurrentVisitingResource().getId()) ? 1 : 0;
            return flag != 0 ? !(add1 != 0) && true : add1 != 0;
        }
        
        /// <summary>
        /// Same rule on route ids. The int is boxed to Integer so that contains() can match the
        /// Integer list.
        /// </summary>
        private static bool matchesRouteId(bool keep, List ids, ILogicEntityRoute route) {
            var flag = !keep ? 1 : 0;
            var add1 = ids.contains(Integer.valueOf(route.getRouteId())) ? 1 : 0;
            return flag != 0 ? !(add1 != 0) && true : add1 != 0;
        }
        
        private static string resourceIdOf(ILogicEntityRoute route) {
            return route.getCurrentVisitingResource().getId();
        }
        
        /// <summary>
        /// Builds a cost assessor from the given collaborators and runs assess once on the entity
        /// with true as its flag. Nothing is returned to the caller.
        /// </summary>
        public static void singleDebugAssess(IEntity ie, IPropertyProvider ipp, INodeEdgeConnector inec, INodeUnassigner inu) {
            EntityCostAssessor entityCostAssessor = new EntityCostAssessor(ipp, inec, inu);
            IEntityCostAssessor iEntityCostAssessor = (IEntityCostAssessor) entityCostAssessor;
            iEntityCostAssessor.assess(ie, true);
        }
        
        /// <summary>
        /// The constructor is private, so code outside the class uses it only through its static
        /// methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private OptimizationCutter() : base() {
        }
        
        /// <summary>
        /// Keeps every route of each resource that holds any of the given node ids, then updates
        /// the work entity and the node connector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Ljava/lang/String;>;)V")]
        public static void keepRoutesWithNodeHint(IOptimization io, java.util.List l) {
            keepRemoveRoutesWithNodeHint(io, l, true);
        }
        
        /// <summary>
        /// Removes every route of each resource that holds any of the given node ids from the work
        /// entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Ljava/lang/String;>;)V")]
        public static void removeRoutesWithNodeHint(IOptimization io, java.util.List l) {
            keepRemoveRoutesWithNodeHint(io, l, false);
        }
        
        /// <summary>
        /// Keeps only the routes of the listed resource ids in the work entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Ljava/lang/String;>;)V")]
        public static void keepRoutes(IOptimization io, java.util.List l) {
            keepRemoveRoutes(io, l, true);
        }
        
        /// <summary>
        /// Drops all routes of the listed resource ids from the work entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Ljava/lang/String;>;)V")]
        public static void removeRoutes(IOptimization io, java.util.List l) {
            keepRemoveRoutes(io, l, false);
        }
        
        /// <summary>
        /// Returns a new filtered entity and touches no IOptimization or node connector.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Ljava/lang/String;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
        public static IEntity keepRoutes(IEntity ie, java.util.List l) {
            return keepRemoveRoutes(ie, l, true);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Ljava/lang/String;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
        public static IEntity removeRoutes(IEntity ie, java.util.List l) {
            return keepRemoveRoutes(ie, l, false);
        }
        
        /// <summary>
        /// Keeps the routes whose route id is listed; the copies are renumbered from zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Ljava/lang/Integer;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")]
        public static IEntity keepRoutesWithIds(IEntity ie, java.util.List l) {
            return keepRemoveRoutesWithId(ie, l, true);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Lcom/draravan/jopt/framework/body/IOptimization;Ljava/util/List<Ljava/lang/Integer;>;)V")]
        public static void keepRoutesWithIds(IOptimization io, java.util.List l) {
            keepRemoveRoutesWithId(io, l, true);
        }
        
        /// <summary>
        /// l holds entities whose routes are pooled, and b turns on alias merging. Example: r1 on
        /// R1 and r2 on R2 both carry alias X, and r3 on R3 has none. With b true the groups are
        /// X:[r1,r2] and R3:[r3]. If sorting puts r2 first, R2's id becomes X, R2 gains r1's route
        /// duty hours and r1 now visits R2, while r3 passes through unchanged.
        /// </summary>
        public static Optional glue(List l, bool b) {
            var opt = b ? 1 : 0;
            var entities = (List) ((Collection) l).stream().map((Function) new RoutesSelector()).flatMap((Function) new ListToStream()).collect(Collectors.toList());
            // With b false this resource-id-then-duty-hours order is the final route order.
            var comparing = RouteComparators.ByResourceId.thenComparing(RouteComparators.ByDutyHours);
            Collections.sort(entities, comparing);
            if (opt != 0)
            {
                // groupingBy without a map factory builds a HashMap, so after merging the groups
                // follow map iteration order, not the sorted order. Within each group,
                // glueSameAliasRoutes sorts again by duty hours.
                var collect = ((Collection) entities).stream().collect(Collectors.groupingBy((Function) new AliasKeySelector()));
                entities = (List) ((Collection) ((Map) collect).entrySet()).stream().map((Function) new EntryGlueMapper()).flatMap((Function) new ListToStream()).collect(Collectors.toList());
            }
            
            // Routes are added as they are, without copy() or renumbering, so they keep the route
            // ids from their source entities.
            IEntity entity = new Entity();
            for (var i = 0; i < entities.size(); i++) entity.addRoute((ILogicEntityRoute) entities.@get(i));

            // The caller receives the validator's Optional, not the entity built here.
            Optional convert = InputPlausibilityValidator.CheckEntityPlausibility((IEntity) entity, (IPropertyProvider) new DefaultPropertyProvider());
            return convert;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void singleDebugAssess(IEntity ie) {
            singleDebugAssess(ie, (IPropertyProvider) new DefaultPropertyProvider(), (INodeEdgeConnector) new NodeEdgeConnector(), (INodeUnassigner) new NodeUnassigner());
        }

        /// <summary>
        /// Maps an entity to its route list; ListToStream then lets flatMap turn each list into one
        /// pooled stream.
        /// </summary>
        private sealed class RoutesSelector : Function {
            internal RoutesSelector() {
            }
            public object apply(object o) {
                return ((IEntity) o).getRoutes();
            }
            public Function compose(Function f) {
                return Function.__DefaultMethods.compose(this, f);
            }
            public Function andThen(Function f) {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        private sealed class ListToStream : Function {
            internal ListToStream() {
            }
            public object apply(object o) {
                return ((Collection) (List) o).stream();
            }
            public Function compose(Function f) {
                return Function.__DefaultMethods.compose(this, f);
            }
            public Function andThen(Function f) {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Key function for glue's groupingBy.
        /// </summary>
        private sealed class AliasKeySelector : Function {
            internal AliasKeySelector() {
            }
            public object apply(object o) {
                return OptimizationCutter.aliasOrResourceId((ILogicEntityRoute) o);
            }
            public Function compose(Function f) {
                return Function.__DefaultMethods.compose(this, f);
            }
            public Function andThen(Function f) {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Turns each alias group entry into its glued route list, which ListToStream then
        /// flattens.
        /// </summary>
        private sealed class EntryGlueMapper : Function {
            internal EntryGlueMapper() {
            }
            public object apply(object o) {
                return OptimizationCutter.glueAliasGroup((Map.Entry) o);
            }
            public Function compose(Function f) {
                return Function.__DefaultMethods.compose(this, f);
            }
            public Function andThen(Function f) {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Supplies the id list that cleanUp takes next to the element list.
        /// </summary>
        private sealed class ElementIdSelector : Function {
            internal ElementIdSelector() {
            }
            public object apply(object o) {
                return ((IOptimizationElement) o).getId();
            }
            public Function compose(Function f) {
                return Function.__DefaultMethods.compose(this, f);
            }
            public Function andThen(Function f) {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Carries the keep flag and id list into matchesResourceId; the list is held by reference.
        /// </summary>
        private sealed class IdFilter : Predicate {
            private readonly bool keep;
            private readonly List ids;
            internal IdFilter(bool keep, List ids) {
                this.keep = keep;
                this.ids = ids;
            }
            public bool test(object o) {
                return OptimizationCutter.matchesResourceId(keep, ids, (ILogicEntityRoute) o);
            }
            public Predicate @and(Predicate p) {
                return Predicate.__DefaultMethods.@and(this, p);
            }
            public Predicate negate() {
                return Predicate.__DefaultMethods.negate(this);
            }
            public Predicate @or(Predicate p) {
                return Predicate.__DefaultMethods.@or(this, p);
            }
        }

        /// <summary>
        /// setRouteId in keepRemoveRoutes then acts on what copy() returns, not on the route object
        /// held by the source entity.
        /// </summary>
        private sealed class RouteCopier : Function {
            internal RouteCopier() {
            }
            public object apply(object o) {
                return ((ILogicEntityRoute) o).copy();
            }
            public Function compose(Function f) {
                return Function.__DefaultMethods.compose(this, f);
            }
            public Function andThen(Function f) {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Carries the keep flag and Integer id list into matchesRouteId.
        /// </summary>
        private sealed class RouteIdFilter : Predicate {
            private readonly bool keep;
            private readonly List ids;
            internal RouteIdFilter(bool keep, List ids) {
                this.keep = keep;
                this.ids = ids;
            }
            public bool test(object o) {
                return OptimizationCutter.matchesRouteId(keep, ids, (ILogicEntityRoute) o);
            }
            public Predicate @and(Predicate p) {
                return Predicate.__DefaultMethods.@and(this, p);
            }
            public Predicate negate() {
                return Predicate.__DefaultMethods.negate(this);
            }
            public Predicate @or(Predicate p) {
                return Predicate.__DefaultMethods.@or(this, p);
            }
        }

        /// <summary>
        /// Resolves a node id to the first route in the held entity that contains it, as an
        /// Optional that the next two stages test and unwrap.
        /// </summary>
        private sealed class FirstMatchingRouteMapper : Function {
            private readonly IEntity entity;
            internal FirstMatchingRouteMapper(IEntity entity) {
                this.entity = entity;
            }
            public object apply(object o) {
                return entity.getFirstMatchingRoute((string) o);
            }
            public Function compose(Function f) {
                return Function.__DefaultMethods.compose(this, f);
            }
            public Function andThen(Function f) {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Runs before OptionalRouteUnwrapper, so that stage's get() only sees present values.
        /// </summary>
        private sealed class PresentOptionalFilter : Predicate {
            internal PresentOptionalFilter() {
            }
            public bool test(object o) {
                return ((Optional) o).isPresent();
            }
            public Predicate @and(Predicate p) {
                return Predicate.__DefaultMethods.@and(this, p);
            }
            public Predicate negate() {
                return Predicate.__DefaultMethods.negate(this);
            }
            public Predicate @or(Predicate p) {
                return Predicate.__DefaultMethods.@or(this, p);
            }
        }

        private sealed class OptionalRouteUnwrapper : Function {
            internal OptionalRouteUnwrapper() {
            }
            public object apply(object o) {
                return (ILogicEntityRoute) ((Optional) o).get();
            }
            public Function compose(Function f) {
                return Function.__DefaultMethods.compose(this, f);
            }
            public Function andThen(Function f) {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }

        /// <summary>
        /// Yields the resource id that keepRemoveRoutes then matches against.
        /// </summary>
        private sealed class ResourceIdSelector : Function {
            internal ResourceIdSelector() {
            }
            public object apply(object o) {
                return OptimizationCutter.resourceIdOf((ILogicEntityRoute) o);
            }
            public Function compose(Function f) {
                return Function.__DefaultMethods.compose(this, f);
            }
            public Function andThen(Function f) {
                return Function.__DefaultMethods.andThen(this, f);
            }
        }
    }
}
