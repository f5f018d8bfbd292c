/*
 * Demo jobs that each build the exchange demo's entity, assess it and pass it to one library
 * feature, printing the outcome and returning 0 as the exit code for Program.Main. Heuristics,
 * Export, Modify and Cut all start from the assessed entity. Connections and Split instead build
 * configuration nodes and resources, or a time-window node, themselves, with times placed in the
 * Berlin zone through At. Assessor creates a new assessor on every call, and DemoEntity calls
 * CreateDemoEntity again each time rather than keeping a result.
 */
using System;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.config.convert.transformation;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.io.exporting.kml;
using com.draravan.jopt.io.exporting.text;
using com.draravan.jopt.io.shared;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm;
using com.draravan.jopt.revision.algorithm.heuristic.Annealing;
using com.draravan.jopt.revision.algorithm.heuristic.Genetic;
using com.draravan.jopt.revision.@operator.a.e;
using com.draravan.jopt.util.cutter;
using com.draravan.jopt.util.likelyconnection;
using com.draravan.jopt.util.NodeVisits;
using com.draravan.jopt.util.optimizationresultmodifier.helper;
using java.time;
using java.util;
using ImmutableList = com.google.common.collect.ImmutableList;
using ConfigTypes = com.draravan.jopt.config.types;

namespace Example
{
    // The jobs that work on a finished plan: the exchange demo's entity, assessed.
    internal static class Jobs
    {
        /// <summary>
        /// Every time built by At and every configuration opening or working hour uses this zone,
        /// so the hours below are Berlin local times.
        /// </summary>
        private static readonly ZoneId Berlin = ZoneId.of("Europe/Berlin");

        /// <summary>
        /// A new assessor on each call, built from the default property provider, an edge connector
        /// and an unassigner; Heuristics keeps one instance for both algorithms and for assessing
        /// their results again.
        /// </summary>
        internal static IEntityCostAssessor Assessor() =>
            new EntityCostAssessor(new DefaultPropertyProvider(), new NodeEdgeConnector(), new NodeUnassigner());

        /// <summary>
        /// Calls CreateDemoEntity each time and assesses the result, so a job that changes its
        /// entity leaves later calls to build their own.
        /// </summary>
        private static IEntity DemoEntity() => Assessed(RouteExchangeOperator2.CreateDemoEntity());

        // Assesses the entity with the element details of every route.
        private static IEntity Assessed(IEntity entity)
        {
            // The element-detail request is set on every route before assess runs, so it is in
            // place for that assessment; each route is cast to ILogicEntityRoute for the call.
            for (Iterator it = entity.getRoutes().iterator(); it.hasNext();)
                ((ILogicEntityRoute)it.next()).setRequestElementDetails(true);
            // The entity is assessed in place with the flag true and returned, so callers can
            // chain Assessed around another call.
            Assessor().assess(entity, true);
            return entity;
        }

        // Runs the annealing and the genetic algorithm of the schemes on the demo entity.
        internal static int Heuristics()
        {
            IEntityCostAssessor assessor = Assessor();
            // Built only to print the starting cost; each algorithm below gets its own separately
            // built entity, so neither starts from the other's result.
            IEntity start = DemoEntity();
            java.lang.System.@out.println("cost before: " + start.getJoinedCost());
            foreach (var algorithm in new AbstractOptimizationAlgorithm[] { new SimulatedAnnealingAlgorithm(assessor), new GeneticEvolutionAlgorithm(assessor) })
            {
                // The initial entities go in as a one-element list.
                ArrayList entities = new ArrayList();
                entities.add(DemoEntity());
                // The calls run in this order: init, the initial entities, run, then a resort of
                // the working list before the best entity is read.
                algorithm.init();
                algorithm.setInitialEntities(entities);
                algorithm.run();
                algorithm.forceResortEntityWorkingList();
                IEntity best = algorithm.getCurrentBestEntity();
                // The best entity is assessed again with the shared assessor before its joined
                // cost is printed next to the algorithm's class name.
                assessor.assess(best, true);
                java.lang.System.@out.println(algorithm.GetType().Name + ": " + best.getJoinedCost());
            }
            return 0;
        }

        // Writes the plan as entity.kml and solution.kml, and as text on the console.
        internal static int Export()
        {
            IEntity entity = DemoEntity();
            // Both files go to the current working directory, and FileOutputStream replaces an
            // existing file; each stream is closed right after its export.
            var entityKml = new java.io.FileOutputStream("entity.kml");
            new EntityKMLExporter().export(entity, entityKml);
            entityKml.close();
            var solutionKml = new java.io.FileOutputStream("solution.kml");
            // The solution file is written from a Solution converted from the entity, not from the
            // entity itself.
            new SolutionKMLExporter().export(ConvertOptimization.toSolution(entity, true), solutionKml);
            solutionKml.close();
            // The text exporter takes an EntityContainer, so the entity is wrapped first and then
            // written to standard output.
            var container = new EntityContainer();
            container.setEntity(entity);
            new EntityTextExporter().export(container, java.lang.System.@out);
            java.lang.System.@out.println("wrote entity.kml and solution.kml");
            return 0;
        }

        // Ends Jack's route at John and moves Stuttgart onto Jack's route.
        internal static int Modify()
        {
            List tasks = new ArrayList();
            tasks.add(new SetRouteStartTerminationModificationTask("Jack", 0, "John", false));
            tasks.add(new MoveOptimizableNodeModificationTask(Collections.singletonList("Stuttgart"), "Jack", 0, Optional.empty()));
            // The demo entity goes in and a modified copy comes back; that copy is assessed with
            // element details through Assessed before it is printed.
            java.lang.System.@out.println(Assessed(EntityModifier.createModifiedCopy(DemoEntity(), Assessor(), tasks)));
            return 0;
        }

        // Cuts Jack's routes out of the plan and glues them back to the rest.
        internal static int Cut()
        {
            IEntity entity = DemoEntity();
            // Both cuts start from the same entity: keepRoutes gives the routes for "Jack",
            // removeRoutes everything else.
            IEntity jack = OptimizationCutter.keepRoutes(entity, Collections.singletonList("Jack"));
            IEntity others = OptimizationCutter.removeRoutes(entity, Collections.singletonList("Jack"));
            ArrayList both = new ArrayList();
            both.add(jack);
            both.add(others);
            // glue's result is read with get() and cast to IEntity; the printed counts let the
            // glued route count be compared with the sum of the two parts.
            IEntity glued = (IEntity)OptimizationCutter.glue(both, false).get();
            java.lang.System.@out.println("Jack: " + jack.getRouteCount() + " routes, others: " + others.getRouteCount() + ", glued: " + glued.getRouteCount());
            return 0;
        }

        /// <summary>
        /// A whole hour on the given day of a fixed month, in Berlin, as an Instant: At(6, 8) is
        /// 08:00 on day 6.
        /// </summary>
        private static Instant At(int day, int hour) => ZonedDateTime.of(2020, 5, day, hour, 0, 0, 0, Berlin).toInstant();

        /// <summary>
        /// A configuration geo node with a 30-minute visit and one opening window on one day;
        /// ConfigNode(..., 6, 8, 10) is open from 08:00 to 10:00 on day 6.
        /// </summary>
        private static ConfigTypes.Node ConfigNode(string id, double lat, double lon, int day, int from, int to) =>
            ConfigTypes.Node.builder().id(id).type(ConfigTypes.GeoNode.of(ConfigTypes.AbstractOptimizationConfig.AbstractPosition.of(lat, lon), Optional.empty()))
                .visitDuration(Duration.ofMinutes(30)).addAllOpeningHours(ImmutableList.of(ConfigTypes.OpeningHours.of(At(day, from), At(day, to), Berlin))).build();

        /// <summary>
        /// A capacity resource with 12 hours of maximum time and 1200 km of maximum distance,
        /// working 07:00 to 19:00 on days 6 and 7 as open routes, which overrides the closed-route
        /// default of the working hours.
        /// </summary>
        private static ConfigTypes.Resource ConfigResource(string id, double lat, double lon) =>
            ConfigTypes.Resource.builder().id(id).type(ConfigTypes.AbstractOptimizationConfig.AbstractCapacityResource.of())
                .position(ConfigTypes.AbstractOptimizationConfig.AbstractPosition.of(lat, lon)).maxTime(Duration.ofHours(12))
                .maxDistance(tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(1200.0), tec.units.ri.unit.MetricPrefix.KILO(tec.units.ri.unit.Units.METRE)))
                .addAllWorkingHours(ImmutableList.of(
                    ConfigTypes.WorkingHours.builder().begin(At(6, 7)).end(At(6, 19)).zoneId(Berlin).maxTime(Optional.of(Duration.ofHours(12))).isClosedRoute(false).build(),
                    ConfigTypes.WorkingHours.builder().begin(At(7, 7)).end(At(7, 19)).zoneId(Berlin).maxTime(Optional.of(Duration.ofHours(12))).isClosedRoute(false).build()))
                .build();

        // Which nodes and resources may follow each other, from the opening and working hours.
        internal static int Connections()
        {
            // Nodes and resources go in as hash sets, so their order carries no meaning; the node
            // windows lie on day 6 and the morning of day 7, the two days the resources work.
            HashSet nodes = new HashSet();
            nodes.add(ConfigNode("Koeln", 50.9333, 6.95, 6, 8, 10));
            nodes.add(ConfigNode("Dueren", 50.8, 6.48333, 6, 10, 13));
            nodes.add(ConfigNode("Essen", 51.45, 7.01667, 6, 16, 18));
            nodes.add(ConfigNode("Aachen", 50.775346, 6.083887, 7, 8, 10));
            HashSet resources = new HashSet();
            resources.add(ConfigResource("Jack", 50.9, 6.9));
            resources.add(ConfigResource("John", 51.2, 6.8));
            // Prints the connections the manager derives from these two sets.
            java.lang.System.@out.println(LikelyConnectionManager.createLikelyConnections(nodes, resources));
            return 0;
        }

        // Splits a 600-minute visit into chunks that start at 120 minutes and halve each round, all
        // pieces adding up to 600 minutes, tied as a multi-day relation.
        internal static int Split()
        {
            ArrayList hours = new ArrayList();
            // One opening window from 08:00 to 18:00, exactly the 600 minutes of the visit.
            hours.add(new OpeningHours(ZonedDateTime.of(2020, 5, 6, 8, 0, 0, 0, Berlin), ZonedDateTime.of(2020, 5, 6, 18, 0, 0, 0, Berlin)));
            var node = new TimeWindowGeoNode("Koeln", 50.9333, 6.95, hours, Duration.ofMinutes(600), 1);
            // No resources are given, so the resource map comes from an empty list; 120 minutes is
            // the chunk duration handed to the splitter.
            List parts = NodeVisitSplitter.SplitNodeVisitsByDuration(node, NodeVisitSplitter.ResourceMapFromList(new ArrayList()), Duration.ofMinutes(120));
            for (Iterator it = parts.iterator(); it.hasNext();)
            {
                var part = (com.draravan.jopt.member.unit.node.INode)it.next();
                // Millis are shown as minutes by dividing by 60000: a part of 7,200,000 ms prints
                // as 120 min.
                java.lang.System.@out.println(part.getId() + ": " + part.getBaseVisitDurationMillis() / 60000 + " min");
            }
            // The parts are then tied together as one multi-day relation, which is printed.
            java.lang.System.@out.println(NodeVisitSplitter.CreateMultiDayRelation(parts));
            return 0;
        }
    }
}
