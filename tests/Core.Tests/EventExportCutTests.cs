/*
 * Drives an event bundle by hand and checks what a listener adapter receives. It then builds a
 * two-route entity from the demo resources to test the KML and text exporters and the cutter that
 * keeps, removes and glues routes. Recorder logs every status and warning through both overloads
 * and throws when a request code completes, so the dispatcher's error consumer receives that
 * failure. The job-done future finishes only once the result future is completed. TwoRouteEntity
 * assesses both routes before returning, so the KML test can find a late-visit violation.
 */
using System;
using com.draravan.jopt.framework.body.@event;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.outcomewrapper;
using com.draravan.jopt.io.exporting.kml;
using com.draravan.jopt.io.exporting.text;
using com.draravan.jopt.io.shared;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node.geo;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.revision.@operator.a.e;
using com.draravan.jopt.util.cutter;
using java.time;
using java.util;
using Xunit;

namespace Core.Tests
{
    // Watching a run through its events, exporting a result as KML or text, cutting and glueing plans.
    public class EventExportCutTests
    {
        /// <summary>
        /// Each event is recorded twice, once by the event-object overload and once by the
        /// code-and-text overload, so four status and warning events give eight entries.
        /// </summary>
        private sealed class Recorder : OptimizationEventListenerAdapter
        {
            internal readonly System.Collections.Generic.List<string> Seen = new System.Collections.Generic.List<string>();
            internal int Results;
            public override void onStatus(IStatusEvent e) => Seen.Add("status " + e.getDescription());
            public override void onStatus(int code, string text) => Seen.Add("status " + code + " " + text);
            public override void onWarning(IWarningEvent e) => Seen.Add("warning " + e.getDescription());
            public override void onWarning(int code, string text) => Seen.Add("warning " + code + " " + text);
            /// <summary>
            /// Throwing here lets the test check that a listener failure reaches the error consumer
            /// instead of stopping the stream.
            /// </summary>
            public override void onRequestCodeExecutionDone(string s) => throw new java.lang.IllegalStateException("listener broke on " + s);
            public override void onAsynchronousOptimizationResult(IOptimizationResult r) => Results++;
        }

        /// <summary>
        /// Collects whatever errors the dispatcher hands over; the test expects exactly one.
        /// </summary>
        private sealed class ErrorSink : io.reactivex.rxjava3.functions.Consumer
        {
            internal readonly System.Collections.Generic.List<object> Errors = new System.Collections.Generic.List<object>();
            public void accept(object t) => Errors.Add(t);
        }

        [Fact]
        public void ListenerHearsStatusesWarningsAndErrorsAndJobDoneFollowsTheResult()
        {
            var events = new OptimizationEvents();
            var listener = new Recorder();
            var errors = new ErrorSink();
            // Subscribes the listener to the event subjects and returns a future that finishes
            // along with the result.
            var done = OptimizationEventDispatcher.CreateJobDoneFuture(listener, events, errors);

            events.statusSubject().onNext(new StatusEvent(StatusCode.STATUS_INFO, "loading"));
            events.statusSubject().onNext(new StatusEvent(StatusCode.OPTIMIZATION_INITIALIZED, "ready"));
            events.warningSubject().onNext(new WarningEvent(WarningCode.CHECK_DUPLICATE_NODES, "twice Koeln"));
            events.warningSubject().onNext(new WarningEvent(WarningCode.CHECK_INVALID_NODE, "no Essen"));
            events.requestCodeExecutionDoneSubject().onNext("req-1");

            // For each event the entries come in order: first the event-object entry, then the
            // code-and-text entry.
            Assert.Equal(8, listener.Seen.Count);
            Assert.Equal("status loading", listener.Seen[0]);
            Assert.StartsWith("status " + StatusCode.STATUS_INFO.getCode() + " ", listener.Seen[1]);
            Assert.Contains("loading", listener.Seen[1]);
            Assert.Equal("status ready", listener.Seen[2]);
            Assert.Equal("warning twice Koeln", listener.Seen[4]);
            Assert.StartsWith("warning " + WarningCode.CHECK_DUPLICATE_NODES.getCode() + " ", listener.Seen[5]);
            Assert.Contains("twice Koeln", listener.Seen[5]);
            Assert.Contains("no Essen", listener.Seen[7]);
            // The exception thrown by onRequestCodeExecutionDone arrives here, with the request id
            // in its message, and onNext returns normally.
            var error = Assert.Single(errors.Errors);
            Assert.Contains("req-1", ((Exception)error).Message);

            Assert.False(done.isDone());
            // An OptimizationResult needs a licensed Optimization, so the run ends here without one (null).
            events.resultFuture().complete(null);
            // Completing the result, even with null, finishes the job-done future, counts one
            // result and completes the status stream.
            Assert.True(done.isDone());
            Assert.Equal(1, listener.Results);
            Assert.True(events.statusSubject().hasComplete());
        }

        private static readonly ZoneId Berlin = ZoneId.of("Europe/Berlin");

        /// <summary>
        /// Each stop gets a single window on one day between the given hours and a 20 minute visit.
        /// </summary>
        private static TimeWindowGeoNode Node(string id, double lat, double lon, int fromHour, int toHour)
        {
            ArrayList hours = new ArrayList();
            hours.add(new OpeningHours(ZonedDateTime.of(2020, 5, 6, fromHour, 0, 0, 0, Berlin), ZonedDateTime.of(2020, 5, 6, toHour, 0, 0, 0, Berlin)));
            return new TimeWindowGeoNode(id, lat, lon, hours, Duration.ofMinutes(20), 1);
        }

        /// <summary>
        /// Builds a closed route for the resource with the given id but does not assess it;
        /// TwoRouteEntity assesses the whole entity.
        /// </summary>
        private static LogicEntityRoute Route(IResource resource, int id, params TimeWindowGeoNode[] nodes)
        {
            var route = new LogicEntityRoute();
            route.setCurrentVisitingResource(resource, 0);
            route.setRouteStart(resource);
            route.setRouteTermination(resource);
            ArrayList list = new ArrayList();
            foreach (var n in nodes) list.add(n);
            route.addAllToOptimizableElements(list);
            route.setRouteId(id);
            return route;
        }

        // Jack visits Cottbus and Koeln; John visits Essen and then Stuttgart, which closes at 9 and is reached late.
        private static IEntity TwoRouteEntity()
        {
            List resources = RouteExchangeOperator2.CreateDemoResources();
            var entity = new Entity();
            // The first stop's name holds XML special characters, so the export must escape them.
            entity.addRoute(Route((IResource)resources.get(0), 0, Node("Cottbus <&>", 51.7563, 14.3329, 8, 17), Node("Koeln", 50.9333, 6.95, 8, 17)));
            entity.addRoute(Route((IResource)resources.get(1), 1, Node("Essen", 51.45, 7.01667, 8, 17), Node("Stuttgart", 48.7667, 9.18333, 8, 9)));
            JobTests.NewAssessor().assess(entity, true);
            return entity;
        }

        [Fact]
        public void KmlHasOnePinAStopWithEscapedNamesAndTheLateVisitsViolation()
        {
            var os = new java.io.ByteArrayOutputStream();
            var exporter = new EntityKMLExporter();
            exporter.setTitle("plan");
            Assert.True(exporter.export(TwoRouteEntity(), os));
            // The exporter reports success, and the written bytes are read back as UTF-8.
            string kml = os.toString("UTF-8");

            Assert.Contains("<name>plan</name>", kml);
            foreach (string stop in new[] { "Cottbus &lt;&amp;&gt;", "Koeln", "Essen", "Stuttgart" })
                Assert.Equal(2, kml.Split("<Placemark><name>" + stop + "</name>").Length);
            Assert.DoesNotContain("Cottbus <&>", kml);
            // Two stops a route plus its start and end pins.
            Assert.Equal(9, kml.Split("<Placemark><name>").Length);
            string essen = kml.Substring(kml.IndexOf("<name>Essen</name>"));
            // Each search is cut at the next placemark end, so a violation belonging to another
            // stop cannot match.
            Assert.Contains("Violations: NO VIOLATIONS</description>", essen.Substring(0, essen.IndexOf("</Placemark>")));
            string stuttgart = kml.Substring(kml.IndexOf("<name>Stuttgart</name>"));
            // Stuttgart closes at 9 and is reached only after Essen, so its placemark carries the
            // late time-window violation, with the slash written escaped.
            Assert.Contains("TIME WINDOW &#047; LATE", stuttgart.Substring(0, stuttgart.IndexOf("</Placemark>")));
        }

        [Fact]
        public void TextExportWritesTheEntitysResults()
        {
            IEntity entity = TwoRouteEntity();
            var container = new EntityContainer();
            container.setEntity(entity);
            var os = new java.io.ByteArrayOutputStream();
            Assert.True(new EntityTextExporter().export(container, os));
            string text = os.toString("UTF-8");
            // The text export is expected to be exactly the entity's string form followed by one
            // platform line separator.
            Assert.Equal(entity.toString() + java.lang.System.lineSeparator(), text);
            Assert.Contains("RESULTS", text);
            Assert.Contains("Stuttgart", text);
        }

        /// <summary>
        /// Collects resource ids in route order, used to compare the cut and glued entities.
        /// </summary>
        private static System.Collections.Generic.List<string> ResourcesOf(IEntity e)
        {
            var ids = new System.Collections.Generic.List<string>();
            for (var it = e.getRoutes().iterator(); it.hasNext();)
                ids.Add(((ILogicEntityRoute)it.next()).getCurrentVisitingResource().getId());
            return ids;
        }

        [Fact]
        public void CutterKeepsAndRemovesRoutesAndGlueJoinsEntities()
        {
            IEntity entity = TwoRouteEntity();
            // Cutting by resource id: keep leaves only Jack's route and remove leaves the rest;
            // both work on the same source entity.
            IEntity jack = OptimizationCutter.keepRoutes(entity, Collections.singletonList("Jack"));
            IEntity john = OptimizationCutter.removeRoutes(entity, Collections.singletonList("Jack"));
            Assert.Equal(new[] { "Jack" }, ResourcesOf(jack));
            Assert.Equal(new[] { "John" }, ResourcesOf(john));

            // Keeping by route id 1 leaves the second route, renumbered to id 0, while the source
            // entity still holds both routes.
            IEntity byId = OptimizationCutter.keepRoutesWithIds(entity, Collections.singletonList(java.lang.Integer.valueOf(1)));
            Assert.Equal(new[] { "John" }, ResourcesOf(byId));
            Assert.Equal(0, byId.getRoute(0).getRouteId());
            Assert.Equal(2, entity.getRouteCount());

            ArrayList both = new ArrayList();
            both.add(john);
            both.add(jack);
            // The entities are passed in the order John, Jack, yet the glued routes are expected
            // in the order Jack, John.
            Optional glued = OptimizationCutter.glue(both, false);
            Assert.True(glued.isPresent());
            Assert.Equal(new[] { "Jack", "John" }, ResourcesOf((IEntity)glued.get()));
        }
    }
}
